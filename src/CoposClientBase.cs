/*
 * Posts a request message as a URL-encoded form to the Copos web service and turns the key=value
 * reply into a response object. Every constructor first loads defaults from
 * CoposClientConfiguration.Current through autoConfigure, then applies its own arguments over
 * them. SendMessage picks the response class from the request class and asks the request for its
 * name/value pairs. queryCoposWebServer encodes those pairs with getPostContentBytes, posts them,
 * and splits the reply into a Hashtable that the response's FromNameValuePairs reads. Connection
 * settings are plain properties read at each send, and each call builds a new HttpWebRequest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Web;
using CalbeVan.Properties;

namespace CalbeVan {

    public class CoposClientBase {

        private Uri _coposWebServiceUri;
        /// <summary>
        /// A WebProxy without an address sends requests directly; autoConfigure replaces it only
        /// when some proxy setting is configured.
        /// </summary>
        private IWebProxy _proxySettings = new WebProxy();
        private int _timeoutSeconds = 60;

        #region Constructors

        /// <summary>
        /// Arguments set after autoConfigure win over configured values, here and in every other
        /// constructor.
        /// </summary>
        public CoposClientBase() {
            autoConfigure();
        }
        public CoposClientBase(string userName, string password) {
            autoConfigure();
            this.CoposUserName = userName;
            this.CoposPassword = password;
        }
        public CoposClientBase(string uri, string userName, string password) {
            autoConfigure();
            this.CoposWebServiceUri = uri;
            this.CoposUserName = userName;
            this.CoposPassword = password;
        }
        public CoposClientBase(Uri uri, string userName, string password) {
            autoConfigure();
            this.CoposWebServiceUriFull = uri;
            this.CoposUserName = userName;
            this.CoposPassword = password;
        }
        public CoposClientBase(string uri, string userName, string password, int timeoutSeconds) {
            autoConfigure();
            this.CoposWebServiceUri = uri;
            this.CoposUserName = userName;
            this.CoposPassword = password;
            this.TimeoutSeconds = timeoutSeconds;
        }
        public CoposClientBase(Uri uri, string userName, string password, int timeoutSeconds) {
            autoConfigure();
            this.CoposWebServiceUriFull = uri;
            this.CoposUserName = userName;
            this.CoposPassword = password;
            this.TimeoutSeconds = timeoutSeconds;
        }

        #endregion

        /// <summary>
        /// The request's pairs are built, and validated, before any network call, so an invalid
        /// request throws without contacting the server.
        /// </summary>
        public CoposResponseMessageBase SendMessage(CoposRequestMessageBase message) {

            CoposResponseMessageBase returnValue;
            // The is tests also accept subclasses of the two request types; the response class
            // follows the request class.
            if (message is CoposRequestMessageBank) {
                returnValue = new CoposResponseMessageBank();
            } else if (message is CoposRequestMessageCreditCard) {
                returnValue = new CoposResponseMessageCreditCard();
            } else {
                throw new ArgumentException(string.Format(Resources.SR_CoposClientBase_SendMessage_TheTypeOfTheMessageToSendIsUnknown, message.GetType().FullName), "message");
            }
            // Only a message of a known type is posted.
            Hashtable coposResult = queryCoposWebServer(message.ToNameValuePairs());
            returnValue.FromNameValuePairs(coposResult);

            return returnValue;
        }

        #region Properties

        public Uri CoposWebServiceUriFull { get { return _coposWebServiceUri; } set { _coposWebServiceUri = value; } }
        /// <summary>
        /// Returns null while no URI is set; the setter parses with new Uri, which throws on null
        /// or a malformed string.
        /// </summary>
        public string CoposWebServiceUri { get { if (_coposWebServiceUri == null) return null; return this._coposWebServiceUri.ToString(); } set { _coposWebServiceUri = new Uri(value); } }
        public int TimeoutSeconds { get { return _timeoutSeconds; } set { _timeoutSeconds = value; } }
        public string CoposUserName { get; set; }
        public string CoposPassword { get; set; }
        public IWebProxy ProxySettings { get { return _proxySettings; } set { _proxySettings = value; } }

        #endregion

        /// <summary>
        /// Any failure while reading configuration, such as a malformed URI or proxy address,
        /// leaves as a ConfigurationErrorsException.
        /// </summary>
        private void autoConfigure() {
            try {
                var config = CoposClientConfiguration.Current;
                // Each setting overrides the current value only when present: null strings and a
                // zero timeout are skipped, and a null configuration changes nothing.
                if (config != null) {
                    if (config.CoposWebServiceUri != null) {
                        CoposWebServiceUri = config.CoposWebServiceUri;
                    }
                    if (config.CoposUsername != null) {
                        this.CoposUserName = config.CoposUsername;
                    }
                    if (config.CoposPassword != null) {
                        this.CoposPassword = config.CoposPassword;
                    }
                    if (config.TimeoutSeconds != default(int)) {
                        TimeoutSeconds = config.TimeoutSeconds;
                    }
                    // A new WebProxy is built only if one of the four proxy settings exists; a
                    // domain alone adds no credentials, since the credential block needs a
                    // username or password.
                    if (config.ProxyCredentialsUsername != null || config.ProxyCredentialsPassword != null || config.ProxyCredentialsDomain != null || config.ProxyAddress != null) {
                        var proxySettings = new WebProxy();
                        if (config.ProxyCredentialsUsername != null || config.ProxyCredentialsPassword != null) {
                            NetworkCredential networkCredentials = new NetworkCredential();
                            if (config.ProxyCredentialsUsername != null) {
                                networkCredentials.UserName = config.ProxyCredentialsUsername;
                            }
                            if (config.ProxyCredentialsPassword != null) {
                                networkCredentials.Password = config.ProxyCredentialsPassword;
                            }
                            if (config.ProxyCredentialsDomain != null) {
                                networkCredentials.Domain = config.ProxyCredentialsDomain;
                            }
                            proxySettings.Credentials = networkCredentials;
                        }
                        if (config.ProxyAddress != null) {
                            proxySettings.Address = new Uri(config.ProxyAddress);
                        }
                        this.ProxySettings = proxySettings;
                    }
                }
            } catch (Exception e) {
                throw new ConfigurationErrorsException(e.Message, e);
            }
        }

        /// <summary>
        /// One synchronous POST per call; the returned Hashtable holds raw strings as the server
        /// sent them, not URL-decoded.
        /// </summary>
        private Hashtable queryCoposWebServer(IDictionary parameters) {

            if (parameters == null || parameters.Count <= 0) {
                throw new ArgumentException(Resources.SR_CoposClientBase_queryCoposWebServer_TheParametersToPostAreNULLOrEmptyButMustBeProvided, "parameters");
            }

            // Write post to web server.
            System.Net.ServicePointManager.Expect100Continue = false;
            HttpWebRequest coposRequest = (HttpWebRequest)WebRequest.Create(this.CoposWebServiceUri);
            coposRequest.UserAgent = "Example Copos library";
            coposRequest.Proxy = this.ProxySettings;
            // Seconds to milliseconds: the default 60 gives 60000.
            coposRequest.Timeout = this.TimeoutSeconds * 1000;
            coposRequest.Method = "POST";
            coposRequest.ContentType = "application/x-www-form-urlencoded";
            // With Expect100Continue off, here and for service points created later in the
            // process, the body goes out with the headers instead of waiting for a 100 Continue
            // reply.
            coposRequest.ServicePoint.Expect100Continue = false;
            // Server credentials are read at send time, so changing CoposUserName or CoposPassword
            // between calls affects the next request.
            coposRequest.Credentials = new NetworkCredential(this.CoposUserName, this.CoposPassword);

            byte[] content = getPostContentBytes(parameters);
            // ContentLength has to be set before GetRequestStream and must match the bytes
            // written.
            coposRequest.ContentLength = content.Length;
            using (Stream requestStream = coposRequest.GetRequestStream()) {
                requestStream.Write(content, 0, content.Length);
            }

            // Read response from web server.
            using (HttpWebResponse coposResponse = (HttpWebResponse)coposRequest.GetResponse()) {
                // GetResponse itself throws WebException for error statuses; this turns any other
                // non-200 status it returns, such as 204, into a CoposException.
                if (coposResponse.StatusCode != HttpStatusCode.OK) {
                    throw new CoposException(string.Format(Resources.SR_CoposClientBase_queryCoposWebServer_ErroneousResponseFromCOPOSWebServer, coposResponse.StatusCode, coposResponse.StatusDescription));
                }
                Stream responseStream = coposResponse.GetResponseStream();
                System.Text.Encoding encoding;
                // The declared charset decodes the body (text types default to ISO-8859-1); without
                // one it is read as ASCII.
                if (coposResponse.CharacterSet != null && coposResponse.CharacterSet.Trim().Length > 0) {
                    // GetEncoding throws ArgumentException for a charset name it does not know.
                    encoding = System.Text.Encoding.GetEncoding(coposResponse.CharacterSet);
                } else {
                    encoding = System.Text.Encoding.ASCII;
                }
                string coposResult;
                using (StreamReader responseReader = new StreamReader(responseStream, encoding)) {
                    coposResult = responseReader.ReadToEnd();
                }
                responseStream.Close();
                coposResponse.Close();

                // There are no xml results.
                Hashtable returnValue = new Hashtable();
                // Example: "a=1&b=2" yields a→"1" and b→"2". Any piece without exactly one '='
                // throws, which includes an empty body, a trailing '&' and a value containing '='.
                string[] keyvalues = coposResult.Split('&');
                foreach (string keyvalue in keyvalues) {
                    string[] keyvaluepair = keyvalue.Split('=');
                    if (keyvaluepair.Length != 2) {
                        throw new CoposException(Resources.SR_CoposClientBase_queryCoposWebServer_ResponseFromTheCOPOSWebServerContainsInvalidContent);
                    }
                    // A repeated key keeps its last value.
                    returnValue[keyvaluepair[0]] = keyvaluepair[1];
                }
                if (returnValue.Count <= 0) {
                    throw new CoposException(Resources.SR_CoposClientBase_queryCoposWebServer_ResponseFromTheCOPOSWebServerContainsNoContent);
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Joins pairs as key=value with '&amp;', URL-encoding only the values. Pairs whose value
        /// is null or blank after trimming are left out, so an unset transaction number is not
        /// sent; a kept value is encoded untrimmed. Pair order follows Hashtable enumeration, which
        /// is not fixed.
        /// </summary>
        private static byte[] getPostContentBytes(IDictionary parameters) {
            string content = string.Empty;
            foreach (string key in parameters.Keys) {
                if (key != null && parameters[key] != null && parameters[key].ToString().Trim().Length > 0) {
                    // Keys are written unencoded, so each must equal its encoded form: "merch
                    // name" encodes to "merch+name" and throws.
                    if (HttpUtility.UrlEncode(key) != key) {
                        throw new ArgumentException(string.Format(Resources.SR_CoposClientBase_queryCoposWebServer_TheParameterNameContainsIllegalCharacters, key));
                    }
                    if (content.Length > 0) {
                        content += "&";
                    }
                    content += string.Format("{0}={1}", key, HttpUtility.UrlEncode(parameters[key].ToString()));
                }
            }
            // UrlEncode escapes non-ASCII characters as percent-encoded UTF-8, so ASCII bytes lose
            // nothing.
            return System.Text.Encoding.ASCII.GetBytes(content);
        }
    }
}

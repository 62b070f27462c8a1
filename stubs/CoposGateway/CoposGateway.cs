// Stand-in for the COPOS payment gateway, a payment (billing) service that can't be had here.
// It is not the gateway: it checks Basic credentials, parses the form post, echoes the request's
// fields as "key=value&..." and answers every payment as not paid (posherr=100). Only a test's own
// call may set Approve.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace CalbeVan.Stubs {

    /// <summary>
    /// Stand-in for the COPOS gateway: an HttpListener on one prefix, for one user name and password.
    /// </summary>
    public class CoposGateway {

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _expectedAuthorization;
        private int _lastTransactionNumber;

        public CoposGateway(string prefix, string userName, string password) {
            _listener.Prefixes.Add(prefix);
            _expectedAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
        }

        /// <summary>
        /// False: every request is answered unpaid. Only a test's own call sets it.
        /// </summary>
        public bool Approve { get; set; }

        /// <summary>
        /// The form fields of the last request that passed the credentials check.
        /// </summary>
        public NameValueCollection LastRequest { get; private set; }

        public static void Main(string[] args) {
            if (args.Length != 3) {
                Console.Error.WriteLine("usage: CoposGateway <prefix, e.g. http://127.0.0.1:8099/> <user name> <password>");
                Environment.Exit(2);
            }
            new CoposGateway(args[0], args[1], args[2]).Start();
            Console.WriteLine("COPOS gateway stand-in listening on {0}; every payment is answered as not paid. Ctrl+C stops it.", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start() {
            _listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop() {
            _listener.Close();
        }

        private void serve() {
            while (true) {
                HttpListenerContext context;
                try {
                    context = _listener.GetContext();
                } catch (Exception) {
                    return; // Stopped.
                }
                answer(context);
            }
        }

        private void answer(HttpListenerContext context) {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.ASCII)) {
                body = reader.ReadToEnd();
            }
            HttpListenerResponse response = context.Response;
            if (context.Request.Headers["Authorization"] != _expectedAuthorization) {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"copos\"");
                response.Close();
                return;
            }
            NameValueCollection request = HttpUtility.ParseQueryString(body);
            LastRequest = request;

            StringBuilder reply = new StringBuilder();
            add(reply, "orderid", request["orderid"]);
            add(reply, "amount", request["amount"]);
            add(reply, "currency", request["currency"]);
            add(reply, "trefnum", request["trefnum"] ?? Interlocked.Increment(ref _lastTransactionNumber).ToString());
            add(reply, "txntype", request["command"]);
            add(reply, "timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            add(reply, "creditc", request["creditc"] ?? request["account"]);
            add(reply, "expdat", request["expdat"]);
            add(reply, "posherr", Approve ? "0" : "100");
            add(reply, "rmsg", Approve ? "The payment was made." : "The payment was not made.");

            byte[] content = Encoding.ASCII.GetBytes(reply.ToString());
            response.ContentType = "text/plain";
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }

        private static void add(StringBuilder reply, string key, string value) {
            if (value == null) {
                return;
            }
            if (reply.Length > 0) {
                reply.Append('&');
            }
            reply.Append(key).Append('=').Append(HttpUtility.UrlEncode(value));
        }
    }
}

/*
 * Tests how a reply becomes a response object and how transport and content failures surface.
 * FromNameValuePairs is fed a Hashtable of raw reply strings directly. The network tests use
 * either the StandIn gateway or a bare HttpListener that sends one fixed body.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace CalbeVan.Tests {

    public class ReplyParsingTests {

        [Fact]
        public void ReplyFieldsAreDecoded() {
            Hashtable pairs = new Hashtable();
            // Worked values: amount "1250" is in minor units and becomes 12.50, and "usd" matches
            // USD despite its case. rmsg is URL-decoded, turning '+' into a space and %21 into
            // '!', and its two trailing dots come back as one. The timestamp is read as
            // yyyyMMddHHmmss.
            pairs["amount"] = "1250";
            pairs["currency"] = "usd";
            pairs["rmsg"] = "Card+declined%21..";
            pairs["timestamp"] = "20240131235959";
            // With no posherr the gateway code is expected to be -1. rc 5 must map onto the shared
            // AuthorizationDenied instance, which Assert.Same checks by reference.
            pairs["rc"] = "5";
            CoposResponseMessageCreditCard res = new CoposResponseMessageCreditCard();
            res.FromNameValuePairs(pairs);

            Assert.Equal(12.50m, res.Amount);
            Assert.Equal(Iso4277CurrencyCodeEnum.USD, res.CurrencyCode);
            Assert.Equal("Card declined!.", res.ResultMessage);
            Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 59), res.Timestamp);
            Assert.Equal(-1, res.CoposResultCode.ResultCode);
            Assert.Same(CreditCardProcessorResultCode.AuthorizationDenied, res.CreditCardProcessorResultCode);
        }

        [Fact]
        public void AnUnknownCurrencyAbortsTheParse() {
            Hashtable pairs = new Hashtable();
            pairs["currency"] = "XYZ";
            // A currency outside the enum aborts FromNameValuePairs with ArgumentException rather
            // than being skipped.
            Assert.Throws<ArgumentException>(() => new CoposResponseMessageBank().FromNameValuePairs(pairs));
        }

        [Fact]
        public void WrongCredentialsLeaveAsWebException() {
            using (StandIn standIn = new StandIn()) {
                CoposClient client = new CoposClient(standIn.Uri, StandIn.UserName, "wrong");
                // A 401 is not turned into a CoposException, so the WebException reaches the
                // caller. The gateway records no request because it checks credentials before
                // parsing the form.
                WebException e = Assert.Throws<WebException>(() => client.DoPaymentBank("order-1", "37040044", "0532013000", "Erika Mustermann", 1m));
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
                Assert.Null(standIn.Gateway.LastRequest);
            }
        }

        [Fact]
        public void AReplyWithoutKeyValuePairsIsInvalidContent() {
            string uri = StandIn.NewPrefix();
            using (HttpListener server = new HttpListener()) {
                server.Prefixes.Add(uri);
                server.Start();
                // The listener answers one request only, with a body that holds no key=value pair.
                Task.Run(() => {
                    HttpListenerContext context = server.GetContext();
                    byte[] body = Encoding.ASCII.GetBytes("no pairs here");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                CoposClient client = new CoposClient(uri, StandIn.UserName, StandIn.Password);

                CoposException e = Assert.Throws<CoposException>(() => client.DoPaymentBank("order-1", "37040044", "0532013000", "Erika Mustermann", 1m));

                Assert.Equal("The response from the COPOS web server contains invalid content.", e.Message);
            }
        }
    }
}

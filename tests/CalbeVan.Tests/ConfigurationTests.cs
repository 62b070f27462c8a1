/*
 * Checks where CoposClient takes its settings from. The parameterless constructor reads URI,
 * timeout and proxy from the test config, and constructor arguments replace the config values.
 */
using System;
using System.Net;
using Xunit;

namespace CalbeVan.Tests {

    public class ConfigurationTests {

        [Fact]
        public void ClientTakesItsSettingsFromTheConfigFileAndPaysThroughTheStandIn() {
            CoposClient client = new CoposClient();

            Assert.Equal("http://127.0.0.1:18099/", client.CoposWebServiceUri);
            Assert.Equal(17, client.TimeoutSeconds);
            WebProxy proxy = Assert.IsType<WebProxy>(client.ProxySettings);
            Assert.Equal(new Uri("http://127.0.0.1:18099/"), proxy.Address);
            NetworkCredential credentials = Assert.IsType<NetworkCredential>(proxy.Credentials);
            Assert.Equal("proxy-user", credentials.UserName);
            Assert.Equal("proxy-secret", credentials.Password);
            Assert.Equal("proxy-domain", credentials.Domain);

            // The configured URI is the bare StandIn.Address root, so a gateway on that exact
            // prefix answers. With Approve set it replies with code 0, so DoPaymentBank returns
            // instead of throwing.
            using (StandIn standIn = new StandIn(StandIn.Address)) {
                standIn.Gateway.Approve = true;
                CoposResponseMessageBank res = client.DoPaymentBank("cfg-1", "37040044", "0532013000", "Erika Mustermann", 7m);
                Assert.Equal(0, res.CoposResultCode.ResultCode);
            }
        }

        [Fact]
        public void ConstructorArgumentsOverrideTheConfigFile() {
            // The fourth argument is the timeout in seconds, 5 here against 17 from the config.
            CoposClient client = new CoposClient("http://127.0.0.1:18100/copos", "other-user", "other-secret", 5);

            Assert.Equal("http://127.0.0.1:18100/copos", client.CoposWebServiceUri);
            Assert.Equal("other-user", client.CoposUserName);
            Assert.Equal("other-secret", client.CoposPassword);
            Assert.Equal(5, client.TimeoutSeconds);
        }
    }
}

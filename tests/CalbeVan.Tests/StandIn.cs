using System;
using System.Threading;
using CalbeVan.Stubs;

namespace CalbeVan.Tests {

    /// <summary>
    /// Starts the gateway stand-in in process. The tests' App.config names 127.0.0.1:18099 as the
    /// proxy of every client, so each stand-in listens on a path of its own under that address.
    /// </summary>
    public sealed class StandIn : IDisposable {

        public const string Address = "http://127.0.0.1:18099/";
        public const string UserName = "merchant";
        public const string Password = "secret";

        private static int _lastPath;

        public readonly CoposGateway Gateway;
        public readonly string Uri;

        public StandIn() : this(NewPrefix()) { }

        public StandIn(string uri) {
            Uri = uri;
            Gateway = new CoposGateway(uri, UserName, Password);
            Gateway.Start();
        }

        public CoposClient Client() {
            return new CoposClient(Uri, UserName, Password);
        }

        public static string NewPrefix() {
            return Address + "copos" + Interlocked.Increment(ref _lastPath) + "/";
        }

        public void Dispose() {
            Gateway.Stop();
        }
    }
}

/*
 * Tests HttpDNS lookups against TLS LocalServers on port 443 of the loopback addresses in Servers,
 * which the static constructor installs as NetworkConfigure.HttpDnsIp. Dns builds such a server
 * and hands each query's host parameter, with a per-server call count, to an answer function.
 * Answer writes the JSON reply with host, ips and ttl. Each test looks up a fresh random host
 * name, so entries cached by the shared HttpDNS instance in other tests cannot match.
 */
using System.Web;
using CoreUtils.Utils;
using LibCore.Network;

namespace Tests.LibCore
{
    public class HttpDnsTests
    {
        public static readonly string[] Servers = { "127.0.0.1", "127.0.0.2" };

        static HttpDnsTests()
        {
            NetworkConfigure.HttpDnsIp = Servers;
        }

        /// <summary>
        /// The count starts at 1 for the first query this server receives, which lets answers
        /// differ between the first call and later ones.
        /// </summary>
        private static LocalServer Dns(string address, Func<string, int, LocalServer.Response> answer)
        {
            int count = 0;
            return new LocalServer(r =>
            {
                // A scheme and host are put in front of the request path only so Uri can split off
                // its query string.
                var host = HttpUtility.ParseQueryString(new Uri("https://x" + r.Path).Query)["host"];
                // Connections are served concurrently, so the count is increased atomically.
                return answer(host, Interlocked.Increment(ref count));
            }, address, 443, true);
        }

        private static LocalServer.Response Answer(string host, int ttl, params string[] ips)
        {
            return LocalServer.Response.Text($"{{\"host\":\"{host}\",\"ips\":[\"{string.Join("\",\"", ips)}\"],\"ttl\":{ttl}}}");
        }

        [Fact]
        public async Task ResolvesWithASignedRequestAndCachesWithinTheTtl()
        {
            using var server = Dns("127.0.0.1", (host, n) => Answer(host, 600, "127.0.0.5", "127.0.0.6"));
            var host = "a" + Guid.NewGuid().ToString("N") + ".example";
            // The result lists the resolved addresses followed by the host name itself.
            Assert.Equal(new[] { "127.0.0.5", "127.0.0.6", host }, await HttpDNS.getInstance().GetIp(host));
            // Served from the cache within the ttl, as the single request received below shows.
            Assert.Equal(new[] { "127.0.0.5", "127.0.0.6", host }, await HttpDNS.getInstance().GetIp(host));
            var request = server.Received.Single();
            var query = HttpUtility.ParseQueryString(new Uri("https://x" + request.Path).Query);
            Assert.StartsWith("/YOUR_HTTPDNS_ACCOUNT_ID/sign_d?", request.Path);
            // The signature s is the MD5 of host, secret and timestamp t joined with hyphens.
            Assert.Equal(Encryption.EncryptWithMD5($"{host}-YOUR_HTTPDNS_SECRET-{query["t"]}"), query["s"]);
            // t lies about 600 seconds after the current time, within ten seconds either way.
            Assert.InRange(long.Parse(query["t"]) - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 590, 610);
        }

        [Fact]
        public async Task AnExpiredEntryIsServedThenRefreshed()
        {
            // The first answer has ttl 0, so the entry is expired as soon as it is stored.
            using var server = Dns("127.0.0.1", (host, n) => n == 1 ? Answer(host, 0, "127.0.0.5") : Answer(host, 600, "127.0.0.7", "127.0.0.5"));
            var host = "b" + Guid.NewGuid().ToString("N") + ".example";
            Assert.Equal(new[] { "127.0.0.5", host }, await HttpDNS.getInstance().GetIp(host));
            // An expired entry is still returned at once while a new lookup runs in the
            // background.
            Assert.Equal(new[] { "127.0.0.5", host }, await HttpDNS.getInstance().GetIp(host));
            // The refreshed entry holds two addresses plus the host name, hence a count of 3.
            Assert.True(Wait.Until(() => HttpDNS.getInstance().GetIp(host).Result.Count == 3));
            Assert.Equal(new[] { "127.0.0.5", "127.0.0.7", host }, await HttpDNS.getInstance().GetIp(host));
        }

        [Fact]
        public async Task WithNoServerAddressConfiguredALookupGivesNothing()
        {
            // A name instead of an address as the server list makes the lookup return null.
            NetworkConfigure.HttpDnsIp = new[] { "dns.example" };
            try
            {
                // A new HttpDNS instance keeps this setting away from the singleton's cache.
                Assert.Null(await new HttpDNS().GetIp("d.example"));
            }
            finally
            {
                NetworkConfigure.HttpDnsIp = Servers;
            }
        }

        [Fact]
        public async Task AFailingServerMovesToTheNextOne()
        {
            using var first = Dns("127.0.0.1", (host, n) => new LocalServer.Response { Status = 500 });
            using var second = Dns("127.0.0.2", (host, n) => Answer(host, 600, "127.0.0.8"));
            var host = "c" + Guid.NewGuid().ToString("N") + ".example";
            // The first server answers 500, so the first lookup returns null.
            Assert.Null(await HttpDNS.getInstance().GetIp(host));
            // A later lookup returns the second server's answer once the switch to it has
            // happened.
            Assert.True(Wait.Until(() => HttpDNS.getInstance().GetIp(host).Result != null));
            Assert.Equal(new[] { "127.0.0.8", host }, await HttpDNS.getInstance().GetIp(host));
            // Confirms the failing server was asked before the second one answered.
            Assert.NotEmpty(first.Received);
        }
    }
}

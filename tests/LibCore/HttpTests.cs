/*
 * Tests the request classes HttpFunction, JsonFunction, ProtoFunction and a UniPacketFuncton
 * subclass against a plain LocalServer. Serve makes that server the short-connection host, with
 * TLS and HttpDNS turned off, and resets these shared values on every call. ReportFunction packs
 * an ActionMessageRequest in an RPCInput, and its static Answer acts as the server end. Every call
 * returns a NetworkResult holding either the parsed Response or an Error typed as network, decode
 * or business failure. Further tests cover HttpTransporter's per-request Host header, a body that
 * cannot be read, HttpDNS failover for the short host, and how NetworkTime and TimeCalculator
 * learn the server clock from the X-rec-tm and X-pro-tm headers.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Network.Parser;
using LibCore.Network.TaskListener;
using MagicReporter;
using Pb;

namespace Tests.LibCore
{
    /// <summary>
    /// A report call packed in RPCInput, as the program's own UniPacketFuncton subclasses are.
    /// </summary>
    public class ReportFunction : UniPacketFuncton<ActionMessageRequest, ActionMessageReply>
    {
        /// <summary>
        /// Zero means the call keeps the channel of the base class.
        /// </summary>
        private readonly int mChannel;

        public ReportFunction(ActionMessageRequest request, int channel) : base(request)
        {
            mChannel = channel;
        }

        protected override string GetServantName() => "report";

        protected override string GetFuncName() => "ReportActionMessage";

        public override int GetChannel() => mChannel == 0 ? base.GetChannel() : mChannel;

        /// <summary>
        /// Settable so a test can send the call to a path whose reply is not an RPCOutput.
        /// </summary>
        public string CgiPath { get; set; } = "/proxymsg";

        public override string GetCgiPath() => CgiPath;

        /// <summary>
        /// The server side of the call: unpacks the RPCInput and answers with an RPCOutput whose
        /// reply carries the request's uid, or with Ret 7 when the uid is "fail".
        /// </summary>
        public static LocalServer.Response Answer(LocalServer.Request request)
        {
            var input = RPCInput.Parser.ParseFrom(request.Body);
            var call = ActionMessageRequest.Parser.ParseFrom(input.Req);
            // The TaskId joins the object name, function name and env option so the client side
            // can check what the RPCInput carried.
            var output = call.Uid == "fail"
                ? new RPCOutput { Ret = 7, Desc = "refused" }
                : new RPCOutput { Rsp = new ActionMessageReply { Uid = call.Uid, TaskId = input.Obj + "/" + input.Func + "/" + input.Opt["env"] }.ToByteString() };
            return new LocalServer.Response { Body = output.ToByteArray() };
        }
    }

    /// <summary>
    /// Target type for JsonFunction; its Name property matches the key in the JSON replies.
    /// </summary>
    public class Reply
    {
        public string Name { get; set; }
    }

    public class HttpTests
    {
        /// <summary>
        /// Uses the same HttpDNS server list as HttpDnsTests, whichever class's static constructor
        /// runs first.
        /// </summary>
        static HttpTests()
        {
            NetworkConfigure.HttpDnsIp = HttpDnsTests.Servers;
        }

        private static LocalServer Serve(Func<LocalServer.Request, LocalServer.Response> handler)
        {
            var server = new LocalServer(handler);
            // Plain HTTP to the new server's loopback port with HttpDNS off; these are shared
            // settings, so every call sets them again.
            NetworkConfigure.IsOpenTLS = false;
            NetworkConfigure.ShortHost = "127.0.0.1";
            NetworkConfigure.ShortPort = (ushort)server.Port;
            CoreValue.Instance.UseHttpDns = 0;
            return server;
        }

        [Fact]
        public async Task EachFunctionKindReturnsItsParsedResult()
        {
            // The report path gets a real RPCOutput, /proto a serialized LoginRes, and any other
            // path a JSON text.
            using var server = Serve(r => r.Path == "/proxymsg" ? ReportFunction.Answer(r)
                : r.Path == "/proto" ? new LocalServer.Response { Body = new LoginRes { Appkey = "k" }.ToByteArray() }
                : LocalServer.Response.Text("{\"Name\":\"n\"}"));

            // The base HttpFunction uses a path other than these two, so it gets the JSON text
            // back unparsed.
            var text = await new HttpFunction<string>("x").Execute<string>();
            Assert.True(text.IsSuccess);
            Assert.Equal("{\"Name\":\"n\"}", text.Response);
            // ToString puts the raw response after the Rsp label.
            Assert.Equal("NetworkResult:| Rsp:{\"Name\":\"n\"}", text.ToString());

            var json = await new JsonFunction<string, Reply>("x").Execute<Reply>();
            Assert.True(json.IsSuccess);
            Assert.Equal("n", json.Response.Name);

            var proto = await new ProtoCall().Execute<LoginRes>();
            Assert.True(proto.IsSuccess);
            Assert.Equal("k", proto.Response.Appkey);

            // Channel 1 overrides the base channel through GetChannel.
            var report = await new ReportFunction(new ActionMessageRequest { Uid = "u" }, 1).Execute<ActionMessageReply>();
            Assert.True(report.IsSuccess);
            Assert.Equal("u", report.Response.Uid);
            // The object name in the RPCInput is the servant name "report" with a "magic." prefix,
            // and the env option is product.
            Assert.Equal("magic.report/ReportActionMessage/product", report.Response.TaskId);
            // The last request received is the report call: a POST whose env header matches the
            // env option.
            var post = server.Received.Last();
            Assert.Equal("POST", post.Method);
            Assert.Equal("product", post.Headers["env"]);
        }

        private class ProtoCall : ProtoFunction<string, LoginRes>
        {
            public ProtoCall() : base("x") { }
            public override string GetCgiPath() => "/proto";
        }

        private class GetCall : HttpFunction<string>
        {
            public GetCall() : base("x") { }
            public override Method GetMethod() => Method.GET;
            public override string GetCgiPath() => "/get";
        }

        [Fact]
        public async Task AGetWithoutParamsIsSentToTheUri()
        {
            using var server = Serve(r => LocalServer.Response.Text(r.Method + " " + r.Path));

            // A GET without parameters reaches the server as the bare cgi path with no query.
            var result = await new GetCall().Execute<string>();
            Assert.True(result.IsSuccess);
            Assert.Equal("GET /get", result.Response);
        }

        /// <summary>
        /// Overrides only the host, so two calls through one transporter can differ in their Host
        /// header alone.
        /// </summary>
        private class HostCall : HttpFunction<string>
        {
            private readonly string mHost;
            public HostCall(string host) : base("x") { mHost = host; }
            public override string GetHost() => mHost;
        }

        /// <summary>
        /// Holds the localhost request at its start until the other request has started.
        /// </summary>
        private class SlowStart : INetTaskListener
        {
            public readonly ManualResetEventSlim Held = new ManualResetEventSlim(), OtherStarted = new ManualResetEventSlim();

            /// <summary>
            /// Runs at the start of each task, on the thread that starts it, so blocking here
            /// delays that request.
            /// </summary>
            public void onTaskStart(INetTask task)
            {
                // Any other host's task signals that it has started; the localhost task signals
                // Held and then waits up to 5 seconds for the other one.
                if (task.GetHost() != "localhost") { OtherStarted.Set(); return; }
                Held.Set();
                OtherStarted.Wait(5000);
            }

            public void onTaskDone<T>(T respMsg) { }
        }

        [Fact]
        public async Task OverlappingRequestsForTwoHostsEachSendTheirOwnHostHeader()
        {
            using var server = Serve(r => LocalServer.Response.Text(r.Headers["Host"]));
            var transporter = new HttpTransporter();
            var listener = new SlowStart();
            transporter.AddTaskListener(listener);

            // Task.Run keeps the blocked localhost request off the test thread.
            var held = Task.Run(() => transporter.Read<string>(new HostCall("localhost")));
            Assert.True(listener.Held.Wait(5000));
            // The server echoes the Host header it received, so each response shows which host its
            // own request was sent with while the two overlapped.
            var other = await transporter.Read<string>(new HostCall("127.0.0.1"));
            Assert.Equal("127.0.0.1", other.Response);
            Assert.Equal("localhost", (await held).Response);
        }

        private class DroppedContent : HttpContent
        {
            /// <summary>
            /// Throwing while the body is read makes the content unreadable.
            /// </summary>
            protected override Task SerializeToStreamAsync(Stream stream, TransportContext context) => throw new IOException("connection dropped");
            /// <summary>
            /// Reports the length as unknown so it is not taken from here.
            /// </summary>
            protected override bool TryComputeLength(out long length) { length = 0; return false; }
        }

        [Fact]
        public void ABodyThatCannotBeReadFailsTheResult()
        {
            var result = new NetworkResult<string>();
            // The parser is called directly with the response, without any server.
            new ParseHttpRspForString().ParseResponse(result, new HttpResponseMessage(HttpStatusCode.OK) { Content = new DroppedContent() });
            Assert.False(result.IsSuccess);
            Assert.Equal(ErrorType.ERROR_DECODE_DATA, result.Error.ErrorType);
        }

        [Fact]
        public async Task FailuresComeBackAsErrors()
        {
            // The plain path answers "oops" with 500, /proto and /garbled answer "oops" with 200,
            // and the report path still answers properly.
            using var server = Serve(r => r.Path == "/proxymsg" ? ReportFunction.Answer(r) : LocalServer.Response.Text("oops", r.Path == "/proto" || r.Path == "/garbled" ? 200 : 500));

            var status = await new HttpFunction<string>("x").Execute<string>();
            Assert.False(status.IsSuccess);
            // A 500 status becomes a network error.
            Assert.Equal(ErrorType.ERROR_NETWORK, status.Error.ErrorType);

            var json = await new JsonFunction<string, Reply>("x").Execute<Reply>();
            Assert.False(json.IsSuccess);
            // A 200 body that is not JSON is a decode error with code -1.
            Assert.Equal(ErrorType.ERROR_DECODE_DATA, json.Error.ErrorType);
            Assert.Equal(-1, json.Error.ErrorCode);

            var proto = await new ProtoCall().Execute<LoginRes>();
            Assert.False(proto.IsSuccess);
            Assert.Equal(ErrorType.ERROR_DECODE_DATA, proto.Error.ErrorType);

            // Ret 7 from the server becomes a business error with code 7, and the Desc text shows
            // in ToString.
            var report = await new ReportFunction(new ActionMessageRequest { Uid = "fail" }, 1).Execute<ActionMessageReply>();
            Assert.False(report.IsSuccess);
            Assert.Equal(ErrorType.ERROR_BIZ, report.Error.ErrorType);
            Assert.Equal(7, report.Error.ErrorCode);
            Assert.Equal("NetworkResult:| error:refused,rawError:", report.ToString());

            // /garbled answers 200 with a body that is not an RPCOutput, which gives code -2.
            var garbled = await new ReportFunction(new ActionMessageRequest { Uid = "u" }, 1) { CgiPath = "/garbled" }.Execute<ActionMessageReply>();
            Assert.False(garbled.IsSuccess);
            Assert.Equal(-2, garbled.Error.ErrorCode);

            // With the server stopped, the request fails with code -2 and the text shown for a
            // timeout.
            server.Dispose();
            var down = await new HttpFunction<string>("x").Execute<string>();
            Assert.Equal(-2, down.Error.ErrorCode);
            Assert.Equal("请求超时", down.Error.ToString());
        }

        [Fact]
        public async Task WithHttpDnsAFailingAddressMovesToTheNextAndTheWorkingOneGoesFirst()
        {
            using var dns = new LocalServer(r => LocalServer.Response.Text("{\"host\":\"localhost\",\"ips\":[\"127.0.0.3\",\"127.0.0.1\"],\"ttl\":600}"), "127.0.0.1", 443, true);
            using var server = Serve(r => LocalServer.Response.Text("ok"));
            // A host name, so the address is looked up through HttpDNS once UseHttpDns is 1.
            NetworkConfigure.ShortHost = "localhost";
            CoreValue.Instance.UseHttpDns = 1;
            try
            {
                var result = await new HttpFunction<string>("x").Execute<string>();
                Assert.True(result.IsSuccess);
                Assert.Equal("ok", result.Response);
                // After the success, the working address moves to the front of the cached list,
                // ahead of the failed one.
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.3", "localhost" }, await HttpDNS.getInstance().GetIp("localhost"));
            }
            finally
            {
                CoreValue.Instance.UseHttpDns = 0;
            }
        }

        [Fact]
        public async Task ServerTimeIsLearnedFromFastRepliesOnly()
        {
            // The handler reads these variables on each request, so the test can change status,
            // delay and offset between calls.
            int status = 200, delay = 0;
            long offset = 0;
            using var server = Serve(r =>
            {
                Thread.Sleep(delay);
                var now = (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + offset).ToString();
                // Both time headers carry the local time shifted by offset, as if the server clock
                // ran ahead.
                return new LocalServer.Response { Status = status, Headers = { { "X-rec-tm", now }, { "X-pro-tm", now } } };
            });
            // The skew is the network clock minus the local clock; it should match the offset once
            // a reply has been learned.
            Func<long> skew = () => NetworkTime.Instance.CurrentTimeMillisecs - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

            // A five-hour offset arrives first in a reply delayed by 1000 ms, then in a fast reply
            // with status 500.
            offset = 5 * 3600 * 1000;
            delay = 1000;
            await new HttpFunction<string>("x").Execute<string>();
            delay = 0;
            status = 500;
            await new HttpFunction<string>("x").Execute<string>();
            // Neither reply was taken as server time, since the skew is more than an hour away
            // from five hours.
            Assert.True(Math.Abs(skew() - offset) > 3600 * 1000);

            // A fast reply with status 200 is adopted, so the skew comes within 2 seconds of the
            // one-hour offset.
            offset = 3600 * 1000;
            status = 200;
            await new HttpFunction<string>("x").Execute<string>();
            Assert.InRange(skew(), offset - 2000, offset + 2000);
        }

        [Fact]
        public async Task OverlappingRequestsEachMeasureFromTheirOwnSend()
        {
            // The clock is driven directly through its send and receive callbacks, without any
            // HTTP.
            var clock = new TimeCalculator();
            long offset = 3600 * 1000;
            Func<long> now = () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // Simulates one exchange: a send mark, a server receive time, 600 ms of transit, then
            // a reply carrying both time headers.
            async Task Exchange(int startAfterMs)
            {
                await Task.Delay(startAfterMs);
                clock.onStartSendMessage(new HttpFunction<string>("x"));
                var received = (now() + offset).ToString();
                await Task.Delay(600);
                var reply = new HttpResponseMessage(HttpStatusCode.OK);
                reply.Headers.Add("X-rec-tm", received);
                reply.Headers.Add("X-pro-tm", (now() + offset).ToString());
                clock.onRecvedRespMessage(reply);
            }

            // The second exchange starts 400 ms into the first, so a reply measured from the other
            // request's send would be off by about 400 ms, far outside the 100 ms allowed.
            await Task.WhenAll(Exchange(0), Exchange(400));
            Assert.InRange(clock.CurrentTimeMillisecs - now() - offset, -100, 100);
        }
    }
}

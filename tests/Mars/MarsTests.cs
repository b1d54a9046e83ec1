/*
 * Runs Mars end to end against two loopback servers: a LocalServer answers short-link HTTP
 * requests, and a bare TcpListener stands in for the long link. Start points the static
 * NetworkConfigure at both ports, initialises and connects MarsService, waits for the long-link
 * accept and marks the login as authed, and Dispose tears all of it down. The tests then exercise
 * the Module1 callbacks, ReportFunction requests through the short link, login gating and
 * timeouts. They also write push frames straight onto the accepted long-link socket and watch
 * MarsPushMgr route them to observers.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Network.Mars;
using MagicReporter;
using Pb;
using Tests.LibCore;

namespace Tests.Mars
{
    public class MarsTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port; the real port is read from LocalEndpoint once the
        /// listener has started.
        /// </summary>
        private readonly TcpListener mLongLink = new TcpListener(IPAddress.Loopback, 0);
        private LocalServer mShortLink;
        private TcpClient mPeer;

        /// <summary>
        /// Starts Mars against a local short-link server with the handler and a local long-link
        /// server, and waits for the long link.
        /// </summary>
        private void Start(Func<LocalServer.Request, Task<LocalServer.Response>> handler)
        {
            // The listener starts before Connect so the long-link connection has something to
            // reach.
            mLongLink.Start();
            mShortLink = new LocalServer(handler);
            NetworkConfigure.ShortHost = "127.0.0.1";
            NetworkConfigure.ShortPort = (ushort)mShortLink.Port;
            NetworkConfigure.LongHost = "127.0.0.1";
            NetworkConfigure.LongPort = (ushort)((IPEndPoint)mLongLink.LocalEndpoint).Port;
            MarsService.Init();
            MarsService.Connect();
            // Fails the test if Mars opens no long link within 5 seconds.
            var accept = mLongLink.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            mPeer = accept.Result;
            // Set only after the connection is up; the login test clears it again to show that
            // requests are held back without it.
            MarsService.IsLoginAuthed = true;
        }

        public void Dispose()
        {
            MarsService.DisConnect();
            MarsService.Deinit();
            // Null-conditional because Module1CallbacksReturnDefaultsWithoutACallback never calls
            // Start, so there is no peer or short-link server.
            mPeer?.Close();
            mLongLink.Stop();
            mShortLink?.Dispose();
        }

        [Fact]
        public unsafe void TheServiceLogsConnectsAnswersForTheAppAndStops()
        {
            // The log file checked at the end is looked up under CoreValue.Instance.AppLogPath, so
            // the paths are set up before the log component starts.
            CoreValue.Instance.InitTempFilePath();
            MarsService.InitLogComponent("marstest");
            Start(r => Task.FromResult(LocalServer.Response.Text("")));
            // These calls reach MarsService's answers, which need the Init from Start; the
            // no-callback test shows 0 and false once it is deinitialised.
            Assert.Equal(200u, Module1.GetClientVersion(null));
            MarsService.IsLoginAuthed = true;
            Assert.True(Module1.MakesureAuthed(null));
            Assert.True(Module1.IsLogoned(null));

            // DisConnect must clear the login flag and close the long link; a read returning 0
            // bytes means the peer saw the close, and the receive timeout makes the read throw
            // instead of hanging if it did not.
            MarsService.DisConnect();
            Assert.False(MarsService.IsLoginAuthed);
            mPeer.ReceiveTimeout = 5000;
            Assert.Equal(0, mPeer.GetStream().Read(new byte[1], 0, 1));

            MarsService.Deinit();
            // Expected name is marstest_<process id>_<yyyyMMdd>.log, for example marstest_4321_
            // followed by today's date.
            var log = Path.Combine(CoreValue.Instance.AppLogPath, $"marstest_{Process.GetCurrentProcess().Id}_{DateTime.Now:yyyyMMdd}.log");
            Assert.Contains("test log", File.ReadAllText(log));
        }

        [Fact]
        public unsafe void Module1CallbacksReturnDefaultsWithoutACallback()
        {
            // With Mars deinitialised no callback is set, so each Module1 entry point returns its
            // default: false, 0 or -1, and error keeps the sentinel 5.
            MarsService.Deinit();
            AutoBuffer buffer = default;
            int error = 5;
            Assert.False(Module1.Req2Buf(null, 1, null, &buffer, &buffer, &error, 0));
            Assert.Equal(5, error);
            Assert.Equal(0, Module1.Buf2Resp(null, 1, null, &buffer, &buffer, &error, 0));
            Assert.Equal(0, Module1.OnTaskEnd(null, 1, null, 0, 0));
            Assert.False(Module1.MakesureAuthed(null));
            Assert.False(Module1.IsLogoned(null));
            Assert.Equal(0u, Module1.GetClientVersion(null));
            Assert.Equal(-1, Module1.getNetInfo());
            // Only checked to return without throwing.
            Module1.OnPush(null, 0, 1, 0, &buffer, &buffer);
        }

        [Fact]
        public async Task AUniPacketRequestGoesThroughMarsAndComesBackParsed()
        {
            // ReportFunction.Answer builds the server reply; per the assertions, uid "fail" gets a
            // business error "refused".
            Start(r => Task.FromResult(ReportFunction.Answer(r)));
            var result = await new ReportFunction(new ActionMessageRequest { Uid = "u" }, 0).Execute<ActionMessageReply>();
            Assert.True(result.IsSuccess);
            Assert.Null(result.Error);
            Assert.Equal("u", result.Response.Uid);
            Assert.Equal("magic.report/ReportActionMessage/product", result.Response.TaskId);
            // Single throws unless exactly one POST arrived, so the request was sent once, to
            // /proxymsg.
            Assert.Equal("/proxymsg", mShortLink.Received.Single(r => r.Method == "POST").Path);

            var refused = await new ReportFunction(new ActionMessageRequest { Uid = "fail" }, 0).Execute<ActionMessageReply>();
            Assert.False(refused.IsSuccess);
            Assert.Equal(ErrorType.ERROR_BIZ, refused.Error.ErrorType);
            Assert.Equal("refused", refused.Error.ErrorMsg);
        }

        [Fact]
        public async Task ARequestThatNeedsLoginIsSentOnlyOnceLoggedIn()
        {
            Start(r => Task.FromResult(ReportFunction.Answer(r)));
            MarsService.IsLoginAuthed = false;
            var refused = await new ReportFunction(new ActionMessageRequest { Uid = "u" }, 0).Execute<ActionMessageReply>();
            Assert.False(refused.IsSuccess);
            // Without login the request fails before anything reaches the short link.
            Assert.Empty(mShortLink.Received);

            MarsService.IsLoginAuthed = true;
            Assert.True((await new ReportFunction(new ActionMessageRequest { Uid = "u" }, 0).Execute<ActionMessageReply>()).IsSuccess);
        }

        [Fact]
        public async Task AServerThatNeverAnswersGivesATimeout()
        {
            // Never completed during the request, so the server holds it until Mars gives up; the
            // finally block releases the pending handler before Dispose.
            var never = new TaskCompletionSource<LocalServer.Response>();
            Start(r => never.Task);
            try
            {
                var watch = Stopwatch.StartNew();
                var result = await new ReportFunction(new ActionMessageRequest { Uid = "u" }, 0).Execute<ActionMessageReply>();
                Assert.False(result.IsSuccess);
                Assert.Equal(-2, result.Error.ErrorCode);
                // Error code -2 must come from Mars's own timeout, between MARS_TIMEOUT - 500 and
                // MARS_TIMEOUT + 5000 ms.
                Assert.InRange(watch.ElapsedMilliseconds, MarsTransporter.MARS_TIMEOUT - 500, MarsTransporter.MARS_TIMEOUT + 5000);
            }
            finally
            {
                never.SetResult(LocalServer.Response.Text("", 500));
            }
        }

        /// <summary>
        /// Records each decoded push as "cmd Type uid k=v" and each raw payload; the locks are
        /// there because the test thread polls the lists with Wait.Until.
        /// </summary>
        private class Observer : IMarsPushObserver, IMarsPushDataTransporter
        {
            public readonly List<string> Calls = new List<string>();
            public readonly List<byte[]> Raw = new List<byte[]>();

            public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
            {
                lock (Calls) Calls.Add($"{cmdID} {message.GetType().Name} {((ActionMessageReply)message).Uid} {string.Join(",", opt.Select(o => o.Key + "=" + o.Value))}");
            }

            public void DoDataTransporter(int cmd_id, byte[] msgPayload)
            {
                lock (Raw) Raw.Add(msgPayload);
            }
        }

        private void Push(uint cmdid, uint seq, ServerPush push)
        {
            var body = push.ToByteArray();
            // Five 32-bit header words, each reversed from BitConverter's bytes into big-endian on
            // a little-endian host; a body length of 10 becomes 00 00 00 0A.
            var head = new uint[] { 20, 200, cmdid, seq, (uint)body.Length }.SelectMany(v => Enumerable.Reverse(BitConverter.GetBytes(v)));
            var frame = head.Concat(body).ToArray();
            mPeer.GetStream().Write(frame, 0, frame.Length);
        }

        private static ServerPush Message(int cmdId, string uid)
        {
            return new ServerPush { CmdId = cmdId, Body = new ActionMessageReply { Uid = uid }.ToByteString(), Opt = { { "k", "v" } } };
        }

        [Fact]
        public void PushFramesReachTheObserversOfTheirCommand()
        {
            Start(r => Task.FromResult(LocalServer.Response.Text("")));
            var observer = new Observer();
            var other = new Observer();
            var last = new Observer();
            MarsPushMgr.RegisterMessageDecoder(701, typeof(ActionMessageReply));
            // A second decoder for 701; the expected ActionMessageReply at the first assertion
            // shows the first registration is the one used.
            MarsPushMgr.RegisterMessageDecoder(701, typeof(AVSyncTimeReply));
            MarsPushMgr.RegisterMessageDecoder(702, typeof(ActionMessageReply));
            MarsPushMgr.AddObserver(701, observer);
            // Added twice, yet the test expects exactly one call per push.
            MarsPushMgr.AddObserver(701, observer);
            MarsPushMgr.AddObserver(703, other);
            MarsPushMgr.AddObserver(702, last);
            MarsPushMgr.AddDataTransporter(observer);
            try
            {
                // Sequence 5 is not treated as a push: neither Calls nor Raw counts it.
                Push(1001, 5, Message(701, "not a push"));
                Push(1001, 0, Message(701, "p1"));
                Assert.True(Wait.Until(() => observer.Calls.Count == 1));
                Assert.Equal("701 ActionMessageReply p1 k=v", observer.Calls.Single());
                Assert.True(Wait.Until(() => observer.Raw.Count == 1));
                // The data transporter gets the whole ServerPush bytes, not just the body.
                Assert.Equal(Message(701, "p1").ToByteArray(), observer.Raw.Single());

                MarsPushMgr.DelObserver(701, observer);
                Push(1001, 0, Message(701, "p2"));
                Push(1001, 0, Message(703, "no decoder"));
                Push(1001, 0, Message(702, "last"));
                // Waiting for the last frame, sent after the others on the same socket, gives the
                // earlier ones time to be handled.
                Assert.True(Wait.Until(() => last.Calls.Count == 1));
                Assert.Single(observer.Calls);
                Assert.Empty(other.Calls);
                // p1, p2, "no decoder" and "last": the transporter sees every push frame, even
                // with no observer or decoder.
                Assert.Equal(4, observer.Raw.Count);
            }
            finally
            {
                // MarsPushMgr is static, so the transporter is removed to keep it out of later
                // tests.
                MarsPushMgr.RemoveDataTransporter(observer);
            }
        }
    }
}

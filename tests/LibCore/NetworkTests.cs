/*
 * Tests three small LibCore pieces. It checks the text NetworkError gives for a type, a code or an
 * explicit message, and EventBus delivery by message type and channel over a Stylet
 * EventAggregator. It also checks that ConnectionManager accepts a transporter manager and passes
 * authorization tokens to it.
 */
using LibCore;
using LibCore.Network;
using Stylet;

namespace Tests.LibCore
{
    public class NetworkErrorTests
    {
        [Fact]
        public void ErrorTextComesFromTheMessageTheCodeOrTheType()
        {
            // The timeout code has its own text.
            Assert.Equal("请求超时", new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT).ToString());
            // Without a registered message, the text for the error type is followed by the code
            // and an empty description in parentheses.
            Assert.Equal("业务逻辑错误(5,)", new NetworkError(ErrorType.ERROR_BIZ, 5).ToString());
            Assert.Equal("数据解析失败(-3,)", new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_NOT_FIND_TRANSPORTER).ToString());
            // An explicit message replaces the generated text.
            Assert.Equal("desc", new NetworkError(ErrorType.ERROR_BIZ, 5, "desc").ToString());
            NetworkError.RegisterErrorMsg(77, "first");
            // Registering the same code twice keeps the later message.
            NetworkError.RegisterErrorMsg(77, "second");
            Assert.Equal("second", new NetworkError(ErrorType.ERROR_NETWORK, 77).ErrorMsg);
        }
    }

    public class EventBusTests
    {
        /// <summary>
        /// Handles both string and int, so one object shows that each message reaches only handlers
        /// of its type.
        /// </summary>
        private class Listener : IHandle<string>, IHandle<int>
        {
            public readonly List<object> Received = new List<object>();
            public void Handle(string message) => Received.Add(message);
            public void Handle(int message) => Received.Add(message);
        }

        [Fact]
        public void MessagesReachSubscribersOfTheirTypeAndChannel()
        {
            // Gives the bus a fresh aggregator before subscribing.
            EventBus.Setup(new EventAggregator());
            var plain = new Listener();
            var onChannel = new Listener();
            EventBus.Subscribe(plain);
            EventBus.Subscribe(onChannel, "news");

            EventBus.Publish("a");
            EventBus.Publish(2);
            EventBus.Publish("b", "news");
            // A double has no handler on either listener and reaches neither.
            EventBus.Publish(3.5);
            // An empty channel name reaches the listener that subscribed without a channel.
            EventBus.Publish("c", "");
            Assert.Equal(new object[] { "a", 2, "c" }, plain.Received);
            Assert.Equal(new object[] { "b" }, onChannel.Received);

            EventBus.UnSubscribe(plain);
            // The channel must be given again to unsubscribe from it.
            EventBus.UnSubscribe(onChannel, "news");
            EventBus.Publish("d");
            EventBus.Publish("e", "news");
            // Neither list grows after unsubscribing.
            Assert.Equal(3, plain.Received.Count);
            Assert.Single(onChannel.Received);
        }
    }

    public class ConnectionManagerTests
    {
        /// <summary>
        /// GetTransporter returns null because the test never sends a request; only the token
        /// matters.
        /// </summary>
        private class Manager : ITransporterManager
        {
            public string Token;
            public ITransporter GetTransporter(INetTask netTask) => null;
            public void VerifyAuthorization(string token) => Token = token;
            public void Disconnect() { }
        }

        [Fact]
        public void RefusesNullAndPassesAuthorizationOn()
        {
            var manager = new Manager();
            // Null is refused with false; a real manager is accepted and becomes
            // TransporterManager.
            Assert.False(ConnectionManager.Instance.SetTransporterManager(null));
            Assert.True(ConnectionManager.Instance.SetTransporterManager(manager));
            Assert.Same(manager, ConnectionManager.Instance.TransporterManager);
            ConnectionManager.Instance.VerifyAuthorization("token");
            Assert.Equal("token", manager.Token);
        }
    }
}

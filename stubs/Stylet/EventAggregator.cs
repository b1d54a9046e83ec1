// Stand-in for Stylet's event aggregator (Stylet is not served here). A subscriber listens on
// the channels it subscribed with (the default channel when none, or only empty ones, are
// given) and receives each published message that its IHandle<T> accepts on a channel it
// listens on.
namespace Stylet
{
    public interface IHandle
    {
    }

    public interface IHandle<in TMessage> : IHandle
    {
        void Handle(TMessage message);
    }

    public interface IEventAggregator
    {
        void Subscribe(IHandle handler, params string[] channels);
        void Unsubscribe(IHandle handler, params string[] channels);
        void PublishWithDispatcher(object message, Action<Action> dispatcher, params string[] channels);
    }

    public class EventAggregator : IEventAggregator
    {
        public const string DefaultChannel = "DefaultChannel";

        /// <summary>
        /// Holds subscribers by strong reference, so a handler stays alive until it unsubscribes.
        /// Stylet's EventAggregator holds its subscribers by weak reference instead.
        /// </summary>
        private readonly Dictionary<IHandle, HashSet<string>> mSubscribers = new Dictionary<IHandle, HashSet<string>>();

        public void Subscribe(IHandle handler, params string[] channels)
        {
            lock (mSubscribers)
            {
                if (!mSubscribers.TryGetValue(handler, out var subscribed))
                {
                    subscribed = mSubscribers[handler] = new HashSet<string>();
                }
                subscribed.UnionWith(Channels(channels));
            }
        }

        /// <summary>
        /// Without channels the handler leaves every channel; otherwise only the ones given.
        /// </summary>
        public void Unsubscribe(IHandle handler, params string[] channels)
        {
            lock (mSubscribers)
            {
                if (!mSubscribers.TryGetValue(handler, out var subscribed))
                {
                    return;
                }
                if (channels == null || channels.Length == 0)
                {
                    mSubscribers.Remove(handler);
                    return;
                }
                subscribed.ExceptWith(Channels(channels));
                if (subscribed.Count == 0)
                {
                    mSubscribers.Remove(handler);
                }
            }
        }

        public void PublishWithDispatcher(object message, Action<Action> dispatcher, params string[] channels)
        {
            var published = Channels(channels);
            List<IHandle> receivers;
            lock (mSubscribers)
            {
                receivers = mSubscribers.Where(s => s.Value.Overlaps(published)).Select(s => s.Key).ToList();
            }
            foreach (var receiver in receivers)
            {
                foreach (var handle in receiver.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandle<>)
                        && i.GetGenericArguments()[0].IsInstanceOfType(message)))
                {
                    dispatcher(() => handle.GetMethod("Handle").Invoke(receiver, new[] { message }));
                }
            }
        }

        private static string[] Channels(string[] channels)
        {
            var named = (channels ?? new string[0]).Where(c => !string.IsNullOrEmpty(c)).ToArray();
            return named.Length == 0 ? new[] { DefaultChannel } : named;
        }
    }
}

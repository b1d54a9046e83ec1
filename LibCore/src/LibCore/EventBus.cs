/*
 * Static front for a Stylet IEventAggregator set once through Setup. Before Setup every publish,
 * subscribe and unsubscribe call does nothing, without error. Publishing goes through
 * Execute.OnUIThread, so handlers run on the UI thread. The channel overloads pass the channel
 * string through to the aggregator unchanged.
 */
using Stylet;
using System;


namespace LibCore
{
	public class EventBus
	{
		/// <summary>
		/// Stays null until Setup is called, and each member below checks it first.
		/// </summary>
		static IEventAggregator EventAggregator = null;
		public static void Setup(IEventAggregator aggreator)
		{
			// A later call replaces the aggregator, and handlers subscribed on the old one are not
			// moved over.
			EventAggregator = aggreator;
		}

		/// <summary>
		/// publish事件
		/// </summary>
		/// <param name="message"></param>
		public static void Publish(object message)
		{
			if (EventAggregator != null)
				EventAggregator.PublishWithDispatcher(message, Execute.OnUIThread);
		}

		/// <summary>
		/// 注意channel传""则等同于  public static void Publish() , 建议统一用 Publish(message, EventChannel.Normal)  原因:
		/// Publish(message,"")           \\不注册任何频道
		/// Publish(message, EventChannel.Normal)        \\注册大频道
		/// </summary>
		/// <param name="message"></param>
		/// <param name="channel"></param>
		public static void Publish(object message, string channel)
		{
			if (EventAggregator != null)
				EventAggregator.PublishWithDispatcher(message, Execute.OnUIThread, channel);
		}

		public static void Subscribe(IHandle handle)
		{
			if (EventAggregator != null)
				EventAggregator.Subscribe(handle);
		}

		public static void Subscribe(IHandle handle, string channel)
		{
			if (EventAggregator != null)
				EventAggregator.Subscribe(handle, channel);
		}

		public static void UnSubscribe(IHandle handle)
		{
			if (EventAggregator != null)
				EventAggregator.Unsubscribe(handle);
		}

		public static void UnSubscribe(IHandle handle, string channel)
		{
			if (EventAggregator != null)
				EventAggregator.Unsubscribe(handle, channel);
		}
	}
}

/*
 * Receives server push payloads and fans them out along two paths, each on its own single-thread
 * pool. The raw bytes go to every registered data transporter, and that job is posted before the
 * decode job. The push path parses a ServerPush envelope, builds the message type registered for
 * the envelope's cmd id, merges the body into it, and calls every observer for that id. Decoders
 * and observer lists sit in static maps with separate locks, and each observer list also serves as
 * its own lock. A push whose cmd id has no decoder yet is dropped.
 */
using CoreUtils.Thread;
using Google.Protobuf;
using Pb;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace LibCore.Network
{
	/// <summary>
	/// Pairs a command id with its payload; the constructor stores the array reference as given.
	/// </summary>
	public class PushMsg
	{
		public int cmd_id;
		public byte[] msgpayload;

		public PushMsg(int id, byte[] bytes)
		{
			this.cmd_id = id;
			this.msgpayload = bytes;
		}
	}

	public class MarsPushMgr
	{
		static private object sDecoderLocker = new object();
		static private object sLocker = new object();
		/// <summary>
		/// Maps an envelope cmd id to an IMessage type that Activator.CreateInstance builds per
		/// push, so the type needs a public parameterless constructor.
		/// </summary>
		static private IDictionary<int, Type> sMessageDecoder = new Dictionary<int, Type>();
		/// <summary>
		/// Lists are created on first AddObserver and are never taken out of the map, even when
		/// DelObserver empties them.
		/// </summary>
		static private IDictionary<int, List<IMarsPushObserver>> sObserverList = new Dictionary<int, List<IMarsPushObserver>>();
		static private SingleThreadPool sPushThread = new SingleThreadPool("MarsPushThread");
		static private SingleThreadPool sDataTransporterThread = new SingleThreadPool("MarsPushDataTransportThread");
		/// <summary>
		/// Shared static timer, touched only inside jobs on sPushThread.
		/// </summary>
		static private Stopwatch _watch = new Stopwatch();

		static private List<IMarsPushDataTransporter> sDataTransporterList
			= new List<IMarsPushDataTransporter>();

		/*
		 * 注册Push消息解码器
		 */
		public static void RegisterMessageDecoder(int cmdID, Type type)
		{
			// The first type registered for a cmd id wins; later registrations for that id are
			// ignored.
			lock (sDecoderLocker)
			{
				if (sMessageDecoder.ContainsKey(cmdID))
				{
					return;
				}
				sMessageDecoder[cmdID] = type;
			}
		}

		//增加监听者
		public static void AddObserver(int cmdID, IMarsPushObserver obc)
		{
			List<IMarsPushObserver> observerList = null;
			// The list is found or created under sLocker, then changed under its own lock, which
			// is the same lock OnPush holds while iterating it.
			lock (sLocker)
			{
				if (sObserverList.ContainsKey(cmdID))
				{
					observerList = sObserverList[cmdID];
				}
				else
				{
					observerList = new List<IMarsPushObserver>();
					sObserverList[cmdID] = observerList;
				}
			}

			if (observerList == null)
			{
				Log.L.error("Push", "Add observer faile.Can not find observers list.cmdID=" + cmdID);
				return;
			}
			lock (observerList)
			{
				// Adding the same observer twice for one cmd id has no effect.
				if (!observerList.Contains(obc))
				{
					observerList.Add(obc);
				}
			}
		}

		/*
		 * 删除监听
		 */
		public static void DelObserver(int cmdID, IMarsPushObserver obc)
		{
			// An unknown cmd id is a no-op.
			List<IMarsPushObserver> observerList = findObserverList(cmdID);
			if (observerList != null)
			{
				lock (observerList)
				{
					observerList.Remove(obc);
				}
			}
		}

		/*
		 * 查询CmdId对应的观察者
		 */
		private static List<IMarsPushObserver> findObserverList(int cmdID)
		{
			lock (sLocker)
			{
				if (sObserverList.ContainsKey(cmdID))
				{
					return sObserverList[cmdID];
				}
				return null;
			}
		}

		/*
		 * Mars收到Server推送时执行
		 */
		public static void OnPush(int cmdID, byte[] msgpayload)
		{
			//消息体转交给注册者
			DoDataTransporter(cmdID, msgpayload);
			sPushThread.Post(new Runnar(() => {
				
				// Dispatch uses the envelope's CmdId; the cmdID argument is only logged and passed
				// to transporters.
				var push = ServerPush.Parser.ParseFrom(msgpayload);
				Log.L.info ("Push", "OnPush {0}:{1}", cmdID, push.CmdId);
				
				IMessage message = null;
				lock (sDecoderLocker)
				{
					if (!sMessageDecoder.ContainsKey(push.CmdId))
					{
						return;
					}
					// The message is built and merged while holding sDecoderLocker, so
					// registration waits until decoding finishes.
					message = (IMessage)Activator.CreateInstance(sMessageDecoder[push.CmdId]);
					message.MergeFrom(push.Body);
				}

				List<IMarsPushObserver> observerList = findObserverList(push.CmdId);
				if (observerList == null)
				{
					Log.L.info("Push", "Can not find observers for cmd:" + push.CmdId);
					return;
				}

				_watch.Restart();

				// Observers run while the list lock is held, so an observer must not add or remove
				// observers for the same cmd id from inside OnPush, or the list would change
				// during the foreach.
				lock (observerList)
				{
					foreach (var v in observerList)
					{
						if (v != null)
						{
							v.OnPush(push.CmdId, message, push.Opt);
						}
					}
				}
				
				_watch.Stop();

				// A slow round of observers only logs a warning; nothing is thrown.
				if (_watch.ElapsedMilliseconds > 200)
				{
					Log.L.warn("When Mars push, this operation spend long time." +
                        "CmdID=" + push.CmdId + 
                        " TotalTime=" + _watch.ElapsedMilliseconds);
				}
			
			}
			));
		}

		/// <summary>
		/// Returns false only for null; an already registered transporter returns true without
		/// being added again.
		/// </summary>
		public static bool AddDataTransporter(IMarsPushDataTransporter transporter)
		{
			if(transporter == null)
			{
				return false;
			}
			if (sDataTransporterList.Contains(transporter))
			{
				return true;
			}
			lock (sDataTransporterList)
			{
				sDataTransporterList.Add(transporter);
			}
			return true;
		}

		public static void RemoveDataTransporter(IMarsPushDataTransporter transporter)
		{
			lock (sDataTransporterList)
			{
				sDataTransporterList.Remove(transporter);
			}
		}

		/// <summary>
		/// Every transporter gets the same byte array.
		/// </summary>
		private static void DoDataTransporter(int cmdID, byte[] msgpayload)
		{
			sDataTransporterThread.Post(new Runnar(() =>
			{
				lock (sDataTransporterList)
				{
					foreach (var v in sDataTransporterList)
					{
						if (v != null)
						{
							v.DoDataTransporter(cmdID, msgpayload);
						}
					}
				}
			}));
		}
	}
}

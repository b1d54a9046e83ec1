/*
 * onStartSendMessage records the send time for the current async flow and puts both timing headers
 * on the request. onRecvedRespMessage reads the server receive and process times from a 200
 * response and calls calculate. calculate rejects slow samples, estimates the server's current
 * time and passes it to synchronize, which stores it with the monotonic tick reading at that
 * moment. CurrentTimeMillisecs and CurrentTime add the ticks elapsed since then, or fall back to
 * system UTC time while no sample has been accepted.
 */
using LibCore.Network;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;

namespace LibCore.Network
{
    /// <summary>
    /// Estimates the server clock from a request/response pair. After that it advances the clock
    /// with the system's monotonic tick counter, so the device clock no longer matters.
    /// </summary>
    public class TimeCalculator
    {
		private const string TAG = "NetworkTime";

        /// <summary>
        /// Zero means no sample has been accepted yet, which switches both getters to system time.
        /// </summary>
        private long mServerTime = 0;

        private long mBaseBootTime = 0;

        /// <summary>
        /// Upper bound for accepted RTTs: each accepted sample lowers it to its own RTT, so only
        /// samples as fast as the best so far replace the clock. It returns to 1600 every 30
        /// minutes.
        /// </summary>
        private long mLastResponseRTT = 1600 ;

        //RTT 超过800毫秒时，认为网络环境不理想，时间不采样
        private const long RTT_MS_THRESHOLD = 800 ;

        /// <summary>
        /// 30 × 60 × 1000 = 1,800,000 ms between resets of the RTT bound.
        /// </summary>
        private const long CALCULATE_REFRESH_MS = 30*60*1000;
        // 此HTTP头帶的伺服器時間為：上次客戶端請求時間＋伺服器處理時間

        private const string HEADER_PROCESS_TIME = "X-pro-tm" ;

        private const string HEADER_RECEIVE_TIME = "X-rec-tm" ;

        /// <summary>
        /// Send time of the request on the current async flow, so overlapping requests each
        /// measure from their own send.
        /// </summary>
        private readonly AsyncLocal<long> mReqTime = new AsyncLocal<long>();

        private long mReceiveTime;

        private long mTouchTime;

        private long mProcessTime;

        /// <summary>
        /// Tick time of the last RTT-bound reset, not of the last response; it is set only in
        /// calculate's reset branch.
        /// </summary>
        private long mLastResponseTime;

        public void onStartSendMessage(INetTask task) {
            if (task == null) {
                return;
            }
            // Without a header dictionary no send time is recorded, and this flow keeps its
            // earlier value or zero.
            IDictionary<string, string> headers = task.GetHeaders();

            if (headers == null) {
                return;
            }
            //设置请求时间戳
            DateTime now = DateTime.UtcNow;
            // Milliseconds since 1970 UTC, the same scale as the server header values.
            mReqTime.Value = currentLocalTimeMillis(now);
            Log.L.debug(TAG, $"ReqTime {now.ToString()}.{now.Millisecond} Millsecs={mReqTime.Value}");
            // Both timing headers go out as "0".
            headers[HEADER_PROCESS_TIME] = "0";
            headers[HEADER_RECEIVE_TIME] = "0";
        }

        public void onRecvedRespMessage(HttpResponseMessage response)
        {
            // Only 200 responses that carry both timing headers can update the clock.
            if (response == null || response.StatusCode != System.Net.HttpStatusCode.OK) {
                return;
            }
            if (!response.Headers.Contains(HEADER_RECEIVE_TIME) || !response.Headers.Contains(HEADER_PROCESS_TIME))
            {
                return;
            }
            //记录客户端收到响应结果的时间
            mTouchTime = currentLocalTimeMillis(DateTime.UtcNow);
            try {
                // A header value that is not a number ends the sample without calling calculate.
                if(!long.TryParse(GetResponseHeader(response.Headers, HEADER_RECEIVE_TIME), out mReceiveTime))
                {
                    return;
                }
                if (!long.TryParse(GetResponseHeader(response.Headers, HEADER_PROCESS_TIME), out mProcessTime))
                {
                    return;
                }
                calculate();
            } catch (Exception e) {
                Log.L.error(this, $"Error in onRecvedRespMessage. Ex={e}");
            }
        }

        private string GetResponseHeader(System.Net.Http.Headers.HttpResponseHeaders headers,string name)
        {
            var allHeader = headers.GetValues(name);
            if(headers.Count() <= 0)
            {
                return "";
            }
            return allHeader.First();
        }
        /**
		 * 根据Client发起请求的时间、Server接受请求的时间、处理完的时间和Client收到响应的时间来计算时间差
		 */
        private void calculate() {
            long sysTime = BootTimeMillis;
			//if time cost from local boot >30min, we must synchronize server time.
			if (sysTime - mLastResponseTime >= CALCULATE_REFRESH_MS) {
                mLastResponseRTT = 1600;
                mLastResponseTime = sysTime;
            }

            // E.g. sent at 1000 and received at 1300 gives an RTT of 300.
            long rtt = mTouchTime - mReqTime.Value;
            Log.L.debug(TAG, "calculate rtt " + rtt );

            // A sample is skipped when it is slower than the best one so far or slower than 800
            // ms.
            if (rtt > mLastResponseRTT || rtt > RTT_MS_THRESHOLD) {
                return;
            }
            mLastResponseRTT = rtt;

            // Half the sum of (server receive − client send) and (server process − client
            // receive). E.g. send 1000, receive 5100, process 5150, touch 1300: (4100 + 3850) / 2
            // = 3975, so the server time at touch is 1300 + 3975 = 5275.
            long diffTime = (mReceiveTime - mReqTime.Value - (mTouchTime - mProcessTime)) / 2;

            // These values are only used for the debug log.
            DateTime dtr = new DateTime(1970, 1, 1, 0, 0, 0, 0) + TimeSpan.FromMilliseconds(this.mReceiveTime);
            DateTime dts = new DateTime(1970, 1, 1, 0, 0, 0, 0) + TimeSpan.FromMilliseconds(this.mTouchTime + diffTime);
            Log.L.debug(TAG, $"calculate diffTime {diffTime} "
                            + $"ReceiveTime={dtr.ToString()}.{dtr.Millisecond} Millsecs={mReceiveTime}"
                            + $"ServerTime={dts.ToString()}.{dts.Millisecond}"
                       );
            synchronize(mTouchTime + diffTime);
        }

        private void synchronize(long serverTime) {
			Log.L.info(TAG, "synchronize {0}", serverTime);
            // The server time and the tick reading are stored together, so later reads can add the
            // ticks elapsed since then.
            mServerTime = serverTime;
            mBaseBootTime = BootTimeMillis;
        }

        public long CurrentTimeMillisecs
        {
            get
            {
                if (mServerTime == 0)
                {
                    return currentLocalTimeMillis(DateTime.UtcNow);
                }

                // E.g. server 5275 stored at tick 10000 and read at tick 12000 gives 7275.
                return (mServerTime + (BootTimeMillis - mBaseBootTime));
            }
        }

        public DateTime CurrentTime
        {
            get
            {
                if (mServerTime == 0)
                {
                    return DateTime.UtcNow;
                }
                // This value has Unspecified kind, while the unsynced branch returns a Utc-kind
                // DateTime.
                return new DateTime(1970, 1, 1, 0, 0, 0, 0) + TimeSpan.FromMilliseconds(CurrentTimeMillisecs);
            }
        }

        /// <summary>
        /// Milliseconds of the monotonic high-resolution counter, as a long. Environment.TickCount
        /// is an int and wraps to negative after about 24.9 days.
        /// </summary>
        private static long BootTimeMillis => Stopwatch.GetTimestamp() * 1000 / Stopwatch.Frequency;

        private long currentLocalTimeMillis(DateTime localTime) {
            DateTime time1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; Ticks ignore
            // Kind, which is why callers can pass UtcNow.
            return (localTime.Ticks - time1970.Ticks) / 10000;
        }
    }


}

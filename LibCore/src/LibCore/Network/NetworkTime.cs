/*
 * Process-wide singleton that forwards request-start and response events to one static
 * TimeCalculator and exposes its server-synced clock. CurrentTime converts the calculator's UTC
 * value to local time.
 */
using System;

namespace LibCore.Network
{
    public class NetworkTime
    {
        public static NetworkTime Instance { get; } = new NetworkTime();

        /// <summary>
        /// Static, so every NetworkTime instance shares one calculator and one synced clock.
        /// </summary>
        static private TimeCalculator mCalculator = new TimeCalculator();

        public void onStartSendMessage(INetTask task)
        {
            mCalculator.onStartSendMessage(task);
        }

        public void onRecvedRespMessage(System.Net.Http.HttpResponseMessage response)
        {
            mCalculator.onRecvedRespMessage(response);
        }

        public long CurrentTimeMillisecs
        {
            get
            {
                return mCalculator.CurrentTimeMillisecs;
            }
        }

        public DateTime CurrentTime
        {
            get
            {
                // Both values are UTC. The synced one has Unspecified kind, which ToLocalTime
                // treats as UTC.
                return mCalculator.CurrentTime.ToLocalTime();
            }
        }
    }
}

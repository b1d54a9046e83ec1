using LibCore.Network;
using System.Net.Http;

namespace LibCore.Network.TaskListener
{
	public class HttpTaskListener : INetTaskListener
    {
        public void onTaskStart(INetTask task)
        {
            NetworkTime.Instance.onStartSendMessage(task);
        }

        /// <summary>
        /// The runtime check below lets only real HTTP responses reach the network clock.
        /// </summary>
        public void onTaskDone<NetResposeRawType>(NetResposeRawType respMsg)
        {
            if(    !(respMsg is System.Net.Http.HttpResponseMessage)) {
                return; 
            }
            NetworkTime.Instance.onRecvedRespMessage(respMsg as System.Net.Http.HttpResponseMessage);
        }
	}
}

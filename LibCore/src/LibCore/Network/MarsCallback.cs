/*
 * Answers the Mars network stack's calls for this app. Per-task calls find their task by id in
 * MarsTaskMgr. Req2Buf asks the task for request bytes, Buf2Resp passes it the reply, and
 * OnTaskEnd takes it out and reports the outcome. A task therefore has to be registered before
 * Mars calls back about it.
 */
using LibCore.Network.Mars;
using mars;

namespace LibCore.Network
{
    /// <summary>
    /// What Mars asks of the app: task callbacks go to the task MarsTaskMgr holds under the task
    /// id, pushes go to MarsPushMgr, and login state and client version come from MarsService.
    /// </summary>
    public unsafe class MarsCallback : ICallback_Comm
    {
        const string TAG = "MarsCallback";

        public int GetLonglinkNoopInteval()
        {
            return 0;
        }

        public int GetNetInfo()
        {
            return 0;
        }

        public uint GetSignal(bool isWifi)
        {
            return 0;
        }

        public bool IsNetworkConnected()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        public uint GetClientVersion()
        {
            return MarsService.PRODUCT_ID;
        }

        public bool MakesureAuthed()
        {
            return MarsService.IsLoginAuthed;
        }

        public bool IsLogoned()
        {
            return MarsService.IsLoginAuthed;
        }

        public void OnPush(int cmdid, byte[] data)
        {
            MarsPushMgr.OnPush(cmdid, data);
        }

        public Req2BufRet Req2Buf(int taskid, void* user_context, int error_code, int channel_select)
        {
            // Null either when no task has this id or when the task produced no bytes; both take
            // the failure branch below.
            byte[] body = MarsTaskMgr.findTask(taskid)?.requestToByteArray();
            if (body == null)
            {
                Log.L.error(TAG, "Req2Buf no request for task " + taskid);
                // error_code goes back to Mars unchanged on both branches.
                return new Req2BufRet() { bRet = false, nErrCode = error_code };
            }
            return new Req2BufRet() { bRet = true, nErrCode = error_code, outbuffer = body };
        }

        public Buf2RespRet Buf2Resp(int taskid, void* user_context, byte[] inbuffer, int error_code, int channel_select)
        {
            var task = MarsTaskMgr.findTask(taskid);
            if (task == null)
            {
                Log.L.error(TAG, "Buf2Resp no task " + taskid);
                // A task already removed by OnTaskEnd, or never registered, ends up here.
                return new Buf2RespRet() { bRet = -1, nErrCode = error_code };
            }
            return task.onBuf2Resp(inbuffer);
        }

        public int OnTaskEnd(int taskid, void* user_context, int error_type, int error_code)
        {
            // Removing before notifying means a repeated end call for the same id finds nothing,
            // so onCompleted runs once per registration.
            MarsTaskMgr.removeTask(taskid)?.onCompleted(error_type, error_code);
            return 0;
        }

        public void ReportConnectStatus(int status, int longlink_status)
        {
            // Casting to MarsNetStatus logs enum names; a status with no matching member prints as
            // its number.
            Log.L.info(TAG, "ReportConnectStatus {0}:{1}", (MarsNetStatus)status, (MarsNetStatus)longlink_status);
        }

        public GetLonglinkIdentifyRet GetLonglinkIdentifyCheckBuffer()
        {
            return new GetLonglinkIdentifyRet();
        }

        public bool OnLonglinkIdentifyResponse(byte[] response_buffer, byte[] identify_buffer_hash)
        {
            return true;
        }

        public void RequestSync()
        {
        }
    }
}

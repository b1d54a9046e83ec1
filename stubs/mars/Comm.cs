// Stand-in for the managed surface of the Mars C# wrapper (the wrapper and native Mars cannot be
// had here). The callback interface has exactly the members Module1 calls; Runtime2Cs_Comm keeps
// the callback that Module1 hands each native callback to.
namespace mars
{
    public class Req2BufRet
    {
        public bool bRet;
        public int nErrCode;
        public byte[] outbuffer;
    }

    public class Buf2RespRet
    {
        public int bRet;
        public int nErrCode;
    }

    public class GetLonglinkIdentifyRet
    {
        public int nRet;
        public int cmdid;
        public byte[] identify_buffer;
        public byte[] buffer_hash;
    }

    public unsafe interface ICallback_Comm
    {
        int GetLonglinkNoopInteval();
        int GetNetInfo();
        uint GetSignal(bool isWifi);
        bool IsNetworkConnected();
        uint GetClientVersion();
        bool MakesureAuthed();
        void OnPush(int cmdid, byte[] data);
        Req2BufRet Req2Buf(int taskid, void* user_context, int error_code, int channel_select);
        Buf2RespRet Buf2Resp(int taskid, void* user_context, byte[] inbuffer, int error_code, int channel_select);
        int OnTaskEnd(int taskid, void* user_context, int error_type, int error_code);
        void ReportConnectStatus(int status, int longlink_status);
        GetLonglinkIdentifyRet GetLonglinkIdentifyCheckBuffer();
        bool OnLonglinkIdentifyResponse(byte[] response_buffer, byte[] identify_buffer_hash);
        void RequestSync();
        bool IsLogoned();
    }

    public class Runtime2Cs_Comm
    {
        private static readonly Runtime2Cs_Comm sInstance = new Runtime2Cs_Comm();
        private volatile ICallback_Comm mCallBack;

        public static Runtime2Cs_Comm Singleton()
        {
            return sInstance;
        }

        public void SetCallBack(ICallback_Comm callBack)
        {
            mCallBack = callBack;
        }

        public ICallback_Comm GetCallBack()
        {
            return mCallBack;
        }
    }

    public static class MarsRuntimeComponent
    {
        public static void Init(ICallback_Comm callBack)
        {
            Runtime2Cs_Comm.Singleton().SetCallBack(callBack);
        }

        public static void OnCreate()
        {
        }

        public static void OnForeground(bool isForeground)
        {
        }

        public static void OnDestroy()
        {
            StnComponent.Reset();
            Runtime2Cs_Comm.Singleton().SetCallBack(null);
        }
    }
}

using System.Threading;

namespace LibCore.Network.Mars
{
    /// <summary>
    /// A task Mars runs: its id is unique in the process and never 0, the id Mars gives pushes.
    /// Mars asks the task for its request bytes, hands it the reply and tells it the outcome.
    /// </summary>
    public abstract class MarsTaskWrapperBase
    {
        private static int sLastTaskId = 0;

        protected readonly int mTaskId = Interlocked.Increment(ref sLastTaskId);

        public abstract mars.TaskRuntime getTask();

        public abstract mars.Buf2RespRet onBuf2Resp(byte[] inbuffer);

        public abstract void onCompleted(int error_type, int error_code);

        public abstract byte[] requestToByteArray();
    }
}

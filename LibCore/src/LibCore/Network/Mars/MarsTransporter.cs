/*
 * Sends one INetTask through Mars and awaits its typed result. Read wraps the task in
 * MarsTaskWrapper, which copies the cgi path, command id, channel, auth flag and host into a
 * mars.TaskRuntime, then passes it to MarsTaskMgr.doTask. The wrapper's overrides supply the
 * request body, store the reply bytes and record the error pair. onCompleted then raises an event
 * in which the task's parser fills the NetworkResult and a semaphore is released. Read waits at
 * most MARS_TIMEOUT milliseconds and otherwise returns a timeout error.
 */
using LibCore.Network.TaskListener;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace LibCore.Network.Mars
{
    /// <summary>
    /// Holds the per-request state that the completion callbacks write and that the parser reads
    /// afterwards.
    /// </summary>
    public class MarsTaskWrapper : MarsTaskWrapperBase
    {
        public delegate void OnTaskCompeleted();
        /// <summary>
        /// Raised from onCompleted after the result fields are set; Read subscribes to it to parse
        /// the reply and wake the waiting caller.
        /// </summary>
        public event OnTaskCompeleted OnTaskCompeletedHandler;

        INetTask netTask;
        public byte[] InBuffer { get; private set; }
        public bool Finished { get; set; }
        public int ErrorType { get; private set; }
        public int ErrorCode { get; private set; }
        public bool IsSuccess { get; private set; }

        /// <summary>
        /// 长轮询返回时使用，兼容老逻辑，例如长轮询API方式发生变化后，老逻辑可以正确解包
        /// </summary>
        public byte[] PassBody { get; private set; }

        mars.TaskRuntime taskRuntime = new mars.TaskRuntime();

        public MarsTaskWrapper(LibCore.Network.INetTask netTask)
        {
            this.netTask = netTask;

            // mTaskId comes from the base class and becomes the runtime task id. Only the task's
            // own host is offered as a short-link host.
            taskRuntime.taskid = mTaskId;
            taskRuntime.cgi = netTask.GetCgiPath();
            taskRuntime.cmdid = netTask.GetCmdID();
            taskRuntime.channel_select = netTask.GetChannel();
            taskRuntime.need_authed = netTask.NeedAuthed();

            taskRuntime.shortlink_host_list = new string[] { netTask.GetHost() };
        }

        /// <summary>
        /// 兼容之前使用错误的解析方式，为了降低改动风险，故增加此方法，此方法后续要收起，使得所有接口调用方式，返回方式保持一致
        /// </summary>
        /// <param name="cgi"></param>
        /// <param name="cmd_id"></param>
        /// <param name="channel_select"></param>
        /// <param name="need_authed"></param>
        /// <param name="host"></param>
        /// <param name="body"></param>
        public MarsTaskWrapper(string cgi, int cmd_id, int channel_select, bool need_authed, string host, byte[] body)
        {
            // This constructor leaves netTask null, so getNetTask returns null and
            // requestToByteArray sends body unchanged.
            taskRuntime.taskid = mTaskId;
            taskRuntime.cgi = cgi;
            taskRuntime.cmdid = cmd_id;
            taskRuntime.channel_select = channel_select;
            taskRuntime.need_authed = need_authed;
            taskRuntime.shortlink_host_list = new string[] { host };
            PassBody = body;
        }

        public override mars.TaskRuntime getTask()
        {
            return taskRuntime;
        }

        public LibCore.Network.INetTask getNetTask()
        {
            return netTask;
        }

        public override mars.Buf2RespRet onBuf2Resp(byte[] inbuffer)
        {
            // Only keeps the reply bytes for the parser and reports bRet 0; decoding happens later
            // in the parser.
            InBuffer = inbuffer;
            return new mars.Buf2RespRet()
            {
                bRet = 0,
            };
        }

        /**
         * 任务完成后的回调方法.
         * @param error_type
         * @param error_code
         */
        public override void onCompleted(int error_type, int error_code) 
        {
            ErrorType = error_type;
            ErrorCode = error_code;
            // Only the pair (0, 0) counts as success. For example, type 0 with code 5 is a
            // failure.
            if (error_type != 0 || error_code != 0)
            {
                IsSuccess = false;
            }
            else 
            {
                IsSuccess = true;
            }
            // Finished and the error fields are set before the event fires, so handlers read final
            // values.
            Finished = true;
            OnTaskCompeletedHandler?.Invoke();
        }

        public override byte[] requestToByteArray() 
        {  
            if(netTask == null && PassBody != null) //兼容之前错误的解析方式，PassBody 不为null表示是直接返回的数据，不需要对数据做224操作
            {
                return PassBody;
            }
            return netTask.GetRequestBody();
        }

        public override string ToString()
        {
            // Used in log lines; entry 0 of the host list is set by both constructors.
            return string.Format("cgi:{0},cmdId:{1},auth:{2},host:{3},channel:{4}", taskRuntime.cgi, taskRuntime.cmdid, taskRuntime.need_authed, taskRuntime.shortlink_host_list[0],taskRuntime.channel_select);
        }
    }

    public class MarsTransporter : ITransporter
    {
        const string TAG = "MarsTransporter";
        /// <summary>
        /// Milliseconds passed to WaitAsync, so ten seconds.
        /// </summary>
        public static readonly int MARS_TIMEOUT = 10000;

        public async Task<NetworkResult<TResponse>> Read<TResponse>(INetTask netTask)
        {
            MarsTaskWrapper marsTask = new MarsTaskWrapper(netTask);
            // Initial count 0 and maximum 1: WaitAsync blocks until the completion handler
            // releases once.
            SemaphoreSlim signal = new SemaphoreSlim(0, 1);
            NetworkResult<TResponse> networkResult = new NetworkResult<TResponse>();
            networkResult.IsSuccess = false;
            // Preset error -2. A timed-out wait returns a fresh result with the same error.
            networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT);

            // Subscribed before doTask so that a completion fired right away is not missed.
            marsTask.OnTaskCompeletedHandler += () =>
            {
                // The parser writes IsSuccess, Response and Error from the wrapper's stored bytes
                // and error code.
                netTask.GetParser<MarsTaskWrapper>().ParseResponse<TResponse>(networkResult, marsTask);
                if(networkResult.IsSuccess)
                {
                    //这里置为null,表示请求成功，也可以带上返回的数据
                    networkResult.Error = null;
                }

                Log.L.info(TAG, "Task[{0}] response: {1}:{2}:{3}:{4}", netTask , networkResult.IsSuccess, networkResult.Error, networkResult.RawError, networkResult.Response);

                // Wakes Read; if Read has already timed out, nothing consumes this release.
                signal.Release();
            };

            MarsTaskMgr.doTask(marsTask);

            //只要等待10s就超时
            if (!await signal.WaitAsync(MARS_TIMEOUT))
            {
                // A late completion fills the abandoned result, not the one handed back.
                return new NetworkResult<TResponse>() { IsSuccess = false, Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT) };
            }

            return networkResult;
        }

        /// <summary>
        /// mars transport 把这个任务回调返回给mars，业务主动放弃发送的接口，mars发送数据后回调
        /// 这样有个好处Mars转发层就不用理会是什么类型的云调的调用任务，直接调用taskCompleted即可
        /// </summary>
        /// <param name="taskListener"></param>
        /// <returns></returns>
        public virtual bool AddTaskListener(INetTaskListener taskListener)
        {
            // This transporter accepts no listeners and reports false; subclasses may override.
            return false;
        }
    }
}

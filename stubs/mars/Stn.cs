// Stand-in for the Mars network component (Stn). It does the transport for real, through
// Module1 as native Mars would: a task that needs login is sent only if Module1.MakesureAuthed
// answers true; its request body comes from Module1.Req2Buf, is POSTed to
// http://<short-link host>:<short-link port><cgi>, and the reply goes to Module1.Buf2Resp, then
// Module1.OnTaskEnd (error type and code non-zero on failure). The long link is a TCP connection
// whose frames (a header of five big-endian uint32: head length, client version, cmd id, seq,
// body length; then the body) go through Module1.IsPushData and Module1.OnPush.
using System.Net.Http;
using System.Net.Sockets;

namespace mars
{
    public class TaskRuntime
    {
        public int taskid;
        public string cgi;
        public int cmdid;
        public int channel_select;
        public bool need_authed;
        public string[] shortlink_host_list;
    }

    public static unsafe class StnComponent
    {
        private const int ERROR_TYPE_LOCAL = 1;
        private const int ERROR_TYPE_NETWORK = 2;
        private const int ERROR_TYPE_DECODE = 3;
        private const int STATUS_SERVER_FAILED = 2;
        private const int STATUS_CONNECTING = 3;
        private const int STATUS_CONNECTED = 4;

        private static readonly HttpClient sHttpClient = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };
        private static readonly object sLock = new object();
        private static string sLongHost;
        private static ushort[] sLongPorts = new ushort[0];
        private static string[] sBackupIps = new string[0];
        private static ushort sShortPort;
        private static TcpClient sLongLink;

        public static void SetClientVersion(uint clientVersion) => Module1.SetClientVersion(clientVersion);

        public static void SetLonglinkSvrAddr(string host, ushort[] ports)
        {
            sLongHost = host;
            sLongPorts = ports ?? new ushort[0];
        }

        public static void SetShortlinkSvrAddr(ushort port) => sShortPort = port;

        /// <summary>
        /// The host argument is ignored, and the addresses are used only as fallbacks for the long
        /// link. Real Mars keeps backup addresses for each host name.
        /// </summary>
        public static void SetBackupIPs(string host, string[] ips) => sBackupIps = ips ?? new string[0];

        public static bool LongLinkIsConnected()
        {
            lock (sLock)
            {
                return sLongLink != null && sLongLink.Connected;
            }
        }

        public static void MakesureLonglinkConnected()
        {
            lock (sLock)
            {
                if (sLongLink != null)
                {
                    return;
                }
                sLongLink = new TcpClient();
                var client = sLongLink;
                new Thread(() => RunLongLink(client)) { IsBackground = true, Name = "MarsLongLink" }.Start();
            }
        }

        /// <summary>
        /// Only the long link is dropped, and short-link tasks that are already running carry on.
        /// Real Mars Reset also tears down its pending tasks.
        /// </summary>
        public static void Reset()
        {
            lock (sLock)
            {
                sLongLink?.Close();
                sLongLink = null;
            }
        }

        public static void StartTask(TaskRuntime task)
        {
            Task.Run(() => RunTask(task));
        }

        private static void RunTask(TaskRuntime task)
        {
            AutoBuffer request = default, response = default, extend = default;
            int errorType = 0, errorCode = 0;
            try
            {
                if (task.need_authed && !Module1.MakesureAuthed(null))
                {
                    errorType = ERROR_TYPE_LOCAL;
                    errorCode = -1;
                }
                else if (!Module1.Req2Buf(null, (uint)task.taskid, null, &request, &extend, &errorCode, task.channel_select))
                {
                    errorType = ERROR_TYPE_LOCAL;
                    errorCode = errorCode != 0 ? errorCode : -1;
                }
                else
                {
                    // Every task goes over the short link as one HTTP POST to the first listed
                    // host, whatever channel_select asks for; channel_select is only passed on to
                    // Req2Buf and Buf2Resp. Real Mars can send a task over the long link, and it
                    // retries and tries other hosts after a failure, which this stub never does.
                    var url = $"http://{task.shortlink_host_list[0]}:{sShortPort}{task.cgi}";
                    var reply = sHttpClient.PostAsync(url, new ByteArrayContent(Module1.bufferToPlatformArray(&request))).Result;
                    if (!reply.IsSuccessStatusCode)
                    {
                        errorType = ERROR_TYPE_NETWORK;
                        errorCode = (int)reply.StatusCode;
                    }
                    else
                    {
                        Module1.appendPlatfomrBufferToAutoBuffer(&response, reply.Content.ReadAsByteArrayAsync().Result);
                        if (Module1.Buf2Resp(null, (uint)task.taskid, null, &response, &extend, &errorCode, task.channel_select) != 0)
                        {
                            errorType = ERROR_TYPE_DECODE;
                            errorCode = errorCode != 0 ? errorCode : -1;
                        }
                    }
                }
            }
            catch (Exception)
            {
                errorType = ERROR_TYPE_NETWORK;
                errorCode = -1;
            }
            finally
            {
                Module1.FreeAutoBuffer(&request);
                Module1.FreeAutoBuffer(&response);
                Module1.FreeAutoBuffer(&extend);
            }
            Module1.OnTaskEnd(null, (uint)task.taskid, null, errorType, errorCode);
        }

        private static void RunLongLink(TcpClient client)
        {
            Module1.ReportConnectStatus(null, STATUS_CONNECTING, STATUS_CONNECTING);
            var hosts = new[] { sLongHost }.Concat(sBackupIps);
            foreach (var host in hosts)
            {
                foreach (var port in sLongPorts)
                {
                    try
                    {
                        client.Connect(host, port);
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (client.Connected)
                {
                    break;
                }
            }
            if (client.Connected)
            {
                Module1.ReportConnectStatus(null, STATUS_CONNECTED, STATUS_CONNECTED);
                ReadFrames(client.GetStream());
            }
            lock (sLock)
            {
                if (sLongLink == client)
                {
                    sLongLink = null;
                }
            }
            client.Close();
            Module1.ReportConnectStatus(null, STATUS_SERVER_FAILED, STATUS_SERVER_FAILED);
        }

        /// <summary>
        /// Hands each pushed frame to Module1 until the link closes.
        /// </summary>
        private static void ReadFrames(NetworkStream stream)
        {
            try
            {
                while (true)
                {
                    var head = ReadFully(stream, 20);
                    uint headLength = ReadUInt32(head, 0), cmdid = ReadUInt32(head, 8), seq = ReadUInt32(head, 12), bodyLength = ReadUInt32(head, 16);
                    ReadFully(stream, (int)headLength - 20);
                    AutoBuffer body = default, extend = default;
                    Module1.appendPlatfomrBufferToAutoBuffer(&body, ReadFully(stream, (int)bodyLength));
                    try
                    {
                        if (Module1.IsPushData(cmdid, seq, &body, &extend))
                        {
                            Module1.OnPush(null, 0, cmdid, seq, &body, &extend);
                        }
                    }
                    finally
                    {
                        Module1.FreeAutoBuffer(&body);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static byte[] ReadFully(NetworkStream stream, int count)
        {
            var data = new byte[Math.Max(count, 0)];
            for (int read = 0, n; read < data.Length; read += n)
            {
                n = stream.Read(data, read, data.Length - read);
                if (n == 0)
                {
                    throw new IOException("long link closed");
                }
            }
            return data;
        }

        private static uint ReadUInt32(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }
    }
}

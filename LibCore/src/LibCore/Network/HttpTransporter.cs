/*
 * Sends an INetTask's request over one shared HttpClient, addressing the server by IP while
 * setting the Host header to the task's host. Read builds the candidate list, HttpDNS addresses
 * when UseHttpDns is 1 or else the host alone, and calls NetWork with its first entry. NetWork
 * builds the GET or POST, notifies the registered listeners, and parses the reply with the task's
 * parser. With HttpDNS on, a send or parse failure retries through ReadByNextIp with the next
 * entry until the list runs out; a success moves the working IP to the front in HttpDNS.
 */
using LibCore.Network.TaskListener;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace LibCore.Network
{
    public class HttpTransporter : ITransporter
    {
        private const string TAG = "HttpTransporter";
        private HttpClient client;

        public HttpTransporter()
        {
            HttpClientHandler handler = new HttpClientHandler()
            {
                UseProxy = false
            };
            client = new HttpClient(handler);
            client.Timeout = TimeSpan.FromMilliseconds(NetworkConfigure.Timeout);
            // Keep-alive plus a default Host header let connections be reused across requests.
            client.DefaultRequestHeaders.Connection.Add("keep-alive");
            client.DefaultRequestHeaders.Host = NetworkConfigure.ShortHost;
            // Not awaited: a HEAD request to BaseShortUri is sent at construction and any failure
            // is only logged.
            SendEmptyHead(client);
            // Every exchange feeds the network clock through the X-rec-tm/X-pro-tm headers.
            AddTaskListener(new HttpTaskListener());
        }

        private async void SendEmptyHead(HttpClient _client)
        {
            try
            {
                var req = new HttpRequestMessage()
                {
                    Method = new HttpMethod("HEAD"),
                    RequestUri = new Uri(NetworkConfigure.BaseShortUri)
                };
                await _client.SendAsync(req);
            }
            catch (Exception e)
            {
                Log.L.error("SendEmptyHead failed. Ex=" + e.ToString());
            }
        }

        /// <summary>
        /// Returns the entry after ip, or an empty string when ip is last or not listed, which ends
        /// the retry chain.
        /// </summary>
        public string GetNextIp(string ip, List<string> IpList)
        {
            bool flag_next = false;
            foreach (var item_ip in IpList)
            {
                if (flag_next)
                {
                    return item_ip;
                }
                else if (item_ip.Equals(ip))
                {
                    flag_next = true;
                }
            }
            return "";
        }

        public async Task<NetworkResult<TResponse>> NetWork<TResponse>(INetTask netTask, string ip, List<string> IpList)
        {
            bool use_http_dns = CoreValue.Instance.UseHttpDns == 1;
            // The IP, or the host name when HttpDNS is off, takes the host's place, followed by
            // the port and the CGI path.
            string uri = string.Format("{0}{1}:{2}{3}", netTask.GetHostScheme(), ip, netTask.GetHostPort(), netTask.GetCgiPath());
            // The Host header is set on each request, so requests for other hosts on the shared
            // client keep their own.
            string host = netTask.GetHost();
            try
            {
                doTaskStart(netTask);
                var result = new NetworkResult<TResponse>();
                HttpResponseMessage responseMsg = null;

                // Methods other than GET and POST send nothing, so responseMsg stays null and the
                // timeout error below is returned.
                if (netTask.GetMethod().Equals(Method.GET))
                {
                    try
                    {
                        // Query parameters are appended only when the task has any.
                        responseMsg = await client.SendAsync(new HttpRequestMessage(HttpMethod.Get, netTask.GetParams() == null ? uri : uri + CoreUtils.Utils.HttpUtils.BuildQuerystring(netTask.GetParams())) { Headers = { Host = host } });

                    }
                    catch (Exception e)
                    {
                        Log.L.error($"FunctionType={netTask.GetType().ToString()} HttpTransporter错误 Http get失败！err:{e},ip:{ip}");
                        // Without HttpDNS the exception stops here and the null response produces
                        // the timeout error below.
                        if (use_http_dns)
                        {
                            return await ReadByNextIp<TResponse>(netTask, ip, IpList);
                        }
                    }
                }
                else if (netTask.GetMethod().Equals(Method.POST))
                {
                    HttpContent content = null;
                    var bodyParams = netTask.GetParams();
                    // A byte body replaces any form content built from the parameters, and only
                    // byte bodies get the content type and the extra headers.
                    if (bodyParams != null)
                    {
                        content = new FormUrlEncodedContent(bodyParams);
                    }
                    byte[] body = netTask.GetRequestBody();
                    if (body != null)
                    {
                        //指定POST方法中request body的类型
                        content = new ByteArrayContent(body);
                        content.Headers.Add("Content-Type", netTask.GetContentType());
                        var addHeaders = netTask.GetHeaders();
                        if (addHeaders != null)
                        {
                            foreach (var key in addHeaders.Keys)
                            {
                                if (!string.IsNullOrEmpty(addHeaders[key]))
                                {
                                    content.Headers.Add(key, addHeaders[key]);
                                }
                            }
                        }
                    }

                    try
                    {
                        responseMsg = await client.SendAsync(new HttpRequestMessage(HttpMethod.Post, uri) { Content = content, Headers = { Host = host } });
                    }
                    catch (Exception e)
                    {
                        content?.Dispose();
                        Log.L.error($"FunctionType={netTask.GetType().ToString()} HttpTransporter错误 Http post失败！err:{e},ip:{ip}");
                        if (use_http_dns)
                        {
                            return await ReadByNextIp<TResponse>(netTask, ip, IpList);
                        }
                    }
                }
                // Paths that retry return before this, so those attempts report a start to the
                // listeners but no completion.
                doTaskDone(responseMsg);
                try
                {
                    if (responseMsg != null)
                    {
                        // The parser fills result; an exception while parsing counts as a failure
                        // of this IP.
                        netTask.GetParser<HttpResponseMessage>().ParseResponse<TResponse>(result, responseMsg);
                    }
                    else
                    {
                        result.IsSuccess = false;
                        result.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT);
                        return result;
                    }
                }
                catch (Exception e)
                {
                    if (use_http_dns)
                    {
                        if (responseMsg != null)
                        {
                            Log.L.error($"FunctionType={netTask.GetType().ToString()} HttpTransporter错误 http错误码：{responseMsg.StatusCode},ip:{ip}");
                        }
                        return await ReadByNextIp<TResponse>(netTask, ip, IpList);
                    }
                    else
                    {
                        result.IsSuccess = false;
                        result.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT);
                        Log.L.error($"FunctionType={netTask.GetType().ToString()} HttpTransporter错误：{e}");
                    }
                }
                // Only a parsed success promotes this IP, so the next GetIp call for the host
                // lists it first.
                if (result.IsSuccess)
                {
                    HttpDNS.getInstance().ChangePrecedenceIp(netTask.GetHost(), ip);
                }
                return result;
            }
            catch (AggregateException e)
            {
                Log.L.error("Catched AggregateException for Func=" + netTask.GetType().ToString());
                string errmsg = null;
                foreach (var item in e.Flatten().InnerExceptions)
                {
                    Log.L.error("InnerException --> " + item.ToString());
                    if (string.IsNullOrEmpty(errmsg) && !string.IsNullOrEmpty(item.Message))
                    {
                        errmsg = item.Message;
                    }
                }
                var result = new NetworkResult<TResponse>();
                result.IsSuccess = false;
                result.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT);
                result.Error.ErrorMsg = errmsg;
                return result;
            }
            catch (Exception e)
            {
                Log.L.error("Catched Exception for Func=" + netTask.GetType().ToString() + " Exception=" + e.ToString());
                var result = new NetworkResult<TResponse>();
                result.IsSuccess = false;
                result.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT);
                result.Error.ErrorMsg = e.Message;
                return result;
            }
        }
        public async Task<NetworkResult<TResponse>> Read<TResponse>(INetTask netTask)
        {
            bool use_http_dns = CoreValue.Instance.UseHttpDns == 1;
            // GetHost returns at least the host name, so there is always a first entry to try.
            List<string> IpList = await GetHost(netTask, use_http_dns);
            string ip = IpList[0];
            return await NetWork<TResponse>(netTask, ip, IpList);
        }

        public async Task<NetworkResult<TResponse>> ReadByNextIp<TResponse>(INetTask netTask, string prev_ip, List<string> IpList)
        {
            string ip = GetNextIp(prev_ip, IpList);
            if (string.IsNullOrEmpty(ip))
            {
                Log.L.info("IP轮询结束");
                return new NetworkResult<TResponse>() { IsSuccess = false, Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_TIMEOUT) };
            }
            return await NetWork<TResponse>(netTask, ip, IpList);
        }

        private async Task<List<string>> GetHost(INetTask task, bool use_http_dns)
        {
            List<string> IpList = new List<string>();
            if (use_http_dns)
            {
                IpList = await HttpDNS.getInstance().GetIp(task.GetHost());
                // A null or empty answer falls back to the host name alone, which HttpClient then
                // resolves through the system DNS.
                if (IpList == null || IpList.Count <= 0)
                {
                    IpList = new List<string>();
                    IpList.Add(task.GetHost());
                }
            }
            else
            {
                IpList.Add(task.GetHost());
            }
            return IpList;
        }

        private List<INetTaskListener> _TaskListenerList = new List<INetTaskListener>();

        public virtual bool AddTaskListener(INetTaskListener taskListener)
        {
            // Each listener is added once; the return value is always true.
            if (!_TaskListenerList.Contains(taskListener))
            {
                _TaskListenerList.Add(taskListener);
            }

            return true;
        }

        private void doTaskStart(INetTask task)
        {
            foreach (var item in _TaskListenerList)
            {
                item.onTaskStart(task);
            }
        }

        private void doTaskDone(HttpResponseMessage respMsg)
        {
            foreach (var item in _TaskListenerList)
            {
                item.onTaskDone<HttpResponseMessage>(respMsg);
            }
        }
    }
}

/*
 * Resolves host names to IP lists through an HttpDNS service queried with signed HTTPS GETs, and
 * caches each answer per host. GetIp serves a cached list at once, refreshing it in the background
 * once its ttl has passed, and otherwise waits for QuerryIp. QuerryIp moves on to the next
 * configured server after some failures and stores successful answers through UpdateHostDic.
 * ChangePrecedenceIp lets HttpTransporter move an address that worked to the front, and refreshes
 * keep that front address first.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace LibCore.Network
{
    public class HttpDNS
    {
        private const string TAG = "HttpDNS";
        private static string HTTPDNS_ACCOUNT = "YOUR_HTTPDNS_ACCOUNT_ID";
        private static string HTTPDNS_SECRET = "YOUR_HTTPDNS_SECRET";
        /// <summary>
        /// Seconds added to the current time to form the expiry value sent as t and included in the
        /// signature.
        /// </summary>
        private static Int32 HTTPDNS_KEY_EFFECTIVE_TIME = 600;
        private List<string> ALiYunServerIp = new List<string>();
        private HttpClient client;
        /// <summary>
        /// Cache keyed by host name; every access goes through readerWriterLock.
        /// </summary>
        private Dictionary<string, HostData> HostDic = new Dictionary<string, HostData>();
        private ReaderWriterLockSlim readerWriterLock = new ReaderWriterLockSlim();

        public static HttpDNS getInstance()
        {
            return CoreUtils.Utils.Singleton<HttpDNS>.getInstance();
        }

        public static int HTTPDNS_Timeout
        {
            get { return NetworkConfigure.Timeout; }
        }

        public static string HostScheme
        {
            get { return "https://"; }
        }

        /// <summary>
        /// The client ignores any proxy and uses NetworkConfigure.Timeout as milliseconds; one
        /// instance serves every query.
        /// </summary>
        public HttpDNS()
        {
            InitAliYunServerIp();
            HttpClientHandler handler = new HttpClientHandler()
            {
                UseProxy = false
            };
            client = new HttpClient(handler);
            client.Timeout = TimeSpan.FromMilliseconds(HTTPDNS_Timeout);
        }

        /// <summary>
        /// 判断字符串是IP
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsIP(string ip)
        {
            // Accepts dotted IPv4 only, each part 0 to 255; IPv6 addresses and host names fail.
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        void InitAliYunServerIp()
        {
            // With no configured servers a single built-in address is used; configured entries
            // that are not IPv4 are skipped, so the list can end up empty and every query then
            // stops at the empty server check.
            if (NetworkConfigure.HttpDnsIp == null || NetworkConfigure.HttpDnsIp.Length < 1)
            {
                ALiYunServerIp.Add("203.107.1.33");
                return;
            }
            for (int i = 0; i < NetworkConfigure.HttpDnsIp.Length; i++)
            {
                if (IsIP(NetworkConfigure.HttpDnsIp[i]))
                {
                    ALiYunServerIp.Add(NetworkConfigure.HttpDnsIp[i]);
                }
            }
        }

        /// <summary>
        /// 取下一个HttpDns服务器Ip
        /// </summary>
        public string GetNextAliYunServerIp(string ip)
        {
            // Returns the entry after ip, or an empty string when ip is last or not listed, which
            // ends the retry chain in QuerryIp.
            bool flag_next = false;
            foreach (var item_ip in this.ALiYunServerIp)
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

        /// <summary>
        /// 返回Host对应的IP列表
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public async Task<List<string>> GetIp(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return null;
            }
            HostData data = ReadHostDic(host);
            if (data != null)
            {
                // Converted to the same seconds scale UpdateHostDic uses when it stores ttl.
                Int64 curTime = CoreUtils.Utils.TimeUtil.GetLocalUnixTime() / 1000;
                // An expired entry is still returned; the refresh runs in the background and only
                // later calls see its result.
                if (data.ttl <= curTime)
                {
                    //强制刷新
                    _ = QuerryIp(host, ALiYunServerIp.FirstOrDefault());
                }
                return data.IpList;
            }
            // Cache miss: waits for one query; on failure null is returned and HttpTransporter
            // falls back to the host name.
            var result = await this.QuerryIp(host, ALiYunServerIp.FirstOrDefault());
            if (result != null && result.Response != null)
            {
                return result.Response.IpList;
            }
            return null;
        }

        public async Task<NetworkResult<HostData>> QuerryIp(string host, string server_ip)
        {
            if (string.IsNullOrEmpty(server_ip))
            {
                Log.L.error(TAG, "HttpDns服务Ip为空，请求结束");
                return null;
            }
            var task = Task.Run(async () =>
            {
                //准备参数
                Int64 expiredTs = CoreUtils.Utils.TimeUtil.GetLocalUnixTime() / 1000 + HTTPDNS_KEY_EFFECTIVE_TIME;
                // The signature is the MD5 of host, secret and expiry joined by hyphens.
                string signSource = host + "-" + HTTPDNS_SECRET + "-" + expiredTs;
                signSource = CoreUtils.Utils.Encryption.EncryptWithMD5(signSource);
                if (string.IsNullOrEmpty(signSource))
                {
                    return null;
                }
                string uri = $"{HostScheme}{server_ip}/{HTTPDNS_ACCOUNT}/sign_d?host={host}&t={expiredTs}&s={signSource}";
                Debugger.Log(0, null, $"QuerryIp threadID:{Thread.CurrentThread.ManagedThreadId} req:{uri}");
                //发送请求
                var result = new NetworkResult<HostData>();
                HttpResponseMessage responseMsg = null;
                try
                {
                    responseMsg = await client.GetAsync(uri);
                    if (responseMsg != null)
                    {
                        // A non-success status throws here, so the catch below can act on the
                        // status code.
                        responseMsg.EnsureSuccessStatusCode();
                        var value = await responseMsg.Content.ReadAsStringAsync();
                        result.Response = CoreUtils.Utils.JsonUtils.DecodeObj<HostData>(value);
                    }
                    else
                    {
                        Log.L.error("Http线程出错,task为null");
                    }
                }
                catch (Exception e)
                {
                    Debugger.Log(0, null, $"CatchErr-- threadID:{Thread.CurrentThread.ManagedThreadId}, Err:{e}");
                    if (responseMsg != null)
                    {
                        Log.L.error($"获取ip出错 HttpErrCode={responseMsg.StatusCode} err={e}");
                        // On 403, 405, 408 or 500 a query to the next server starts; other
                        // statuses end with no answer, while a failure with no response at all
                        // also retries. Retries are not awaited, so this call still returns
                        // without Response and the retried answer only reaches the cache.
                        switch (responseMsg.StatusCode)
                        {
                            //403也出现过下载不了图片情况, 用下一个Ip
                            case System.Net.HttpStatusCode.MethodNotAllowed:
                            case System.Net.HttpStatusCode.Forbidden:
                            case System.Net.HttpStatusCode.RequestTimeout:      // 408 超时
                            case System.Net.HttpStatusCode.InternalServerError: // 500
                                _ = QuerryIp(host, GetNextAliYunServerIp(server_ip));
                                break;
                        }
                    }
                    else
                    {
                        _ = QuerryIp(host, GetNextAliYunServerIp(server_ip));
                    }
                }

                // The host name is appended after the resolved IPs, so HttpTransporter tries it
                // last once every address has failed.
                if (result.Response != null && result.Response.ips != null)
                {
                    result.Response.IpList = new List<string>(result.Response.ips);
                    result.Response.IpList.Add(host);
                    UpdateHostDic(host, result.Response);
                }
                return result;
            });
            // The result is null only when signing produced nothing; otherwise Response stays null
            // on any failure.
            await task;
            return task.Result;
        }

        /// <summary>
        /// IP优先级更改
        /// </summary>
        /// <param name="host"></param>
        /// <param name="ip"></param>
        public void ChangePrecedenceIp(string host, string ip)
        {
            readerWriterLock.EnterWriteLock();
            try
            {
                // Unknown hosts, or addresses not in the host's list, are ignored.
                if (!HostDic.ContainsKey(host) || !HostDic[host].IpList.Contains(ip))
                {
                    return;
                }
                // A reordered copy replaces the list, so lists already handed out by GetIp stay
                // unchanged while their callers walk them.
                var ipList = new List<string>(HostDic[host].IpList);
                ipList.Remove(ip);
                ipList.Insert(0, ip);
                HostDic[host].IpList = ipList;
            }
            finally
            {
                readerWriterLock.ExitWriteLock();
            }
        }

        private void UpdateHostDic(string key, HostData value)
        {
            readerWriterLock.EnterWriteLock();
            try
            {
                string origin_ip = "";
                if (HostDic.ContainsKey(key))
                {
                    // The old entry's first address is remembered and moved to the front again if
                    // the new answer still has it, so a preference set by ChangePrecedenceIp
                    // survives a refresh.
                    origin_ip = HostDic[key].IpList[0];
                    HostDic.Remove(key);
                }
                // The reply's ttl is relative seconds and is stored as an absolute time: ttl 60 at
                // time T becomes T + 60, which GetIp compares with the current time.
                value.ttl = value.ttl + (int)(CoreUtils.Utils.TimeUtil.GetLocalUnixTime() / 1000);
                if (value.IpList.Contains(origin_ip))
                {
                    value.IpList.Remove(origin_ip);
                    value.IpList.Insert(0, origin_ip);
                }
                HostDic.Add(key, value);
                Debugger.Log(0, null, $"threadID:{Thread.CurrentThread.ManagedThreadId} UpdateHostDic:{HostDic}");
            }
            finally
            {
                readerWriterLock.ExitWriteLock();
            }
        }

        private HostData ReadHostDic(string key)
        {
            readerWriterLock.EnterReadLock();
            try
            {
                return HostDic.ContainsKey(key) ? HostDic[key] : null;
            }
            finally
            {
                readerWriterLock.ExitReadLock();
            }
        }

    }
}

/*
 * Fetches a model key from the CDN host's api/get_model endpoint and keeps it in the shared
 * singleton. GetModelKeyAsync runs the blocking GetModelKey on the thread pool and turns any
 * exception into a logged false. GetModelKey sends the user, app, model name and version details
 * as JSON. On a reply with code "0", it joins data.p with the character for the number in data.k
 * to form CurrentKey. CurrentKey is written only on success, so a failed call leaves the earlier
 * key in place.
 */
using System.Threading.Tasks;
using CoreUtils.Utils;
using static CoreUtils.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using LibCore.Network;
using LibCore;

namespace LibCore.AI
{
    class ModelManager
    {
        public static readonly ModelManager Instance = new ModelManager();

        public string CurrentKey { get; set; } = "";

        const string getModelKey = "api/get_model";//获取key信息

        private ModelManager() { }

        /// <summary>
        /// 获取key异步接口
        /// </summary>
        /// <param name="name"></param>
        /// <returns>返回是否获取key成功</returns>
        public async Task<bool> GetModelKeyAsync(string name)
        {
            // The HTTP post blocks, so it runs on a pool thread. A parse error or a missing field
            // throws inside GetModelKey and is caught below, so the caller only sees false.
            return await Task.Run(() =>
            {
                try 
                { 
                    return GetModelKey(name);
                }
                catch (Exception e)
                {
                    L.error(e.Message);
                    return false;
                }
            });
        }

        private bool GetModelKey(string name)
        {
            // A null or empty name returns false without sending any request.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            bool ret = false;
            string url = NetworkConfigure.CDN + "/" + getModelKey;
            bool bRet = false;
            // The body is built from an anonymous object, so each property name becomes a JSON key
            // exactly as written; platform is always "pc".
            string reqBody = JsonConvert.SerializeObject(new{uin = CoreValue.Instance.UserID, appid = CoreValue.Instance.APPID, name = name, version = CoreValue.Instance.ModelVersion, platform = "pc", app_version = CoreValue.Instance.Version});

            var rspText = HttpUtils.HttpPost(url, reqBody, ref bRet);
            // JObject.Parse throws on a body that is not a JSON object, and the async wrapper
            // turns that into false.
            var rsp = JObject.Parse(rspText);

            if (rsp != null && rsp["code"].ToString() == "0")
            {
                ret = true;
                string p = rsp["data"]["p"].ToString();
                // data.k holds a decimal character code, not the character itself. For example, p
                // "ab" and k "65" give 'A', so CurrentKey becomes "abA".
                char c = Convert.ToChar(int.Parse(rsp["data"]["k"].ToString()));
                CurrentKey = p + c;
                L.info("GetModelKey success");
            }
            else
            {
                L.info($"GetModelKey failed, status = {rsp["code"]}, data = {rsp["data"]}");
            }
            return ret;
        }
    }
}

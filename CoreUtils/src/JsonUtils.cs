/*
 * Wraps Json.NET. The decode methods pass input straight to JsonConvert, so malformed JSON throws
 * to the caller. Encode catches serialisation errors, logs them and returns an empty string. The
 * async variants only move the same work onto a thread-pool thread.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace CoreUtils.Utils
{
    public class LowercaseContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Lower-cases only the first character: "UserName" becomes "userName" and "URL" becomes
        /// "uRL"; a null or empty name becomes an empty string.
        /// </summary>
        protected override string ResolvePropertyName(string propertyName)
        {
            if(string.IsNullOrEmpty(propertyName))
            {
                return string.Empty;
            }
            return char.ToLower(propertyName[0]) + propertyName.Substring(1);
        }
    }

    public static class JsonUtils
    {
        /// <summary>
        /// 解析Json
        /// </summary>
        /// <param name="jsonstr"></param>
        /// <returns></returns>
        public static IDictionary<string, string> Decode(string jsonstr)
        {
            // JSON text "null" yields null rather than an empty dictionary.
            return JsonConvert.DeserializeObject<IDictionary<string, string>>(jsonstr);
        }

        /// <summary>
        /// 异步执行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonstr"></param>
        /// <returns></returns>
        public async static Task<T> DecodeObjAsync<T>(string jsonstr)
        {
            return await Task.Run(() =>
            {
                return JsonUtils.DecodeObj<T>(jsonstr);
            });
        }

        /// <summary>
        /// 解析Json为实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonstr"></param>
        /// <returns></returns>
        public static T DecodeObj<T>(string jsonstr)
        {
            return JsonConvert.DeserializeObject<T>(jsonstr);
        }

        /// <summary>
        /// 解析Json为实体
        /// </summary>
        /// <returns></returns>
        public static Object DecodeObj(string jsonstr, Type type)
        {
            return JsonConvert.DeserializeObject(jsonstr, type);
        }

        /// <summary>
        /// 实体转换为Json
        /// </summary>
        /// <param name="bean"></param>
        /// <returns></returns>
        public static string Encode(Object bean)
        {
            return Encode(bean, false);
        }

        /// <summary>
        /// 异步实体转换为Json
        /// </summary>
        /// <param name="bean"></param>
        /// <returns></returns>
        public async static Task<string> EncodeAsync(Object bean)
        {
            return await EncodeAsync(bean, false);
        }

        /// <summary>
        /// 异步实体转换为Json
        /// </summary>
        /// <param name="bean"></param>
        /// <param name="lowercaseFirst">是否首字母小写</param>
        /// <returns></returns>
        public async static Task<string> EncodeAsync(Object bean, bool lowercaseFirst)
        {
            return await Task.Run(() =>
            {
                return JsonUtils.Encode(bean, lowercaseFirst);
            });
        }

        /// <summary>
        /// 实体转换为Json
        /// </summary>
        /// <param name="bean"></param>
        /// <param name="lowercaseFirst">是否首字母小写</param>
        /// <returns></returns>
        public static string Encode(Object bean, bool lowercaseFirst)
        {
            try
            {
                // The lower-case path also switches to indented output, so the two paths differ in
                // whitespace as well as in property names.
                if(lowercaseFirst)
                {
                    JsonSerializerSettings jsetting = new JsonSerializerSettings();
                    jsetting.ContractResolver = new LowercaseContractResolver();
                    return JsonConvert.SerializeObject(bean, Formatting.Indented, jsetting);
                }
                return JsonConvert.SerializeObject(bean);
            }
            catch(Exception ex)
            {
                Log.L.error("Json序列化失败 err = " + ex.ToString());
                // An empty string, not null, signals a failed serialisation to callers.
                return "";
            }
        }
    }
}

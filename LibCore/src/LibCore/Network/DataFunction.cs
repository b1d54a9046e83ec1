/*
 * Abstract base for one network request. The constructor stores the request and adds an "env"
 * header. Execute then hands the whole object, as INetTask and INetParams, to either the Mars or
 * the HTTP transporter, chosen by UseMars. Subclasses supply the host, parser and auth flag, and
 * may override the method, path, body and channel defaults given here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LibCore.Network.Parser;
using LibCore.Network.Mars;

namespace LibCore.Network
{
	public abstract class DataFunction<TRequest> : INetTask, INetParams
	{
		protected IDictionary<String, String> header = new Dictionary<String, String>();

		protected TRequest request;

		public static string TAG = "DataFunction";

		/// <summary>
		/// 构造函数
		/// </summary>
		public DataFunction(TRequest request)
		{
			this.request = request;
			// RunEnvString is read once per request object, so a later change to RunEnv does not
			// affect requests already built.
			this.AddHeader("env", CoreValue.Instance.RunEnvString);
		}

		/// <summary>
		/// 获取header
		/// </summary>
		/// <returns></returns>
		public IDictionary<String, String> GetHeaders()
		{
			return this.header;
		}

		public bool AddHeader(string key, string value)
		{
			// Existing keys are never overwritten: to change "env", a subclass must call
			// RemoveHeader first.
			if (header.ContainsKey(key))
				return false;
			header[key] = value;
			return true;
		}

		public bool RemoveHeader(string key)
		{
			if (!header.ContainsKey(key))
				return false;
			return header.Remove(key);
		}

		/// <summary>
		/// Static fields of a generic class exist once per closed type, so each TRequest type has
		/// its own pair of transporters.
		/// </summary>
		private static MarsTransporter sMarsTransporter = new MarsTransporter();
		private static HttpTransporter sHttpTransporter = new HttpTransporter();

		/// <summary>
		/// 发起任务
		/// </summary>
		/// <returns></returns>
		public async Task<NetworkResult<TResponse>> Execute<TResponse>()
		{
			// UseMars is false by default, so requests go over HTTP unless a subclass overrides
			// it.
			if (UseMars())
				return await sMarsTransporter.Read<TResponse>(this);
			else
				return await sHttpTransporter.Read<TResponse>(this);
		}

		protected abstract string GetServiceHost();

		public abstract IParser<T> GetParser<T>();
		public abstract bool NeedAuthed();

		//*********以下继承 INetTask 接口 和 INetParams 接口 **************//
		public virtual Method GetMethod()
		{
			return Method.POST;
		}

		public virtual IDictionary<String, String> GetParams()
		{
			return null;
		}

		public virtual string GetHostScheme()
		{
			return NetworkConfigure.HostScheme;
		}

		public virtual string GetHost()
		{
			return NetworkConfigure.ShortHost;
		}

		public virtual string GetHostPort()
		{
			return NetworkConfigure.ShortPort.ToString();
		}

		public virtual string GetContentType()
		{
			return "application/multipart-formdata";
		}
		protected virtual bool UseMars()
		{
			return false;
		}
		public virtual string GetCgiPath()
		{
			return "";
		}

		public virtual int GetCmdID()
		{
			return 0;
		}

		public virtual int GetChannel()
		{
			return (int)CgiChannelType.CgiChannelType_LongConn;
		}

		public virtual byte[] GetRequestBody()
		{
			return null;
		}
	}
}

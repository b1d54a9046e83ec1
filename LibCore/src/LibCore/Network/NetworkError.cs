/*
 * An error with a type, a numeric code and an optional message. When no message was given,
 * ErrorMsg looks the code up in a static code-to-message map, which the static constructor
 * preloads for codes -1 and -2 along with labels for three error types. ToString prefers the
 * message and otherwise formats the type label with the code.
 */
using System;
using System.Collections.Generic;

namespace LibCore.Network
{
	public class NetworkError
	{
		/// <summary>
		/// Static maps shared by all instances and read and written without locks.
		/// </summary>
		static private IDictionary<int, string> sErrorMap
			= new Dictionary<int, string>();
		static private IDictionary<ErrorType, string> sErrorTypeToStringMap
			= new Dictionary<ErrorType, string>();

		public const int ERROR_CODE_UNKNOWED = -1;
		public const int ERROR_CODE_TIMEOUT = -2;
		/// <summary>
		/// No message is registered for this code, so ErrorMsg stays null unless one is passed in.
		/// </summary>
		public const int ERROR_CODE_NOT_FIND_TRANSPORTER = -3;

		private string errorMsg;

		public ErrorType ErrorType
		{
			get;
			internal set;
		}

		public int ErrorCode
		{
			get;
			internal set;
		}

		public string ErrorMsg
		{
			get
			{
				// The first read caches the registered text in errorMsg, so later registrations
				// don't change an instance that already read its message; an explicit message
				// always wins.
				if(string.IsNullOrEmpty(errorMsg) && sErrorMap.ContainsKey(ErrorCode))
				{
					errorMsg = sErrorMap[ErrorCode];
				}
				return errorMsg;
			}
			set
			{
				this.errorMsg = value;
			}
		}

		public NetworkError(ErrorType errorType, int errorCode)
		{
			this.ErrorType = errorType;
			this.ErrorCode = errorCode;
		}
 
		public NetworkError(ErrorType errorType, int errorCode, string errorMsg)
		{
			this.ErrorType = errorType;
			this.ErrorCode = errorCode;
			this.ErrorMsg = errorMsg;
		}

		public override string ToString()
		{
			// With no message the result is the type label with the code and an empty third slot,
			// e.g. code 500 gives "label(500,)".
			if(string.IsNullOrEmpty(ErrorMsg))
			{
				return String.Format("{0}({1},{2})", GetErrorTypeMsg(this.ErrorType), this.ErrorCode, this.ErrorMsg);
			}
			return this.ErrorMsg;
		}

		static NetworkError()
		{
			RegisterErrorMsg(ERROR_CODE_UNKNOWED, "未知错误");
			RegisterErrorMsg(ERROR_CODE_TIMEOUT, "请求超时");

			RegisterErrorTypeMsg(ErrorType.ERROR_NETWORK, "网络错误");
			RegisterErrorTypeMsg(ErrorType.ERROR_BIZ, "业务逻辑错误");
			RegisterErrorTypeMsg(ErrorType.ERROR_DECODE_DATA, "数据解析失败");
		}

		/// <summary>
		/// Re-registering a code replaces its earlier message.
		/// </summary>
		static public void RegisterErrorMsg(int errorCode, string msg)
		{
			if(sErrorMap.ContainsKey(errorCode))
			{
				sErrorMap.Remove(errorCode);
			}
			sErrorMap[errorCode] = msg;
		}

		static private void RegisterErrorTypeMsg(ErrorType type, string msg)
		{
			if(sErrorTypeToStringMap.ContainsKey(type))
			{
				sErrorTypeToStringMap.Remove(type);
			}
			sErrorTypeToStringMap[type] = msg;
		}

		static private string GetErrorTypeMsg(ErrorType type)
		{
			if(!sErrorTypeToStringMap.ContainsKey(type))
			{
				// Types without a registered label get this generic label.
				return "错误";
			}

			return sErrorTypeToStringMap[type];
		}
	}
}

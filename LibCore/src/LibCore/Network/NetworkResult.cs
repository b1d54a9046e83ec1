/*
 * Holds the typed response or the errors of one network call, with status setters internal to the
 * library. ToString shows the response on success and otherwise both errors, each allowed to be
 * null.
 */
using System.Collections.Generic;
using Google.Protobuf;

namespace LibCore.Network
{
	public class NetworkResult <TResponse>
	{
		
		public TResponse Response
		{
			get;
			set;
		}

		public IDictionary<string, string> ExtParams
		{
			get;
			internal set;
		}

		public bool IsSuccess
		{
			get;
			internal set;
		}

		public NetworkError Error
		{
			get;
			internal set;
		}

		public NetworkError RawError
		{
			get;
			internal set;
		}

		public override string ToString ()
		{
			string result = "NetworkResult:";
			if (IsSuccess) {
                result += "| Rsp:" + this.Response?.ToString();
			} else {
                result += "| error:" + Error?.ToString() + ",rawError:" + RawError?.ToString();
			}
			return result;
		}
	}
}

/*
 * Abstract base for calls that wrap a protobuf request in an RPCInput envelope and post it to
 * "/proxymsg". The envelope holds the object name "host.servant", the function name, the
 * serialized request and every header with a non-empty value as an option. The channel chooses
 * between the short-connection HTTP path and Mars, and GetParser returns the parser that matches
 * the chosen transport. Subclasses supply the servant and function names and may override the host
 * and the body encoding.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Reflection;

using LibCore.Network.Parser;
using Pb;

namespace LibCore.Network
{
    public abstract class UniPacketFuncton <TRequest, TResponse> : DataFunction<TRequest>
    where TRequest : IMessage
    where TResponse : IMessage
    {
        protected abstract string GetServantName();

        protected abstract string GetFuncName();

        static private IParser<LibCore.Network.Mars.MarsTaskWrapper> sMarsParser
			= new ParseByteForUnipacketFromMars();

		static private IParser<System.Net.Http.HttpResponseMessage> sHttpParser
			= new ParseByteForUnipacketFromHttp();

        public UniPacketFuncton(TRequest request)
                    : base(request)
        {}

        protected override bool UseMars()
		{
			// Only the short-connection channel goes over HTTP; every other channel value goes
			// through Mars.
			if(this.GetChannel() == (int)CgiChannelType.CgiChannelType_ShortConn) {
				return false;
			}
			return true;
		}

        public override bool NeedAuthed()
        {
            return true;
        }

        public override string GetCgiPath()
		{
			return "/proxymsg";
		}

		/// <summary>
		/// The cast goes through object, so T must match the raw type of the chosen transport or it
		/// throws InvalidCastException.
		/// </summary>
		public override IParser<T> GetParser<T>()
		{
			if(UseMars()) {
				return (IParser<T>)(object)sMarsParser;
			}
			return (IParser<T>)(object)sHttpParser;
		}

		public override byte[] GetRequestBody() 
        {
            try
            {
                Log.L.debug(this, "getBody");

                RPCInput input = new RPCInput();

                // E.g. servant "S" with the default host gives "magic.S".
                input.Obj = string.Format("{0}.{1}",GetServiceHost(),GetServantName());
                input.Func = GetFuncName();
                input.Req = EncodeBody();

                IDictionary<string, string> dict = GetHeaders();
                if (dict != null) {
                    foreach (var v in dict.Keys)
                    {
                        // Headers with a null or empty value are left out of the envelope options.
                        if (!string.IsNullOrEmpty(dict[v]))
                        {
                            input.Opt.Add(v, dict[v]);
                        }
                    }
                }
                return input.ToByteArray();
            }
            catch (Exception e)
            {
                // Any exception while building the envelope is logged, and the method returns null
                // instead of throwing.
                Log.L.error(TAG, "send request fail: getBody error:" + e);
            }
			return null;
		}

        /// <summary>
        /// Subclasses can override this to change how the request is encoded; on failure it logs
        /// and returns null.
        /// </summary>
        protected virtual Google.Protobuf.ByteString EncodeBody()
        {
            try
            {
                return this.request.ToByteString();
            }
            catch (Exception e)
            {
                Log.L.error(TAG, "EncodeBody error " + e);
            }
            return null;
        }
        
		public override string ToString()
		{
			return String.Format("host:{0},servant:{1},func:{2}", GetServiceHost(), GetServantName(), GetFuncName());
		}

        protected override string GetServiceHost()
        { 
            // Default host used in the object name and in ToString, and subclasses can override
            // it.
            return "magic";
        }
    }
}

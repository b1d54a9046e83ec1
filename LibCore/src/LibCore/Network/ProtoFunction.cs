/*
 * HTTP function whose GetParser returns one shared protobuf response parser; the cast through
 * object fails with InvalidCastException unless T is HttpResponseMessage.
 */
using Google.Protobuf;
using LibCore.Network.Parser;

namespace LibCore.Network
{
    public class ProtoFunction<TRequest, TResponse> : HttpFunction<TRequest>
    {

        static private IParser<System.Net.Http.HttpResponseMessage> sParser
            = new ParseHttpRspForProto();

        public ProtoFunction(TRequest request) : base(request)
        {}

		public override IParser<T> GetParser<T>()
		{
            return (IParser<T>)(object)sParser;
		}
 
    }

}

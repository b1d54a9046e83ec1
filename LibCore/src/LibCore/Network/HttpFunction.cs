/*
 * Request function for plain HTTP calls: it names the service host, uses the short-connection
 * channel, needs no authentication, and parses responses into strings with one shared parser.
 */
using LibCore.Network.Parser;
using System.Net.Http;

namespace LibCore.Network
{
    public class HttpFunction<TRequest> : DataFunction<TRequest>
    {
        public HttpFunction(TRequest request) : base(request) { }

        protected override string GetServiceHost()
        {
            return "magic";
        }

        public override IParser<T> GetParser<T>()
        {
            // The cast yields null unless T is HttpResponseMessage, the type HttpTransporter asks
            // for.
            return sParser as IParser<T>;
        }

        public override int GetChannel()
        {
            return (int)CgiChannelType.CgiChannelType_ShortConn;
        }

        public override bool NeedAuthed()
        {
            return false;
        }

        private static IParser<HttpResponseMessage> sParser = new ParseHttpRspForString();
    }
}

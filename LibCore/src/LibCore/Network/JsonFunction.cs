/*
 * Same HTTP request function as HttpFunction, except its shared parser decodes the response as
 * JSON; TResponse is not used inside the class.
 */
using LibCore.Network.Parser;

namespace LibCore.Network
{
    public class JsonFunction<TRequest, TResponse> : HttpFunction<TRequest>
    {
        public JsonFunction(TRequest request) : base(request) { }

        public override IParser<T> GetParser<T>()
        {
            return sParser as IParser<T>;
        }

        private static IParser<System.Net.Http.HttpResponseMessage> sParser = new ParseHttpRspForJson();
    }
}

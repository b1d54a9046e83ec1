// Plays the part of the program that uses the libraries: it configures the network from its
// argument, starts the core, makes one JSON request (a POST, as JsonFunction sends) to the URL it
// is given and prints the result.
// Usage: mono Example.exe http://127.0.0.1:8000/some.json
using LibCore;
using LibCore.Network;
using Newtonsoft.Json.Linq;

namespace Example
{
    class ConfigProvider : IConfigProvider
    {
        private readonly Uri mUrl;

        public ConfigProvider(Uri url)
        {
            mUrl = url;
        }

        public void InitDefault()
        {
            NetworkConfigure.IsOpenTLS = mUrl.Scheme == "https";
            NetworkConfigure.ShortHost = mUrl.Host;
            NetworkConfigure.ShortPort = (ushort)mUrl.Port;
            NetworkConfigure.HttpDnsIp = new[] { "127.0.0.1" };
        }

        public void InitEnv(RunEnv runEnv)
        {
            Console.WriteLine("Run environment: " + runEnv);
        }
    }

    class Loader : ICoreLoader
    {
        public void RegisterService() => Console.WriteLine("RegisterService");

        public void RegisterModule() => Console.WriteLine("RegisterModule");
    }

    class JsonRequest : JsonFunction<string, JObject>
    {
        private readonly string mPath;

        public JsonRequest(string path) : base(path)
        {
            mPath = path;
        }

        public override string GetCgiPath() => mPath;
    }

    class Program
    {
        static int Main(string[] args)
        {
            var url = new Uri(args[0]);
            Core.Init(new ConfigProvider(url), new Loader());
            CoreValue.Instance.InitTempFilePath();
            Core.InitLog();
            Core.Start();
            var result = new JsonRequest(url.PathAndQuery).Execute<JObject>().Result;
            Console.WriteLine(result.IsSuccess ? result.Response.ToString() : result.ToString());
            Core.Deinit();
            return result.IsSuccess ? 0 : 1;
        }
    }
}

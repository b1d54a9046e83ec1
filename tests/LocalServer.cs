/*
 * AcceptLoop hands each accepted connection to Serve on the thread pool, without waiting for it.
 * Serve wraps the stream in TLS when asked, parses one request with ReadRequest and records it in
 * the list behind Received before the handler runs. It then writes the handler's response with a
 * Connection close header. Received returns a copy taken under the list's lock. Dispose stops the
 * listener, which makes the pending accept throw and ends the loop.
 */
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Tests
{
    /// <summary>
    /// A small HTTP/1.1 server on a loopback address for the tests, plain or TLS with the test
    /// certificate. Each connection carries one request, answered by the handler, then closes.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        public class Request
        {
            public string Method, Path;
            /// <summary>
            /// Case-insensitive so Content-Length and Host are found whatever case the client uses.
            /// </summary>
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public byte[] Body;
        }

        public class Response
        {
            public int Status = 200;
            /// <summary>
            /// These names are written as given and compared with exact case, as in the
            /// Transfer-Encoding check in Serve.
            /// </summary>
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
            public byte[] Body = new byte[0];

            public static Response Text(string text, int status = 200) => new Response { Status = status, Body = Encoding.UTF8.GetBytes(text) };
        }

        /// <summary>
        /// Loaded once from the test data folder and shared by every TLS server.
        /// </summary>
        public static readonly X509Certificate2 Certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "cert.pfx"), "test");
        private readonly List<Request> mRequests = new List<Request>();
        /// <summary>
        /// Read from the bound endpoint, so port 0 yields the port the system picked.
        /// </summary>
        public int Port => ((IPEndPoint)mListener.LocalEndpoint).Port;
        /// <summary>
        /// The URL is always plain http, even for a server created with TLS.
        /// </summary>
        public string Url => $"http://127.0.0.1:{Port}";

        private readonly TcpListener mListener;
        private readonly Func<Request, Task<Response>> mHandler;
        private readonly bool mTls;
        private readonly CancellationTokenSource mStop = new CancellationTokenSource();

        /// <summary>
        /// Runs once, before the first server of the test run is created.
        /// </summary>
        static LocalServer()
        {
            // Mono runs HTTP I/O on the worker pool, and the library's blocking downloads hold
            // pool threads while they wait, so a cold pool on a small machine can starve.
            ThreadPool.SetMinThreads(16, 16);
            // Mono trusts the test certificate, which the library's HTTPS requests meet on these
            // servers, once it is in the user's Mono certificate store.
            var sync = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("cert-sync", "--quiet --user \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "cert.pem") + "\"") { UseShellExecute = false });
            sync.WaitForExit();
        }

        public LocalServer(Func<Request, Response> handler, string address = "127.0.0.1", int port = 0, bool tls = false)
            : this(r => Task.FromResult(handler(r)), address, port, tls)
        {
        }

        public LocalServer(Func<Request, Task<Response>> handler, string address = "127.0.0.1", int port = 0, bool tls = false)
        {
            mHandler = handler;
            mTls = tls;
            mListener = new TcpListener(IPAddress.Parse(address), port);
            // Address reuse lets a later test bind the same fixed port soon after an earlier
            // server on it was closed.
            mListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            mListener.Start();
            // The listener is already started, so connections that arrive before the loop runs
            // wait in its queue.
            Task.Run(AcceptLoop);
        }

        public Request[] Received
        {
            get { lock (mRequests) return mRequests.ToArray(); }
        }

        private async Task AcceptLoop()
        {
            while (!mStop.IsCancellationRequested)
            {
                TcpClient client;
                // Once Dispose stops the listener the pending accept throws, and returning ends
                // the loop.
                try { client = await mListener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                // Not awaited, so a slow handler does not hold back the next connection;
                // overlapping-request tests need this.
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    if (mTls)
                    {
                        var ssl = new SslStream(stream);
                        // Only the server presents a certificate; no client certificate is asked
                        // for.
                        await ssl.AuthenticateAsServerAsync(Certificate);
                        stream = ssl;
                    }
                    var request = await ReadRequest(stream);
                    // Recorded before the handler runs, so a handler that throws still leaves the
                    // request in Received.
                    lock (mRequests) mRequests.Add(request);
                    var response = await mHandler(request);
                    // The reason phrase is a fixed word; Connection close tells the client no
                    // second request will be read.
                    var head = new StringBuilder($"HTTP/1.1 {response.Status} X\r\nConnection: close\r\n");
                    // A handler that sets Transfer-Encoding frames the body itself, so no
                    // Content-Length is added.
                    if (!response.Headers.ContainsKey("Transfer-Encoding")) head.Append($"Content-Length: {response.Body.Length}\r\n");
                    foreach (var header in response.Headers) head.Append($"{header.Key}: {header.Value}\r\n");
                    var bytes = Encoding.ASCII.GetBytes(head.Append("\r\n").ToString()).Concat(response.Body).ToArray();
                    await stream.WriteAsync(bytes, 0, bytes.Length);
                    await stream.FlushAsync();
                }
                catch (Exception)
                {
                }
            }
        }

        private static async Task<Request> ReadRequest(Stream stream)
        {
            var data = new List<byte>();
            // Reading one byte at a time stops exactly at the blank line, so no body byte ends up
            // in the header buffer.
            var buffer = new byte[1];
            while (!(data.Count >= 4 && data[data.Count - 4] == '\r' && data[data.Count - 3] == '\n' && data[data.Count - 2] == '\r' && data[data.Count - 1] == '\n'))
            {
                // A connection closed before the headers end throws, and Serve drops it without a
                // reply.
                if (await stream.ReadAsync(buffer, 0, 1) == 0) throw new IOException("closed");
                data.Add(buffer[0]);
            }
            // Dropping empty entries removes the empty pieces left by the final blank line.
            var lines = Encoding.ASCII.GetString(data.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var first = lines[0].Split(' ');
            var request = new Request { Method = first[0], Path = first[1] };
            foreach (var line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                // A repeated header keeps its last value.
                request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            // Without Content-Length the body is empty.
            request.Body = new byte[request.Headers.TryGetValue("Content-Length", out var length) ? int.Parse(length) : 0];
            // ReadAsync may return fewer bytes than asked, so reading repeats until the body is
            // full.
            for (int read = 0; read < request.Body.Length;)
            {
                int n = await stream.ReadAsync(request.Body, read, request.Body.Length - read);
                if (n == 0) throw new IOException("closed");
                read += n;
            }
            return request;
        }

        public void Dispose()
        {
            // Cancelling first makes the loop exit even if an accept completes during Stop;
            // connections already being served run to their end.
            mStop.Cancel();
            mListener.Stop();
        }
    }
}

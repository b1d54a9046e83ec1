/*
 * URI helpers and HttpWebRequest calls: building and reading URL parts, deriving cache file names
 * from URIs, GET downloads into a stream, a file or a byte array, and JSON POST and GET calls that
 * return the response text. Every download overload ends in the blocking DownloadFile, with the
 * async ones running it on the thread pool. The file-path overload serializes callers per file
 * name through a named system semaphore and caps concurrent downloads with the shared
 * downloadSemaphore.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CoreUtils.Downloader;

namespace CoreUtils.Utils
{
    public class HttpUtils
    {
        /// <summary>
        /// A null key or value makes Uri.EscapeDataString throw ArgumentNullException, which is not
        /// caught.
        /// </summary>
        public static string BuildQuerystring(IDictionary<string, string> querystringParams)
        {
            List<string> items = new List<string>();

            foreach (var keyValuePair in querystringParams)
                items.Add(Uri.EscapeDataString(keyValuePair.Key) + "=" + Uri.EscapeDataString(keyValuePair.Value));


            // Keys and values are URL-encoded. An empty dictionary still yields "?".
            return "?" + String.Join("&", items);
        }

        public static string GetQueryString(string uri)
        {
            try
            {
                Uri result = new Uri(uri);
                return result.Query;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetUrlHost(string uri)
        {
            try
            {
                Uri result = new Uri(uri);
                return result.Host;
            }
            catch (Exception)
            {
                return "";
            }
        }
        public static string GetLocalPath(string uri)
        {
            try
            {
                Uri result = new Uri(uri);
                return result.LocalPath;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetFileName(string uri)
        {
            var localPath = GetLocalPath(uri);
            if (string.IsNullOrEmpty(localPath))
            {
                return "";
            }
            return Path.GetFileName(localPath);
        }

        /// <summary>
        /// Base64-encodes the URI, with backslashes first turned into '/', then removes every '/'
        /// and '\' from the encoding so it can't form a path, and appends the extension of the
        /// URI's file name if any. Null or empty input is returned unchanged.
        /// </summary>
        public static string GetUniqueFileName(string uri)
        {
            if (string.IsNullOrEmpty(uri))
            {
                return uri;
            }
            var base64Uri = Base64.Base64Encode(uri.Replace("\\", "/"));
            int i = 0;
            // After a removal the next character shifts into index i, so i is not advanced.
            while((i=base64Uri.IndexOf('/',i)) != -1)
            {
                base64Uri = base64Uri.Remove(i, 1);
            }
            i = 0;
            while((i=base64Uri.IndexOf('\\', i)) != -1)
            {
                base64Uri = base64Uri.Remove(i, 1);
            }
            var fileName = GetFileName(uri);
            Log.L.info($"ImageCache: uri to base64 file name URI={uri} base64Uri={base64Uri} fileName={fileName} base64Uri.Length={base64Uri.Length}");
            if (!string.IsNullOrEmpty(fileName))
            {
                var ext = Path.GetExtension(fileName);
                base64Uri += ext;
            }

            return base64Uri;
        }

        /// <summary>
        /// Copies the body into outStream at its current position in 1 KB chunks; timeoutMillsec
        /// bounds getting the response, not the body reads. Any failure, including a WebException
        /// from a non-success status, is logged and returns false, and bytes already written stay
        /// in outStream.
        /// </summary>
        public static bool DownloadFile(string uri, Stream outStream, int timeoutMillsec = 3000)
        {
            if (outStream == null || !outStream.CanWrite)
            {
                return false;
            }

            HttpWebResponse myHttpWebResponse = null;
            Stream responseStream = null;
            try
            {
                HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                myHttpWebRequest.Timeout = timeoutMillsec;
                myHttpWebRequest.Method = "GET";
                myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
                responseStream = myHttpWebResponse.GetResponseStream();
                int buffSize = 1024;
                byte[] b = new byte[buffSize];
                int count = 0;
                while ((count = responseStream.Read(b, 0, buffSize)) != 0)
                {
                    outStream.Write(b, 0, count);
                }

                responseStream.Dispose();
                myHttpWebResponse.Dispose();
                return true;
            }
            catch (Exception e)
            {
                responseStream?.Dispose();
                myHttpWebResponse?.Dispose();

                Log.L.error($"HttpUtils.DownloadFile failed. Url={uri} Ex={e.ToString()} InnerEx={e.InnerException?.ToString()}");
                return false;
            }
        }


        public static async Task<bool> DownloadFileAsync(string uri, Stream outStream)
        {
            return await Task.Run(() =>
            {
                return DownloadFile(uri, outStream, 3000);
            });
        }

        public static async Task<FileStream> TryOpenFileAsync(string dstFilePath)
        {
            FileStream fileStream;
            while (true)
            {
                try
                {
                    // While the file exists but cannot be opened, for example while another
                    // stream holds it, this retries every 10 ms with no limit, so a path that
                    // stays locked never returns. Other failures, such as a missing folder or no
                    // access, are thrown.
                    fileStream = new FileStream(dstFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                    break;
                }
                catch (IOException) when (File.Exists(dstFilePath))
                {
                    await Task.Delay(10);
                }
            }
            return fileStream;
        }

        /// <summary>
        /// Blocks a pool thread on the semaphore so the caller can await; true means a slot was
        /// taken.
        /// </summary>
        private static async Task<bool> TryWaitOne(Semaphore sem, int timeoutMillsec)
        {
            return await Task.Run(() =>
            {
                return sem.WaitOne(timeoutMillsec);
            });
        }
        

        /// <summary>
        /// Calls share one named system semaphore per file name without extension, across folders
        /// and processes, so C:\a\x.png and D:\b\x.jpg both wait on "x", polling every 100 ms with
        /// no limit. Returns dstFilePath, or "" on failure.
        /// </summary>
        public static async Task<string> DownloadFileAsync(string uri, string dstFilePath, int timeoutMillsec = 3000)
        {
            var fName = Path.GetFileNameWithoutExtension(dstFilePath);
            if(string.IsNullOrEmpty(fName))
            {
                return "";
            }

            var s = new Semaphore(1, 10, fName);
            try
            {
                while (!await TryWaitOne(s, 100)){ };
                using FileStream fileStream = new FileStream(dstFilePath, FileMode.OpenOrCreate);
                // A non-empty file is treated as already downloaded and returned as-is.
                if (fileStream.Length > 0)
                {
                    fileStream.Dispose();
                    s.Release();
                    s.Dispose();
                    return dstFilePath;
                }

                // At most 100 such downloads run at once across all callers; others wait for a
                // slot.
                bool result = await Task.Run(async () =>
                {
                    await downloadSemaphore.WaitAsync();
                    bool downloaded = DownloadFile(uri, fileStream, timeoutMillsec);
                    downloadSemaphore.Release();
                    return downloaded;
                });

                if (!result || !fileStream.CanRead)
                {
                    // A failed download leaves the created file on disk, emptied so that the next
                    // call fetches it again instead of returning a partial file.
                    fileStream.SetLength(0);
                    dstFilePath = "";
                    Log.L.error($"Image: Download file Failed Uri=" + uri);
                }
                else
                {
                    Log.L.info($"Image: Download file Success Uri=" + uri);
                }
                fileStream.Dispose();
                s.Release();
                s.Dispose();
                return dstFilePath;
            }
            catch (Exception e)
            {
                s.Release();
                s.Dispose();
                Log.L.error($"HttpUtils.DownlaodFileAsync failed.Uri={uri} filePath={dstFilePath} Ex={e.ToString()}");
                return "";
            }
        }

        /// <summary>
        /// Only the file-path overload uses this; the stream and byte-array overloads are not
        /// limited by it.
        /// </summary>
        private static SemaphoreSlim downloadSemaphore = new SemaphoreSlim(100, 100);

        /// <summary>
        /// Returns null when the download fails or the body is empty.
        /// </summary>
        public static async Task<byte[]> DownloadFileAsync(string uri)
        {
            try
            {
                MemoryStream mmStream = new MemoryStream();
                if (!await Task.Run(() =>
                 {
                     return DownloadFile(uri, mmStream, 3000);
                 }) || !mmStream.CanRead || mmStream.Length <= 0)
                {
                    return null;
                }

                var data = mmStream.ToArray();
                mmStream.Close();
                mmStream.Dispose();
                return data;
            }
            catch (Exception e)
            {
                Log.L.error("HttpUtils.DownlaodFileAsync failed.Uri=" + uri + " Ex=" + e.ToString());
                return null;
            }
        }



        /// <summary>
        /// isSuccess is only ever set, to false, on failure, so callers must set it to true first;
        /// on failure the exception message is returned in place of a response, and only isSuccess
        /// tells them apart.
        /// </summary>
        public static string HttpPost(string Url, string postDataStr, ref bool isSuccess,IDictionary<string, string> headers = null)
        {

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = "POST";
                request.ContentType = "application/json";
                // The UTF-8 byte count, matching the bytes written below rather than the character
                // count.
                request.ContentLength = Encoding.UTF8.GetByteCount(postDataStr);
                if (headers != null)
                {
                    foreach (var kv in headers)
                    {
                        request.Headers.Add(kv.Key, kv.Value);
                    }
                }

                byte[] postBytes = Encoding.UTF8.GetBytes(postDataStr);
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(postBytes, 0, postBytes.Length);
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = "";
                using (Stream myResponseStream = response.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(myResponseStream, Encoding.UTF8);
                    result = sr.ReadToEnd();
                    sr.Close();
                    myResponseStream.Close();
                }

                return result;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                Console.Write(ex.Message);
                return ex.Message;
            }



        }

        public static string HttpGet(string Url, string postDataStr, IDictionary<string, string> headers = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + (postDataStr == "" ? "" : "?") + postDataStr);
            request.Method = "GET";
            request.ContentType = "application/json";
            if (headers != null)
            {
                foreach (var kv in headers)
                {
                    request.Headers.Add(kv.Key, kv.Value);
                }
            }
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            Stream myResponseStream = response.GetResponseStream();
            StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
            string retString = myStreamReader.ReadToEnd();
            myStreamReader.Close();
            myResponseStream.Close();

            return retString;
        }
    }
}

namespace CoreUtils.Downloader
{
}

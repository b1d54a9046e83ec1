/*
 * Exercises the CoreUtils helpers: log level filtering, shared and per-user settings and INI
 * files, HTTP downloads and requests against a LocalServer, JSON, zip and file helpers, the image
 * file cache, image resizing and checks, and the single-thread work pool. Each test keeps its
 * files in a TempDir that is disposed when the test ends. The HTTP tests count the requests the
 * server received, which shows when a download was answered from an existing file or shared
 * between two callers. Some tests change process-wide state (log level and handlers, loaded
 * settings) and then restore or reload it.
 */
using System.IO.Compression;
using System.Text;
using CoreUtils;
using CoreUtils.Thread;
using CoreUtils.Utils;

namespace Tests.CoreUtils
{
    public class LogTests
    {
        [Fact]
        public void LinesBelowTheLevelAreDroppedAndTheRestReachTheHandlers()
        {
            var lines = new List<string>();
            // Each line is stored as the level name, a space and the text the handler got, so one
            // assertion checks the filtering and the formatting together.
            Action<Log.LogLevel, string> handler = (level, line) => { lock (lines) lines.Add(level + " " + line); };
            Log.L.sWriteLog += handler;
            try
            {
                // At LL_INFO the error and info lines pass and debug "c" is dropped; once the
                // level is lowered to LL_DEBUG, "d" passes. The expected list shows how lines are
                // formatted: a string tag becomes [T] with {0} filled in, an object as the first
                // argument gives its class name [LogTests], and a debug line with no tag has no
                // bracket.
                Log.L.setLogLevel(Log.LogLevel.LL_INFO);
                Log.L.error("T", "a {0}", 1);
                Log.L.info(this, "b");
                Log.L.debug("c");
                Log.L.setLogLevel(Log.LogLevel.LL_DEBUG);
                Log.L.debug("d");
            }
            finally
            {
                // The handler is removed and the level put back in finally, so a call that throws
                // cannot leave the static logger changed for the tests that run after this one.
                Log.L.sWriteLog -= handler;
                Log.L.setLogLevel(Log.LogLevel.LL_INFO);
            }
            Assert.Equal(new[] { "LL_ERROR [T] a 1", "LL_INFO [LogTests] b", "LL_DEBUG d" }, lines);
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void ValuesAreKeptAcrossLoadsAndEachUserHasItsOwnStore()
        {
            using var dir = new TempDir();
            Assert.True(CoreSettings.Load(dir.Path));
            // An empty name gives the shared store, while u1 and u2 each get their own. The same
            // key s therefore reads back as "v", "user" or the default "none", depending on the
            // name.
            var shared = CoreSettings.Create("");
            shared.SetStringValue("s", "v");
            shared.SetIntValue("i", 7);
            shared.SetBoolValue("b", true);
            CoreSettings.Create("u1").SetStringValue("s", "user");

            // Calling Load on the same folder a second time must still return the values written
            // after the first Load, which shows they were written to the folder and not only kept
            // in memory.
            Assert.True(CoreSettings.Load(dir.Path));
            var again = CoreSettings.Create("");
            Assert.Equal("v", again.GetStringValue("s", ""));
            Assert.Equal(7, again.GetIntValue("i", 0));
            Assert.True(again.GetBoolValue("b", false));
            // A key that was never written returns the default that the caller passes in.
            Assert.Equal(3, again.GetIntValue("missing", 3));
            Assert.Equal("user", CoreSettings.Create("u1").GetStringValue("s", ""));
            Assert.Equal("none", CoreSettings.Create("u2").GetStringValue("s", "none"));
        }

        [Fact]
        public void IniFileReadsAndWritesKeysBySection()
        {
            using var dir = new TempDir();
            var ini = new IniFile { FileName = dir.File("a.ini") };
            // The file does not exist yet, so this first read returns the given default "d".
            Assert.Equal("d", ini.ReadString(IniFile.SYSTEM, IniFile.TEMP_FILES, "d"));
            ini.WriteString(IniFile.SYSTEM, IniFile.TEMP_FILES, "x");
            ini.WriteString("Other", IniFile.TEMP_FILES, "y");
            // A value that itself contains = is read back whole.
            ini.WriteString(IniFile.SYSTEM, IniFile.DOMAIN_NAME, "z=1");
            // Writing an existing key again replaces its line in place. The final file shows this:
            // TempFiles=x2 is still the first line under [System], DomainName follows it, and the
            // sections stay in the order they were first written.
            ini.WriteString(IniFile.SYSTEM, IniFile.TEMP_FILES, "x2");
            Assert.Equal("x2", ini.ReadString(IniFile.SYSTEM, IniFile.TEMP_FILES));
            Assert.Equal("y", ini.ReadString("Other", IniFile.TEMP_FILES));
            Assert.Equal("z=1", ini.ReadString(IniFile.SYSTEM, IniFile.DOMAIN_NAME));
            Assert.Equal(new[] { "[System]", "TempFiles=x2", "DomainName=z=1", "[Other]", "TempFiles=y" }, File.ReadAllLines(ini.FileName));
        }
    }

    public class HttpUtilsTests
    {
        /// <summary>
        /// Routes for the test server: /file answers "content", /echo answers with the method, the
        /// path including any query, header h and the UTF-8 body, and any other path gets 404 with
        /// "no".
        /// </summary>
        private static LocalServer.Response Serve(LocalServer.Request request)
        {
            if (request.Path.StartsWith("/file")) return LocalServer.Response.Text("content");
            if (request.Path.StartsWith("/echo")) return LocalServer.Response.Text(request.Method + " " + request.Path + " " + request.Headers["h"] + " " + Encoding.UTF8.GetString(request.Body));
            return LocalServer.Response.Text("no", 404);
        }

        [Fact]
        public async Task DownloadsToStreamsAndFiles()
        {
            using var server = new LocalServer(Serve);
            using var dir = new TempDir();
            var stream = new MemoryStream();
            Assert.True(HttpUtils.DownloadFile(server.Url + "/file", stream));
            Assert.Equal("content", Encoding.UTF8.GetString(stream.ToArray()));
            // A 404 is reported as false rather than as an exception.
            Assert.False(HttpUtils.DownloadFile(server.Url + "/missing", new MemoryStream()));
            Assert.Equal("content", Encoding.UTF8.GetString(await HttpUtils.DownloadFileAsync(server.Url + "/file")));

            var path = dir.File("a.txt");
            Assert.Equal(path, await HttpUtils.DownloadFileAsync(server.Url + "/file", path));
            Assert.Equal("content", File.ReadAllText(path));
            // A file already at the target path is returned as it is, with no request, so its text
            // stays "already".
            var kept = dir.File("b.txt", "already");
            Assert.Equal(kept, await HttpUtils.DownloadFileAsync(server.Url + "/file", kept));
            Assert.Equal("already", File.ReadAllText(kept));
            // A failed download to a file gives an empty string instead of a path.
            Assert.Equal("", await HttpUtils.DownloadFileAsync(server.Url + "/missing", dir.File("c.txt")));
            // There are three requests for /file: the download to a stream, the one to memory and
            // the first download to a file. The existing b.txt caused none.
            Assert.Equal(3, server.Received.Count(r => r.Path == "/file"));
        }

        [Fact]
        public async Task ADownloadCutOffMidwayIsFetchedAgainNextTime()
        {
            // A chunk of ten bytes announced, four sent, then the connection closes.
            bool cut = true;
            using var server = new LocalServer(r => cut
                ? new LocalServer.Response { Headers = { { "Transfer-Encoding", "chunked" } }, Body = Encoding.UTF8.GetBytes("a\r\ncont") }
                : LocalServer.Response.Text("content"));
            using var dir = new TempDir();
            var path = dir.File("cut.txt");
            // The broken transfer returns an empty string. The later content check shows that the
            // partial "cont" was not kept at path; had it been kept, the second call would have
            // returned it unchanged, just as it did for b.txt.
            Assert.Equal("", await HttpUtils.DownloadFileAsync(server.Url + "/file", path));
            cut = false;
            Assert.Equal(path, await HttpUtils.DownloadFileAsync(server.Url + "/file", path));
            Assert.Equal("content", File.ReadAllText(path));
        }

        [Fact]
        public async Task OpeningWaitsWhileTheFileIsHeldAndFailsForAMissingFolder()
        {
            using var dir = new TempDir();
            var path = dir.File("held.txt", "x");
            // FileShare.None blocks every other open. TryOpenFileAsync is therefore still waiting
            // after 200 ms and completes only after the handle is released.
            var held = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            var open = HttpUtils.TryOpenFileAsync(path);
            await Task.Delay(200);
            Assert.False(open.IsCompleted);
            held.Dispose();
            (await open).Dispose();

            // A missing folder is not treated as a file that is in use. WhenAny must return this
            // task before the five-second delay ends, and the task must fault with
            // DirectoryNotFoundException instead of retrying.
            var missing = HttpUtils.TryOpenFileAsync(dir.File("none/a.txt"));
            Assert.Same(missing, await Task.WhenAny(missing, Task.Delay(5000)));
            await Assert.ThrowsAsync<DirectoryNotFoundException>(() => missing);
        }

        [Fact]
        public async Task TwoCallersOfOnePathBothGetItAndItIsFetchedOnce()
        {
            // Each reply is held back by 300 ms so that the two downloads overlap, and the GUID
            // name makes the target path unique to this run.
            using var server = new LocalServer(r => { Thread.Sleep(300); return Serve(r); });
            using var dir = new TempDir();
            var path = dir.File(Guid.NewGuid().ToString("N") + ".txt");
            var both = await Task.WhenAll(HttpUtils.DownloadFileAsync(server.Url + "/file", path), HttpUtils.DownloadFileAsync(server.Url + "/file", path));
            Assert.Equal(new[] { path, path }, both);
            // One request serves both callers, because the second download of the same path shares
            // the first one instead of starting its own.
            Assert.Single(server.Received);
        }

        [Fact]
        public void PostsAndGetsWithHeaders()
        {
            using var server = new LocalServer(Serve);
            var headers = new Dictionary<string, string> { { "h", "v" } };
            bool ok = true;
            // The non-ASCII character comes back unchanged after the server decodes the body as
            // UTF-8. ok is passed by ref and stays true on success.
            Assert.Equal("POST /echo v {\"a\":\"é\"}", HttpUtils.HttpPost(server.Url + "/echo", "{\"a\":\"é\"}", ref ok, headers));
            Assert.True(ok);
            // The query is joined to the URL with ?, and the GET sends no body, which is why the
            // echo ends in a space.
            Assert.Equal("GET /echo?a=1&b=2 v ", HttpUtils.HttpGet(server.Url + "/echo", "a=1&b=2", headers));
            // A 404 sets ok to false.
            HttpUtils.HttpPost(server.Url + "/missing", "", ref ok);
            Assert.False(ok);
            // The result starts with ? and joins the pairs with &, in the order the dictionary
            // lists them.
            Assert.Equal("?a=1&b=2", HttpUtils.BuildQuerystring(new Dictionary<string, string> { { "a", "1" }, { "b", "2" } }));
        }

        [Fact]
        public void UniqueFileNameIsTheBase64OfTheUriWithoutSlashesPlusItsExtension()
        {
            var uri = "http://h/p/a.png?x=>>>";
            // The extension comes from the URL path, not the query, and every / is removed from
            // the Base64 text because / separates folders in a path.
            var expected = Convert.ToBase64String(Encoding.UTF8.GetBytes(uri)).Replace("/", "") + ".png";
            Assert.Equal(expected, HttpUtils.GetUniqueFileName(uri));
        }
    }

    public class JsonUtilsTests
    {
        public class Item
        {
            public string UserName { get; set; }
            public int ID { get; set; }
        }

        [Fact]
        public void DecodesAndEncodes()
        {
            Assert.Equal("1", JsonUtils.Decode("{\"a\":\"1\"}")["a"]);
            var item = JsonUtils.DecodeObj<Item>("{\"UserName\":\"n\",\"ID\":2}");
            Assert.Equal("{\"UserName\":\"n\",\"ID\":2}", JsonUtils.Encode(item));
            // With true, the names are camel-cased (userName, iD). Spaces and line breaks are
            // stripped first, so the check holds whether or not the output is indented.
            Assert.Equal("{\"userName\":\"n\",\"iD\":2}", JsonUtils.Encode(item, true).Replace(" ", "").Replace("\r", "").Replace("\n", ""));
        }
    }

    public class FileUtilsTests
    {
        [Fact]
        public void UnzipsFlatAndWrappedArchives()
        {
            using var dir = new TempDir();
            // wrapped.zip keeps folder a at its root, because it is made from src. flat.zip is
            // made from src/a, so x.txt and sub/y.txt sit at its root.
            dir.File("src/a/x.txt", "x");
            dir.File("src/a/sub/y.txt", "y");
            var wrapped = dir.File("a.zip");
            ZipFile.CreateFromDirectory(dir.File("src"), wrapped);
            var flat = dir.File("flat.zip");
            ZipFile.CreateFromDirectory(dir.File("src/a"), flat);

            Assert.True(FileUtils.UnZipToDirectory(flat, dir.File("out1")));
            Assert.Equal("x", File.ReadAllText(dir.File("out1/x.txt")));
            // Unzipping again into a folder that already holds the files reports failure.
            Assert.False(FileUtils.UnZipToDirectory(flat, dir.File("out1")));

            // UnZipToCurrentPath drops the single top folder: y.txt lands in out2/sub and no
            // out2/a is made.
            Assert.True(FileUtils.UnZipToCurrentPath(wrapped, dir.File("out2")));
            Assert.Equal("y", File.ReadAllText(dir.File("out2/sub/y.txt")));
            Assert.False(Directory.Exists(dir.File("out2/a")));
            // An archive with no such top folder makes it report false, yet x.txt is still
            // extracted into out3.
            Assert.False(FileUtils.UnZipToCurrentPath(flat, dir.File("out3")));
            Assert.True(File.Exists(dir.File("out3/x.txt")));
        }

        [Fact]
        public void CompressesFilesByName()
        {
            using var dir = new TempDir();
            // Each entry is named by file name only, so b.txt from folder d sits at the archive
            // root beside a.txt.
            var zip = FileUtils.CompressFile("tests-compress.zip", new[] { dir.File("a.txt", "a"), dir.File("d/b.txt", "b") });
            using var archive = ZipFile.OpenRead(zip);
            Assert.Equal(new[] { "a.txt", "b.txt" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
        }

        [Fact]
        public void MovesFilesRecursivelyOverwritingExistingOnes()
        {
            using var dir = new TempDir();
            dir.File("s/a.txt", "new");
            dir.File("s/d/b.txt", "b");
            dir.File("t/a.txt", "old");
            // The source's a.txt replaces the older one in t, subfolder d is recreated under t,
            // and the moved files no longer exist under s.
            FileUtils.MoveFilesRecursively(new DirectoryInfo(dir.File("s")), new DirectoryInfo(dir.File("t")));
            Assert.Equal("new", File.ReadAllText(dir.File("t/a.txt")));
            Assert.Equal("b", File.ReadAllText(dir.File("t/d/b.txt")));
            Assert.False(File.Exists(dir.File("s/d/b.txt")));
        }

        [Fact]
        public void ReadsAStreamFromAnOffset()
        {
            var output = new MemoryStream();
            // Copying starts at offset 600, so bytes 600 to 999 arrive. An offset past the end (20
            // into 10 bytes) copies nothing instead of failing.
            FileUtils.ReadFullStream(new MemoryStream(Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray()), 600, output);
            Assert.Equal(Enumerable.Range(600, 400).Select(i => (byte)i), output.ToArray());
            output = new MemoryStream();
            FileUtils.ReadFullStream(new MemoryStream(new byte[10]), 20, output);
            Assert.Equal(0, output.Length);
        }

        [Fact]
        public void DeletesOnlyFilesOlderThanTheLimit()
        {
            using var dir = new TempDir();
            var old = dir.File("old.txt", "o");
            // With a limit of 2, the file last written three days ago is deleted and the one
            // written just now is kept.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-3));
            var recent = dir.File("new.txt", "n");
            FileUtils.DeleteFilesInLimiteTime(dir.Path, 2);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
        }

        [Fact]
        public void TempImagePathKeepsTheExtension()
        {
            // Each call gives a new path in a folder that already exists, keeping the .png
            // extension of the name passed in.
            var path = FileUtils.GetTempImageDir("x.png");
            Assert.Equal(".png", Path.GetExtension(path));
            Assert.True(Directory.Exists(Path.GetDirectoryName(path)));
            Assert.NotEqual(path, FileUtils.GetTempImageDir("x.png"));
        }
    }

    public class ImageFileCacheTests
    {
        [Fact]
        public void EvictsTheLeastRecentAndRestoresOnlyExistingFiles()
        {
            using var dir = new TempDir();
            // The cache holds two entries. The lookup with another host still finds a, so the host
            // is not part of the key. That lookup also makes a the most recent entry, so inserting
            // c evicts b and deletes b's file.
            var cache = new ImageFileCache(2);
            cache.InserteFile("http://h1/a.png?v=1", dir.File("a", "a"));
            cache.InserteFile("http://h1/b.png", dir.File("b", "b"));
            Assert.Equal(dir.File("a"), cache.GetCacheFile("http://other/a.png?v=1"));
            cache.InserteFile("http://h1/c.png", dir.File("c", "c"));
            Assert.Equal(2, cache.Count());
            Assert.Null(cache.GetCacheFile("http://h1/b.png"));
            Assert.False(File.Exists(dir.File("b")));

            Assert.True(cache.Save(dir.File("cache.json")));
            // a's file is deleted after saving, so Restore keeps only the entry whose file still
            // exists, c.
            File.Delete(dir.File("a"));
            var restored = new ImageFileCache(2);
            restored.Restore(dir.File("cache.json"));
            Assert.Equal(1, restored.Count());
            Assert.Equal(dir.File("c"), restored.GetCacheFile("http://h1/c.png"));
        }
    }

    public class ImageUtilsTests
    {
        private static string Image(TempDir dir, string name, int width, int height, System.Drawing.Imaging.ImageFormat format)
        {
            using var bitmap = new System.Drawing.Bitmap(width, height);
            var path = dir.File(name);
            bitmap.Save(path, format);
            return path;
        }

        private static System.Drawing.Size SizeOf(string path)
        {
            using var image = System.Drawing.Image.FromFile(path);
            return image.Size;
        }

        [Fact]
        public void MakesThumbnailsByWidthHeightAndCut()
        {
            using var dir = new TempDir();
            var source = Image(dir, "s.png", 800, 600, System.Drawing.Imaging.ImageFormat.Png);
            // W fixes the width and scales the height: 600 × 200 / 800 = 150, and the height
            // argument 10 has no effect.
            ImageUtils.MakeThumbnail(source, dir.File("w.jpg"), 200, 10, "W");
            Assert.Equal(new System.Drawing.Size(200, 150), SizeOf(dir.File("w.jpg")));
            // H fixes the height and scales the width: 800 × 150 / 600 = 200, and the width
            // argument 10 has no effect.
            ImageUtils.MakeThumbnail(source, dir.File("h.jpg"), 10, 150, "H");
            Assert.Equal(new System.Drawing.Size(200, 150), SizeOf(dir.File("h.jpg")));
            // Cut gives exactly the requested size by cropping, whether the source is wide and the
            // target square or the source is tall and the target 100 × 50.
            ImageUtils.MakeThumbnail(source, dir.File("c.jpg"), 100, 100, "Cut");
            Assert.Equal(new System.Drawing.Size(100, 100), SizeOf(dir.File("c.jpg")));
            var tall = Image(dir, "t.png", 600, 800, System.Drawing.Imaging.ImageFormat.Png);
            ImageUtils.MakeThumbnail(tall, dir.File("c2.jpg"), 100, 50, "Cut");
            Assert.Equal(new System.Drawing.Size(100, 50), SizeOf(dir.File("c2.jpg")));
        }

        [Fact]
        public void ReducesAndCompressesImages()
        {
            using var dir = new TempDir();
            var source = Image(dir, "s.jpg", 80, 60, System.Drawing.Imaging.ImageFormat.Jpeg);
            var utils = new ImageUtils(source);
            // A ratio scales both sides: 80 × 60 becomes 40 × 30 at 0.5 and 20 × 15 at 0.25. An
            // explicit width and height are used as given, even when they change the aspect (20 ×
            // 10).
            using (var reduced = utils.GetReducedImage(0.5)) Assert.Equal(new System.Drawing.Size(40, 30), reduced.Size);
            using (var reduced = utils.GetReducedImage(20, 10)) Assert.Equal(new System.Drawing.Size(20, 10), reduced.Size);
            Assert.True(utils.GetReducedImage(0.25, dir.File("r.jpg")));
            Assert.Equal(new System.Drawing.Size(20, 15), SizeOf(dir.File("r.jpg")));
            // Saving into a folder that does not exist returns false and leaves a message in
            // ErrMessage.
            Assert.False(utils.GetReducedImage(10, 10, Path.Combine(dir.Path, "missing", "x.jpg")));
            Assert.NotEmpty(utils.ErrMessage);
            utils.ResourceImage.Dispose();

            // The compressed bytes decode as a JPEG, and an empty path gives null instead of
            // throwing.
            var compressed = ImageUtils.CompressionImage(source, 10);
            using var image = ImageUtils.ByteToImage(compressed);
            Assert.True(image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg));
            Assert.Null(ImageUtils.CompressionImage("", 10));
        }

        [Fact]
        public void ChecksWhetherAnImageCanBeSent()
        {
            using var dir = new TempDir();
            // An empty string means the image may be sent; otherwise the text gives the reason.
            // The big file is all zero bytes and could not be read as an image, yet it gets the
            // size message, so the size is checked before the image is read.
            Assert.Equal("", ImageUtils.IsCanSendImageFormat(Image(dir, "a.png", 4, 4, System.Drawing.Imaging.ImageFormat.Png)));
            Assert.Equal("图片格式不正确", ImageUtils.IsCanSendImageFormat(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "two-frames.gif")));
            Assert.Equal("文件路径不存在", ImageUtils.IsCanSendImageFormat(dir.File("missing.png")));
            Assert.Equal("获取图片失败", ImageUtils.IsCanSendImageFormat(dir.File("text.png", "not an image")));
            var big = dir.File("big.png");
            File.WriteAllBytes(big, new byte[ImageUtils.MAX_IMG_SIZE + 1]);
            Assert.Equal("最大支持8M以下图片", ImageUtils.IsCanSendImageFormat(big));
        }

        [Fact]
        public void TellsFormatsFramesAndChineseText()
        {
            using var dir = new TempDir();
            var gif = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "two-frames.gif");
            var png = Image(dir, "a.png", 4, 4, System.Drawing.Imaging.ImageFormat.Png);
            var utils = new ImageUtils(png);
            // The format can be taken from a loaded image or from a stream, and the extension
            // comes back through out. A stream that is not an image gives null.
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, utils.GetImageFormat(utils.ResourceImage, out var ext));
            Assert.Equal(".png", ext);
            using (var stream = File.OpenRead(gif)) Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif, utils.GetImageFormat(stream, out ext));
            Assert.Equal(".gif", ext);
            using (var stream = File.OpenRead(dir.File("t.txt", "xx"))) Assert.Null(utils.GetImageFormat(stream, out ext));

            // A missing file counts as one frame rather than causing a failure.
            Assert.Equal(2, ImageUtils.GetGifCount(gif));
            Assert.Equal(1, ImageUtils.GetGifCount(dir.File("missing.gif")));
            // The cover is saved as its own file with the GIF's 2 × 2 size, and a missing GIF
            // gives false.
            Assert.True(ImageUtils.GetCoverOfGif(gif, dir.File("cover.jpg")));
            Assert.Equal(new System.Drawing.Size(2, 2), SizeOf(dir.File("cover.jpg")));
            Assert.False(ImageUtils.GetCoverOfGif(dir.File("missing.gif"), dir.File("x.jpg")));

            // A character such as 中 counts as Chinese, but a full-width comma on its own does not.
            Assert.True(ImageUtils.ContainChinese("ab中c"));
            Assert.False(ImageUtils.ContainChinese("abc，"));
        }
    }

    public class ThreadTests
    {
        [Fact]
        public void PostedWorkRunsInOrderOnOneThread()
        {
            // A hundred items are posted, and item 3 throws. The pool must go on: the others
            // arrive in posting order and all run on one thread. seen and threads are filled
            // without a lock, which only works because every item runs on that single thread.
            var pool = new SingleThreadPool("test-pool");
            var seen = new List<int>();
            var threads = new HashSet<int>();
            var done = new ManualResetEventSlim();
            for (int i = 0; i < 100; i++)
            {
                int n = i;
                pool.Post(new Runnar(() =>
                {
                    if (n == 3) throw new InvalidOperationException("fails");
                    seen.Add(n);
                    threads.Add(Thread.CurrentThread.ManagedThreadId);
                    if (n == 99) done.Set();
                }));
            }
            // Waiting for item 99 is enough, because the order assertion then shows that every
            // earlier item has run.
            Assert.True(done.Wait(5000));
            Assert.Equal(Enumerable.Range(0, 100).Where(n => n != 3), seen);
            Assert.Single(threads);
        }

        [Fact]
        public void RandomPortIsInItsRange()
        {
            var ports = Enumerable.Range(0, 200).Select(_ => NetworkUtils.GetRandomPort()).ToList();
            // All 200 samples must fall within 24500 to 25499. The test only checks that none
            // falls outside; it does not show that the whole range is used.
            Assert.All(ports, p => Assert.InRange(p, 24500, 25499));
        }
    }
}

/*
 * Tests LibCore startup and the settings held by the CoreValue singleton. CoreTests runs
 * Core.Init, Start and Deinit with a recorder standing in for both the config provider and the
 * loader. It also checks the file log written after InitLog and fetches the model key from a
 * LocalServer set as the CDN. CoreValueTests reads and changes the shared CoreValue.Instance:
 * device id, channel, version, run environment, hardware-acceleration flag, user settings and temp
 * folder. Several of these tests put back what they change in finally blocks. Log lines are
 * captured by adding a handler to Log.L.sWriteLog and removing it afterwards.
 */
using System.Reflection;
using CoreUtils;
using CoreUtils.Utils;
using LibCore;
using LibCore.AI;
using LibCore.Network;
using Newtonsoft.Json.Linq;

namespace Tests.LibCore
{
    public class CoreTests
    {
        /// <summary>
        /// Implements both interfaces so that one list records the order in which Core calls the
        /// config methods and the loader methods.
        /// </summary>
        private class Recorder : IConfigProvider, ICoreLoader
        {
            public readonly List<string> Calls = new List<string>();
            public void InitDefault() => Calls.Add("InitDefault");
            public void InitEnv(RunEnv runEnv) => Calls.Add("InitEnv " + runEnv);
            public void RegisterService() => Calls.Add("RegisterService");
            public void RegisterModule() => Calls.Add("RegisterModule");
        }

        [Fact]
        public void InitConfiguresDefaultsThenTheEnvironmentAndStartRegisters()
        {
            var recorder = new Recorder();
            var lines = new List<string>();
            // The handler locks the list in case log lines are written from another thread while
            // the test reads it.
            Action<Log.LogLevel, string> handler = (level, line) => { lock (lines) lines.Add(line); };
            Log.L.sWriteLog += handler;
            try
            {
                Core.Init(recorder, recorder);
                // After Init only the two config calls have run, with the environment passed as
                // Product; the loader's register calls wait for Start.
                Assert.Equal(new[] { "InitDefault", "InitEnv Product" }, recorder.Calls);
                Core.Start();
                Assert.Equal(new[] { "InitDefault", "InitEnv Product", "RegisterService", "RegisterModule" }, recorder.Calls);
                Core.Deinit();
            }
            finally
            {
                // Removing the handler in finally keeps it from collecting lines of later tests
                // even when an assertion above fails.
                Log.L.sWriteLog -= handler;
            }
            Assert.Contains("[Core] App Service And Module Deinit success", lines);
        }

        [Fact]
        public void InitLogWritesInfoAndAboveToTheLogFolder()
        {
            // The temp path comes first because AppLogPath, where the log files are searched, is
            // derived from it as its log subfolder.
            CoreValue.Instance.InitTempFilePath();
            Core.InitLog();
            // A fresh marker keeps lines left in the same folder by earlier runs from matching.
            var marker = Guid.NewGuid().ToString("N");
            // At debug level Log.L passes the debug line on, so its absence from the file shows
            // that the file output itself keeps only info and above.
            Log.L.setLogLevel(Log.LogLevel.LL_DEBUG);
            Log.L.info("info " + marker);
            Log.L.error("error " + marker);
            Log.L.debug("debug " + marker);
            Log.L.setLogLevel(Log.LogLevel.LL_INFO);
            // Flushes NLog so buffered lines are on disk before the files are read.
            NLog.LogManager.Flush();
            // Every file matching the pattern is read and joined, so the test passes whichever
            // file the lines went to.
            var text = string.Concat(Directory.GetFiles(CoreValue.Instance.AppLogPath, "LiveTool_*.log").Select(f => File.ReadAllText(f)));
            Assert.Contains("info " + marker, text);
            Assert.Contains("error " + marker, text);
            Assert.DoesNotContain("debug " + marker, text);
        }

        [Fact]
        public async Task InitModelStoresTheKeyFromTheCdn()
        {
            // One reply per request, in order: a success carrying p and k, a nonzero code, and a
            // body that is not JSON. Each InitModel call dequeues the next one.
            var replies = new Queue<LocalServer.Response>(new[]
            {
                LocalServer.Response.Text("{\"code\":0,\"data\":{\"p\":\"ab\",\"k\":\"99\"}}"),
                LocalServer.Response.Text("{\"code\":3,\"data\":{}}"),
                LocalServer.Response.Text("not json"),
            });
            using var server = new LocalServer(r => replies.Dequeue());
            NetworkConfigure.CDN = server.Url;
            CoreValue.Instance.UserID = null;
            CoreValue.Instance.APPID = "app";
            Assert.True(await Core.InitModel());
            // The stored key is "abc" while the reply carried "ab" and "99", so the key is built
            // from the reply rather than copied from one field.
            Assert.Equal("abc", CoreValue.Instance.GetModelKey);
            // Single also proves the first InitModel sent exactly one request.
            var request = server.Received.Single();
            Assert.Equal("/api/get_model", request.Path);
            var body = JObject.Parse(System.Text.Encoding.UTF8.GetString(request.Body));
            Assert.Equal("app", (string)body["appid"]);
            Assert.Equal("pc_meta_01", (string)body["name"]);
            // The reply with code 3 makes InitModel return false.
            Assert.False(await Core.InitModel());
            // A body that is not JSON also gives false instead of an exception.
            Assert.False(await Core.InitModel());
            // LocalServer records a request before its handler runs, so the count staying at 3
            // shows that an empty argument fails without any request.
            Assert.False(await ModelManager.Instance.GetModelKeyAsync(""));
            Assert.Equal(3, server.Received.Length);
        }
    }

    public class CoreValueTests
    {
        /// <summary>
        /// Every test here works on the same singleton, so a value set in one test is still there
        /// for the next.
        /// </summary>
        private static CoreValue Value => CoreValue.Instance;

        [Fact]
        public void TheDeviceIdIsSavedInTheStorageFolder()
        {
            Assert.True(Directory.Exists(Value.AppStoragePath));
            Assert.False(string.IsNullOrEmpty(Value.DeviceId));
            // Loading the stored settings and reading the key shows the device id is persisted in
            // the storage folder, not only held in memory.
            Assert.True(CoreSettings.Load(Value.AppStoragePath));
            Assert.Equal(Value.DeviceId, CoreSettings.Create("").GetStringValue("LibCore.DeviceId", ""));
        }

        [Fact]
        public void TheChannelNameComesFromPubChannelTxt()
        {
            // The expected value is what the PubChannel.txt beside the library assembly contains
            // in the test output.
            Assert.Equal("beta1", Value.ChannelName);
            var path = Path.Combine(Path.GetDirectoryName(typeof(CoreValue).Assembly.Location), "PubChannel.txt");
            // The file is moved aside rather than deleted so the finally block can put it back for
            // other tests.
            File.Move(path, path + ".off");
            try
            {
                // The private reader is called directly, so the missing-file case is checked
                // without relying on the value ChannelName already returned.
                var read = typeof(CoreValue).GetMethod("GetChannelName", BindingFlags.NonPublic | BindingFlags.Instance);
                // A missing file yields an empty string rather than an exception.
                Assert.Equal("", read.Invoke(Value, null));
            }
            finally
            {
                File.Move(path + ".off", path);
            }
        }

        [Fact]
        public void VersionSplitsIntoNameAndCodeAndAMalformedOneIsReported()
        {
            // With four parts, the first three form VersionName "1.2.3" and the last becomes
            // VersionCode 4.
            Value.Version = "1.2.3.4";
            Assert.Equal("1.2.3", Value.VersionName);
            Assert.Equal(4, Value.VersionCode);

            var lines = new List<string>();
            Action<Log.LogLevel, string> handler = (level, line) => { lock (lines) lines.Add(line); };
            Log.L.sWriteLog += handler;
            try
            {
                // Record.Exception absorbs whatever the setter throws, so the test relies only on
                // the logged error line.
                Record.Exception(() => Value.Version = "1.2");
            }
            finally
            {
                Log.L.sWriteLog -= handler;
            }
            Assert.Contains(lines, l => l.Contains("Init Version Error"));
            // The rejected value leaves the name from the earlier valid version in place.
            Assert.Equal("1.2.3", Value.VersionName);
        }

        [Fact]
        public void RunEnvIsProductOutsideTestBuilds()
        {
            Assert.Equal(RunEnv.Product, Value.RunEnv);
            Assert.Equal("product", Value.RunEnvString);
            // With IsSnapshot set, an assigned environment takes effect: Debug maps to alpha and
            // Test to beta.
            Value.IsSnapshot = true;
            try
            {
                Value.RunEnv = RunEnv.Debug;
                Assert.Equal("alpha", Value.RunEnvString);
                Value.RunEnv = RunEnv.Test;
                Assert.Equal("beta", Value.RunEnvString);
            }
            finally
            {
                Value.IsSnapshot = false;
            }
        }

        [Fact]
        public void TheFlagFileDisablesHardwareAcceleration()
        {
            // While this file exists in the storage folder, the getter reports false even after
            // true was set.
            var flag = Path.Combine(Value.AppStoragePath, "DisableHardwareAccerate");
            Value.IsEnableHardwareAccerate = true;
            Assert.True(Value.IsEnableHardwareAccerate);
            File.WriteAllText(flag, "");
            try
            {
                Assert.False(Value.IsEnableHardwareAccerate);
            }
            finally
            {
                File.Delete(flag);
            }
            // Once the file is gone, the stored setting decides again.
            Value.IsEnableHardwareAccerate = false;
            Assert.False(Value.IsEnableHardwareAccerate);
        }

        [Fact]
        public void UserSettingsArePerUserOnceTheUserIsSet()
        {
            Value.UserID = null;
            // Without a user, UserSettings is the very same object as CoreSettings.
            Assert.Same(Value.CoreSettings, Value.UserSettings);
            // A unique id keeps values stored for a user in earlier runs out of this test.
            Value.UserID = "user-" + Guid.NewGuid().ToString("N");
            try
            {
                Value.UserSettings.SetStringValue("k", "user");
                Assert.NotSame(Value.CoreSettings, Value.UserSettings);
                // The value written under the user id does not reach the core settings, which
                // still return the default.
                Assert.Equal("none", Value.CoreSettings.GetStringValue("k", "none"));
            }
            finally
            {
                // Clearing the id sends later tests back to the shared core settings.
                Value.UserID = null;
            }
        }

        [Fact]
        public void TheTempFolderIsKeptInSysSettingIniWhileItExists()
        {
            using var dir = new TempDir();
            var ini = SysSettingIni.getInstance();
            // An existing folder stored in SysSettingIni becomes the temp path, and the log folder
            // is placed under it.
            ini.WriteString(IniFile.SYSTEM, IniFile.TEMP_FILES, dir.Path);
            Value.InitTempFilePath();
            Assert.Equal(dir.Path, Value.TempFilePath);
            Assert.Equal(Path.Combine(dir.Path, "log"), Value.AppLogPath);

            // Once the stored folder does not exist, InitTempFilePath falls back to the storage
            // folder and writes that path back into the ini.
            ini.WriteString(IniFile.SYSTEM, IniFile.TEMP_FILES, Path.Combine(dir.Path, "missing"));
            Value.InitTempFilePath();
            Assert.Equal(Value.AppStoragePath, Value.TempFilePath);
            Assert.Equal(Value.AppStoragePath, ini.ReadString(IniFile.SYSTEM, IniFile.TEMP_FILES));
        }
    }
}

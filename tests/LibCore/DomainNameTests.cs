/*
 * Tests how DomainNameManager picks the CDN domain by probing TLS LocalServers that answer a probe
 * image path with a chosen status. The manager is a singleton that shares NetworkConfigure.CDN and
 * the SysSettingIni DOMAIN_NAME entry with the rest of the program, so the first test clears the
 * stored entry. Probes run in the background, so results are awaited with Wait.Until. Short sleeps
 * let pending probes finish before the next step.
 */
using CoreUtils.Utils;
using LibCore;
using LibCore.Network;
using System.Windows.Threading;

namespace Tests.LibCore
{
    public class DomainNameTests
    {
        [Fact]
        public async Task TheRememberedThenTheFirstLiveDomainIsUsedAndTheBackupWhenNoneIsAlive()
        {
            var order = new List<string>();
            // Each host answers every request with the given status, which decides whether it
            // counts as a live domain.
            LocalServer Host(int status)
            {
                LocalServer server = null;
                server = new LocalServer(r =>
                {
                    // A probe is recorded under its host name, so the order list shows which
                    // domains were probed and in what order; any other path is recorded as is.
                    lock (order) order.Add(r.Path.StartsWith("/show-net.png?t=") ? "127.0.0.1:" + server.Port : r.Path);
                    return LocalServer.Response.Text("png", status);
                }, tls: true);
                return server;
            }
            using var alive = Host(200);
            using var dead = Host(404);
            string aliveName = "127.0.0.1:" + alive.Port, deadName = "127.0.0.1:" + dead.Port;
            var manager = DomainNameManager.getInstance();
            var ini = SysSettingIni.getInstance();
            ini.WriteString(IniFile.SYSTEM, IniFile.DOMAIN_NAME, "");
            NetworkConfigure.CDN = "https://backup.example";

            // The dead domain is listed first, yet after two probes the CDN settles on the live
            // one, and the ini remembers it with a trailing comma.
            await manager.InitData(new[] { deadName, aliveName }, new[] { "backup.example" });
            Assert.True(Wait.Until(() => NetworkConfigure.CDN == "https://" + aliveName && order.Count == 2));
            Assert.Equal(aliveName + ",", ini.ReadString(IniFile.SYSTEM, IniFile.DOMAIN_NAME));
            Thread.Sleep(200);

            lock (order) order.Clear();
            // With a remembered domain, the next InitData probes that one first; three requests in
            // all follow.
            await manager.InitData(new[] { deadName, aliveName }, null);
            Assert.Equal(aliveName, order.First());
            Assert.True(Wait.Until(() => order.Count == 3));
            Thread.Sleep(200);

            // MAX_FAILED_COUNT failures in a row trigger no probe; only the next failure starts
            // one, and it checks the current domain again.
            for (int i = 0; i < manager.MAX_FAILED_COUNT; i++) manager.GetFailed("https://" + aliveName + "/a.png");
            Thread.Sleep(300);
            Assert.Equal(3, order.Count);
            manager.GetFailed("https://" + aliveName + "/a.png");
            Assert.True(Wait.Until(() => order.Count == 4));
            Assert.Equal(aliveName, order.Last());

            // Although null is passed here, the backup name from the first call is still used once
            // no listed domain answers.
            await manager.InitData(new[] { deadName }, null);
            Assert.True(Wait.Until(() => NetworkConfigure.CDN == "https://backup.example"));
            Assert.Equal("backup.example", manager.GetWorkingDomainName());
        }

        [Fact]
        public void TheRecoveryTimerTicksOnTheSetUpThreadAndLeavesTheBackup()
        {
            int status = 200;
            using var host = new LocalServer(r => LocalServer.Response.Text("png", status), tls: true);
            string name = "127.0.0.1:" + host.Port;
            var manager = DomainNameManager.getInstance();
            // A thread running Dispatcher.Run stands in for the UI thread, and InitData is invoked
            // through its dispatcher so any timer it sets up belongs to that thread.
            var ui = new Thread(Dispatcher.Run) { IsBackground = true };
            ui.Start();
            Assert.True(Wait.Until(() => Dispatcher.FromThread(ui) != null));
            var dispatcher = Dispatcher.FromThread(ui);
            try
            {
                // A live domain first stops a timer that another test may have left.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => _ = manager.InitData(new[] { name }, new[] { "backup.example" })));
                Assert.True(Wait.Until(() => NetworkConfigure.CDN == "https://" + name));
                Thread.Sleep(200);
                // A one-unit check span lets the recovery timer fire soon after the domain starts
                // failing.
                manager.AUTO_CHACK_TIME_SPAN = 1;
                status = 404;
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => _ = manager.InitData(new[] { name }, null)));
                // With the host answering 404, InitData leaves the CDN on the backup.
                Assert.True(Wait.Until(() => NetworkConfigure.CDN == "https://backup.example"));
                status = 200;
                // After the host turns back to 200, the timer's next check moves the CDN off the
                // backup without another InitData.
                Assert.True(Wait.Until(() => NetworkConfigure.CDN == "https://" + name));
            }
            finally
            {
                // Restores the span so later tests do not run with the short timer.
                manager.AUTO_CHACK_TIME_SPAN = 300;
                // ExitAllFrames ends Dispatcher.Run so the background thread can finish.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(Dispatcher.ExitAllFrames));
            }
        }
    }
}

/*
 * Keeps a list of CDN domains, tests each by downloading a small image over HTTPS, and points
 * NetworkConfigure.CDN at one that passed. InitData loads the list, retests the domain saved in
 * the settings INI, then starts CheckAllDomainStatus, which tests every domain in parallel and
 * calls AutoCheckFinish once all have reported. Each test result goes through CheckDomainSucess or
 * CheckDomainFailed, which replace that domain's entry and may switch the working domain, saving
 * each switch to the INI. With no live domain it falls back to a backup domain and runs a timer
 * that repeats the full check until one recovers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace LibCore.Network
{
    /// <summary>
    /// 域名管理类
    /// </summary>
    public class DomainNameManager
    {
        public static string TAG = "DomainNameManager";
        /// <summary>
        /// Path of the image fetched from each domain by TestDomainNameDownload; the same name is
        /// used for the temporary file the download is saved to.
        /// </summary>
        public static string TEST_IMG_NAME = "show-net.png";
        /// <summary>
        /// 备用域名地址
        /// </summary>
        string[] BackupDomainName;
        /// <summary>
        /// 域名列表
        /// </summary>
        List<DomainNameData> DomainNameList = new List<DomainNameData>();
        /// <summary>
        /// 域名列表读写锁
        /// </summary>
        ReaderWriterLockSlim readerWriterLock = new ReaderWriterLockSlim();
        /// <summary>
        /// 域名自动检测时间间隔
        /// </summary>
        public int AUTO_CHACK_TIME_SPAN = 300;
        /// <summary>
        /// 最大失败次数
        /// </summary>
        public int MAX_FAILED_COUNT = 10;
        /// <summary>
        /// Created by StartAutoCheckDomainRecover only when no domain is alive, and dropped by
        /// StopAutoCheck once AutoCheckFinish finds one; null means no recovery timer is running.
        /// </summary>
        DispatcherTimer auto_check_domain_timer;
        /// <summary>
        /// Dispatcher of the thread that calls InitData; the recovery timer ticks on it.
        /// </summary>
        Dispatcher auto_check_dispatcher;
        /// <summary>
        /// 域名列表测试中
        /// </summary>
        List<string> DomainNameInTesting = new List<string>();
        /// <summary>
        /// 正在检查所有域名
        /// </summary>
        bool IsAutoChecking = false;
        /// <summary>
        /// 第一次检查完所有域名状态
        /// </summary>
        bool FinishCheckAll = false;
        /// <summary>
        /// Guards changes of the working domain.
        /// </summary>
        readonly object WorkingDomainLock = new object();

        private string WorkingDomainName
        {
            get { return NetworkConfigure.CDN.Replace("https://", ""); }
            set { NetworkConfigure.CDN = "https://" + value; }
        }

        public static DomainNameManager getInstance()
        {
            return CoreUtils.Utils.Singleton<DomainNameManager>.getInstance();
        }

        public async Task InitData(string[] domains, string[] backup)
        {
            // Captured here so a recovery timer created later from the thread-pool thread in
            // CheckAllDomainStatus still ticks on this caller's dispatcher.
            auto_check_dispatcher = Dispatcher.CurrentDispatcher;
            // A null or empty backup array leaves any earlier backup list in place.
            if (backup != null && backup.Length > 0)
            {
                BackupDomainName = backup;
            }
            // With no domains the saved record is cleared and no check starts; the domain list and
            // the working domain keep their earlier values.
            if (domains == null || domains.Length < 1)
            {
                SysSettingIni.getInstance().WriteString(CoreUtils.Utils.IniFile.SYSTEM, CoreUtils.Utils.IniFile.DOMAIN_NAME, "");
                return;
            }
            // The list is replaced, not merged, and each entry keeps its constructor defaults
            // until a test result replaces it.
            DomainNameList.Clear();
            foreach (var item in domains)
            {
                DomainNameData domain = new DomainNameData(item);
                DomainNameList.Add(domain);
            }
            // The saved domain is tested first and awaited, so a domain that worked before can
            // become the working one before the full parallel check begins.
            await CheckDomainNameRecordAsync();
            // Not awaited: CheckAllDomainStatus is async void, so InitData returns while the full
            // check is still running.
            CheckAllDomainStatus();
        }

        /// <summary>
        /// Returns true when the test finished without throwing, which includes a failed download,
        /// since TestDomainNameDownload reports that through CheckDomainFailed rather than an
        /// exception; false when no record is saved.
        /// </summary>
        public async Task<bool> CheckDomainNameRecordAsync()
        {
            var strDomainName = SysSettingIni.getInstance().ReadString(CoreUtils.Utils.IniFile.SYSTEM, CoreUtils.Utils.IniFile.DOMAIN_NAME, "");
            if (string.IsNullOrEmpty(strDomainName))
            {
                return false;
            }
            // DomainSort writes the record as the working domain followed by a comma, so only the
            // first entry is tested.
            var array = strDomainName.Split(',');
            if (array == null || array.Length < 1)
            {
                return false;
            }
            try
            {
                await TestDomainNameDownload(array[0]);
                return true;
            }
            catch (Exception e)
            {
                Log.L.info(TAG, $"CheckDomainNameRecordAsync failed: {e}");
            }
            return false;
        }

        /// <summary>
        /// 获取正在使用的域名
        /// </summary>
        /// <returns></returns>
        public string GetWorkingDomainName()
        {
            return WorkingDomainName;
        }

        /// <summary>
        /// 设置当前使用的域名
        /// </summary>
        /// <param name="newName"></param>
        public void SetWorkingDomainName(string newName)
        {
            // The lock makes the compare, the switch and the saved record one step, so two
            // concurrent test callbacks cannot interleave their switches.
            lock (WorkingDomainLock)
            {
                // Setting the current name again does nothing, so nothing is logged or saved.
                if (!WorkingDomainName.Equals(newName))
                {
                    Log.L.info(TAG, "Change WorkingDomainName " + WorkingDomainName + " -> " + newName);
                    WorkingDomainName = newName;
                    DomainSort();
                }
            }
        }

        /// <summary>
        /// 域名排序
        /// </summary>
        void DomainSort()
        {
            readerWriterLock.EnterWriteLock();
            try
            {
                // Saves the working domain plus a comma as the record that
                // CheckDomainNameRecordAsync reads on the next InitData; DomainNameList itself is
                // not reordered.
                SysSettingIni.getInstance().WriteString(CoreUtils.Utils.IniFile.SYSTEM, CoreUtils.Utils.IniFile.DOMAIN_NAME, WorkingDomainName + ",");
            }
            finally
            {
                readerWriterLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// 是否备用域名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsBackupDomainName(string name)
        {
            if (BackupDomainName == null)
            {
                return false;
            }
            foreach (var item in BackupDomainName)
            {
                if (item.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取备用域名
        /// </summary>
        /// <returns></returns>
        public string GetBackupDomainName()
        {
            // The first backup passed to InitData wins; without one, NetworkConfigure.CDNBackUp is
            // returned without its first eight characters, and a value shorter than eight throws.
            if (BackupDomainName != null && BackupDomainName.Length > 0)
            {
                return BackupDomainName[0];
            }
            return NetworkConfigure.CDNBackUp.Substring(8);
        }

        /// <summary>
        /// 获取域名对应的状态数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DomainNameData GetDomainNameData(string name)
        {
            // Returns the list's own entry, not a copy, so callers that change it change the list;
            // null when no name matches exactly.
            DomainNameData domain = null;
            readerWriterLock.EnterReadLock();
            try
            {
                foreach (var item in DomainNameList)
                {
                    if (item.Name.Equals(name))
                    {
                        domain = item;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.L.info(TAG, $"GetDomainNameData failed: {e}");
            }
            finally
            {
                readerWriterLock.ExitReadLock();
            }
            return domain;
        }

        /// <summary>
        /// 获取url地址对应的状态数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public DomainNameData GetDomainNameDataByUrl(string url)
        {
            DomainNameData domain = null;
            readerWriterLock.EnterReadLock();
            try
            {
                foreach (var item in DomainNameList)
                {
                    // The first listed domain whose name occurs anywhere in the URL wins, so list
                    // order decides between overlapping names.
                    if (url.IndexOf(item.Name) >= 0)
                    {
                        domain = item;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.L.info(TAG, $"GetDomainNameDataByUrl failed: {e}");
            }
            finally
            {
                readerWriterLock.ExitReadLock();
            }
            return domain;
        }

        /// <summary>
        /// 域名下载测试成功
        /// </summary>
        /// <param name="domainName"></param>
        void CheckDomainSucess(string domainName)
        {
            Log.L.info(TAG, "域名" + domainName + "下载测试成功！");
            // A fresh entry replaces the listed one, so any FailedCount gathered by GetFailed on
            // the old entry is dropped along with being reset to 0.
            var domain = new DomainNameData(domainName);
            domain.IsAlive = true;
            domain.FailedCount = 0;
            ChangeDomainData(domain);
            // A success moves work off a backup domain at once; otherwise it only takes over when
            // the working domain is unlisted or marked dead, so a live listed domain is kept.
            if (IsBackupDomainName(WorkingDomainName))
            {
                SetWorkingDomainName(domain.Name);
            }
            else
            {
                DomainNameData workDomain = GetDomainNameData(WorkingDomainName);
                if (workDomain == null || !workDomain.IsAlive)
                {
                    SetWorkingDomainName(domain.Name);
                }
            }
        }

        /// <summary>
        /// 域名下载测试失败
        /// </summary>
        /// <param name="domainName"></param>
        void CheckDomainFailed(string domainName)
        {
            Log.L.info(TAG, "域名" + domainName + "下载测试失败！");
            var domain = new DomainNameData(domainName);
            domain.IsAlive = false;
            ChangeDomainData(domain);
            // Only a failure of the working domain causes a switch: first to the earliest alive
            // domain in list order, else to the backup.
            if (WorkingDomainName.Equals(domain.Name))
            {
                var next = GetNextAliveDomainName();
                //切换备用域名
                if (string.IsNullOrEmpty(next))
                {
                    this.SetWorkingDomainName(GetBackupDomainName());
                    // During the first full check, or while one is running, the timer decision is
                    // left to AutoCheckFinish, which makes it once all results are in.
                    if (FinishCheckAll && !IsAutoChecking)
                    {
                        StartAutoCheckDomainRecover();
                    }
                }
                else
                {
                    this.SetWorkingDomainName(next);
                }
            }
        }

        /// <summary>
        /// Runs once per full check after every test has reported. With no alive domain it switches
        /// to the backup and starts the recovery timer if none runs; otherwise it keeps a live
        /// listed working domain, moves off a backup, and stops the timer. Clearing IsAutoChecking
        /// last lets the next check start.
        /// </summary>
        void AutoCheckFinish()
        {
            var next = GetNextAliveDomainName();
            if (string.IsNullOrEmpty(next))
            {
                var back_url = GetBackupDomainName();
                this.SetWorkingDomainName(back_url);
                Log.L.info(TAG, "未找到可用域名，切换到备用域名" + back_url + "！");
                StartAutoCheckDomainRecover();
            }
            else
            {
                if (IsBackupDomainName(WorkingDomainName))
                {
                    this.SetWorkingDomainName(next);
                }
                StopAutoCheck();
            }
            IsAutoChecking = false;
            FinishCheckAll = true;
        }

        /// <summary>
        /// Timer tick: reruns the full check, which returns at once if one is still in progress.
        /// </summary>
        private void DisplayTimeEvent(object sender, EventArgs e)
        {
            CheckAllDomainStatus();
        }

        void StartAutoCheckDomainRecover()
        {
            // Only one timer exists at a time; calls while it runs do nothing, so its interval is
            // not restarted.
            if (auto_check_domain_timer == null)
            {
                auto_check_domain_timer = new DispatcherTimer(DispatcherPriority.Background, auto_check_dispatcher ?? Dispatcher.CurrentDispatcher);
                auto_check_domain_timer.Tick += new EventHandler(DisplayTimeEvent); //显示事件
                // The field is read as seconds, so 300 gives a five-minute tick; changing it later
                // does not affect a running timer.
                auto_check_domain_timer.Interval = new TimeSpan(0, 0, AUTO_CHACK_TIME_SPAN);
                auto_check_domain_timer.Start();
            }
        }
        void StopAutoCheck()
        {
            if (auto_check_domain_timer != null)
            {
                auto_check_domain_timer.Stop();
                auto_check_domain_timer.IsEnabled = false;
                // Removing a new delegate for the same method and target detaches the handler
                // added at start, since delegate equality compares those two.
                auto_check_domain_timer.Tick -= new EventHandler(DisplayTimeEvent);
                auto_check_domain_timer = null;
            }
        }

        /// <summary>
        /// 检测所有域名状态
        /// </summary>
        public async void CheckAllDomainStatus()
        {
            // The body runs on a thread-pool thread, so the caller is not blocked while tests run.
            await Task.Run(async () =>
            {
                // A check already in progress makes this call return without testing;
                // AutoCheckFinish clears the flag.
                if (IsAutoChecking)
                {
                    return;
                }
                IsAutoChecking = true;
                Log.L.info(TAG, "##### CheckAllDomainStatus ####");
                // Holds the names whose test has not finished; every access locks it, and the wait
                // loop below ends when it is empty.
                List<string> checkList = new List<string>();
                // An async lambda as Action<object> is async void, so each Task started below
                // completes at the lambda's first await; completion is tracked through checkList
                // instead of the tasks.
                Action<object> action = async (object obj) =>
                {
                    string host = obj.ToString();
                    try
                    {
                        await TestDomainNameDownload(host);
                    }
                    catch (Exception e)
                    {
                        Log.L.info(TAG, $"GetHostAddresses failed: Host:{host} err:{e}");
                        // TestDomainNameDownload reports its own download failures; this path
                        // covers an exception thrown out of it and marks the host dead.
                        CheckDomainFailed(host);
                    }
                    finally
                    {
                        // Removal sits in finally so a throwing test still counts as finished and
                        // the wait loop can end.
                        lock (checkList)
                        {
                            try
                            {
                                checkList.Remove(host);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                };

                // Every domain is tested concurrently with its name as the task state; a name
                // listed twice is added twice, and each finished test removes one copy.
                for (int i = 0; i < DomainNameList.Count; i++)
                {
                    lock (checkList)
                    {
                        checkList.Add(DomainNameList[i].Name);
                    }
                    Task task = new Task(action, DomainNameList[i].Name);
                    task.Start();
                }

                try
                {
                    do
                    {
                        // Polls every 50 ms; with an empty domain list the loop still waits once
                        // before ending.
                        await Task.Delay(50);
                    } while (checkList.Count > 0);
                }
                catch (Exception e)
                {
                    Log.L.info(TAG, $"CheckDomainAlive failed: err:{e}");
                }
                finally
                {
                    // In finally so the flag is cleared and a working domain chosen even if the
                    // wait throws.
                    AutoCheckFinish();
                }
            });
        }

        /// <summary>
        /// Swaps in the new entry by name; a name not in the list is ignored, leaving the list
        /// unchanged.
        /// </summary>
        void ChangeDomainData(DomainNameData domain)
        {
            readerWriterLock.EnterWriteLock();
            try
            {
                for (int i = 0; i < DomainNameList.Count; i++)
                {
                    if (DomainNameList[i].Name.Equals(domain.Name))
                    {
                        DomainNameList[i] = domain;
                        break;
                    }
                }
            }
            finally
            {
                readerWriterLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// 获取下一个可用域名
        /// </summary>
        /// <returns></returns>
        public string GetNextAliveDomainName()
        {
            // Returns the first alive domain in list order, or an empty string when none is alive
            // or the list is empty; callers test the result with IsNullOrEmpty.
            readerWriterLock.EnterReadLock();
            string name = "";
            try
            {
                foreach (var item in DomainNameList)
                {
                    if (item.IsAlive)
                    {
                        name = item.Name;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.L.info(TAG, $"GetNextAliveDomainName failed: {e}");
            }
            finally
            {
                readerWriterLock.ExitReadLock();
            }
            return name;
        }

        /// <summary>
        /// 测试下载图片
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        async Task<TestResult> TestDomainNameDownload(string host)
        {
            // A host already under test returns TESTING at once, with no result callback, so the
            // full check and GetFailed do not download from the same host twice at the same
            // moment.
            lock (DomainNameInTesting)
            {
                if (DomainNameInTesting.Contains(host))
                {
                    return TestResult.TESTING;
                }
                DomainNameInTesting.Add(host);
            }

            // The current Unix time as a query value makes each test URL distinct.
            var _url = $"https://{host}/{TEST_IMG_NAME}?t={CoreUtils.Utils.TimeUtil.GetCurrentTimeUnix()}";
            TestResult _result;
            var _filePath = CoreUtils.Utils.FileUtils.GetTempImageDir(TEST_IMG_NAME);
            var file = await CoreUtils.Utils.HttpUtils.DownloadFileAsync(_url, _filePath, 3000);
            // A null or empty path from the download counts as failure.
            if (!string.IsNullOrEmpty(file))
            {
                try
                {
                    // Only the arrival of the file matters, so it is deleted; a failed delete is
                    // logged and still counts as success.
                    System.IO.File.Delete(file);
                }
                catch (Exception e)
                {
                    Log.L.error(this, $"Error in TestDomainNameDownload. Ex={e}");
                }
                CheckDomainSucess(host);
                _result = TestResult.SUCESS;
            }
            else
            {
                CheckDomainFailed(host);
                _result = TestResult.FAILED;
            }
            ClearTestDownloadData(host);
            return _result;
        }

        /// <summary>
        /// 清除测试数据
        /// </summary>
        /// <param name="host"></param>
        void ClearTestDownloadData(string host)
        {
            lock (DomainNameInTesting)
            {
                DomainNameInTesting.Remove(host);
            }
        }

        /// <summary>
        /// cgi失败计时
        /// </summary>
        /// <param name="uri"></param>
        public void GetFailed(string uri)
        {
            DomainNameData domain = GetDomainNameDataByUrl(uri);
            if (domain == null)
            {
                Log.L.info(TAG, "未获取到host信息：" + uri);
                return;
            }
            // Increments the list's own entry, so the count grows across calls until a test result
            // replaces it; with MAX_FAILED_COUNT 10, the 11th failure and every later one starts a
            // retest.
            domain.FailedCount++;
            if (domain.FailedCount > MAX_FAILED_COUNT)
            {
                // Fire-and-forget; the outcome arrives through CheckDomainSucess or
                // CheckDomainFailed.
                _ = TestDomainNameDownload(domain.Name);
            }
        }
    }
}

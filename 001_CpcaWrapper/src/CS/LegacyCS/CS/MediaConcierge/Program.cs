/*
 * Brings the application up in a fixed order and then hands control to the main form. Main
 * installs exception handlers, sets the UI culture from the language setting, and takes a named
 * mutex so only one instance runs; when a restart marker file is present it waits for the mutex
 * instead of prompting. It then finds the engine address, either from a config file when the
 * controllerAddr file exists or from an input form, and loads the native TUIF DLL. Initialize runs
 * a blocking ping and TUIF-port check, then starts InitAsync behind a modal progress dialog that
 * InitAsync closes when it finishes. After the main form closes, Main disconnects TUIF, closes the
 * log and releases the mutex.
 */
using MediaConcierge;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading;
using System.Globalization;

namespace MediaConcierge
{
    /// <summary>
    /// Holds only static members; the isCashed/onFiery pair is the one piece of state kept between
    /// calls.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// 接続エンジンのIPアドレスを取得し、engineaddr.txt に保存するメソッド
        /// </summary>
        private static void DecideIPaddress()
        {
            // A fresh CommonFunctions is created here; the chosen address is handed to it through
            // setEngineIpAddress.
            CommonFunctions commonfunc = new CommonFunctions();
            List<TargetIPAddress> TargetIPlist = commonfunc.setTargetIPAddressList();
            // Only debug mode value 1 shows the console menu; in any other mode this method sets
            // no address.
            if (commonfunc.getDEBUGmode() == 1) // デバックモードONの場合
            {
                Console.WriteLine("");       // 一行空白があった方が見やすいよな
                Console.WriteLine("接続エンジンを選択してください");
                Console.WriteLine("No.:　IPアドレス　:　コメント（★は非入力時に選ばれるもの)");

                // Stays 0 when no entry is flagged as default, so the first list entry becomes the
                // fallback.
                int defaultindex=0;
                int tmpIndex = 0;
                foreach (TargetIPAddress tIPAdr in TargetIPlist)
                {

                    // If more than one entry has the flag set to 1, the last one listed wins,
                    // because defaultindex is overwritten in list order.
                    if (tIPAdr.TargetDefaultIPaddressFlg == 1)
                    {
                        Console.WriteLine(" {0} : {1} : {2}{3}", tmpIndex, tIPAdr.TargetIPAddressValue, tIPAdr.TargetIPAddressComment, "★");
                        defaultindex = tmpIndex;
                    }
                    else
                    { Console.WriteLine(" {0} : {1} : {2}", tmpIndex, tIPAdr.TargetIPAddressValue, tIPAdr.TargetIPAddressComment); }
                    tmpIndex++;
                }
                Console.WriteLine(" {0} : {1}", "a", "任意のIPアドレスの入力");
                Console.Write("No.の入力(約10秒でタイムアウト) >>> ");
                String userInput;
                userInput = Console.ReadLine();
                int targetno;
                // A numeric entry is used directly as the list index, so "2" selects the third
                // entry printed.
                if (int.TryParse(userInput, out targetno) == true)
                {
                        commonfunc.setEngineIpAddress(TargetIPlist[targetno].TargetIPAddressValue);
                }
                else
                    if (userInput == "a") 
                    {
                        Console.Write("IPアドレスの入力 >>> ");
                        String userinputIPAddress;
                        userinputIPAddress = Console.ReadLine();
                        commonfunc.setEngineIpAddress( IPAddress.Parse(userinputIPAddress));
                    }
                else 
                { commonfunc.setEngineIpAddress(TargetIPlist[defaultindex].TargetIPAddressValue); }               
            }           
        }

        /// <summary>
        /// True only for these two exact device names; string.Equals with no options compares
        /// ordinally, so case must match.
        /// </summary>
        private static bool IsPlatformV3(string deviceName)
        {
            return (deviceName.Equals("iPC270") || deviceName.Equals("iPV10K"));
        }

        /// <summary>
        /// Runs on the UI thread while Initialize sits in ShowDialog. Each blocking step goes
        /// through Task.Run, so the dialog keeps pumping messages between steps. Every failure ends
        /// in one of the two catch blocks, which switch the dialog to its network-error message
        /// instead of closing it.
        /// </summary>
        private static async Task InitAsync(FrmEngineInitializing ProgressDialog, Setting setting, EngineEventReceiver receiver)
        {
            // Each step creates a source and sets this back to null once the step completes, so
            // the finally block cancels only the step that was interrupted by an exception.
            CancellationTokenSource CancelTokenSource = null;
            CommonFunctions commonfunc = new CommonFunctions();

            try
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step3] check CPCA is available");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Start Init");

                CancelTokenSource = new CancellationTokenSource();
                // CheckDeviceName retries until it gets a name, so this await lasts until the
                // device answers.
                string deviceName = await Task.Run(() => CheckDeviceName(ProgressDialog), CancelTokenSource.Token);
                CancelTokenSource = null;
                if (deviceName == null)
                {
                    throw new Exception();
                }
                // A reply of "UNKNOWN" is turned into KeyNotFoundException so that it reaches the
                // network-error catch block.
                if (deviceName.Equals("UNKNOWN"))
                {
                    /* network error */
                    throw new KeyNotFoundException();
                }

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step3.5] check MiRA is available");
                CancelTokenSource = new CancellationTokenSource();
                await Task.Run(() => CheckMiRAPort(ProgressDialog), CancelTokenSource.Token);
                CancelTokenSource = null;

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step4] start event recv thread");
                // The event receiver thread is started before the TUIF connection is made.
                receiver.startEventRecvThread();

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step5] start to connect via TUIF");
                CancelTokenSource = new CancellationTokenSource();
                // The same token goes both to connectTUIFPort and to Task.Run, so a cancel from
                // the finally block reaches the running connection as well.
                await Task.Run(() => commonfunc.connectTUIFPort(CancelTokenSource.Token), CancelTokenSource.Token);
                CancelTokenSource = null;

                // Only XPT1 registers the media-library update event; XPT2 logs and skips it, and
                // any other generation does neither.
                if (commonfunc.GetDeviceGen() == CommonFunctions.Gen_XPT1)
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step6] reg MediaLibUpdateEvent");
                    RegistMediaLibUpdateEvent(ProgressDialog);
                }
                else if (commonfunc.GetDeviceGen() == CommonFunctions.Gen_XPT2)
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step6] XPT2ではCPCAに変更する。reg MediaLibUpdateEvent");
                    // XPT2ではこの関数は使用しないため、ここでイベント登録は行わない。
                }

                // Delete the subtomized setting file if a different platform is connected.
                if (setting.initSettingInfoFile())
                {
                    // A true return from initSettingInfoFile means the settings file was cut down
                    // or removed because a different device is connected; it is logged and echoed
                    // to the console.
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "接続されているデバイスが変更されたため、設定ファイルの一部またはすべてを削除！");
                    Console.WriteLine("接続されているデバイスが変更されたため、設定ファイルの一部またはすべてを削除！");
                }

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step7] initialize InputTray and MediaLib info");

                // The media-library and input-tray information is loaded only after the TUIF
                // connection is up.
                MainViewModel mainViewModel = new MainViewModel();
                mainViewModel.mediaListVM.initialzieMediaLibraryInfo();
                mainViewModel.inputTrayListVM.initializeInputTrayInfo();
                // Closing the dialog ends the ShowDialog call in Initialize, which is what lets
                // startup go on to the main form.
                ProgressDialog.InvokeFormClose();
            }
            catch (KeyNotFoundException)
            {
                /* An error occurred at network error judgement */
                Form f = ProgressDialog;
                // Both catch blocks do the same thing. A visible dialog has its message switched
                // in place; a hidden one gets the error text and is shown modally.
                if (f.Visible)
                {
                    // already shown
                    ProgressDialog.InvokeSetNWErrMsg();
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    ProgressDialog.SetPrinterNWErrorMessage();
                    ProgressDialog.ShowDialog();
                }
            }
            catch (Exception)
            {
                /* unexpected error */
                Form f = ProgressDialog;
                if (f.Visible)
                {
                    // already shown
                    ProgressDialog.InvokeSetNWErrMsg();
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    ProgressDialog.SetPrinterNWErrorMessage();
                    ProgressDialog.ShowDialog();
                }
            }
            finally
            {
                // A non-null source means the exception hit during that step, so that step's work
                // is cancelled.
                if (CancelTokenSource != null)
                {
                    CancelTokenSource.Cancel();
                }
            }
        }

        /// <summary>
        /// Runs the two startup phases in order. The synchronous network check may create its own
        /// dialog, which is disposed here. A new dialog is then made for InitAsync, and ShowDialog
        /// blocks until InitAsync closes it.
        /// </summary>
        private static void Initialize(Setting setting, EngineEventReceiver receiver)
        {
            FrmEngineInitializing formEngineInit = null;

            /* network-check part */
            CheckNWConnection(ref formEngineInit);// DoEvents
            // CheckNWConnection creates a dialog only when a check fails, so after a clean pass
            // this reference is still null.
            if (formEngineInit!=null)
            {
                formEngineInit.Dispose();
                formEngineInit = null;
            }

            try
            {
                formEngineInit = new FrmEngineInitializing(null);

                formEngineInit.SetPrinterStartingUpStatusMessage();
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Call InitAsync");
                // The call is not awaited. InitAsync runs until its first await and then returns
                // here, so ShowDialog can start the message loop that its continuations resume on.
                InitAsync(formEngineInit, setting, receiver);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Call ShowDialog");
                formEngineInit.ShowDialog();
            }
            catch (Exception ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, ex.StackTrace);
            }
            finally
            {
                formEngineInit.Dispose();
                formEngineInit = null;
            }
        }

        /// <summary>
        /// Set on the first isRunningOnFiery call, so the file check below runs once per process.
        /// </summary>
        private static bool isCashed;
        private static bool onFiery;
        private static bool isRunningOnFiery()
        {
            if (isCashed == true)
            {
                return onFiery;
            }

            isCashed = true;

            // Whether this controller-address file exists decides the mode: it chooses between the
            // config-file address and the input form, and it skips the port checks.
            if (System.IO.File.Exists("E:\\EFI\\server\\config_files\\controllerAddr"))
            {
                // onfiery
                onFiery = true;
            }
            else
            {
                // not onfiery
                onFiery = false;
            }

            return onFiery;
        }

        /// <summary>
        /// 起動時の機器接続確認（Ping処理）
        /// </summary>
        private static void PingCheck(IPAddress address, ref FrmEngineInitializing formEngineInit)
        {
            // Pings with a 100 ms timeout until a reply succeeds; no other path leaves the loop.
            Ping sender = new Ping();
            while (true)
            {
                try
                {
                    PingReply reply = sender.Send(address, 100);
                    if (reply.Status == IPStatus.Success)
                    {
                        Console.WriteLine("Reply from {0}:bytes={1} time={2}ms TTL={3}", reply.Address, reply.Buffer.Length, reply.RoundtripTime, (reply.Options != null ? reply.Options.Ttl.ToString() : "-"));
                        break;
                    }
                    Console.WriteLine("Ping送信に失敗。({0})", reply.Status);
                    // The progress dialog is created and shown, non-modally, only on the first
                    // failed ping; later failures reuse it.
                    if (formEngineInit == null)
                    {
                        formEngineInit = new FrmEngineInitializing(null);
                        formEngineInit.Show();
                    }
                    Thread.Sleep(100);
                    // DoEvents lets the non-modal dialog paint while this thread polls.
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (System.Exception e)
                {
                    /* network problem may occur here */
                    Thread.Sleep(1000);
                    // An exception from Send is logged to the console after a 1 s pause, and the
                    // loop tries again.
                    Console.WriteLine(e);
                }
            }
            // Reached only after a successful reply.
            sender.Dispose();
            sender = null;
        }

        /// <summary>
        /// 起動時の機器接続確認（Tuifポートチェック）
        /// </summary>
        private static void CheckTuifPort(ref FrmEngineInitializing formEngineInit)
        {
            // Polls every 100 ms until CheckTUIFPortsOpened returns true; when the controllerAddr
            // file exists the check is skipped.
            CommonFunctions commonfunc = new CommonFunctions();
            if (!isRunningOnFiery())
            {
                while (commonfunc.CheckTUIFPortsOpened() == false)
                {
                    if (formEngineInit == null)
                    {
                        formEngineInit = new FrmEngineInitializing(null);
                        formEngineInit.Show();
                    }
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread from InitAsync. The dialog is passed by value, so a dialog created
        /// here would not reach the caller; from InitAsync it is already non-null.
        /// </summary>
        private static void CheckMiRAPort(FrmEngineInitializing formEngineInit)
        {
            CommonFunctions commonfunc = new CommonFunctions();

            /* MiRAはXPT1世代に対してのみ実装のため、それ以外に対しては何もしない。 */
            if (commonfunc.GetDeviceGen() != CommonFunctions.Gen_XPT1)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step3.5] Not necessary to check MiRA port.");
                return;
            }

            // The polling works the same way as CheckTuifPort, but for the MiRA ports.
            if (!isRunningOnFiery())
            {
                while (commonfunc.CheckMiRAPortsOpened() == false)
                {
                    if (formEngineInit == null)
                    {
                        formEngineInit = new FrmEngineInitializing(null);
                        formEngineInit.Show();
                    }
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }


        /// <summary>
        /// The first startup phase: pings the engine address read from the engineAddr config file,
        /// then waits for the TUIF ports. The dialog is passed by ref so Initialize can dispose
        /// whatever was created here.
        /// </summary>
        private static void CheckNWConnection(ref FrmEngineInitializing ProgressDialog)
        {
            CommonFunctions commonfunc = new CommonFunctions();

            try
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step1] check NW Connection");

                PingCheck(commonfunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), ref ProgressDialog);

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "[step2] check TUIF ports are available");
                CheckTuifPort(ref ProgressDialog);
            }
            catch (Exception)
            {
                /* critical error here */
                if (ProgressDialog == null)
                {
                    // With no dialog yet, one is created to show the failure; an existing dialog
                    // is switched to its network-error message instead.
                    ProgressDialog = new FrmEngineInitializing(null);
                    ProgressDialog.Show();
                }
                else
                {
                    ProgressDialog.InvokeSetNWErrMsg();
                }
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Loops every 100 ms until getDeviceName returns a non-null name. A null result is thrown
        /// so it goes through the same logging and retry path as a real exception.
        /// </summary>
        private static string CheckDeviceName(FrmEngineInitializing ProgressDialog)
        {
            CommonFunctions commonfunc = new CommonFunctions();
            CancellationTokenSource cts = new CancellationTokenSource();

            while (true)
            {
                try
                {
                    String strDeviceName = commonfunc.getDeviceName();       //デバイス名取得
                    if (strDeviceName == null)
                    {
                        throw new Exception();
                    }
                    return strDeviceName;
                }
                catch (Exception e)
                {
                    Console.WriteLine("CPCA接続確認エラー " + e.ToString());
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "CPCA接続確認エラー " + e.ToString());

                    // The non-exiting error message is shown only when the dialog is already on
                    // screen.
                    if (ProgressDialog != null && ProgressDialog.Visible)
                    {
                        ProgressDialog.InvokeSetNWErrMsgNonExit();
                    }
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Retries every 100 ms until registerMediaLibUpdateEvent returns true.
        /// </summary>
        private static void RegistMediaLibUpdateEvent(FrmEngineInitializing formEngineInit)
        {
            CommonFunctions commonfunc = new CommonFunctions();

            /* 接続確認後に、ML更新通知登録を行う */
            while (commonfunc.registerMediaLibUpdateEvent() == false)
            {

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "ML更新通知登録に失敗。");
                Console.WriteLine("ML更新通知登録に失敗。");
                System.Windows.Forms.Application.DoEvents();

                // When the controllerAddr file exists, a failed attempt leaves the starting-up
                // message on screen instead of showing the error, so the dialog does not flicker
                // between the two.
                if (formEngineInit != null)
                {
                    /* OnFiery のみの時 UNKNOWN->INIT と画面がチカチカしていた */
                    if (isRunningOnFiery())
                    {
                        /* UNKNOWN->INIT */
                        formEngineInit.InvokeSetPrinterStartingUpMsg();
                    }
                    else
                    {
                        /* ERR -><retry>-> Close */
                        formEngineInit.InvokeSetNWErrMsgNonExit();
                    }
                }
                Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // A named system mutex, so a second process with the same name sees it as taken.
            const string MUTEX_NAME = "MediaConcierge";
            Mutex myMutex = new Mutex(false, MUTEX_NAME);
            Boolean isApplicationStart = false;
            Setting setting = new Setting();
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // ThreadException covers exceptions raised on the UI thread; UnhandledException
            // catches those thrown anywhere else in the domain.
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Program_UnhandledException);//ハンドリングされてない例外
            int langType = setting.getLanguageSetting();            // 言語設定取得
            String langfileName = "";
            String culturetext = "";
            // Maps the stored language number to a resource file name and a culture name. For
            // example, 6 gives file "tw" and culture zh-TW, and an unknown value falls back to
            // "en".
            switch (langType)
            {
                case 5:            // 日本語 
                    langfileName = culturetext = "ja";
                    break;
                case 1:             // 英語
                    langfileName = culturetext = "en";
                    break;
                case 3:              // フランス語
                    langfileName = culturetext = "fr";
                    break;
                case 4:              // イタリア語
                    langfileName = culturetext = "it";
                    break;
                case 0:             // ドイツ語
                    langfileName = culturetext = "de";
                    break;
                case 2:             // スペイン語
                    langfileName = culturetext = "es";
                    break;
                case 6:              // 繁体中国語
                    langfileName = "tw";
                    culturetext = "zh-TW";
                    break;
                case 7:               // 簡体中国語
                    langfileName = "cn";
                    culturetext = "zh-CN";
                    break;
                case 8:             // 韓国語
                    langfileName = culturetext = "ko";
                    break;
                default:                                        // デフォルト 英語
                    langfileName = culturetext = "en";
                    break;
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culturetext, false);
            Localize lo = new Localize();
            lo.InitLocalize(langfileName);
            // Created after the culture and localization are set, as its own comment requires,
            // because its messages come from the localized resources.
            CommonFunctions cf = new CommonFunctions();         // すべて初期化以降に！

            // 再起動の場合のみ、Mutexのチェックをスキップ
            int restartFlg = 0;
            // Each restart marker is deleted once read. restartE.txt is checked second, so when
            // both files exist the flag ends as 2.
            if (File.Exists("restart.txt"))
            {
                // 再起動ファイルあり
                restartFlg = 1;
                File.Delete("restart.txt");
            }
            if (File.Exists("restartE.txt"))
            {
                // 再起動エラーファイルあり
                restartFlg = 2;
                File.Delete("restartE.txt");
            }
            while (true)
            {
                try
                {
                    // A zero timeout makes WaitOne a single non-blocking attempt.
                    isApplicationStart = myMutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // An abandoned mutex still becomes owned by this thread, so it counts as a
                    // successful start.
                    isApplicationStart = true;
                }
                if (isApplicationStart)
                {
                    // ここに起動完了時の処理
                    break;
                }
                else
                {
                    // During a restart the previous process may still hold the mutex, so the
                    // attempt is repeated each second with no prompt.
                    if (restartFlg == 1 || restartFlg == 2)
                    {
                        // 再起動中の場合には、MutexのWaitOneが失敗する可能性があるので、待って再ループさせる
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    else
                    {
                        // 通常の場合
                        if (System.Windows.Forms.MessageBox.Show(cf.GetMessageFromMessage_ID("MCT_ERR_DUBLESTART_MS"),
                            Process.GetCurrentProcess().ProcessName,
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Hand) == DialogResult.Retry)
                        {
                            // リトライのときはもうちょっと待つ
                            System.Threading.Thread.Sleep(1000);
                            // Retry waits one second and tries again; Cancel closes the mutex
                            // handle and exits Main.
                            continue;
                        }
                        else
                        {
                            // Mutex獲得に失敗してキャンセル
                            myMutex.Close();
                            return;
                        }
                    }
                }
            }

            // Logging starts only after this instance holds the mutex.
            SystemLog.getInstance().initSystemlog();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaLibrarian起動");     // 初回起動ログ
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, Thread.CurrentThread.CurrentUICulture.Name);

            IPAddress ipAdr = null;
            string hostName = null;

            // When the controllerAddr file exists, the engine address comes from the engineAddr
            // file and no input form is shown.
            if (isRunningOnFiery() == true)
            {
                ipAdr = cf.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");
                cf.getServerIpAddressByEngineIP(ipAdr);
            }
            else
            {
                FrmIPAddressInput frmIPAddressInput = new FrmIPAddressInput();                         // エンジン接続先IPAddress入力フォーム
                // A plain restart (flag 1) skips the input dialog, and the code goes on to read
                // engineIPAddr from the form without showing it.
                if(restartFlg == 0 || restartFlg == 2 )
                {
                    // 通常の起動 もしくは 再起動エラー時のみIP入力画面を表示する
                    frmIPAddressInput.ShowDialog();

                    if (frmIPAddressInput.isAbort)
                    {
                        frmIPAddressInput.Dispose();
                        frmIPAddressInput = null;
                        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FrmIPAddressInput is aborted by user");       // 起動時のユーザーキャンセルログ
                        Environment.Exit(0);
                    }
                }
                // With no engine address, the network-error dialog is shown modally and ipAdr
                // stays null.
                if (frmIPAddressInput.engineIPAddr == null)
                {
                    // ホストをネットワーク検索できなかった
                    FrmEngineInitializing FormEgnInit = new FrmEngineInitializing(null);            // デバイス接続待ち画面
                    FormEgnInit.SetPrinterNWErrorMessage();                                         // ネットワーク接続失敗の表示
                    FormEgnInit.ShowDialog();
                    FormEgnInit.Dispose();
                }
                else
                {
                    ipAdr = frmIPAddressInput.engineIPAddr;
                    cf.setEngineIpAddress(ipAdr);
                }
                hostName = frmIPAddressInput.hostName;
                cf.getServerIpAddressByEngineIP(ipAdr);

                frmIPAddressInput.Dispose();
                frmIPAddressInput = null;
            }
            LoadTuifDll();
            System.Console.WriteLine("ServerIP address = " + cf.getServerIpAddressByEngineIP(ipAdr));
            System.Console.WriteLine("EngineIP address = " + cf.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));

            EngineEventReceiver receiver = new EngineEventReceiver();
            // Initialize does not return until the progress dialog closes.
            Program.Initialize(setting, receiver);

            if (isRunningOnFiery() == false)
            {
                // The history records the host name when one was given, and the address text
                // otherwise.
                if (hostName != null)
                {
                    addIPAddressHistory(hostName);                                          // 履歴に追加
                }
                else
                {
                    addIPAddressHistory(ipAdr.ToString());                                  // 履歴に追加
                }
            }

            Administorator admin = Administorator.GetInstance;
            admin.Init();

            if (Administorator.IsAdminRegMode == true)
            {
                // Adminモードが有効に設定されていた場合
                setting.getAuthMode();
            }


            Form1 form = new Form1();                               // 初期化
            // The main form gets the same receiver whose thread InitAsync started.
            form.setEngineEventReceiver(receiver);

            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = "Main Thread";

            // Blocks until the main form closes; everything after it is shutdown.
            System.Windows.Forms.Application.Run(form);

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "メイン処理終了1");
            Console.WriteLine("メイン処理終了1");
            cf.disconnectTUIFPort();
            SystemLog.getInstance().exitSystemlog();

            // Release is attempted only when this process acquired the mutex, and then the handle
            // is closed.
            if (isApplicationStart)
            {
                myMutex.ReleaseMutex();
            }
            myMutex.Close();

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "メイン処理終了2");
            Console.WriteLine("メイン処理終了2");

        }

        /// <summary>
        /// 使用済みのエンジンIPを履歴に追加し、最古の履歴を削除する
        /// </summary>
        static void addIPAddressHistory(string engineIPAddr)
        {
            // Keeps a most-recent-first list of at most ten entries. An existing entry is moved to
            // the front; otherwise, at ten entries, the one at index 9 is dropped first. For
            // example, A–J plus a new K gives K, A–I.
            SearchHistory searchHistory = new SearchHistory();                                               //履歴情報
            List<string> histrydata = searchHistory.readHistoryDataFromFile("iphistory.txt");                // 履歴ファイル格納のリストを取得
            if (engineIPAddr != null)
            {
                // A successful Remove means the entry was already present, so the insert below
                // does not grow the list.
                if (histrydata.Remove(engineIPAddr.ToString()) == false)                                    // 引数と同じデータを削除
                {
                    if (histrydata.Count >= 10)                                         // 保存件数上限の場合
                    {
                        int delLineNo = 9;
                        histrydata.RemoveAt(delLineNo);                                 // 一番古いのを削除
                    }
                }
                histrydata.Insert(0, engineIPAddr.ToString());                                          // 先頭に引数のデータを追加
                searchHistory.writeHistoryDataToFile("iphistory.txt", histrydata);                      // 履歴ファイルに保存
            }
        }

        /// <summary>
        /// UnhandledException発生時(invokeできない場合も)の処理
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Console.WriteLine("ThreadException occured.");
            ShowError(e.Exception, "ThreadException");
        }

        private static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // An exception object that is not an Exception is ignored.
            var ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                Console.WriteLine("UnhandledException occured.");
                ShowError(ex, "UnhandledException");
            }
        }

        /// <summary>
        /// UnhandledException発生時に表示する画面
        /// </summary>
        private static void ShowError(Exception ex, string title)
        {
            Console.WriteLine("catchされなかった例外が発生しました。");
            Console.WriteLine("[" + title + "]");
            Console.WriteLine("[message]\r\n" + ex.Message);
            Console.WriteLine("[source]\r\n" + ex.Source);
            Console.WriteLine("[stacktrace]\r\n" + ex.StackTrace);

            CommonFunctions cmnffn = new CommonFunctions();
            // After the details are printed, the failure is handed to CatchEngineOff.
            cmnffn.CatchEngineOff();

        }

        private static void LoadTuifDll()
        {
            Console.WriteLine("Load TUIF DLL");
            // The DLL path is built from the common application data folder, a vendor folder, an
            // application folder and the product version.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selnevel", "MediaLibrarian", Convert.ToString(Application.ProductVersion), "yzTotClientApi.dll");
            // A missing file or a failed LoadLibrary shows the NW_ERROR dialog modally; once it is
            // closed, Main continues.
            if (File.Exists(path) == false || NativeMethods.LoadLibrary(path) == IntPtr.Zero)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "TUIF DLL is not found.");
                FrmEngineInitializing formEngineInit = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                formEngineInit.ShowDialog();
                formEngineInit.Dispose();
            }
        }
    }
}

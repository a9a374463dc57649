/*
 * Shows a top-most waiting window while the printer connection is established. The constructor's
 * message selects the mode: null shows the network-error text with a moving progress bar while the
 * caller retries, NW_ERROR shows the same text without the bar, and any other string is shown as
 * given with the bar. Other threads switch the text or close the window through the Invoke
 * methods, which marshal work to the UI thread with BeginInvoke. A close requested before the
 * window handle exists is deferred until Shown. When a server IP is given, a one-second timer
 * polls the local network interfaces and closes the window with closeState 1 once that address is
 * on an interface that is up. The exit button ends the whole process.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// デバイス接続待ち画面
    /// (接続中 / プリンター起動中 / ネットワークエラー / プリンター電源OFF(LinkDown) の表示)
    /// 待ち表示中は呼び出し元が接続を再試行し、終了ボタンでいつでもアプリケーションを終了できる
    /// </summary>
    public class FrmEngineInitializing : Form
    {
        /// <summary>
        /// ネットワークエラー画面として表示する場合にメッセージとして指定する
        /// </summary>
        public const string NW_ERROR = "NW_ERROR";

        /// <summary>
        /// 画面を閉じた理由 (0:通常 1:再起動)
        /// </summary>
        public int closeState = 0;

        /// <summary>
        /// LinkDown監視対象のサーバー(自PC)側IPアドレス
        /// </summary>
        private IPAddress serverIpAddress;

        /// <summary>
        /// 表示前に閉じる要求を受けた
        /// </summary>
        private bool closeRequested = false;

        private System.ComponentModel.IContainer components = null;
        private Label messageLabel;
        private ProgressBar progressBar;
        private Button exitButton;
        /// <summary>
        /// Created with the components container, so Dispose also disposes the timer.
        /// </summary>
        private Timer linkCheckTimer;

        /// <summary>
        /// デバイス接続待ち画面(メッセージがnullの場合は「接続できない、再試行中」を表示)
        /// </summary>
        /// <param name="message">表示メッセージ / NW_ERROR / null</param>
        public FrmEngineInitializing(string message)
        {
            InitializeComponent();
            initContName();

            // String == compares by value, so any string equal to "NW_ERROR" selects the
            // network-error mode, not only the constant itself.
            if (message == null)
            {
                // プリンターに接続できるまで待つ(呼び出し元が再試行する)
                SetPrinterNWErrorMessageNonExit();
            }
            else if (message == NW_ERROR)
            {
                SetPrinterNWErrorMessage();
            }
            else
            {
                // 指定メッセージ(プリンター電源OFFなど)
                messageLabel.Text = message;
                // messageLabel.Tag is not set in this branch, so the exit log records an empty ID
                // for a custom message.
                progressBar.Visible = true;
            }
        }

        /// <summary>
        /// デバイス接続待ち画面(サーバーIPアドレス指定時はリンクの復帰を監視し、復帰したら再起動する)
        /// </summary>
        /// <param name="message">表示メッセージ / NW_ERROR / null</param>
        /// <param name="serverIp">監視する自PC側のIPアドレス(null:監視しない)</param>
        public FrmEngineInitializing(string message, IPAddress serverIp) : this(message)
        {
            // The chained constructor has already set the message before monitoring begins.
            serverIpAddress = serverIp;
            if (serverIpAddress != null)
            {
                // A Windows Forms timer ticks on the UI thread, so linkCheckTimer_Tick can close
                // the form directly.
                linkCheckTimer.Start();
            }
        }

        #region 表示切替

        /// <summary>
        /// 「プリンター起動中」表示
        /// </summary>
        public void SetPrinterStartingUpStatusMessage()
        {
            CommonFunctions cf = new CommonFunctions();
            messageLabel.Text = cf.GetMessageFromMessage_ID("MCT_STT_STARTUPPRINTER_MS");
            messageLabel.Tag = "MCT_STT_STARTUPPRINTER_MS";
            progressBar.Visible = true;
        }

        /// <summary>
        /// 「ネットワークエラー」表示(再試行はせず、終了ボタンでアプリケーションを終了する)
        /// </summary>
        public void SetPrinterNWErrorMessage()
        {
            SetNWErrorMessage();
            // The two network-error variants differ only in progress bar visibility; the exit
            // button stays visible in every mode.
            progressBar.Visible = false;
        }

        /// <summary>
        /// 「ネットワークエラー」表示(終了せずに接続の再試行を待つ)
        /// </summary>
        private void SetPrinterNWErrorMessageNonExit()
        {
            SetNWErrorMessage();
            progressBar.Visible = true;
        }

        private void SetNWErrorMessage()
        {
            CommonFunctions cf = new CommonFunctions();
            messageLabel.Text = cf.GetMessageFromMessage_ID("MCT_ERR_NWERROR_MS");
            messageLabel.Tag = "MCT_ERR_NWERROR_MS";
        }

        #endregion

        #region 別スレッドからの操作

        /// <summary>
        /// 「ネットワークエラー」表示に切り替える(別スレッドから呼び出し可)
        /// </summary>
        public void InvokeSetNWErrMsg()
        {
            InvokeOnUIThread(SetPrinterNWErrorMessage);
        }

        /// <summary>
        /// 「ネットワークエラー」表示に切り替える。終了ボタンは出さずに再試行を待つ(別スレッドから呼び出し可)
        /// </summary>
        public void InvokeSetNWErrMsgNonExit()
        {
            InvokeOnUIThread(SetPrinterNWErrorMessageNonExit);
        }

        /// <summary>
        /// 「プリンター起動中」表示に切り替える(別スレッドから呼び出し可)
        /// </summary>
        public void InvokeSetPrinterStartingUpMsg()
        {
            InvokeOnUIThread(SetPrinterStartingUpStatusMessage);
        }

        /// <summary>
        /// 画面を閉じる(別スレッドから呼び出し可)
        /// </summary>
        public void InvokeFormClose()
        {
            // BeginInvoke needs a window handle, so before the form is shown the close request is
            // only recorded and FrmEngineInitializing_Shown acts on it.
            if (!IsHandleCreated)
            {
                // 表示前は表示された時点で閉じる
                closeRequested = true;
                return;
            }
            InvokeOnUIThread(Close);
        }

        private void InvokeOnUIThread(Action action)
        {
            // A disposed form can no longer be invoked on, so late calls from worker threads are
            // ignored.
            if (IsDisposed)
            {
                return;
            }
            // InvalidOperationException covers a handle destroyed between the IsDisposed check and
            // the call; the request is then dropped.
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the action without waiting, so the worker thread never
                    // blocks on the UI thread.
                    BeginInvoke(action);
                }
                else
                {
                    // Already on the UI thread, so the action runs synchronously.
                    action();
                }
            }
            catch (InvalidOperationException)
            {
                // ハンドル破棄済み
            }
        }

        #endregion

        #region イベント

        private void FrmEngineInitializing_Shown(object sender, EventArgs e)
        {
            // Applies a close requested by InvokeFormClose before a handle existed.
            if (closeRequested)
            {
                Close();
            }
        }

        /// <summary>
        /// 終了ボタン(アプリケーションを終了する)
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "FrmEngineInitializing: exit (" + messageLabel.Tag + ")");
            // Environment.Exit ends the process at once with code 0, without going through normal
            // form closing.
            Environment.Exit(0);
        }

        /// <summary>
        /// LinkDown中の監視。自PC側のネットワークが復帰したら再起動する
        /// </summary>
        private void linkCheckTimer_Tick(object sender, EventArgs e)
        {
            // Any interface counts if it carries serverIpAddress as a unicast address and reports
            // an operational status of Up.
            foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties ipProp = card.GetIPProperties();
                // Interfaces without IP properties are skipped.
                if (ipProp == null)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation ucAddr in ipProp.UnicastAddresses)
                {
                    if (ucAddr.Address.Equals(serverIpAddress) && card.OperationalStatus == OperationalStatus.Up)
                    {
                        // The timer is stopped before Close so that no further tick fires during
                        // closing.
                        linkCheckTimer.Stop();
                        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FrmEngineInitializing: link up, restart");
                        // 再起動時は設定ファイルの書き込みを行わない
                        closeState = 1;
                        //アプリケーション再起動は、この画面を閉じた後に Form1 が行う(Mono ではモーダル表示中に主画面を閉じられないため)
                        Close();
                        // Returns after the first match, which ends both loops.
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            this.Tag = "MCT_COM_MDCONC_WT";
            exitButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            exitButton.Tag = "MCT_COM_CLOSE_KT";

            // Applied after the title and button texts are set.
            cf.SetFormFont(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only this form creates the components container here, because the timer needs a
        /// container to be disposed with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.messageLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.exitButton = new System.Windows.Forms.Button();
            this.linkCheckTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(16, 16);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(408, 60);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 86);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 16);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(324, 82);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(100, 25);
            this.exitButton.TabIndex = 2;
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // linkCheckTimer
            // 
            this.linkCheckTimer.Interval = 1000;
            this.linkCheckTimer.Tick += new System.EventHandler(this.linkCheckTimer_Tick);
            // 
            // FrmEngineInitializing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(440, 120);
            this.ControlBox = false;
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEngineInitializing";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Librarian";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FrmEngineInitializing_Shown);
            this.ResumeLayout(false);
        }
    }
}

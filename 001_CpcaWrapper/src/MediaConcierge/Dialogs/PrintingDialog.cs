/*
 * A modal wait screen shown while a chart prints, which closes itself with DialogResult.OK when
 * MainViewModel delivers a JobTrg OFF notification. The handler is registered in the constructor
 * and removed in FormClosed and again in Dispose. The notification can arrive on another thread
 * and even before the window exists, so the callback records jobFinished and either marshals the
 * close onto the UI thread or leaves it to the Shown handler. The form has no control box and no
 * cancel button, so the notification is its only way to close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// チャート印刷中の待ち画面
    /// (プリンターから印刷終了(JobTrg OFF)が通知されたら DialogResult.OK で閉じる)
    /// </summary>
    public class PrintingDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label messageLabel;
        private PictureBox printingPictureBox;

        /// <summary>
        /// 印刷終了通知のハンドラ
        /// </summary>
        private MainViewModel.JobTrgOFFEventHandler jobTrgOFFEventHandler;

        /// <summary>
        /// 表示前に印刷終了が通知された
        /// </summary>
        private volatile bool jobFinished = false;

        private delegate void CloseDialogDelegate();

        public PrintingDialog()
        {
            InitializeComponent();
            initContName();

            // 印刷終了の通知を受ける
            jobTrgOFFEventHandler = new MainViewModel.JobTrgOFFEventHandler(callbackJobTrgOFF);
            MainViewModel mainVM = new MainViewModel();
            mainVM.setJobTrgOFFEventHandler(jobTrgOFFEventHandler);
        }

        /// <summary>
        /// 印刷終了の通知(TUIFのステータス受信スレッドから呼ばれる)
        /// </summary>
        private void callbackJobTrgOFF(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "PrintingDialog: JobTrg OFF");
            // The flag is set before the handle check, so a notification that arrives before the
            // window exists is not lost; PrintingDialog_Shown closes the dialog instead.
            jobFinished = true;
            try
            {
                if (!this.IsHandleCreated)
                {
                    // 表示された時点で閉じる
                    return;
                }
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the close without blocking the notifying thread while it
                    // waits for the UI thread.
                    this.BeginInvoke(new CloseDialogDelegate(CloseDialog));
                }
                else
                {
                    CloseDialog();
                }
            }
            catch (ObjectDisposedException)
            {
                // 既に閉じられている
            }
            catch (InvalidOperationException)
            {
                // ハンドル未作成/破棄済み
            }
        }

        private void CloseDialog()
        {
            // The Visible check keeps a close from running before the dialog is shown and makes a
            // second call, from both the callback and Shown, do nothing.
            if (!this.IsDisposed && this.Visible)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void PrintingDialog_Shown(object sender, EventArgs e)
        {
            if (jobFinished)
            {
                CloseDialog();
            }
        }

        private void PrintingDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 通知の登録を解除
            MainViewModel mainVM = new MainViewModel();
            mainVM.deleteJobTrgOFFEventHandler(jobTrgOFFEventHandler);
        }

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            this.Tag = "MCT_COM_MDCONC_WT";
            messageLabel.Text = cf.GetMessageFromMessage_ID("MCT_STT_PRINTINGCHART_MS");
            messageLabel.Tag = "MCT_STT_PRINTINGCHART_MS";

            cf.SetFormFont(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // FormClosedを経ずに破棄された場合も登録を解除
                new MainViewModel().deleteJobTrgOFFEventHandler(jobTrgOFFEventHandler);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.printingPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.printingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // printingPictureBox
            // 
            this.printingPictureBox.Image = global::MediaConcierge.Properties.Resources.printing;
            this.printingPictureBox.Location = new System.Drawing.Point(16, 20);
            this.printingPictureBox.Name = "printingPictureBox";
            this.printingPictureBox.Size = new System.Drawing.Size(40, 40);
            this.printingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.printingPictureBox.TabIndex = 0;
            this.printingPictureBox.TabStop = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(68, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(300, 56);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "チャートを印刷しています。しばらくお待ちください。";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrintingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(384, 80);
            this.ControlBox = false;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.printingPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Media Librarian";
            this.Shown += new System.EventHandler(this.PrintingDialog_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintingDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.printingPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

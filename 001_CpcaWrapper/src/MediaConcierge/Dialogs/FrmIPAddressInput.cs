/*
 * A dialog that gets the engine address as either an IP literal or a host name, with earlier
 * entries from the history file offered in a combo box. The constructor selects the first history
 * entry and resolves it at once, so a caller that never shows the dialog still finds engineIPAddr
 * filled from that entry. OK resolves the typed text into engineIPAddr and hostName, while Cancel
 * or any other close sets isAbort. Callers read the three public fields after the dialog closes,
 * and engineIPAddr stays null when a host name cannot be resolved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// エンジン接続先IPAddress入力フォーム
    /// (IPアドレスまたはホスト名を入力。入力履歴は iphistory.txt)
    /// </summary>
    public class FrmIPAddressInput : Form
    {
        /// <summary>
        /// 入力履歴ファイル
        /// </summary>
        private const string HISTORY_FILE = "iphistory.txt";

        /// <summary>
        /// ユーザーが入力を中止した
        /// </summary>
        public bool isAbort = false;

        /// <summary>
        /// エンジンのIPアドレス(null:ホストが見つからない)
        /// </summary>
        public IPAddress engineIPAddr = null;

        /// <summary>
        /// ホスト名で入力された場合のホスト名(IPアドレスで入力された場合はnull)
        /// </summary>
        public string hostName = null;

        private System.ComponentModel.IContainer components = null;
        private Label messageLabel;
        private ComboBox addressComboBox;
        private Button okButton;
        private Button cancelButton;

        public FrmIPAddressInput()
        {
            InitializeComponent();
            initContName();

            // 入力履歴(先頭が前回の接続先)
            SearchHistory searchHistory = new SearchHistory();
            // Blank history lines are skipped, so the combo box never holds an empty item and
            // index 0 is always a real address.
            List<string> history = searchHistory.readHistoryDataFromFile(HISTORY_FILE);
            foreach (string address in history)
            {
                if (!string.IsNullOrEmpty(address))
                {
                    addressComboBox.Items.Add(address);
                }
            }
            // With no usable history nothing is selected, and the public fields keep their
            // defaults: both null, isAbort false.
            if (addressComboBox.Items.Count > 0)
            {
                addressComboBox.SelectedIndex = 0;
                // 画面を表示しない(再起動時)場合は前回の接続先を使用する
                ResolveAddress(addressComboBox.Items[0].ToString());
            }
        }

        /// <summary>
        /// 入力文字列からエンジンのIPアドレスを求める
        /// </summary>
        /// <param name="input">IPアドレスまたはホスト名</param>
        private void ResolveAddress(string input)
        {
            engineIPAddr = null;
            hostName = null;

            IPAddress address;
            // A literal address, IPv4 or IPv6, is used as it is without a DNS lookup, and hostName
            // stays null.
            if (IPAddress.TryParse(input, out address))
            {
                engineIPAddr = address;
                return;
            }

            // hostName is set before the lookup, so it is kept even when the lookup throws and
            // engineIPAddr ends up null.
            hostName = input;
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses(input);
                // The first IPv4 address wins; if there is none, the first entry of any family
                // (for example IPv6 only) is used, and an empty result leaves engineIPAddr null.
                foreach (IPAddress a in addresses)
                {
                    if (a.AddressFamily == AddressFamily.InterNetwork)
                    {
                        engineIPAddr = a;
                        return;
                    }
                }
                if (addresses.Length > 0)
                {
                    engineIPAddr = addresses[0];
                }
            }
            catch (Exception e)
            {
                // ホストが見つからない
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FrmIPAddressInput: host not found " + e.Message);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Input that is empty or only whitespace keeps the dialog open with focus on the combo
            // box and resolves nothing.
            string input = addressComboBox.Text.Trim();
            if (input.Length == 0)
            {
                addressComboBox.Focus();
                return;
            }

            // The DNS lookup runs synchronously on the UI thread, so the wait cursor shows while
            // it blocks.
            Cursor = Cursors.WaitCursor;
            ResolveAddress(input);
            Cursor = Cursors.Default;

            // The dialog closes with OK even when resolution failed, so callers must check
            // engineIPAddr for null rather than relying on isAbort alone.
            isAbort = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            isAbort = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmIPAddressInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ×ボタンで閉じた場合も中止
            if (DialogResult != DialogResult.OK)
            {
                isAbort = true;
            }
        }

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();
            // Each text is looked up by its message ID, and the same ID is stored in the control's
            // Tag.
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            this.Tag = "MCT_COM_MDCONC_WT";
            messageLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ENGINEADDR_IT");
            messageLabel.Tag = "MCT_COM_ENGINEADDR_IT";
            okButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_OK_KT");
            okButton.Tag = "MCT_COM_OK_KT";
            cancelButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            cancelButton.Tag = "MCT_COM_CANCEL_KT";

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
        /// Enter maps to okButton through AcceptButton and Esc to cancelButton through
        /// CancelButton; the literal Text values set here are replaced by initContName in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.addressComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(356, 36);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "プリンターのIPアドレスまたはホスト名を入力してください。";
            // 
            // addressComboBox
            // 
            this.addressComboBox.Location = new System.Drawing.Point(12, 52);
            this.addressComboBox.MaxLength = 255;
            this.addressComboBox.Name = "addressComboBox";
            this.addressComboBox.Size = new System.Drawing.Size(356, 21);
            this.addressComboBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(162, 88);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(268, 88);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FrmIPAddressInput
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(380, 125);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.addressComboBox);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIPAddressInput";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Librarian";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmIPAddressInput_FormClosing);
            this.ResumeLayout(false);
        }
    }
}

/*
 * An administrator login dialog that sends the entered user name and password to the engine as a
 * CpcaCheckUserPassword2 request over TCP. A login succeeds only when the reply has OK status, a
 * true Result and the administrator user type. okButton_Click calls CheckAdminPassword; on success
 * it sets isLogined and closes with OK, otherwise it shows an error box and stays open for another
 * try. Network exceptions show a FrmEngineInitializing dialog in NW_ERROR mode and count as a
 * failed login.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using CpcaWrapper;

namespace MediaConcierge
{
    /// <summary>
    /// 管理者ログイン画面
    /// (入力されたユーザー名/パスワードをCPCA CheckUserPassword2でプリンターに認証させる)
    /// </summary>
    public class FrmLogin : Form
    {
        /// <summary>
        /// ログイン成功
        /// </summary>
        public bool isLogined = false;

        private System.ComponentModel.IContainer components = null;
        private Label messageLabel;
        private Label userNameLabel;
        private TextBox userNameTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        public FrmLogin()
        {
            InitializeComponent();
            initContName();
        }

        /// <summary>
        /// プリンターに管理者として認証を要求する
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <returns>true:管理者として認証された</returns>
        private bool CheckAdminPassword(string userName, string password)
        {
            CommonFunctions cf = new CommonFunctions();
            // The engine address is fetched from the given config path on every attempt, not
            // cached in the form.
            IPAddress engineIP = cf.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");

            CpcaCheckUserPassword2 request = new CpcaCheckUserPassword2();
            request.AuthenticationType = (byte)CpcaID.AuthenticationType.USER_NAME;
            request.UserIdToCheck = 0;
            request.UserName = userName;
            // The password goes through PrepareHash instead of being assigned to a request
            // property.
            request.PrepareHash(password);

            try
            {
                var resList = request.GetTcpResponse(CpcaIdTypeMap.OperationMap, engineIP);
                // Only the first response is checked; if it is not a CpcaCheckUserPassword2 the
                // cast yields null and is treated as failure, while the log still records
                // resList[0].StatusCode.
                CpcaCheckUserPassword2 reply = resList[0] as CpcaCheckUserPassword2;
                if (reply == null || reply.StatusCode != (ushort)CpcaID.StatusCode.OK)
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CheckUserPassword2 failed: status=" + resList[0].StatusCode);
                    return false;
                }
                // OK status alone is not enough: a valid user whose UserType is not ADMINISTRATOR,
                // or a reply with Result false, is rejected.
                return reply.Result && reply.UserType == (byte)CpcaID.UserType.ADMINISTRATOR;
            }
            catch (Exception e)
            {
                Console.WriteLine("CPCA: GetTcpResponse Error [in CheckAdminPassword]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in CheckAdminPassword]. " + e.Message);

                // The modal network-error dialog appears before false is returned, so after a
                // dropped connection the user sees it first and then the login failure box from
                // okButton_Click.
                FrmEngineInitializing frmEngineInit = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                frmEngineInit.ShowDialog();
                frmEngineInit.Dispose();
                return false;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The TCP exchange runs synchronously on the UI thread, with the wait cursor showing
            // until it returns.
            bool result = CheckAdminPassword(userNameTextBox.Text, passwordTextBox.Text);
            Cursor = Cursors.Default;

            if (result)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "管理者ログイン成功");
                isLogined = true;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "管理者ログイン失敗");
            CommonFunctions cf = new CommonFunctions();
            ButtonTextCustomizableMessageBox msg = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"));
            msg.Show(cf.GetMessageFromMessage_ID("MCT_ERR_LOGIN_MS"), cf.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                MessageBoxButtons.OK, MessageBoxIcon.Error, this);
            // Only the password is cleared for the retry; the user name is kept.
            passwordTextBox.Clear();
            passwordTextBox.Focus();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            isLogined = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_ADMINAUTH_IT");
            this.Tag = "MCT_COM_ADMINAUTH_IT";
            messageLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_LOGIN_MS");
            messageLabel.Tag = "MCT_COM_LOGIN_MS";
            userNameLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_USERNAME_IT");
            userNameLabel.Tag = "MCT_COM_USERNAME_IT";
            passwordLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PASSWORD_IT");
            passwordLabel.Tag = "MCT_COM_PASSWORD_IT";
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
        /// Both text boxes are limited to 32 characters, the password box masks input, and the form
        /// opens centered on its parent without a taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(336, 36);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "管理者のユーザー名とパスワードを入力してください。";
            // 
            // userNameLabel
            // 
            this.userNameLabel.Location = new System.Drawing.Point(12, 56);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(110, 20);
            this.userNameLabel.TabIndex = 1;
            this.userNameLabel.Text = "ユーザー名：";
            this.userNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(128, 56);
            this.userNameTextBox.MaxLength = 32;
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(220, 20);
            this.userNameTextBox.TabIndex = 2;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(12, 86);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(110, 20);
            this.passwordLabel.TabIndex = 3;
            this.passwordLabel.Text = "パスワード：";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(128, 86);
            this.passwordTextBox.MaxLength = 32;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(220, 20);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(142, 124);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 25);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(248, 124);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 25);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 161);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.ResumeLayout(false);
        }
    }
}

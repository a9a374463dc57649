/*
 * Shows a small fixed dialog that reports either a sensor error or the end of automatic image
 * position adjustment, depending on the mode passed to the constructor. The constructor stores the
 * mode first, then builds the controls. After that, initContName uses the mode to pick the message
 * ID and the system icon, and loads every visible text through CommonFunctions. When the close
 * button is pressed in adjustment-complete mode, a new MainViewModel is asked to refresh the view
 * before the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 自動調整の完了通知 / センサ異常通知ウインドウ
    /// </summary>
    public class CompleteDialog : Form
    {
        /// <summary>
        /// 表示内容の種別
        /// </summary>
        public static class GreatingModeID
        {
            /// <summary>CISセンサ異常の通知</summary>
            public const int SENSOR_ERROR_GREATING = 0;
            /// <summary>画像位置の自動調整完了</summary>
            public const int AUTO_IMGPOS_ADJ_GREATING = 1;
        }

        /// <summary>
        /// Holds a GreatingModeID value. Any value other than SENSOR_ERROR_GREATING shows the
        /// completion message with the information icon, but only AUTO_IMGPOS_ADJ_GREATING triggers
        /// the refresh on close.
        /// </summary>
        private int greatingMode;

        private System.ComponentModel.IContainer components = null;
        private PictureBox iconPictureBox;
        private Label statusMessage;
        private Button closeButton;

        /// <summary>
        /// 完了通知ウインドウ
        /// </summary>
        /// <param name="mode">GreatingModeID</param>
        public CompleteDialog(int mode)
        {
            // Must be assigned before initContName runs, because that method reads it to choose
            // the text and icon.
            greatingMode = mode;
            InitializeComponent();
            initContName();
        }

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();

            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            this.Tag = "MCT_COM_MDCONC_WT";

            string messageID;
            if (greatingMode == GreatingModeID.SENSOR_ERROR_GREATING)
            {
                messageID = "MCT_ERR_SENSINGUNIT_MS";
                // The system icon is converted to a bitmap so it fits the 32x32 PictureBox created
                // in InitializeComponent.
                iconPictureBox.Image = SystemIcons.Warning.ToBitmap();
            }
            else
            {
                messageID = "MCT_COM_ADJIMGTEND_MS";
                iconPictureBox.Image = SystemIcons.Information.ToBitmap();
            }
            statusMessage.Text = cf.GetMessageFromMessage_ID(messageID);
            statusMessage.Tag = messageID;

            closeButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            closeButton.Tag = "MCT_COM_CLOSE_KT";

            // Runs last, so the font is applied to controls that already carry their final texts.
            cf.SetFormFont(this);
        }

        /// <summary>
        /// 閉じるボタンを押して、メインフォームに戻る。
        /// </summary>
        private void CloseButtonClick(object sender, EventArgs e)
        {
            // The sensor-error mode changes no adjustment values, so it closes without a refresh.
            if (greatingMode == GreatingModeID.AUTO_IMGPOS_ADJ_GREATING)
            {
                // 調整値が更新されているため再描画
                MainViewModel mainVM = new MainViewModel();
                mainVM.SendEventForUpdateViewInfo(null);
            }
            // ControlBox is off, so this button is the only way to close the dialog; it is also
            // the AcceptButton, so Enter triggers it.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.statusMessage = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Location = new System.Drawing.Point(12, 14);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            // 
            // statusMessage
            // 
            this.statusMessage.Location = new System.Drawing.Point(54, 12);
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new System.Drawing.Size(279, 72);
            this.statusMessage.TabIndex = 1;
            this.statusMessage.Text = "調整が完了しました。";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(233, 94);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
            // 
            // CompleteDialog
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(345, 128);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.statusMessage);
            this.Controls.Add(this.iconPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompleteDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Librarian";
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

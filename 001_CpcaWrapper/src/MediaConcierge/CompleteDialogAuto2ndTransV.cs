/*
 * Reports the result of an automatic second transfer voltage adjustment for one deck's Media and
 * lets the user either close or switch to manual adjustment. The constructor fills each caption
 * from message IDs and applies one common font to all controls. For each side, it shows the value
 * passed in as the before value beside the value now read from the Media's parameters. Both
 * buttons first ask MainViewModel to refresh the main view. The manual button then needs
 * RequestLogin to succeed before it opens FrmAdj2ndTransV modally and closes this dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MediaConcierge
{
    /// <summary>
    /// 二次転写電圧の調整ウインドウ、手動調整ウインドウ切り替え画面。
    /// </summary>
    public class CompleteDialogAuto2ndTransV : System.Windows.Forms.Form
    {
        /// <summary>
        /// Deck and Media from the caller, kept so the manual adjustment dialog opens on the same
        /// target.
        /// </summary>
        byte dkID;
        Media dkMedia;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label statusMessage;
        private System.Windows.Forms.Label frontLabel;
        private System.Windows.Forms.Label frontBefore;
        private System.Windows.Forms.Label backBefore;
        private System.Windows.Forms.Label backLabel;
        private System.Windows.Forms.Label arrow1;
        private System.Windows.Forms.Label arrow2;
        private System.Windows.Forms.Label frontAfter;
        private System.Windows.Forms.Label backAfter;
        private System.Windows.Forms.Button toManualButton;
        private System.Windows.Forms.Label infoMessage;
        private System.Windows.Forms.Button closeButton;

        /// <summary>
        /// Shown as the before values exactly as given; they are not checked against the Media.
        /// </summary>
        short frontVal;
        short backVal;
        /// <summary>
        /// Created on demand in ToManualButton_Click and reused while it is not disposed.
        /// </summary>
        public FrmAdj2ndTransV frmAdj2ndTransV;

        /// <summary>
        /// 二次転写電圧の調整完了ウインドウ
        /// </summary>
        /// <param name="DeckMedia">操作対象Media情報</param>
        /// <param name="deckID">操作対象Module</param>
        /// <param name="front">オモテ面調整値</param>
        /// <param name="back">ウラ面調整値</param>
        public CompleteDialogAuto2ndTransV(Media DeckMedia, byte deckID, short front, short back)
        {
            dkMedia = DeckMedia;
            dkID = deckID;
            frontVal = front;
            backVal = back;
            // Must run before the assignments below, since every control they touch is created
            // there.
            InitializeComponent();

            //共通機能 
            var cmnFunc = new CommonFunctions();

            //キャプション
            this.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            // Each Tag keeps the message ID its text was loaded from.
            this.Tag = "MCT_COM_MDCONC_WT";

            // 文言設定
            statusMessage.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLEND_MS");
            statusMessage.Tag = "MCT_COM_SECTRANSVLEND_MS";

            infoMessage.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLCHG_MS");
            infoMessage.Tag = "MCT_COM_SECTRANSVLCHG_MS";

            frontLabel.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLFRT_IT");
            frontLabel.Tag = "MCT_COM_SECTRANSVLFRT_IT";

            // The before and after labels get only a Tag here; their text is the numeric value set
            // further down.
            frontBefore.Tag = "MCT_COM_PLUSSET_TX";
            frontAfter.Tag = "MCT_COM_PLUSSET_TX";

            backLabel.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLBCK_IT");
            backLabel.Tag = "MCT_COM_SECTRANSVLBCK_IT";

            backBefore.Tag = "MCT_COM_PLUSSET_TX";
            backAfter.Tag = "MCT_COM_PLUSSET_TX";

            toManualButton.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_MANUALADJ_KT");
            toManualButton.Tag = "MCT_COM_MANUALADJ_KT";

            closeButton.Text = cmnFunc.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            closeButton.Tag = "MCT_COM_CLOSE_KT";

            //文言設定反映
            System.Drawing.Font cuFont = cmnFunc.getFormFont(System.Windows.Forms.Control.DefaultFont);
            // The common font goes to the form and to every non-null control returned, replacing
            // the fonts fixed in InitializeComponent, including those of both buttons.
            var cuControls = cmnFunc.GetAllControls(this);
            this.Font = cuFont;
            foreach (Control uc in cuControls)
            {
                if (uc != null)
                {
                    uc.Font = cuFont;
                }
            }

            // 値の格納
            this.frontBefore.Text = frontVal.ToString();
            this.backBefore.Text = backVal.ToString();

            // The after values are the Media's current SIDE1 and SIDE2 transfer parameters, not
            // the constructor arguments.
            this.frontAfter.Text = dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER).ToString();
            this.backAfter.Text = dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER).ToString();
        }

        /// <summary>
        /// 閉じるボタンを押して、メインフォームに戻る。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">発生したイベント</param>
        /// <remarks></remarks>
        private void CloseButtonClick(object sender, System.EventArgs e)
        {
            var mainVM = new MainViewModel();
            mainVM.SendEventForUpdateViewInfo(null);

            this.Close();
        }

        private void CompleteDialogAuto2ndTransV_Load(object sender, EventArgs e)
        {

        }

        private void ToManualButton_Click(object sender, EventArgs e)
        {
            var mainVM = new MainViewModel();
            mainVM.SendEventForUpdateViewInfo(null);

            // ログイン状態を確認する
            if (!Administorator.GetInstance.RequestLogin())
            {
                // 失敗
                return;
            }

            // 画質調整ダイアログ
            if (frmAdj2ndTransV == null || frmAdj2ndTransV.IsDisposed)
            {
                frmAdj2ndTransV = new FrmAdj2ndTransV(dkMedia, dkID, 4);
            }
            //情報表示ウインドウを閉じる
            this.Visible = false;
            // An adjustment dialog that is already visible is not shown again, yet this dialog
            // still closes below.
            if (frmAdj2ndTransV.Visible == false)
                using (frmAdj2ndTransV)
                {
                    // Modal with this form as owner, so execution continues only after the
                    // adjustment dialog is closed; the using block then releases it.
                    frmAdj2ndTransV.ShowDialog(this);
                    //フォームを破棄
                    frmAdj2ndTransV.Dispose();
                }
            // 非表示にしたこの画面も閉じる (Mono は非表示のまま閉じないモーダルの親画面を無効のまま残す)
            this.Close();
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is released here; the controls in Controls are disposed by the base
            // Form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.statusMessage = new System.Windows.Forms.Label();
            this.frontLabel = new System.Windows.Forms.Label();
            this.frontBefore = new System.Windows.Forms.Label();
            this.backBefore = new System.Windows.Forms.Label();
            this.backLabel = new System.Windows.Forms.Label();
            this.arrow1 = new System.Windows.Forms.Label();
            this.arrow2 = new System.Windows.Forms.Label();
            this.frontAfter = new System.Windows.Forms.Label();
            this.backAfter = new System.Windows.Forms.Label();
            this.toManualButton = new System.Windows.Forms.Button();
            this.infoMessage = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusMessage
            // 
            this.statusMessage.Location = new System.Drawing.Point(12, 12);
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new System.Drawing.Size(321, 18);
            this.statusMessage.TabIndex = 1;
            this.statusMessage.Text = "調整が完了しました。";
            // 
            // frontLabel
            // 
            this.frontLabel.Location = new System.Drawing.Point(12, 92);
            this.frontLabel.Name = "frontLabel";
            this.frontLabel.Size = new System.Drawing.Size(292, 18);
            this.frontLabel.TabIndex = 2;
            this.frontLabel.Text = "オモテ面：";
            // 
            // frontBefore
            // 
            this.frontBefore.Location = new System.Drawing.Point(12, 111);
            this.frontBefore.Name = "frontBefore";
            this.frontBefore.Size = new System.Drawing.Size(48, 18);
            this.frontBefore.TabIndex = 3;
            this.frontBefore.Text = "-20";
            // 
            // backBefore
            // 
            this.backBefore.Location = new System.Drawing.Point(12, 149);
            this.backBefore.Name = "backBefore";
            this.backBefore.Size = new System.Drawing.Size(48, 18);
            this.backBefore.TabIndex = 4;
            this.backBefore.Text = "-20";
            // 
            // backLabel
            // 
            this.backLabel.Location = new System.Drawing.Point(12, 131);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(295, 18);
            this.backLabel.TabIndex = 5;
            this.backLabel.Text = "ウラ面：";
            // 
            // arrow1
            // 
            this.arrow1.Location = new System.Drawing.Point(42, 111);
            this.arrow1.Name = "arrow1";
            this.arrow1.Size = new System.Drawing.Size(30, 18);
            this.arrow1.TabIndex = 6;
            this.arrow1.Text = "->";
            // 
            // arrow2
            // 
            this.arrow2.Location = new System.Drawing.Point(42, 149);
            this.arrow2.Name = "arrow2";
            this.arrow2.Size = new System.Drawing.Size(30, 18);
            this.arrow2.TabIndex = 7;
            this.arrow2.Text = "->";
            // 
            // frontAfter
            // 
            this.frontAfter.Location = new System.Drawing.Point(66, 111);
            this.frontAfter.Name = "frontAfter";
            this.frontAfter.Size = new System.Drawing.Size(48, 18);
            this.frontAfter.TabIndex = 8;
            this.frontAfter.Text = "+20";
            // 
            // backAfter
            // 
            this.backAfter.Location = new System.Drawing.Point(66, 149);
            this.backAfter.Name = "backAfter";
            this.backAfter.Size = new System.Drawing.Size(48, 18);
            this.backAfter.TabIndex = 9;
            this.backAfter.Text = "+20";
            // 
            // toManualButton
            // 
            this.toManualButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.toManualButton.Location = new System.Drawing.Point(12, 179);
            this.toManualButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toManualButton.Name = "toManualButton";
            this.toManualButton.Size = new System.Drawing.Size(100, 23);
            this.toManualButton.TabIndex = 4;
            this.toManualButton.Text = "手動調整へ";
            this.toManualButton.UseVisualStyleBackColor = true;
            this.toManualButton.Click += new System.EventHandler(this.ToManualButton_Click);
            // 
            // infoMessage
            // 
            this.infoMessage.Location = new System.Drawing.Point(12, 43);
            this.infoMessage.Name = "infoMessage";
            this.infoMessage.Size = new System.Drawing.Size(321, 36);
            this.infoMessage.TabIndex = 11;
            this.infoMessage.Text = "二次転写電圧の調整の設定値を以下に変更しました。";
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.closeButton.Location = new System.Drawing.Point(227, 179);
            this.closeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
            // 
            // CompleteDialogAuto2ndTransV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(339, 213);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.infoMessage);
            this.Controls.Add(this.toManualButton);
            this.Controls.Add(this.backAfter);
            this.Controls.Add(this.frontAfter);
            this.Controls.Add(this.arrow2);
            this.Controls.Add(this.arrow1);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.backBefore);
            this.Controls.Add(this.frontBefore);
            this.Controls.Add(this.frontLabel);
            this.Controls.Add(this.statusMessage);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompleteDialogAuto2ndTransV";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Librarian";
            this.Load += new System.EventHandler(this.CompleteDialogAuto2ndTransV_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Provides a window for adjusting four colour settings: yellow, magenta, cyan and black. Each
 * colour has a row with a three-character text box, minus and plus buttons, and a label showing
 * its range. Every constructor first builds the controls, then sets their text from message IDs.
 * Constructors that receive a Media object also fill the range labels from that object's parameter
 * limits. When the form loads, one font is applied to every control and written to the debug
 * output, the buttons then get their own bold font back, and the form is activated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
	/// <summary>
	/// 「一次転写電圧の調整」フォームの動作を記述する
	/// </summary>
	public class FrmAdj1stTransV : FormAdjBase
	{
		#region 変数宣言        
        #region デザイナからの転記
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mRangeLabel;
        private System.Windows.Forms.Label yRangeLabel;
        private System.Windows.Forms.Button mButtonUp;
        private System.Windows.Forms.Button mButtonDown;
        private System.Windows.Forms.Button yButtonUp;
        /// <summary>
        /// These four text boxes hold the colour values, from top to bottom: textBox2 is yellow,
        /// textBox3 magenta, textBox4 cyan and textBox5 black, as set by their locations in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.Label yLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button yButtonDown;
        private System.Windows.Forms.Label cLabel;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button cButtonDown;
        private System.Windows.Forms.Button cButtonUp;
        private System.Windows.Forms.Label cRangeLabel;
        private System.Windows.Forms.Label kLabel;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button kButtonDown;
        private System.Windows.Forms.Button kButtonUp;
        private System.Windows.Forms.Label kRangeLabel;
        #endregion デザイナからの転記
        #endregion 変数宣言
        #region コンストラクタ
		/// <summary>
		/// 「一次転写電圧の調整」フォームの新しいインスタンスを生成する
		/// </summary>
		public FrmAdj1stTransV()
        {
            // InitializeComponent must run first because InitContName writes to the labels and
            // buttons it creates. This constructor has no Media object, so SetLabel is not called
            // and the range labels keep the designer text "(-10～+10)".
            InitializeComponent();
            InitContName();
        }

        /// <summary>
        /// 「一次転写電圧の調整」フォームの新しいインスタンスを生成する
        /// </summary>
        /// <param name="DeckMedia">使用するMediaオブジェクト</param>
        public FrmAdj1stTransV(Media DeckMedia)
            : base(DeckMedia)
        {
            // SetLabel reads dkMedia, so it can only run after the base constructor has stored the
            // Media object.
            InitializeComponent();
            InitContName();
            SetLabel();
        }

        /// <summary>
        /// 「一次転写電圧の調整」フォームの新しいインスタンスを生成する
        /// </summary>
        /// <param name="DeckMedia">使用するMediaオブジェクト</param>
        /// <param name="dkID">使用するデッキのデッキID</param>
        /// <param name="openStatus">メイン画面のフォームオープン状態</param>
        public FrmAdj1stTransV(Media DeckMedia, byte dkID, int openStatus)
            : base(DeckMedia, dkID, openStatus)
        {
            InitializeComponent();
            InitContName();
            SetLabel();
        }

        /// <summary>
        /// Same as the constructor above, except that the base receives the deck ID first and the
        /// Media object second.
        /// </summary>
        public FrmAdj1stTransV(byte MediaDeckID, Media DeckMedia)
            : base(MediaDeckID, DeckMedia)
        {
            InitializeComponent();
            InitContName();
            SetLabel();
        }

		#endregion コンストラクタ
		#region フォーム初期化/クローズイベント
		/// <summary>
		/// 「一次転写電圧の調整」フォームの初期化処理
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベント(private EventArgs e = null)</param>
		private void FrmAdj1stTransV_Load(object sender, System.EventArgs e)
        {
            // 初期値を設定
            SetInitValue(dkMedia);
            
            //フォントを設定する
            CommonFunctions setControlFont = new CommonFunctions();
            // This font is later applied to every control returned by GetAllControls, and to the
            // form itself.
            Font thisFont = setControlFont.getFormFont(Control.DefaultFont);
            Control[] ctrls = setControlFont.GetAllControls(this);
            this.Font = thisFont;

            // The form's item names are written out first, and then one data entry for each
            // control inside the loop below.
            CommonFunctionsDebug cfd = new CommonFunctionsDebug();
            cfd.OutputRyouikiListItemName(this);

            foreach (Control item in ctrls)
            {
                // Null entries in the control array are skipped, so they receive no font and
                // produce no debug output.
                if (item != null)
                {
                    item.Font = thisFont;
                    cfd.OutputRyouikiListItemData(item);
                }
            }

            // ボタンの表示設定
            setButtonLabel();

            // Brings the form to the front once loading has finished.
            this.Activate();
        }

        /// <summary>
        /// ボタンラベルを設定する
        /// </summary>
        private void setButtonLabel()
        {
            // The same font as in InitializeComponent is used here, so the eight plus and minus
            // buttons look as designed even after the common font has been applied.
            yButtonDown.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            yButtonUp.Font   = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

            mButtonDown.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            mButtonUp.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

            cButtonDown.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            cButtonUp.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

            kButtonDown.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            kButtonUp.Font = new Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
        }

        /// <summary>
        /// コンボボックスにアイテムをセットする
        /// </summary>
        protected override void setComboBox()
        {
            // Adds a single entry, looked up by message ID, to the inherited combo box. The
            // designer hides that combo box on this form.
            CommonFunctions cmnFunc = new CommonFunctions();
            comboBox1.Items.Add(cmnFunc.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"));
        }

        /// <summary>
        /// ラベルをセットする
        /// </summary>
        private void SetLabel()
        {
            // Builds each range text as "(" + min + "-+" + max + ")". For example, a minimum of
            // -10 and a maximum of 10 give "(-10-+10)". Each colour reads its own ADJ_PARAM key.
            yRangeLabel.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_Y).ToString() + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_Y).ToString() + ")";
            mRangeLabel.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_M).ToString() + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_M).ToString() + ")";
            cRangeLabel.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_C).ToString() + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_C).ToString() + ")";
            kRangeLabel.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_K).ToString() + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_K).ToString() + ")";
         }

		/// <summary>
		/// 「一次転写電圧の調整」取得したデータのセット
		/// </summary>
		private void CheckApply()
        {

        }

		/// <summary>
		/// 初期値のセット
		/// </summary>
		private void SetInitValue(Media media)
		{
		}
        #endregion フォーム初期化/クローズイベント
        #region メソッド

        /// <summary>
        /// 各項目初期化
        /// </summary>
        private void InitContName()
        {
            // Each visible string is fetched with GetMessageFromMessage_ID, and the same key is
            // stored in the control's Tag, so the lookup key stays with the text it produced.
            CommonFunctions cmncls = new CommonFunctions();
            this.Text = cmncls.GetMessageFromMessage_ID("パターンＣ");
            this.Tag = "パターンＣ";
            infoLabel.Text = cmncls.GetMessageFromMessage_ID("説明文");
            infoLabel.Tag = "説明文";

            cLabel.Text = cmncls.GetMessageFromMessage_ID("シアン");
            cLabel.Tag = "シアン";
            mLabel.Text = cmncls.GetMessageFromMessage_ID("マゼンタ");
            mLabel.Tag = "マゼンタ";
            yLabel.Text = cmncls.GetMessageFromMessage_ID("イエロー");
            yLabel.Tag = "イエロー";
            kLabel.Text = cmncls.GetMessageFromMessage_ID("ブラック");
            kLabel.Tag = "ブラック";

            // All four plus buttons share one message ID, and all four minus buttons share
            // another.
            cButtonUp.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            cButtonUp.Tag = "MCT_COM_PLUS_KT";
            mButtonUp.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            mButtonUp.Tag = "MCT_COM_PLUS_KT";
            yButtonUp.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            yButtonUp.Tag = "MCT_COM_PLUS_KT";
            kButtonUp.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            kButtonUp.Tag = "MCT_COM_PLUS_KT";

            cButtonDown.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            cButtonDown.Tag = "MCT_COM_MINUS_KT";
            mButtonDown.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            mButtonDown.Tag = "MCT_COM_MINUS_KT";
            yButtonDown.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            yButtonDown.Tag = "MCT_COM_MINUS_KT";
            kButtonDown.Text = cmncls.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            kButtonDown.Tag = "MCT_COM_MINUS_KT";
            // The range labels only get a Tag here. Their Text comes from SetLabel, or from the
            // designer when no Media object was given.
            cRangeLabel.Tag = "シアン調整範囲";
            mRangeLabel.Tag = "マゼンタ調整範囲";
            yRangeLabel.Tag = "イエロー調整範囲";
            kRangeLabel.Tag = "ブラック調整範囲";
        }
        #endregion メソッド

        #region デザイナからの転記
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when this is a managed dispose and the
            // container exists. The base class then handles its own cleanup in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.mRangeLabel = new System.Windows.Forms.Label();
            this.yRangeLabel = new System.Windows.Forms.Label();
            this.mButtonUp = new System.Windows.Forms.Button();
            this.mButtonDown = new System.Windows.Forms.Button();
            this.yButtonUp = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.mLabel = new System.Windows.Forms.Label();
            this.yLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.yButtonDown = new System.Windows.Forms.Button();
            this.cLabel = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.cButtonDown = new System.Windows.Forms.Button();
            this.cButtonUp = new System.Windows.Forms.Button();
            this.cRangeLabel = new System.Windows.Forms.Label();
            this.kLabel = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.kButtonDown = new System.Windows.Forms.Button();
            this.kButtonUp = new System.Windows.Forms.Button();
            this.kRangeLabel = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 372);
            this.groupBox2.Size = new System.Drawing.Size(720, 150);
            this.groupBox2.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBox1.Location = new System.Drawing.Point(263, 378);
            this.comboBox1.Size = new System.Drawing.Size(439, 23);
            this.comboBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(263, 404);
            this.textBox1.Size = new System.Drawing.Size(321, 19);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(602, 404);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(17, 407);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(17, 378);
            this.label9.Visible = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(321, 20);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(416, 327);
            this.applyButton.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(204, 327);
            this.okButton.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(310, 327);
            this.cancelButton.TabIndex = 7;
            // 
            // mRangeLabel
            // 
            this.mRangeLabel.Location = new System.Drawing.Point(157, 160);
            this.mRangeLabel.Name = "mRangeLabel";
            this.mRangeLabel.Size = new System.Drawing.Size(74, 20);
            this.mRangeLabel.TabIndex = 23;
            this.mRangeLabel.Text = "(-10～+10)";
            this.mRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // yRangeLabel
            // 
            this.yRangeLabel.Location = new System.Drawing.Point(157, 100);
            this.yRangeLabel.Name = "yRangeLabel";
            this.yRangeLabel.Size = new System.Drawing.Size(74, 20);
            this.yRangeLabel.TabIndex = 22;
            this.yRangeLabel.Text = "(-10～+10)";
            this.yRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mButtonUp
            // 
            this.mButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mButtonUp.Location = new System.Drawing.Point(115, 156);
            this.mButtonUp.Name = "mButtonUp";
            this.mButtonUp.Size = new System.Drawing.Size(36, 28);
            this.mButtonUp.TabIndex = 5;
            this.mButtonUp.Text = "＋";
            this.mButtonUp.UseVisualStyleBackColor = true;
            // 
            // mButtonDown
            // 
            this.mButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mButtonDown.Location = new System.Drawing.Point(73, 156);
            this.mButtonDown.Name = "mButtonDown";
            this.mButtonDown.Size = new System.Drawing.Size(36, 28);
            this.mButtonDown.TabIndex = 4;
            this.mButtonDown.Text = "－";
            this.mButtonDown.UseVisualStyleBackColor = true;
            // 
            // yButtonUp
            // 
            this.yButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.yButtonUp.Location = new System.Drawing.Point(115, 96);
            this.yButtonUp.Name = "yButtonUp";
            this.yButtonUp.Size = new System.Drawing.Size(36, 28);
            this.yButtonUp.TabIndex = 2;
            this.yButtonUp.Text = "＋";
            this.yButtonUp.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(14, 159);
            this.textBox3.MaxLength = 3;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(50, 19);
            this.textBox3.TabIndex = 3;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(14, 99);
            this.textBox2.MaxLength = 3;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(50, 19);
            this.textBox2.TabIndex = 0;
            // 
            // mLabel
            // 
            this.mLabel.Location = new System.Drawing.Point(12, 135);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(250, 20);
            this.mLabel.TabIndex = 17;
            this.mLabel.Text = "マゼンタ：";
            this.mLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // yLabel
            // 
            this.yLabel.Location = new System.Drawing.Point(12, 75);
            this.yLabel.Name = "yLabel";
            this.yLabel.Size = new System.Drawing.Size(245, 20);
            this.yLabel.TabIndex = 14;
            this.yLabel.Text = "イエロー：";
            this.yLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(503, 60);
            this.infoLabel.TabIndex = 13;
            this.infoLabel.Text = "ここに説明文が入ります。4行分を確保しています。";
            // 
            // yButtonDown
            // 
            this.yButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.yButtonDown.Location = new System.Drawing.Point(73, 96);
            this.yButtonDown.Name = "yButtonDown";
            this.yButtonDown.Size = new System.Drawing.Size(36, 28);
            this.yButtonDown.TabIndex = 1;
            this.yButtonDown.Text = "－";
            this.yButtonDown.UseVisualStyleBackColor = true;
            // 
            // cLabel
            // 
            this.cLabel.Location = new System.Drawing.Point(12, 195);
            this.cLabel.Name = "cLabel";
            this.cLabel.Size = new System.Drawing.Size(250, 20);
            this.cLabel.TabIndex = 17;
            this.cLabel.Text = "シアン：";
            this.cLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(14, 219);
            this.textBox4.MaxLength = 3;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(50, 19);
            this.textBox4.TabIndex = 3;
            // 
            // cButtonDown
            // 
            this.cButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cButtonDown.Location = new System.Drawing.Point(73, 216);
            this.cButtonDown.Name = "cButtonDown";
            this.cButtonDown.Size = new System.Drawing.Size(36, 28);
            this.cButtonDown.TabIndex = 4;
            this.cButtonDown.Text = "－";
            this.cButtonDown.UseVisualStyleBackColor = true;
            // 
            // cButtonUp
            // 
            this.cButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cButtonUp.Location = new System.Drawing.Point(115, 216);
            this.cButtonUp.Name = "cButtonUp";
            this.cButtonUp.Size = new System.Drawing.Size(36, 28);
            this.cButtonUp.TabIndex = 5;
            this.cButtonUp.Text = "＋";
            this.cButtonUp.UseVisualStyleBackColor = true;
            // 
            // cRangeLabel
            // 
            this.cRangeLabel.Location = new System.Drawing.Point(157, 220);
            this.cRangeLabel.Name = "cRangeLabel";
            this.cRangeLabel.Size = new System.Drawing.Size(74, 20);
            this.cRangeLabel.TabIndex = 23;
            this.cRangeLabel.Text = "(-10～+10)";
            this.cRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kLabel
            // 
            this.kLabel.Location = new System.Drawing.Point(12, 255);
            this.kLabel.Name = "kLabel";
            this.kLabel.Size = new System.Drawing.Size(250, 20);
            this.kLabel.TabIndex = 17;
            this.kLabel.Text = "ブラック：";
            this.kLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(14, 279);
            this.textBox5.MaxLength = 3;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(50, 19);
            this.textBox5.TabIndex = 3;
            // 
            // kButtonDown
            // 
            this.kButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kButtonDown.Location = new System.Drawing.Point(73, 276);
            this.kButtonDown.Name = "kButtonDown";
            this.kButtonDown.Size = new System.Drawing.Size(36, 28);
            this.kButtonDown.TabIndex = 4;
            this.kButtonDown.Text = "－";
            this.kButtonDown.UseVisualStyleBackColor = true;
            // 
            // kButtonUp
            // 
            this.kButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kButtonUp.Location = new System.Drawing.Point(115, 276);
            this.kButtonUp.Name = "kButtonUp";
            this.kButtonUp.Size = new System.Drawing.Size(36, 28);
            this.kButtonUp.TabIndex = 5;
            this.kButtonUp.Text = "＋";
            this.kButtonUp.UseVisualStyleBackColor = true;
            // 
            // kRangeLabel
            // 
            this.kRangeLabel.Location = new System.Drawing.Point(157, 280);
            this.kRangeLabel.Name = "kRangeLabel";
            this.kRangeLabel.Size = new System.Drawing.Size(74, 20);
            this.kRangeLabel.TabIndex = 23;
            this.kRangeLabel.Text = "(-10～+10)";
            this.kRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAdj1stTransV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(527, 361);
            this.Controls.Add(this.kRangeLabel);
            this.Controls.Add(this.cRangeLabel);
            this.Controls.Add(this.mRangeLabel);
            this.Controls.Add(this.yRangeLabel);
            this.Controls.Add(this.kButtonUp);
            this.Controls.Add(this.cButtonUp);
            this.Controls.Add(this.mButtonUp);
            this.Controls.Add(this.kButtonDown);
            this.Controls.Add(this.cButtonDown);
            this.Controls.Add(this.mButtonDown);
            this.Controls.Add(this.yButtonUp);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.kLabel);
            this.Controls.Add(this.cLabel);
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.yLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.yButtonDown);
            this.Name = "FrmAdj1stTransV";
            this.Text = "一次転写電圧の調整";
            this.Load += new System.EventHandler(this.FrmAdj1stTransV_Load);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.yButtonDown, 0);
            this.Controls.SetChildIndex(this.infoLabel, 0);
            this.Controls.SetChildIndex(this.yLabel, 0);
            this.Controls.SetChildIndex(this.mLabel, 0);
            this.Controls.SetChildIndex(this.cLabel, 0);
            this.Controls.SetChildIndex(this.kLabel, 0);
            this.Controls.SetChildIndex(this.textBox2, 0);
            this.Controls.SetChildIndex(this.textBox3, 0);
            this.Controls.SetChildIndex(this.textBox4, 0);
            this.Controls.SetChildIndex(this.textBox5, 0);
            this.Controls.SetChildIndex(this.yButtonUp, 0);
            this.Controls.SetChildIndex(this.mButtonDown, 0);
            this.Controls.SetChildIndex(this.cButtonDown, 0);
            this.Controls.SetChildIndex(this.kButtonDown, 0);
            this.Controls.SetChildIndex(this.mButtonUp, 0);
            this.Controls.SetChildIndex(this.cButtonUp, 0);
            this.Controls.SetChildIndex(this.kButtonUp, 0);
            this.Controls.SetChildIndex(this.yRangeLabel, 0);
            this.Controls.SetChildIndex(this.mRangeLabel, 0);
            this.Controls.SetChildIndex(this.cRangeLabel, 0);
            this.Controls.SetChildIndex(this.kRangeLabel, 0);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion デザイナからの転記
    }
}

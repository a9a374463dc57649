/*
 * Shows the end-toner adjustment form, with four rows for level and value on the front and back
 * sides, built on top of FormAdjBase. InitializeComponent creates one AdjValueRow per entry of
 * ROW_PARAMS. ROW_PARAMS and ROW_MESSAGE_IDS are parallel arrays, both indexed by the row number.
 * On Load, each row takes its current value from dkMedia; rows whose parameter the media lacks are
 * then hidden, and the remaining rows and buttons are packed upward. updateMedia writes only the
 * supported rows into the media. After the base apply handler runs, each row commits its text so
 * that Changed again measures edits since the last apply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 後端トナー(画像後端のトナー定着不良)の調整画面
    /// (オモテ面/ウラ面のレベルと値)
    /// </summary>
    public class FrmAdjEndToner : FormAdjBase
    {
        private Label infoLabel;
        /// <summary>
        /// rows[i] corresponds to ROW_PARAMS[i] and ROW_MESSAGE_IDS[i], so the three must keep the
        /// same length and order.
        /// </summary>
        private AdjValueRow[] rows;

        /// <summary>各項目のパラメータ</summary>
        private static readonly MediaParamConst.ADJ_PARAM[] ROW_PARAMS = new MediaParamConst.ADJ_PARAM[] {
            MediaParamConst.ADJ_PARAM.SIDE1_END_TONNER_LEVEL,
            MediaParamConst.ADJ_PARAM.SIDE1_END_TONNER_VALUE,
            MediaParamConst.ADJ_PARAM.SIDE2_END_TONNER_LEVEL,
            MediaParamConst.ADJ_PARAM.SIDE2_END_TONNER_VALUE,
        };

        /// <summary>各項目の名称のメッセージID</summary>
        private static readonly string[] ROW_MESSAGE_IDS = new string[] {
            "MCT_COM_ADJIMGTFRTHSLLT_IT",   // 表面 レベル
            "MCT_COM_ADJIMGTFRTHSVLT_IT",   // 表面 値
            "MCT_COM_ADJIMGTBCKHSLLT_IT",   // 裏面 レベル
            "MCT_COM_ADJIMGTBCKHSVLT_IT",   // 裏面 値
        };

        #region コンストラクタ(public)
        public FrmAdjEndToner(Media DeckMedia, byte dkID, int openStatus) : base(DeckMedia, dkID, openStatus)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "後端トナー調整画面表示");
            InitializeComponent();
            // initContName indexes rows, so it must come after InitializeComponent has created
            // them.
            initContName();
        }

        public FrmAdjEndToner(byte MediaDeckID, Media DeckMedia) : base(MediaDeckID, DeckMedia)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "後端トナー調整画面表示");
            InitializeComponent();
            initContName();
        }
        #endregion

        #region Form Event(private)
        private void FrmAdjEndToner_Load(object sender, EventArgs e)
        {
            foreach (AdjValueRow row in rows)
            {
                // SetInitValue also loads min, max and the last-applied text, so every row reports
                // Changed as false right after loading.
                row.SetInitValue(dkMedia);
            }
            // Runs after SetInitValue, so hidden rows still hold their loaded values.
            MaskUnsupported();
            Activate();
        }

        /// <summary>
        /// 機種が持たない項目は表示しない
        /// </summary>
        private void MaskUnsupported()
        {
            int hidden = 0;
            for (int i = 0; i < rows.Length; i++)
            {
                if (!dkMedia.Param.HasParam(ROW_PARAMS[i]))
                {
                    rows[i].Visible = false;
                    hidden++;
                }
            }
            // When every row is supported, the layout from InitializeComponent is kept unchanged.
            if (hidden == 0)
            {
                return;
            }
            // 表示する項目を詰める
            int top = 72;
            for (int i = 0; i < rows.Length; i++)
            {
                if (dkMedia.Param.HasParam(ROW_PARAMS[i]))
                {
                    // These offsets (+24, +21, +21, +25) must match the ones used in the
                    // AdjValueRow constructor, or the packed rows will be misaligned.
                    rows[i].NameLabel.Top = top;
                    rows[i].ValueTextBox.Top = top + 24;
                    rows[i].MinusButton.Top = top + 21;
                    rows[i].PlusButton.Top = top + 21;
                    rows[i].RangeLabel.Top = top + 25;
                    top += 60;
                }
            }
            okButton.Top = okButton.Top - 60 * hidden;
            cancelButton.Top = cancelButton.Top - 60 * hidden;
            applyButton.Top = applyButton.Top - 60 * hidden;
            this.Height = this.Height - 60 * hidden;
        }

        private void row_ValueChanged(object sender, EventArgs e)
        {
            // Apply stays enabled while at least one row differs from its last-applied text.
            bool changed = false;
            foreach (AdjValueRow row in rows)
            {
                changed |= row.Changed;
            }
            this.applyButton.Enabled = changed;
        }
        #endregion

        #region プロテクテッド関数
        protected override void setComboBox()
        {
            CommonFunctions com = new CommonFunctions();
            this.comboBox1.Items.Add(com.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"));
        }

        /// <summary>
        /// 入力した値を、パラメータにセットする。
        /// </summary>
        protected override void updateMedia(Media media)
        {
            base.updateMedia(media);
            for (int i = 0; i < rows.Length; i++)
            {
                // Same test as in MaskUnsupported, so hidden rows never write into the media.
                if (media.Param.HasParam(ROW_PARAMS[i]))
                {
                    rows[i].ApplyTo(media);
                }
            }
        }

        /// <summary>
        /// デフォルト情報を再設定
        /// </summary>
        protected override void checkDefaultMedia(Media media)
        {
            base.checkDefaultMedia(media);
            media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_END_TONNER);
        }

        /// <summary>
        /// 適用ボタン
        /// </summary>
        protected override void button1_Click(object sender, EventArgs e)
        {
            // The base handler runs first; after it, each row's current text becomes the new
            // baseline for Changed.
            base.button1_Click(sender, e);
            foreach (AdjValueRow row in rows)
            {
                row.Commit();
            }
        }
        #endregion

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions com = new CommonFunctions();
            this.Text = com.GetMessageFromMessage_ID("MCT_COM_COCRTENDTNR_TX");
            this.Tag = "MCT_COM_COCRTENDTNR_TX";
            infoLabel.Text = com.GetMessageFromMessage_ID("MCT_INF_COCRTENDTNR_MS");
            infoLabel.Tag = "MCT_INF_COCRTENDTNR_MS";
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].NameLabel.Text = com.GetMessageFromMessage_ID(ROW_MESSAGE_IDS[i]);
                rows[i].NameLabel.Tag = ROW_MESSAGE_IDS[i];
                rows[i].SetButtonTexts(com);
                // The range text is read from dkMedia, while min and max for clamping are loaded
                // later by SetInitValue.
                rows[i].SetRangeLabel(dkMedia);
            }
        }

        /// <summary>
        /// Tab indices are 3*i for each row's text box, minus and plus buttons (0 to 11), and the
        /// OK, Cancel and Apply buttons continue at 12 to 14.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoLabel = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Visible = false;
            this.comboBox1.Visible = false;
            this.label9.Visible = false;
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(503, 56);
            this.infoLabel.TabIndex = 13;
            // 
            // rows
            // 
            this.rows = new AdjValueRow[ROW_PARAMS.Length];
            for (int i = 0; i < ROW_PARAMS.Length; i++)
            {
                this.rows[i] = new AdjValueRow(this, ROW_PARAMS[i], 72 + 60 * i, 3 * i);
                this.rows[i].ValueChanged += new System.EventHandler(this.row_ValueChanged);
            }
            // 
            // okButton / cancelButton / applyButton
            // 
            this.okButton.Location = new System.Drawing.Point(204, 328);
            this.okButton.TabIndex = 12;
            this.cancelButton.Location = new System.Drawing.Point(310, 328);
            this.cancelButton.TabIndex = 13;
            this.applyButton.Location = new System.Drawing.Point(416, 328);
            this.applyButton.TabIndex = 14;
            // 
            // FrmAdjEndToner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(527, 364);
            this.Controls.Add(this.infoLabel);
            this.Name = "FrmAdjEndToner";
            this.Text = "後端トナー";
            this.Load += new System.EventHandler(this.FrmAdjEndToner_Load);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Holds two types. FrmAdjGross is a single-row form for the gloss parameter, and when fine black
 * is supported, a negative value means fine black. AdjValueRow is a reusable group of five
 * controls (name, value box, minus, plus, range) that also backs the end-toner form. A row clamps
 * input to min and max from the media, shows the result in normalized form, updates the enabled
 * state of its buttons and raises ValueChanged. The forms enable Apply from Changed, write values
 * with ApplyTo and reset the baseline with Commit. SetInitValue must run before any editing,
 * because min and max stay 0 until it loads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 光沢・細線黒(紙光沢)の調整画面
    /// (GROSSの値。細線黒が調整できる機種では負の値が細線黒)
    /// </summary>
    public class FrmAdjGross : FormAdjBase
    {
        private Label infoLabel;
        private AdjValueRow grossRow;

        #region コンストラクタ(public)
        public FrmAdjGross(Media DeckMedia, byte dkID, int openStatus) : base(DeckMedia, dkID, openStatus)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "光沢調整画面表示");
            InitializeComponent();
            initContName();
        }

        public FrmAdjGross(byte MediaDeckID, Media DeckMedia) : base(MediaDeckID, DeckMedia)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "光沢調整画面表示");
            InitializeComponent();
            initContName();
        }
        #endregion

        #region Form Event(private)
        private void FrmAdjGross_Load(object sender, EventArgs e)
        {
            // Loads min, max and the baseline text. Before this call, any clamp would force the
            // value to 0.
            grossRow.SetInitValue(dkMedia);
            Activate();
        }

        private void row_ValueChanged(object sender, EventArgs e)
        {
            // With one row, Apply is enabled exactly when that row differs from its last-applied
            // text.
            this.applyButton.Enabled = grossRow.Changed;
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
            grossRow.ApplyTo(media);
        }

        /// <summary>
        /// デフォルト情報を再設定
        /// </summary>
        protected override void checkDefaultMedia(Media media)
        {
            base.checkDefaultMedia(media);
            media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_GROSS);
        }

        /// <summary>
        /// 適用ボタン
        /// </summary>
        protected override void button1_Click(object sender, EventArgs e)
        {
            base.button1_Click(sender, e);
            grossRow.Commit();
        }
        #endregion

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions com = new CommonFunctions();
            // Chooses both the window title and the row label. The combined label joins the two
            // item names with " (+) / " and " (-)" to show which sign means which.
            if (MediaParamConst.CanAdjFineBlack())
            {
                this.Text = com.GetMessageFromMessage_ID("MCT_COM_ADJGLOSFB_TX");
                this.Tag = "MCT_COM_ADJGLOSFB_TX";
                // 正の値:光沢 負の値:細線黒
                grossRow.NameLabel.Text = com.GetMessageFromMessage_ID("MCT_COM_GLOS_IT") + " (+) / "
                    + com.GetMessageFromMessage_ID("MCT_COM_FINEBK_IT") + " (-)";
            }
            else
            {
                this.Text = com.GetMessageFromMessage_ID("MCT_COM_PAPGROSS_TX");
                this.Tag = "MCT_COM_PAPGROSS_TX";
                grossRow.NameLabel.Text = com.GetMessageFromMessage_ID("MCT_COM_GLOS_IT");
            }
            // The Tag stays MCT_COM_GLOS_IT even when the displayed text combines two messages.
            grossRow.NameLabel.Tag = "MCT_COM_GLOS_IT";
            infoLabel.Text = com.GetMessageFromMessage_ID("MCT_INF_ADJGLOSFB_MS");
            infoLabel.Tag = "MCT_INF_ADJGLOSFB_MS";
            // Replaces the "－"/"＋" texts set in the AdjValueRow constructor.
            grossRow.SetButtonTexts(com);
            grossRow.SetRangeLabel(dkMedia);
        }

        /// <summary>
        /// A single row at top 72 occupies up to about 121, so the buttons sit at 148 in a 184-high
        /// client area.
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
            // grossRow
            // 
            this.grossRow = new AdjValueRow(this, MediaParamConst.ADJ_PARAM.GROSS, 72, 0);
            this.grossRow.ValueChanged += new System.EventHandler(this.row_ValueChanged);
            // 
            // okButton / cancelButton / applyButton
            // 
            this.okButton.Location = new System.Drawing.Point(204, 148);
            this.okButton.TabIndex = 9;
            this.cancelButton.Location = new System.Drawing.Point(310, 148);
            this.cancelButton.TabIndex = 10;
            this.applyButton.Location = new System.Drawing.Point(416, 148);
            this.applyButton.TabIndex = 11;
            // 
            // FrmAdjGross
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(527, 184);
            this.Controls.Add(this.infoLabel);
            this.Name = "FrmAdjGross";
            this.Text = "光沢・細線黒";
            this.Load += new System.EventHandler(this.FrmAdjGross_Load);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 調整画面の1項目(名称、値、－/＋ボタン、範囲)
    /// </summary>
    internal class AdjValueRow
    {
        /// <summary>
        /// Public so the owning form can set texts and Tags and move each control when packing
        /// rows.
        /// </summary>
        public Label NameLabel;
        public TextBox ValueTextBox;
        public Button MinusButton;
        public Button PlusButton;
        public Label RangeLabel;

        /// <summary>値が変更された</summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Chooses which media parameter this row reads, writes and takes its range from.
        /// </summary>
        private MediaParamConst.ADJ_PARAM param;
        /// <summary>
        /// min and max are 0 until SetInitValue, and every later clamp uses them.
        /// </summary>
        private short min;
        private short max;
        /// <summary>
        /// Stays null until SetInitValue, so Changed is true before loading because no text equals
        /// null.
        /// </summary>
        private string lastInput;   // 前回適用時の値

        /// <summary>
        /// 項目のコントロールを生成してフォームに追加する
        /// </summary>
        /// <param name="parent">追加先</param>
        /// <param name="adjParam">調整パラメータ</param>
        /// <param name="top">表示位置(上端)</param>
        /// <param name="tabIndex">タブ順の先頭</param>
        public AdjValueRow(Control parent, MediaParamConst.ADJ_PARAM adjParam, int top, int tabIndex)
        {
            param = adjParam;

            NameLabel = new Label();
            NameLabel.Location = new Point(12, top);
            NameLabel.Size = new Size(500, 20);
            NameLabel.TextAlign = ContentAlignment.MiddleLeft;

            ValueTextBox = new TextBox();
            ValueTextBox.Location = new Point(14, top + 24);
            // Four characters are enough for values such as "-128" or "1000"; out-of-range numbers
            // are clamped during validation.
            ValueTextBox.MaxLength = 4;
            ValueTextBox.Size = new Size(50, 19);
            ValueTextBox.TabIndex = tabIndex;
            ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValueTextBox_Validating);
            ValueTextBox.KeyPress += new KeyPressEventHandler(ValueTextBox_KeyPress);

            MinusButton = new Button();
            MinusButton.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            MinusButton.Location = new Point(73, top + 21);
            MinusButton.Size = new Size(36, 28);
            MinusButton.TabIndex = tabIndex + 1;
            MinusButton.Text = "－";
            MinusButton.UseVisualStyleBackColor = true;
            MinusButton.Click += new EventHandler(MinusButton_Click);

            PlusButton = new Button();
            PlusButton.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            PlusButton.Location = new Point(115, top + 21);
            PlusButton.Size = new Size(36, 28);
            PlusButton.TabIndex = tabIndex + 2;
            PlusButton.Text = "＋";
            PlusButton.UseVisualStyleBackColor = true;
            PlusButton.Click += new EventHandler(PlusButton_Click);

            RangeLabel = new Label();
            RangeLabel.Location = new Point(157, top + 25);
            RangeLabel.Size = new Size(100, 20);
            RangeLabel.TextAlign = ContentAlignment.MiddleLeft;

            parent.Controls.Add(NameLabel);
            parent.Controls.Add(ValueTextBox);
            parent.Controls.Add(MinusButton);
            parent.Controls.Add(PlusButton);
            parent.Controls.Add(RangeLabel);
        }

        /// <summary>
        /// 前回適用時から値が変更されているか
        /// </summary>
        public bool Changed
        {
            // This is a text comparison: "05" differs from "5" until validation rewrites the box
            // through SetValue as "5".
            get { return !ValueTextBox.Text.Equals(lastInput); }
        }

        /// <summary>
        /// 項目の表示/非表示
        /// </summary>
        public bool Visible
        {
            set
            {
                NameLabel.Visible = value;
                ValueTextBox.Visible = value;
                MinusButton.Visible = value;
                PlusButton.Visible = value;
                RangeLabel.Visible = value;
            }
        }

        /// <summary>
        /// ＋/－ボタンの文言
        /// </summary>
        public void SetButtonTexts(CommonFunctions com)
        {
            PlusButton.Text = com.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            PlusButton.Tag = "MCT_COM_PLUS_KT";
            MinusButton.Text = com.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            MinusButton.Tag = "MCT_COM_MINUS_KT";
        }

        /// <summary>
        /// 調整範囲の表記
        /// </summary>
        public void SetRangeLabel(Media media)
        {
            short lo = media.Param.GetMin(param);
            short hi = media.Param.GetMax(param);
            // Example: min -5 and max 5 give "(-5～+5)"; when max is 0 or less, no plus sign is
            // added, and a negative bound carries its own minus sign.
            RangeLabel.Text = "(" + lo.ToString() + "～" + (hi > 0 ? "+" : "") + hi.ToString() + ")";
        }

        /// <summary>
        /// メディアの値を初期値として表示
        /// </summary>
        public void SetInitValue(Media media)
        {
            min = media.Param.GetMin(param);
            max = media.Param.GetMax(param);
            ValueTextBox.Text = media.Param.GetParam(param).ToString();
            // Copies the just-formatted text, so Changed is false immediately after loading.
            lastInput = ValueTextBox.Text;
            // Disables a button right away when the loaded value already sits on a bound.
            UpdateButtons(media.Param.GetParam(param));
        }

        /// <summary>
        /// 入力値をメディアに設定
        /// </summary>
        public void ApplyTo(Media media)
        {
            // Expects the text to hold a number, as validation leaves it; short.Parse throws on
            // non-numeric text.
            media.Param.SetParam(param, short.Parse(ValueTextBox.Text));
        }

        /// <summary>
        /// 適用した値を前回値とする
        /// </summary>
        public void Commit()
        {
            // Called after applying, so edits from now on count as changes.
            lastInput = ValueTextBox.Text;
        }

        private void UpdateButtons(short val)
        {
            // Example: with max 5 and a value of 5, the plus button is disabled while minus stays
            // enabled.
            PlusButton.Enabled = val < max;
            MinusButton.Enabled = val > min;
        }

        private void SetValue(short val)
        {
            // Example: with a range of -5 to 5, an input of 12 becomes 5 and -9 becomes -5.
            if (val > max)
            {
                val = max;
            }
            if (val < min)
            {
                val = min;
            }
            ValueTextBox.Text = val.ToString();
            UpdateButtons(val);
            // Raised even when the value did not change, for example when Enter is pressed on an
            // unchanged value, so listeners recompute Changed each time.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 入力された値の検査(範囲外は最大値/最小値にする)
        /// </summary>
        private void CheckValue()
        {
            short val;
            if (short.TryParse(ValueTextBox.Text, out val))
            {
                SetValue(val);
            }
            else
            {
                // Text that does not parse as a short (empty, "-", letters, or beyond short range)
                // reverts to the last-applied text, not the last valid text, and raises no event.
                ValueTextBox.Text = lastInput;
            }
        }

        private void ValueTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckValue();
        }

        private void ValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (carriage return) validates immediately, without waiting for the box to lose
            // focus.
            if (e.KeyChar == (char)13)
            {
                CheckValue();
            }
        }

        private void PlusButton_Click(object sender, EventArgs e)
        {
            short val;
            if (short.TryParse(ValueTextBox.Text, out val))
            {
                // Example: with max 5 and a value of 4, the value becomes 5, the plus button
                // disables itself, and focus moves to minus instead of staying on a disabled
                // button.
                SetValue((short)(val + 1));
                if (!PlusButton.Enabled)
                {
                    MinusButton.Focus();
                }
            }
        }

        private void MinusButton_Click(object sender, EventArgs e)
        {
            short val;
            if (short.TryParse(ValueTextBox.Text, out val))
            {
                // Mirror of the plus case: when the value reaches min, focus moves to the plus
                // button.
                SetValue((short)(val - 1));
                if (!MinusButton.Enabled)
                {
                    PlusButton.Focus();
                }
            }
        }
    }
}

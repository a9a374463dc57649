/*
 * A WinForms dialog for adjusting one numeric media parameter, chosen by the ADJ_PARAM passed to
 * the constructor. Two lookup tables supply that parameter's message IDs and its scale, display
 * format and step size. The stored integer from dkMedia.Param is divided by SCALE for display. The
 * user edits the value or steps it with the +/- buttons, and each change is clamped to the scaled
 * min/max. updateMedia multiplies the value back by SCALE when the base form writes it to the
 * media. value_changed and lastValueInput decide whether the Apply button is enabled.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
	public class FrmAdjPatternF : FormAdjBase
	{
		/// <summary>
		/// The UNIT_TBL entry for adjParam, read dynamically for SCALE, FORMAT and INCREMENT.
		/// </summary>
		private dynamic unitinfo;
		private double maxValue;
		private double minValue;
		private MediaParamConst.ADJ_PARAM adjParam = MediaParamConst.ADJ_PARAM.UNUSED;
		/// <summary>
		/// Because this field is static, every instance of this form shares it. CheckValue,
		/// ButtonUp, ButtonDown and button1_Click write it, and CheckApply reads it.
		/// </summary>
		private static bool value_changed = false;
		/// <summary>
		/// The formatted text the current value is compared with. It is set on load and again after
		/// button1_Click, so returning to it disables Apply.
		/// </summary>
		private string lastValueInput;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label rangeLabel;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.TextBox adjTextBox;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Label adjLabel;
		private System.Windows.Forms.Label mmlabel1;
		private System.Windows.Forms.Button helpButton;

		/// <summary>
		/// Message IDs for the title, description, prompt and unit label of each parameter. For
		/// Info and Unit, "None" means the control is blanked or hidden rather than looked up.
		/// </summary>
		private System.Collections.Generic.Dictionary<MediaParamConst.ADJ_PARAM, dynamic> PARAM_STRING_TBL = new System.Collections.Generic.Dictionary<MediaParamConst.ADJ_PARAM, dynamic>() {
			{ MediaParamConst.ADJ_PARAM.LOOP, new {
				DlgName = "MCT_COM_ADJPAPERCURV_TX",
				Info = "MCT_COM_ADJPAPERCURV_IT",
				AdjLabel = "MCT_COM_ADJPAPERCURV_MS",
				Unit = "MCT_COM_MM_TX" } },
			{ MediaParamConst.ADJ_PARAM.FIX_SPEED, new {
				DlgName = "MCT_COM_ADJFIXSPD_TX",
				Info = "MCT_COM_ADJFIXSPD_IT",
				AdjLabel = "MCT_COM_ADJFIXSPD_MS",
				Unit = "None" } },
			{ MediaParamConst.ADJ_PARAM.FIX_PRESSURE, new {
				DlgName = "MCT_COM_ADJFIXPRS_TX",
				Info = "MCT_COM_ADJFIXPRS_IT",
				AdjLabel = "MCT_COM_ADJFIXPRS_MS",
				Unit = "None" } },
			{ MediaParamConst.ADJ_PARAM.FRONT_BACK_REGIST_INTERVAL, new {
				DlgName = "MCT_COM_USYRJADJINTV_TX",
				Info = "MCT_COM_USYRJADJINTV_IT",
				AdjLabel = "MCT_COM_USYRJADJINTV_MS",
				Unit = "MCT_COM_TPPAGE_TX" } },
			{ MediaParamConst.ADJ_PARAM.REG_ADJ_VMAG, new {
				DlgName = "MCT_COM_FRBKADJOFST_TX",
				Info = "MCT_COM_FRBKADJOFST_IT",
				AdjLabel = "None",
				Unit = "MCT_COM_PERCENT_TX" } },
			{ MediaParamConst.ADJ_PARAM.CREASE, new {
				DlgName = "MCT_COM_WINKLEMEASURE_TX",
				Info = "MCT_COM_WINKLEMEASURE_IT",
				AdjLabel = "MCT_COM_WINKLEMEASURE_MS",
				Unit = "None" } }
		};

		/// <summary>
		/// SCALE converts the stored integer to display units. For example, LOOP stored as 17
		/// becomes 17 / 10 = 1.7 and shows as "1.7". Only LOOP and REG_ADJ_VMAG have an INCREMENT
		/// other than 1.
		/// </summary>
		private System.Collections.Generic.Dictionary<MediaParamConst.ADJ_PARAM, dynamic> UNIT_TBL = new System.Collections.Generic.Dictionary<MediaParamConst.ADJ_PARAM, dynamic>() {
			{ MediaParamConst.ADJ_PARAM.LOOP, new{SCALE = (int) 10, FORMAT = "0.0", INCREMENT = (double)0.5 } },
			{ MediaParamConst.ADJ_PARAM.FIX_SPEED, new {SCALE = (int) 1, FORMAT = "0", INCREMENT = (int)1} },
			{ MediaParamConst.ADJ_PARAM.FIX_PRESSURE, new {SCALE = (int) 1, FORMAT = "0", INCREMENT = (int)1} },
			{ MediaParamConst.ADJ_PARAM.FRONT_BACK_REGIST_INTERVAL, new {SCALE = (int) 1, FORMAT = "0", INCREMENT = (int)1} },
			{ MediaParamConst.ADJ_PARAM.REG_ADJ_VMAG, new {SCALE = (int) 100, FORMAT = "0.00", INCREMENT = (double)0.01} },
			{ MediaParamConst.ADJ_PARAM.CREASE, new {SCALE = (int) 1, FORMAT = "0", INCREMENT = (int)1} }
		};

		public FrmAdjPatternF(byte MediaDeckID, Media DeckMedia, MediaParamConst.ADJ_PARAM param)
			: base(MediaDeckID, DeckMedia)
		{
			adjParam = param;
			// A parameter missing from UNIT_TBL throws KeyNotFoundException here, before any
			// control exists.
			unitinfo = UNIT_TBL[adjParam];

			minValue = (double)dkMedia.Param.GetMin(adjParam) / unitinfo.SCALE;	// 最小値
			maxValue = (double)dkMedia.Param.GetMax(adjParam) / unitinfo.SCALE;	// 最大値

			// InitializeComponent must run before InitContName and SetLabel, because both write to
			// the controls it creates.
			InitializeComponent();

			InitContName();
			SetLabel();
		}

		private void FrmAdjRegistSpeed_Load(object sender, EventArgs e)
		{
			// SetInitValue runs on Load, after the constructor has built and labelled the
			// controls.
			SetInitValue(dkMedia);
			// フォントを一括変更する
			CommonFunctions cf = new CommonFunctions();
			System.Drawing.Font formFont = cf.getFormFont(Control.DefaultFont);
			System.Windows.Forms.Control[] allControls = cf.GetAllControls(this);
			this.Font = formFont;
			// デバッグ
			CommonFunctionsDebug cfd = new CommonFunctionsDebug();
			cfd.OutputRyouikiListItemName(this);
			foreach (System.Windows.Forms.Control ctrl in allControls)
			{
				if (ctrl != null)
				{
					ctrl.Font = formFont;
					cfd.OutputRyouikiListItemData(ctrl);
				}
			}

			// This runs after the bulk font change so the +/- buttons keep their own bold font
			// instead of formFont.
			SetButtonLabel();

			// The help button is shown only for CREASE.
			if (adjParam != MediaParamConst.ADJ_PARAM.CREASE)
			{
				helpButton.Visible = false;
			}
			this.Activate();
		}

		private void SetButtonLabel()
		{
			// + ボタンと－ボタンのラベルは他と違った書体にしたい
			buttonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			buttonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		}

		protected override void updateMedia(Media media)
		{
			base.updateMedia(media);

			MediaParam param = media.Param;

			// Math.Round absorbs floating-point error. For example, 0.07 * 100 gives
			// 7.000000000000001, which rounds to 7 before the cast to short.
			param.SetParam(adjParam,
				(short)Math.Round(double.Parse(adjTextBox.Text) * unitinfo.SCALE)
				);
		}

		private void CheckApply()
		{
			if (!value_changed)
			{
				applyButton.Enabled = false;
			}
			else
			{
				applyButton.Enabled = true;
			}
		}

		private void TextBox_Validating(object sender, EventArgs e)
		{
			CheckValue();
		}

		private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				CheckValue();
			}
		}

		/// <summary>
		/// Runs on Validating or Enter. For LOOP with a maximum of 5.0, typing 7 gives "5.0" with +
		/// disabled, and typing 1 gives "1.0". A value exactly at a limit also disables that
		/// button. Text that does not parse reverts to lastValueInput without touching Apply.
		/// </summary>
		private void CheckValue()
		{
			double value = 0;

			if (double.TryParse(adjTextBox.Text, out value))
			{
				if (value >= maxValue)
				{
					buttonUp.Enabled = false;
					buttonDown.Enabled = true;
					value = maxValue;
				}
				else if (value <= minValue)
				{
					buttonUp.Enabled = true;
					buttonDown.Enabled = false;
					value = minValue;
				}
				else
				{
					buttonUp.Enabled = true;
					buttonDown.Enabled = true;
				}

				adjTextBox.Text = value.ToString(unitinfo.FORMAT);

				if (!adjTextBox.Text.Equals(lastValueInput))
				{
					value_changed = true;
					CheckApply();
				}
				else
				{
					value_changed = false;
					CheckApply();
				}
			}
			else
			{
				adjTextBox.Text = lastValueInput;
			}
		}

		/// <summary>
		/// Adds INCREMENT and clamps at maxValue. Focus moves to buttonDown before buttonUp is
		/// disabled, so focus does not stay on a disabled control. With REG_ADJ_VMAG, 0.99 plus
		/// 0.01 becomes "1.00".
		/// </summary>
		private void ButtonUp() //パターン
		{
			double value = double.Parse(adjTextBox.Text);

			value += (double)unitinfo.INCREMENT;

			if (value >= maxValue)
			{
				value = maxValue;
				buttonDown.Focus();
				buttonUp.Enabled = false;
			}
			else
			{
				buttonDown.Enabled = true;
			}

			adjTextBox.Text = value.ToString(unitinfo.FORMAT);

			// Stepping back to the baseline text clears value_changed, so Apply turns off again.
			if (!adjTextBox.Text.Equals(lastValueInput))
			{
				value_changed = true;
			}
			else
			{
				value_changed = false;
			}

			CheckApply();
		}

		protected override void checkDefaultMedia(Media media)
		{
			base.checkDefaultMedia(media);

			// The default check receives the parameter's name from GetAdjName, not the enum value.
			media.Param.CheckDefault(media.Param.GetAdjName(adjParam));
		}

		/// <summary>
		/// This mirrors ButtonUp: it subtracts INCREMENT, clamps at minValue and hands focus to
		/// buttonUp.
		/// </summary>
		private void ButtonDown()	//パターン
		{
			double value = double.Parse(adjTextBox.Text);

			value -= (double)unitinfo.INCREMENT;

			if (value <= minValue)
			{
				value = minValue;
				buttonUp.Focus();
				buttonDown.Enabled = false;
			}
			else
			{
				buttonUp.Enabled = true;
			}

			adjTextBox.Text = value.ToString(unitinfo.FORMAT);

			if (!adjTextBox.Text.Equals(lastValueInput)) // 前と違う値なら
			{
				value_changed = true;
			}
			else //前と同じ値なら
			{
				value_changed = false;
			}

			CheckApply();
		}

		private void ButtonUp_Click(object sender, EventArgs e)
                {
			ButtonUp();
                }

		private void ButtonDown_Click(object sender, EventArgs e)
                {
			ButtonDown();
                }

		/// <summary>
		/// After the base action, the shown text becomes the new baseline. The Apply button's state
		/// is not recomputed here.
		/// </summary>
		protected override void button1_Click(object sender, EventArgs e)
                {
			base.button1_Click(sender, e);

			lastValueInput = adjTextBox.Text;
			value_changed = false;
                }

		/// <summary>
		/// With a negative minimum, the maximum gets a "+" sign. For example, raw -85 to 85 with
		/// SCALE 10 and FORMAT "0.0" gives "(-8.5-+8.5)", while 0 to 50 gives "(0.0-5.0)".
		/// </summary>
		private void SetLabel()
		{
			if (dkMedia.Param.GetMin(adjParam) >= 0)
			{
				rangeLabel.Text = "(" + (((double)dkMedia.Param.GetMin(adjParam)) / unitinfo.SCALE).ToString(unitinfo.FORMAT) + "-" + (((double)dkMedia.Param.GetMax(adjParam)) / unitinfo.SCALE).ToString(unitinfo.FORMAT) + ")";
			}
			else
			{
				rangeLabel.Text = "(" + (((double)dkMedia.Param.GetMin(adjParam)) / unitinfo.SCALE).ToString(unitinfo.FORMAT) + "-+" + (((double)dkMedia.Param.GetMax(adjParam)) / unitinfo.SCALE).ToString(unitinfo.FORMAT) + ")";
			}
		}

		private void SetInitValue(Media media)
		{
			double value = media.Param.GetParam(adjParam);

			adjTextBox.Text = (value / unitinfo.SCALE).ToString(unitinfo.FORMAT);
			lastValueInput = adjTextBox.Text;

			// The raw stored value is compared with the limits scaled back up, using exact double
			// equality.
			if (value == maxValue * unitinfo.SCALE)
			{
				buttonUp.Enabled = false;
			}

			if (value == minValue * unitinfo.SCALE)
			{
				buttonDown.Enabled = false;
			}

			// Parameters with fractional steps, LOOP and REG_ADJ_VMAG, can only be changed with
			// the buttons. Initial focus goes to whichever button is still enabled.
			if (unitinfo.INCREMENT != 1)	// 増分が1でなければ
			{
				adjTextBox.ReadOnly = true;	// テキストボックスが編集できないようにする
				if (buttonDown.Enabled)	// 下げるボタンがOnなら
				{
					this.ActiveControl = buttonDown;
				}
				else
				{
					this.ActiveControl = buttonUp;
				}
			}
		}

		/// <summary>
		/// Each control gets both its localized text and its message ID in Tag. The empty catch
		/// swallows any lookup failure, leaving the designer's placeholder text for the remaining
		/// controls.
		/// </summary>
		private void InitContName()
		{
			CommonFunctions cf = new CommonFunctions();
			try
			{
				dynamic param = PARAM_STRING_TBL[adjParam];
				this.Text = cf.GetMessageFromMessage_ID(param.DlgName);
				this.Tag = param.DlgName;
				if (param.Info == "None")
				{
					infoLabel.Text = "";
					infoLabel.Tag = "";
				}
				else
				{
					infoLabel.Text = cf.GetMessageFromMessage_ID(param.Info);
					infoLabel.Tag = param.Info;
				}
				adjLabel.Text = cf.GetMessageFromMessage_ID(param.AdjLabel);
				adjLabel.Tag = param.AdjLabel;
				buttonUp.Text = cf.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
				buttonUp.Tag = "MCT_COM_PLUS_KT";
				buttonDown.Text = cf.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
				buttonDown.Tag = "MCT_COM_MINUS_KT";
				rangeLabel.Tag = "MCT_COM_SETM21P21_TX";
				// When there is no unit, the unit label is hidden and the buttons and range label
				// shift left by its width (37 in the designer) to close the gap.
				if (param.Unit == "None")
				{
					mmlabel1.Visible = false;
					buttonDown.Left -= mmlabel1.Size.Width;
					buttonUp.Left -= mmlabel1.Size.Width;
					rangeLabel.Left -= mmlabel1.Size.Width;
				}
				else
				{
					mmlabel1.Text = cf.GetMessageFromMessage_ID(param.Unit);
					mmlabel1.Tag = param.Unit;
				}
			}
			catch
			{
			}
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			CommonFunctions cf = new CommonFunctions();
			// The help path is relative and is handed to CommonFunctions.ShowHelp.
			cf.ShowHelp("mlh_wcl\\contents\\index.html");
		}


		/// <summary>
		/// components is never assigned in the code shown, so in that case only the base form's
		/// disposal does any work.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Besides creating this form's controls, this method moves, resizes and hides controls
		/// inherited from FormAdjBase. These include groupBox2, comboBox1 and label9, and the OK,
		/// Cancel and Apply buttons are placed below the adjustment row.
		/// </summary>
		private void InitializeComponent()
		{
			this.rangeLabel = new System.Windows.Forms.Label();
			this.buttonUp = new System.Windows.Forms.Button();
			this.adjTextBox = new System.Windows.Forms.TextBox();
			this.infoLabel = new System.Windows.Forms.Label();
			this.buttonDown = new System.Windows.Forms.Button();
			this.adjLabel = new System.Windows.Forms.Label();
			this.mmlabel1 = new System.Windows.Forms.Label();
			this.helpButton = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			this.groupBox2.Location = new System.Drawing.Point(12, 341);
			this.groupBox2.Size = new System.Drawing.Size(720, 150);
			this.groupBox2.Visible = false;
			this.comboBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.comboBox1.Location = new System.Drawing.Point(263, 347);
			this.comboBox1.Size = new System.Drawing.Size(439, 23);
			this.comboBox1.Visible = false;
			this.textBox1.Location = new System.Drawing.Point(263, 373);
			this.textBox1.Size = new System.Drawing.Size(321, 19);
			this.button4.Location = new System.Drawing.Point(602, 373);
			this.label10.Location = new System.Drawing.Point(17, 376);
			this.label9.Location = new System.Drawing.Point(17, 347);
			this.label9.Visible = false;
			this.cassetteSelectComboBox.Size = new System.Drawing.Size(321, 20);
			this.applyButton.Location = new System.Drawing.Point(360, 158);
			this.applyButton.TabIndex = 8;
			this.okButton.Location = new System.Drawing.Point(148, 158);
			this.okButton.TabIndex = 6;
			this.cancelButton.Location = new System.Drawing.Point(254, 158);
			this.cancelButton.TabIndex = 7;
			// 
			// rangeLabel
			// 
			this.rangeLabel.Location = new System.Drawing.Point(191, 108);
			this.rangeLabel.Name = "rangeLabel";
			this.rangeLabel.Size = new System.Drawing.Size(100, 20);
			this.rangeLabel.TabIndex = 22;
			this.rangeLabel.Text = "(-8.50～+8.50)";
			this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonUp
			// 
			this.buttonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonUp.Location = new System.Drawing.Point(149, 104);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(36, 28);
			this.buttonUp.TabIndex = 2;
			this.buttonUp.Text = "＋";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// adjTextBox
			// 
			this.adjTextBox.Location = new System.Drawing.Point(14, 107);
			this.adjTextBox.MaxLength = 4;
			this.adjTextBox.Name = "adjTextBox";
			this.adjTextBox.Size = new System.Drawing.Size(50, 19);
			this.adjTextBox.TabIndex = 0;
			this.adjTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.adjTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(12, 12);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(423, 68);
			this.infoLabel.TabIndex = 13;
			this.infoLabel.Text = "ここに説明文が入ります";
			// 
			// buttonDown
			// 
			this.buttonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonDown.Location = new System.Drawing.Point(107, 104);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(36, 28);
			this.buttonDown.TabIndex = 1;
			this.buttonDown.Text = "－";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// adjLabel
			// 
			this.adjLabel.Location = new System.Drawing.Point(12, 83);
			this.adjLabel.Name = "adjLabel";
			this.adjLabel.Size = new System.Drawing.Size(423, 20);
			this.adjLabel.TabIndex = 29;
			this.adjLabel.Text = "★ここにラベルが必要：";
			this.adjLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// mmlabel1
			// 
			this.mmlabel1.Location = new System.Drawing.Point(66, 108);
			this.mmlabel1.Name = "mmlabel1";
			this.mmlabel1.Size = new System.Drawing.Size(37, 20);
			this.mmlabel1.TabIndex = 30;
			this.mmlabel1.Text = "mm";
			this.mmlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// helpButton
			// 
			this.helpButton.BackgroundImage = global::MediaConcierge.Properties.Resources.help;
			this.helpButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
			this.helpButton.FlatAppearance.BorderSize = 0;
			this.helpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(212)))), ((int)(((byte)(233)))));
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.helpButton.Location = new System.Drawing.Point(441, 6);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(24, 24);
			this.helpButton.TabIndex = 31;
			this.helpButton.UseVisualStyleBackColor = false;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// FrmAdjPatternF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(471, 192);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.mmlabel1);
			this.Controls.Add(this.adjLabel);
			this.Controls.Add(this.rangeLabel);
			this.Controls.Add(this.buttonUp);
			this.Controls.Add(this.adjTextBox);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.buttonDown);
			this.Name = "FrmAdjPatternF";
			this.Text = "レジ速度の調整";
			this.Load += new System.EventHandler(this.FrmAdjRegistSpeed_Load);
			this.Controls.SetChildIndex(this.comboBox1, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.textBox1, 0);
			this.Controls.SetChildIndex(this.button4, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.buttonDown, 0);
			this.Controls.SetChildIndex(this.infoLabel, 0);
			this.Controls.SetChildIndex(this.adjTextBox, 0);
			this.Controls.SetChildIndex(this.buttonUp, 0);
			this.Controls.SetChildIndex(this.rangeLabel, 0);
			this.Controls.SetChildIndex(this.adjLabel, 0);
			this.Controls.SetChildIndex(this.mmlabel1, 0);
			this.Controls.SetChildIndex(this.helpButton, 0);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Implements a dialog that takes one signed offset and adds it to a chain of related speed
 * parameters on a media's settings. The constructors build the parameter chain from a fixed
 * priority order, set the labels, and compute the allowed offset range before the first CheckValue
 * clamps the text box. The plus/minus buttons, typing and validation keep the text box inside
 * RangeMin..RangeMax and enable Apply only for a nonzero offset. updateMedia adds that offset to
 * every parameter in ParamList and then recomputes the range from the new stored values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace MediaConcierge
{
	public partial class FrmAdjTransLongSheet : FormAdjBase
	{
		/// <summary>
		/// Ordered chain of parameters that receive the same offset; its first entry sets the
		/// window title.
		/// </summary>
		private List<MediaParamConst.ADJ_PARAM> ParamList;
		private MSG_TYPE MsgType;
		/// <summary>
		/// Start at the full short range; UpdateValueRange narrows them to the tightest limits
		/// across ParamList.
		/// </summary>
		private short RangeMax = 32767;
		private short RangeMin = -32768;
		/// <summary>
		/// Order used by MakeParamList: a parameter also drives every one listed after it.
		/// </summary>
		private readonly List<MediaParamConst.ADJ_PARAM> PARAM_PRIORITY = new List<MediaParamConst.ADJ_PARAM>
		{
			MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD,
			MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD,
			MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD,
			MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD,
			MediaParamConst.ADJ_PARAM.L_BYPASS_MOTOR_SPD,
			MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD,
		};

		public enum MSG_TYPE
		{
			STD,
			MINUS,
			PLUS,
		}

		private Dictionary<MSG_TYPE, string> INFO_MSG_TBL = new Dictionary<MSG_TYPE, string>
		{
			{ MSG_TYPE.STD, "MCT_COM_ADJSETSTD_MS" },
			{ MSG_TYPE.MINUS, "MCT_COM_ADJSETMNS_MS" },
			{ MSG_TYPE.PLUS, "MCT_COM_ADJSETPLS_MS" },
		};

		/// <summary>
		/// Dynamic anonymous entries, read through DlgName and ListName. L_TRANS_BELT_SPD is first
		/// in PARAM_PRIORITY, so it can only be ParamList.First(), and its empty ListName is never
		/// read.
		/// </summary>
		private Dictionary<MediaParamConst.ADJ_PARAM, dynamic> PARAM_STRING_TBL = new Dictionary<MediaParamConst.ADJ_PARAM, dynamic>
		{
			{ MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD,   new { DlgName = "MCT_COM_PPRCONVBF_WT",    ListName="" } },
			{ MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD,   new { DlgName = "MCT_COM_PPRCONVFFA_WT",   ListName="MCT_COM_PPRCONVFFAAPP_TX" } },
			{ MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD, new { DlgName = "MCT_COM_TNDMPAP_WT",       ListName="MCT_COM_TNDMPAPAPP_TX" } },
			{ MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD,   new { DlgName = "MCT_COM_PPRCONVSFA_WT",   ListName="MCT_COM_PPRCONVSFAAPP_TX" } },
			{ MediaParamConst.ADJ_PARAM.L_BYPASS_MOTOR_SPD, new { DlgName = "MCT_COM_PPRCONVBA_WT",    ListName="MCT_COM_PPRCONVBAAPP_TX" } },
			{ MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD,    new { DlgName = "MCT_COM_PPRCONVIOA_WT",   ListName="MCT_COM_PPRCONVIOAAPP_TX" } },
		};

		public FrmAdjTransLongSheet(byte MediaDeckID, Media DeckMedia, MediaParamConst.ADJ_PARAM param)
			: base(MediaDeckID, DeckMedia)
		{
			this.InitializeComponent();
			this.MakeParamList(param);
			// MsgType is still its default, STD, here, so the STD info message is shown.
			this.InitContName(MsgType);
			this.SetPrintButton();
			this.adjTextBox.Text = "0";
			// Must run before CheckValue so the clamp uses this parameter's limits rather than the
			// full short range.
			this.UpdateValueRange();
			this.CheckValue();
		}

		public FrmAdjTransLongSheet(byte MediaDeckID, Media DeckMedia, MediaParamConst.ADJ_PARAM param, TUIFWrapper.TUIF_PG_PATTERN pg, MSG_TYPE msg)
			: base(MediaDeckID, DeckMedia)
		{
			this.InitializeComponent();
			this.MakeParamList(param);
			this.InitContName(msg);
			this.SetPgPattern(pg);
			this.SetPrintButton();
			this.adjTextBox.Text = "0";
			this.UpdateValueRange();
			this.CheckValue();
			// Assigned after the labels are set; FrmAdjTransLongSheet_Load reads it to pick the
			// initial focus.
			MsgType = msg;
		}

		private void FrmAdjTransLongSheet_Load(object sender, EventArgs e)
		{
			CommonFunctions cf = new CommonFunctions();
			Font fm = cf.getFormFont(DefaultFont);
			Control[] cts = cf.GetAllControls(this);
			Font = fm;

			CommonFunctionsDebug cfDebug = new CommonFunctionsDebug();
			cfDebug.OutputRyouikiListItemName(this);
			foreach (Control ct in cts)
			{
				if (ct != null)
				{
					ct.Font = fm;
					cfDebug.OutputRyouikiListItemData(ct);
				}
			}

			SetButtonLabel();
			// Focus goes to the plus or minus button that matches the message type, but only if
			// that button is not already disabled at a range limit.
			if (MsgType == MSG_TYPE.PLUS && buttonUp.Enabled)
			{
				ActiveControl = buttonUp;
			}
			else if (MsgType == MSG_TYPE.MINUS && buttonDown.Enabled)
			{
				ActiveControl = buttonDown;
			}
			Activate();
		}

		private void SetButtonLabel()
		{
			buttonDown.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			buttonUp.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
		}

		private void CheckApply()
		{
			// Apply stays disabled for a zero offset, since adding 0 would change nothing; the
			// check is an exact text match against "0".
			if (adjTextBox.Text.Equals("0"))
			{
				applyButton.Enabled = false;
			}
			else
			{
				applyButton.Enabled = true;
			}
		}

		private void SetLabels(MSG_TYPE msgType)
		{
			CommonFunctions cm = new CommonFunctions();
			try
			{
				// Throws if the parameter has no table entry. The empty catch then keeps the texts
				// and tags set by InitContName.
				var msgString = PARAM_STRING_TBL[ParamList.First()];

				infoLabel.Text = cm.GetMessageFromMessage_ID(INFO_MSG_TBL[msgType]);
				Text = cm.GetMessageFromMessage_ID(msgString.DlgName);

				if (ParamList.Count > 1)
				{
					adjListLabel.Text = cm.GetMessageFromMessage_ID("MCT_COM_ADJSETFUNC_MS");
					// The remaining parameters fill adjListLabel1, adjListLabel2 and so on, looked
					// up by control name.
					for (int i = 1; i < ParamList.Count; i++)
					{
						MediaParamConst.ADJ_PARAM param = ParamList[i];
						Label label = ((Label)Controls[string.Format("adjListLabel{0}", i)]);
						label.Text = cm.GetMessageFromMessage_ID(PARAM_STRING_TBL[param].ListName);
					}
				}
			}
			catch
			{ }
		}

		private void InitContName(MSG_TYPE msgType)
		{
			CommonFunctions cm = new CommonFunctions();

			// 「調整値は以下の設定に反映されます。」初期化
			adjListLabel.Text = "";
			// [用紙搬送mm/秒](調整値反映先)初期化
			this.Tag = "MCT_COM_PPRCONVBF_WT";
			// 「数値が大きいほど～」初期化
			infoLabel.Tag = "MCT_COM_ADJSETSTD_MS";
			// 「調整値は以下の設定に反映されます。」初期化
			adjListLabel.Tag = "MCT_COM_ADJSETFUNC_MS";
			// 「値の範囲」初期化
			rangeLabel.Tag = "MCT_COM_SETM3P3_TX";

			// [＋]　初期化
			buttonUp.Text = cm.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
			buttonUp.Tag = "MCT_COM_PLUS_KT";
			// [－]　初期化
			buttonDown.Text=cm.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
			buttonDown.Tag = "MCT_COM_MINUS_KT";

			// -搬送速度(Gauge)調整:定着部(MCT_COM_PPRCONVFFA_WT)+タンデム搬送部(MCT_COM_TNDMPAP_WT)など
			for (int i = 1; i <= 5; i++)
			{
				((Label)Controls[string.Format("adjListLabel{0}", i)]).Text = "";
				((Label)Controls[string.Format("adjListLabel{0}", i)]).Tag = "MCT_COM_PPRCONVFFAAPP_TX";
			}

			// グループ「試験印刷」初期化
			groupBox2.Text = cm.GetMessageFromMessage_ID("MCT_COM_TESTPRT_TX");
			groupBox2.Tag = "MCT_COM_TESTPRT_TX";
			// カセット選択ラベル初期化
			cassetSelectLabel.Text = cm.GetMessageFromMessage_ID("MCT_COM_PASRC_IT");
			cassetSelectLabel.Tag = "MCT_COM_PASRC_IT";
			// カセットコンボボックス初期化
			cassetteLabel.Tag = "MCT_COM_PAPERNOREG_TX";
			// [印刷] 初期化
			printButton.Text = cm.GetMessageFromMessage_ID("MCT_COM_PRINT_KT");
			printButton.Tag = "MCT_COM_PRINT_KT";
			// 調整値ラベル初期化
			adjLabel.Text = cm.GetMessageFromMessage_ID("MCT_COM_ADJSET_IT");
			adjLabel.Tag = "MCT_COM_ADJSET_IT";

			// Runs last so the parameter-specific texts overwrite the defaults set above.
			SetLabels(msgType);
		}

		private void CheckValue()
		{
			short val;
			if (short.TryParse(adjTextBox.Text, out val))
			{
				// Clamps to the range, e.g. with RangeMax 7 the input "20" becomes "7" and plus is
				// disabled. Text that is not a valid short resets to "0" with both buttons
				// enabled.
				if (val >= RangeMax)
				{
					buttonUp.Enabled = false;
					val = RangeMax;
				}
				else
				{
					buttonUp.Enabled = true;
				}
				if (val <= RangeMin)
				{
					buttonDown.Enabled = false;
					val = RangeMin;
				}
				else
				{
					buttonDown.Enabled = true;
				}

				adjTextBox.Text = val.ToString();
				CheckApply();
				return;
			}
			adjTextBox.Text = "0";
			buttonUp.Enabled = true;
			buttonDown.Enabled = true;
			CheckApply();
		}

		private void AdjTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				CheckValue();
			}
		}

		private void AdjTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CheckValue();
		}

		// [-]ボタン
		private void ButtonDown_Click(object sender, EventArgs e)
		{
			short val = short.Parse(adjTextBox.Text);
			val--;
			if (val <= RangeMin)
			{
				// Focus is moved to the other button before this one is disabled.
				buttonUp.Focus();
				buttonDown.Enabled = false;
			}
			else
			{
				buttonUp.Enabled = true;
				buttonDown.Enabled = true;
			}
			adjTextBox.Text = val.ToString();
			CheckApply();
		}

		// [+]ボタン
		private void ButtonUp_Click(object sender, EventArgs e)
		{
			short val = short.Parse(adjTextBox.Text);
			val++;
			if (val >= RangeMax)
			{
				buttonDown.Focus();
				buttonUp.Enabled = false;
			}
			else
			{
				buttonUp.Enabled = true;
				buttonDown.Enabled = true;
			}
			adjTextBox.Text = val.ToString();
			CheckApply();
		}

		private void UpdateValueRange()
		{
			// Every parameter in the chain is bounded by the limits of L_TRANS_BELT_SPD, not by
			// its own limits.
			short TransMax = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD);
			short TransMin = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD);

			RangeMax = 32767;
			RangeMin = -32768;

			foreach (MediaParamConst.ADJ_PARAM param in ParamList)
			{
				// Range is the tightest margin left across all parameters. Example: TransMax 10,
				// TransMin -10, current values 3 and -2 give RangeMax min(7, 12) = 7 and RangeMin
				// max(-13, -8) = -8, shown as "(-8-+7)".
				RangeMax = RangeMax < (short)(TransMax - this.dkMedia.Param.GetParam(param)) ? RangeMax : (short)(TransMax - this.dkMedia.Param.GetParam(param));
				RangeMin = RangeMin > (short)(TransMin - this.dkMedia.Param.GetParam(param)) ? RangeMin : (short)(TransMin - this.dkMedia.Param.GetParam(param));
			}

			if (RangeMax != 0)
			{
				rangeLabel.Text = "(" + RangeMin.ToString() + "-+" + RangeMax.ToString() + ")";
			}
			else
			{
				rangeLabel.Text = "(" + RangeMin.ToString() + "-" + RangeMax.ToString() + ")";
			}
		}

		protected override void updateMedia(Media media)
		{
			base.updateMedia(media);

			foreach (MediaParamConst.ADJ_PARAM param in ParamList)
			{
				// Every parameter in the chain receives the same offset, added to its current
				// value.
				media.Param.SetParam(param, (short)(short.Parse(adjTextBox.Text) + media.Param.GetParam(param)));
			}

			// The stored values changed, so the remaining margins must be recomputed.
			UpdateValueRange();
		}

		protected override void checkDefaultMedia(Media media)
		{
			base.checkDefaultMedia(media);

			// All six adjustments are checked, whether or not they are in ParamList.
			media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_L_TRANS_BELT_SPD);
			media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_L_FIX1_MOTOR_SPD);
			media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_TANDEM_MOTOR_SPD);
			media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_L_FIX2_MOTOR_SPD);
			media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_L_BYPASS_MOTOR_SPD);
			media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_L_EXT_MOTOR_SPD);
		}

		protected override void button1_Click(object sender, EventArgs e)
		{
			base.button1_Click(sender, e);
			// Resets the offset so the same adjustment is not left pending, and CheckApply
			// disables Apply again.
			this.adjTextBox.Text = "0";
			this.CheckApply();
		}

		protected override void button3_Click(object sender, EventArgs e)   // OKボタンイベント
		{
			// OK first runs the Apply path, then the base OK handling.
			button1_Click(sender, e);
			base.button3_Click(sender, e);
		}

		// 優先度が低い物を削除したParamListを作成
		private void MakeParamList(MediaParamConst.ADJ_PARAM param)
		{
			// An unknown param gives index -1, and Skip(-1) keeps the whole priority list.
			int index = PARAM_PRIORITY.IndexOf(param);
			ParamList = PARAM_PRIORITY.Skip(index).ToList();

			var cm = new CommonFunctions();
			// On this device name the tandem parameter is dropped from the chain.
			if (cm.getDeviceName().Equals("iPC10K"))
			{
				ParamList.Remove(MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD);
			}
		}
	}
}

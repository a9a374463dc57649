/*
 * Shows the stored value of whichever adjustment item is selected in dataGridView1 inside one
 * shared panel: groupBox1 with itemLabel1/valueLabel1, sometimes itemLabel2/valueLabel2, plus
 * lineLabel and editButton. SetMediaAdjParamGroupBox first calls InitAdjValueStatusGroup, then
 * compares the selected row's first-column text with localized message texts and calls the one
 * setter whose caption ID matches. Each setter looks up its caption and item texts by message ID
 * and reads a raw short from createMedia.Param.GetParam. It turns that short into a plain number,
 * a scaled decimal or a localized choice label, and switches the panel controls on. Some setters
 * enable editButton, and editButton_Click opens the edit dialog only while that button is enabled.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Create Media画面クラスです。
    /// </summary>
    public partial class CreateNewMediaForm : Form
    {
        #region 紙種登録オプション画面(Media Adjust Setting)に関する処理

        /// <summary>
        /// 送り速度調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjTransBeltSpd()
        {
            // Every setter creates its own CommonFunctions for message lookups and device-name
            // checks; no instance is kept between selections, so each display reads the messages
            // and device name afresh.
            CommonFunctions commonFunctions = new CommonFunctions();

            // The caption uses the same _TX message ID that SetMediaAdjParamGroupBox compares with
            // the grid cell, so the panel title matches the grid text that selected it; the _IT ID
            // supplies the row label.
            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBF_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBF_IT");
            // The stored short is shown unscaled through ToString, so a stored 3 appears as "3"
            // and -2 as "-2".
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD).ToString();
            // This method only ever switches controls on; anything an earlier selection left
            // visible or enabled, such as the second label row or editButton, is not switched off
            // here.
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            // The edit button is enabled for this item only when getDeviceName returns one of
            // these two names; it may be called twice. On other devices the button keeps whatever
            // state it had before this method ran.
            if (commonFunctions.getDeviceName() == "iPC10K" ||
                commonFunctions.getDeviceName() == "iPC10010")
            {
                this.editButton.Enabled = true;
            }

            // lineLabel is hidden whenever this item is shown, whatever its earlier state.
            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 両面デカール機構のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjDupDecurler()
        {
            // Same panel layout as the other setters, but the value is shown as one of three
            // localized labels rather than a number.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TWOSIDEDCARL2_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TWOSIDEDCARL2_IT");

            // The value is read once and classified by sign: any negative value gives the OFF
            // text, any positive value the ON text, and exactly 0 the TWOSCARL2AUTO text. For
            // example, -1 shows OFF, 5 shows ON and 0 shows the auto text.
            short param = createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.DUPLICATE_DECURLER);
            if (param < 0)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
            }
            else if (param > 0)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ON_TX");
            }
            else
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TWOSCARL2AUTO_TX");
            }

            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 1定着モーター速度調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjFix1MotorSpd()
        {
            // Shows L_FIX1_MOTOR_SPD as a raw number.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVFFA_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVFFA_IT");
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            // Unlike the belt, second-fixing, external and bypass speed items, this one enables
            // editButton without any device check. Bypass speed and tandem speed are also
            // unconditional.
            this.editButton.Enabled = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// Tandemモーター速度調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjTandemMotorSpd()
        {
            // Shows L_TANDEM_MOTOR_SPD as a raw number and enables editing on every device.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TNDMPAP_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TNDMPAP_IT");
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
            this.editButton.Enabled = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 2定着モーター速度調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjFix2MotorSpd()
        {
            // Shows L_FIX2_MOTOR_SPD as a raw number; editing depends on the device name below.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVSFA_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVSFA_IT");
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
            // Uses the same two-name device test as the belt-speed item; on other devices
            // editButton is left untouched.
            if (commonFunctions.getDeviceName() == "iPC10K" ||
                commonFunctions.getDeviceName() == "iPC10010")
            {
                this.editButton.Enabled = true;
            }

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 外部トレイモーター速度調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjExtMotorSpd()
        {
            // Shows L_EXT_MOTOR_SPD as a raw number, with the same device-dependent edit button as
            // the belt and second-fixing speed items.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVIOA_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVIOA_IT");
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
            // editButton is enabled only for the two listed device names; getDeviceName is queried
            // once more for the second comparison when the first fails.
            if (commonFunctions.getDeviceName() == "iPC10K" ||
                commonFunctions.getDeviceName() == "iPC10010")
            {
                this.editButton.Enabled = true;
            }

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// バイパストレイモーター速度調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjBypassMotorSpd()
        {
            // Shows L_BYPASS_MOTOR_SPD as a raw number and enables editing unconditionally.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBA_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBA_IT");
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.L_BYPASS_MOTOR_SPD).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
            this.editButton.Enabled = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 用紙搬送コントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjCarrierAir()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANFPCON_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANFPCON_IT");
            // The raw number is shown, and this setter never touches editButton, so its state
            // comes from whatever ran before.
            this.valueLabel1.Text = this.createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.CARRIER_AIR).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 重送検知のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjDoubleFeedDetect()
        {
            // Maps DOUBLE_FEED_DETECT to one of three localized labels; the value is not shown as
            // a number.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_DOUBLEFEED_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_DOUBLEFEED_IT");

            // Only 1 gives the ON text and only 2 the OFF text; every other value, including 0 and
            // negatives, falls to the DOUBLEFDAUTO text. The parameter is read again for the
            // second comparison rather than cached.
            if (this.createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.DOUBLE_FEED_DETECT) == 1)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ON_TX");
            }
            else if (this.createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.DOUBLE_FEED_DETECT) == 2)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
            }
            else
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_DOUBLEFDAUTO_TX");
            }
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 2定着セパレートプレートのコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjFix2SeparatePlate()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_SPCLW_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_SPCLW_IT");

            // The codes differ from double-feed detection: 1 gives ON, -1 gives OFF, and any other
            // value such as 0 or 2 gives the SPCLWAUTO text.
            if (this.createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.FIX2_SEPARTE_PLATE) == 1)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ON_TX");
            }
            else if (this.createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.FIX2_SEPARTE_PLATE) == -1)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
            }
            else
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_SPCLWAUTO_TX");
            }
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// Creaseのコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxCrease()
        {
            // Shows CREASE as a raw number and enables editing unconditionally.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_WINKLEMEASURE_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_WINKLEMEASURE_IT");
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.CREASE).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
            this.editButton.Enabled = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// サドル折り設定(折り方)
        /// のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjSaddleFld()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSFLDPOSI_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSDLFLDP_IT");
            // SADDLE_FOLD is stored in hundredths. Dividing by 100f gives a float, and "0.00"
            // keeps two decimals, so 250 becomes "2.50", -7 becomes "-0.07" and 0 becomes "0.00".
            // The decimal separator follows the current culture.
            this.valueLabel1.Text = (createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.SADDLE_FOLD) / 100f).ToString("0.00");
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 三つ折り/Zあおり折り設定
        /// のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjFld()
        {
            // The only setter besides the roller-position one that fills the second label row. It
            // shows FOLD and SADDLE, both in hundredths.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSDSTSET_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSSFLDP_IT");
            // FOLD uses the same hundredths scale as the saddle-fold item, so a stored 125 is
            // shown as "1.25".
            this.valueLabel1.Text = (createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.FOLD) / 100f).ToString("0.00");
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            // The second row shows SADDLE with the same /100 and two-decimal format. itemLabel2
            // and valueLabel2 are switched on here, and nothing in this setter group switches them
            // off again.
            this.itemLabel2.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CHNGFSP_IT");
            this.valueLabel2.Text = (createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.SADDLE) / 100f).ToString("0.00");
            this.itemLabel2.Visible = true;
            this.valueLabel2.Visible = true;

            this.lineLabel.Visible = false;
            // editButton is enabled after both rows are filled; the order does not change the
            // result, since no code here reads the button state.
            this.editButton.Enabled = true;
        }

        /// <summary>
        /// 穴開け位置調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjPunchHl()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJHOLEPP_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJHOLEPP_IT");
            // PUNCH_HOLE is stored in tenths and shown with one decimal, so 25 becomes "2.5", -3
            // becomes "-0.3" and 0 becomes "0.0".
            this.valueLabel1.Text = (createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.PUNCH_HOLE) / 10f).ToString("0.0");
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 裏面位置揃いタイミング調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjFBRegistInterval()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_USYRJADJINTV_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_USYRJADJINTV_IT");
            // FRONT_BACK_REGIST_INTERVAL is shown unscaled, and editing is enabled for it without
            // a device check.
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.FRONT_BACK_REGIST_INTERVAL).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
            this.editButton.Enabled = true;
        }

        /// <summary>
        /// 表面・裏面 倍率調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjFrontBackAdjustOffset()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_FRBKADJOFST_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_FRBKADJOFST_IT");
            // REG_ADJ_VMAG is stored in hundredths, so 105 is shown as "1.05" and -20 as "-0.20".
            this.valueLabel1.Text = (createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.REG_ADJ_VMAG) / 100f).ToString("0.00");
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
            this.editButton.Enabled = true;
        }

        /// <summary>
        /// 冷却区間での紙搬送調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjPaperConveyanceInCoolingArea()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJSTPCNT_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJSTPCNT_IT");
            // AJSTPCNT is stored in tenths, so 12 is shown as "1.2"; this setter leaves editButton
            // unchanged.
            this.valueLabel1.Text = (createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.AJSTPCNT) / 10f).ToString("0.0");
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 2T片面時ローラ間優先調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdj2TransRollerPosition()
        {
            // Shows a three-way choice label in the first row and a raw number in the second row.
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_2TRLLRPSTN_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_2TRLLRPSTN_IT");

            // SIDE2_POS picks the label: 0 gives the AUTOSPDPRORTY text and 1 the SPRTPRORTY text.
            // Any other value, such as 2 or -1, gives the IMGPRORTY text.
            if (this.createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_POS) == 0)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_AUTOSPDPRORTY_TX");
            }
            else if (this.createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_POS) == 1)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_SPRTPRORTY_TX");
            }
            else
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_IMGPRORTY_TX");
            }
            // The second row shows BACKUP_SHEET as an unscaled number next to the 2TRLLRBKUPSHT
            // item label.
            this.itemLabel2.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_2TRLLRBKUPSHT_IT");
            this.valueLabel2.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.BACKUP_SHEET).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
            this.itemLabel2.Visible = true;
            this.valueLabel2.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// 画質重視時の印刷速度低下量調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjPrintSpeedLossForImageQualityPriority()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CHGPRCSSPD_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CHGPRCSSPD_IT");
            // CHGPRCSSPD is shown as a raw number; this setter changes neither editButton nor the
            // second row.
            this.valueLabel1.Text = createMedia.Param.GetParam(
                MediaParamConst.ADJ_PARAM.CHGPRCSSPD).ToString();
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;

            this.lineLabel.Visible = false;
        }

        /// <summary>
        /// エンボス深さ調整のコントロールを作成する関数
        /// </summary>
        private void SetMediaAdjParamGroupBoxAdjEmbossDepth()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.groupBox1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ENBOSDPTH_TX");
            this.itemLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ENBOSDPTH_IT");

            // Only the value 0 gives the SHALLOW text; any nonzero value, positive or negative,
            // gives the DEEP text.
            if (this.createMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.TRENCH_DEPTH) == 0)
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_SHALLOW_TX");
            }
            else
            {
                this.valueLabel1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_DEEP_TX");
            }
            this.groupBox1.Visible = true;
            this.itemLabel1.Visible = true;
            this.valueLabel1.Visible = true;
        }

        #endregion

        #region 紙種登録オプション画面(Media Adjust Setting)に関する処理

        /// <summary>
        /// 紙種登録オプション画面(Media Adjust Setting)に関する
        /// パラメーターをグループボックスに設定する関数
        /// </summary>
        private void SetMediaAdjParamGroupBox()
        {
            // Chooses the display for the selected grid row. The choice is made by comparing the
            // row's visible text, not by an item code.
            CommonFunctions commonFunctions = new CommonFunctions();

            // Runs before any setter, so a matching setter's changes are applied on top of
            // whatever this call leaves. If no item text matches, only this call's effect remains.
            InitAdjValueStatusGroup();

            // The first-column cell of row dataGridView1SelectedRowIndex must hold a non-null
            // value at a valid index, or the ToString call or the indexer throws. The branches are
            // tested in order and the first equal text wins, so if two message IDs resolved to the
            // same text, only the earlier branch would run. The cell text and the message are
            // fetched again for every branch tested.
            if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJGLOSFB_TX") ||
              dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_PAPGROSS_TX"))
            {
                // Either of two grid texts, ADJGLOSFB or PAPGROSS, selects the same setter.
                this.SetMediaAdjParamGroupBoxAdjGrosFb();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdj2TransV();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_LEADBIAS_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjTpBias();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_COCRTENDTNR_TX"))
            {
                this.SetMediaAdjParamGroupBoxCocrtendTnr();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ANTISTATICB_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjTransBias();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJITBICL_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjItbClnBias();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_TNRAMOUNTREDMD_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjTonnerQty();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPRITVOL_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdj1TransV();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPAPERCURV_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjLoop();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPAPERRLSPD_TX"))
            {
                // Every branch calls exactly one setter, and only the matched setter changes the
                // panel after the initial reset call.
                this.SetMediaAdjParamGroupBoxAdjRegistSpeed();

            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_CRCIMGFSCRTCH_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjReviseScrape();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFIXPRS_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFixPressure();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFIXSPD_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFixSpeed();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjImg();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJLEADTAILM_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjBlnk();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_SECBELTSPD_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjTransBeltSpeed();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ATADJLREDGEAL_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjSideRegistAuto();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANLV_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjPckUpAir();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBF_TX"))
            {
                // From this branch on, each caption ID matches the _TX ID that the called setter
                // above sets as its groupBox1 caption. Renaming an ID in one place means changing
                // it in both.
                this.SetMediaAdjParamGroupBoxAdjTransBeltSpd();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_TWOSIDEDCARL2_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjDupDecurler();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVFFA_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFix1MotorSpd();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_TNDMPAP_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjTandemMotorSpd();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVSFA_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFix2MotorSpd();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVIOA_TX"))
            {
                // The external-tray speed item has a device-dependent edit button, so whether the
                // user can edit it after this branch depends on the device name.
                this.SetMediaAdjParamGroupBoxAdjExtMotorSpd();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBA_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjBypassMotorSpd();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANFPCON_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjCarrierAir();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_DOUBLEFEED_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjDoubleFeedDetect();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_SPCLW_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFix2SeparatePlate();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_WINKLEMEASURE_TX"))
            {
                this.SetMediaAdjParamGroupBoxCrease();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_CURLCRRLV_TX"))
            {
                this.SetMediaAdjParamGroupBoxCurl();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJCREEP_TX"))
            {
                this.SetMediaAdjParamGroupBoxCreep();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSFLDPOSI_TX"))
            {
                // Both fold branches call setters that divide the stored value by 100 for display.
                // The saddle-fold setter does not enable editButton, and the fold setter does.
                this.SetMediaAdjParamGroupBoxAdjSaddleFld();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSDSTSET_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFld();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJHOLEPP_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjPunchHl();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_USYRJADJINTV_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFBRegistInterval();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_FRBKADJOFST_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjFrontBackAdjustOffset();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJSTPCNT_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjPaperConveyanceInCoolingArea();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
              commonFunctions.GetMessageFromMessage_ID("MCT_COM_2TRLLRPSTN_TX"))
            {
                // The roller-position item is one of the two that fill the second label row.
                this.SetMediaAdjParamGroupBoxAdj2TransRollerPosition();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
                commonFunctions.GetMessageFromMessage_ID("MCT_COM_CHGPRCSSPD_TX"))
            {
                this.SetMediaAdjParamGroupBoxAdjPrintSpeedLossForImageQualityPriority();
            }
            else if (dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() ==
                commonFunctions.GetMessageFromMessage_ID("MCT_COM_ENBOSDPTH_TX"))
            {
                // This is the last branch and there is no final else, so unrecognized text leaves
                // the panel as InitAdjValueStatusGroup left it.
                this.SetMediaAdjParamGroupBoxAdjEmbossDepth();
            }
        }
        #endregion

        #region 各調整値の編集

        /// <summary>
        /// 各調整値の編集が選択されたときの処理です。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void editButton_Click(object sender, EventArgs e)
        {
            // The handler checks Enabled itself, so a call while the button is disabled does
            // nothing. Whether a click gets through depends on which setter, and for some items
            // which device name, was in effect when the item was selected.
            if (!this.editButton.Enabled)
            {
                return;
            }
            // This is reached only while editButton is enabled, which the setters above do for
            // some items, for a few of them only on the two listed device names.
            ShowClickedAdjustEditDialog();
        }
        #endregion
    }

}

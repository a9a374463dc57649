/*
 * Lets the user adjust two fan values of a deck's Media, PICKUP_AIR and PICKUP_AIR_SEPARATE, each
 * through a text box and a pair of up/down buttons, keeping each value within the min and max
 * reported by media.Param. On load it shows the separate-fan controls only for two device names,
 * fills both boxes from the media and applies the form font. Every edit path (Validating, the
 * Enter key and the buttons) clamps the value, updates which buttons are enabled and compares the
 * text with the last applied text to set a changed flag. checkApply then enables applyButton while
 * either flag is set, updateMedia writes both box values into a Media, and button1_Click takes the
 * current text as the new baseline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    public partial class FrmAdjPickUpAir : FormAdjBase
    {
        /// <summary>
        /// Static, so these flags are shared by every instance of this form; a value left true by
        /// one instance stays set for the next one until an edit or button1_Click resets it.
        /// </summary>
        private static Boolean pickUpAir_changed = false;
        private static Boolean separate_changed = false;
        /// <summary>
        /// Baseline text for each box: set from the media in setInitValue and again in
        /// button1_Click, compared with the box text to decide the changed flags, and written back
        /// into the box when its text does not parse.
        /// </summary>
        private String lastPickUpAirInput;
        private String lastSeparateInput;

        public FrmAdjPickUpAir(Media DeckMedia, Byte dkID, Int32 openStatus) : base(DeckMedia, dkID, openStatus)
        {
            // InitializeComponent must run first because initContName and setLabel write into the
            // controls it creates.
            InitializeComponent();
            initContName();
            setLabel();
        }

        public FrmAdjPickUpAir(Byte MediaDeckID, Media DeckMedia) : base(MediaDeckID, DeckMedia)
        {
            // Same start-up order as the other constructor; only the base constructor arguments
            // differ.
            InitializeComponent();
            initContName();
            setLabel();
        }

        private void FrmAdjPickUpAir_Load(object sender, EventArgs e)
        {
            CommonFunctions cmnFunc = new CommonFunctions();

            //iPC10K(8分割ファン付き)、iPC10010分割ファンはiPC10Cと併売していない機種を対象
            if (cmnFunc.getDeviceName().Equals("iPC10K") || cmnFunc.getDeviceName().Equals("iPC10010"))
            {
                // The separate-fan controls are shown only for these two device names; when
                // hidden, the box is still filled by setInitValue and its value is still written
                // by updateMedia.
                this.separateLabel.Visible = true;
                this.separateTextBox.Visible = true;
                this.separateButtonDown.Visible = true;
                this.separateButtonUp.Visible = true;
                this.separateLabelRange.Visible = true;
            }
            else
            {
                this.separateLabel.Visible = false;
                this.separateTextBox.Visible = false;
                this.separateButtonDown.Visible = false;
                this.separateButtonUp.Visible = false;
                this.separateLabelRange.Visible = false;
            }
            // Loads both values and the button states after visibility is decided.
            setInitValue(this.dkMedia);

            //-----------------------
            //フォントサイズの設定
            //-----------------------
            Font formFont = cmnFunc.getFormFont(DefaultFont);

            //画面内の全コントロール取得
            Control[] ctrlls = cmnFunc.GetAllControls(this);

            //ここでフォント変更
            this.Font = formFont;

            //領域外調査用ツール
            CommonFunctionsDebug debug = new CommonFunctionsDebug();
            // The control array was collected before the form font changed; each non-null control
            // then gets formFont set directly.
            debug.OutputRyouikiListItemName(this);

            foreach (Control ctrll in ctrlls)
            {
                if (ctrll != null)
                {
                    ctrll.Font = formFont;
                    debug.OutputRyouikiListItemData(ctrll);
                }
            }

            //ボタンのラベル調整
            this.setButtonLabel();

            //フォームをアクティブに
            this.Activate();
        }

        /// <summary>
        /// Must run after the font loop in the Load handler, which would otherwise overwrite these
        /// four buttons with formFont; it puts back the 14 point bold font the designer gave them.
        /// </summary>
        private void setButtonLabel()
        {
            // 前後ボタンの文字サイズ調整
            Font fnt14 = new Font("MS UI Gothic", 14f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(128)));
            pickUpAirButtonDown.Font = fnt14;
            pickUpAirButtonUp.Font = fnt14;
            separateButtonDown.Font = fnt14;
            separateButtonUp.Font = fnt14;
        }

        private void setLabel()
        {
            // Rangeラベル
            this.pickUpAirLabelRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.PICKUP_AIR).ToString()
                                          + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.PICKUP_AIR).ToString() + ")";
            // Replaces the designer text with the real range: with min -5 and max 5 the result is
            // "(-5-+5)"; with min 0 and max 3 it is "(0-+3)".
            this.separateLabelRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE)
                                          + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE).ToString() + ")";
        }

        private void checkApply()
        {
            // Apply stays enabled while either value differs from its baseline, so undoing one
            // change still leaves Apply on if the other is changed.
            if (pickUpAir_changed == false
                && separate_changed == false)
            {
                this.applyButton.Enabled = false;
            }
            else
            {
                this.applyButton.Enabled = true;
            }
        }

        /// <summary>
        /// Only disables buttons at the bounds and never enables them, so both start enabled unless
        /// the value is already at a limit; if min equals max, both buttons of that row are
        /// disabled.
        /// </summary>
        private void setInitValue(Media media)
        {
            short present;
            short present_separate;
            short max = media.Param.GetMax(MediaParamConst.ADJ_PARAM.PICKUP_AIR);
            short min = media.Param.GetMin(MediaParamConst.ADJ_PARAM.PICKUP_AIR);

            present = media.Param.GetParam(MediaParamConst.ADJ_PARAM.PICKUP_AIR);
            present_separate = media.Param.GetParam(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE);

            this.pickUpAirTextBox.Text = present.ToString();
            this.lastPickUpAirInput = pickUpAirTextBox.Text;
            this.separateTextBox.Text = present_separate.ToString();
            this.lastSeparateInput = separateTextBox.Text;

            if (present == max)
            {
                this.pickUpAirButtonUp.Enabled = false;
            }

            if (present == min)
            {
                this.pickUpAirButtonDown.Enabled = false;
            }

            // The separate row uses its own max and min, read separately from the PICKUP_AIR
            // range.
            if (present_separate == media.Param.GetMax(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE))
            {
                this.separateButtonUp.Enabled = false;
            }

            if (present_separate == media.Param.GetMin(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE))
            {
                this.separateButtonDown.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box, so a typed value is clamped and counted before the user
        /// moves on.
        /// </summary>
        private void PickUpAirTextBox_Validating(Object sender, EventArgs e)
        {
            this.CheckPicKUpAirValue(this.pickUpAirTextBox, this.pickUpAirButtonUp, this.pickUpAirButtonDown);
        }

        private void PickUpAirTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Enter (carriage return) runs the same check while the focus stays in the box.
            if (e.KeyChar == '\r')
            {
                this.CheckPicKUpAirValue(this.pickUpAirTextBox, this.pickUpAirButtonUp, this.pickUpAirButtonDown);
            }
        }

        /// <summary>
        /// Parses the box text as a short and clamps it to the PICKUP_AIR range. With max 5, typing
        /// "9" gives up disabled, down enabled, focus on down and text "5"; a value exactly at a
        /// limit takes the same branch. Text that does not parse, such as "", "-" or "a", is
        /// replaced by the baseline and leaves the buttons and flag as they were. MaxLength 2
        /// limits input to values such as "-5" or "12".
        /// </summary>
        private void CheckPicKUpAirValue(TextBox txBox, Button btnU, Button btnD)
        {
            short number;
            short max = this.dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.PICKUP_AIR);
            short min = this.dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.PICKUP_AIR);

            if (short.TryParse(txBox.Text, out number))
            {
                if (number >= max)
                {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    // Focus goes to the button that is still usable, since the other one has just
                    // been disabled.
                    btnD.Focus();
                    number = max;
                }
                else if (number <= min)
                {
                    btnU.Enabled = true;
                    btnU.Focus();
                    btnD.Enabled = false;
                    number = min;
                }
                else
                {
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }

                txBox.Text = number.ToString();
                // Typing back to the baseline clears the flag, so Apply can turn off again.
                if (txBox.Text.Equals(this.lastPickUpAirInput) == false)
                {
                    pickUpAir_changed = true;
                    this.checkApply();
                }
                else
                {
                    pickUpAir_changed = false;
                    this.checkApply();
                }
            }
            else
            {
                txBox.Text = this.lastPickUpAirInput;
            }
        }

        private void SeparateTextBox_Validating(Object sender, EventArgs e)
        {
            this.CheckSeparateValue(this.separateTextBox, this.separateButtonUp, this.separateButtonDown);
        }

        private void SeparateTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.CheckSeparateValue(this.separateTextBox, this.separateButtonUp, this.separateButtonDown);
            }
        }

        /// <summary>
        /// Same clamp, button and flag logic as CheckPicKUpAirValue, but using the
        /// PICKUP_AIR_SEPARATE range and lastSeparateInput.
        /// </summary>
        private void CheckSeparateValue(TextBox txBox, Button btnU, Button btnD)
        {
            CommonFunctions cmnFunc = new CommonFunctions();
            short number;
            short max = this.dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE);
            short min = this.dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE);

            if (short.TryParse(txBox.Text, out number))
            {
                if (number >= max)
                {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    btnD.Focus();
                    number = max;
                }
                else if (number <= min)
                {
                    btnU.Enabled = true;
                    btnU.Focus();
                    btnD.Enabled = false;
                    number = min;
                }
                else
                {
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }

                txBox.Text = number.ToString();
                if (txBox.Text.Equals(this.lastSeparateInput) == false)
                {
                    separate_changed = true;
                    this.checkApply();
                }
                else
                {
                    separate_changed = false;
                    this.checkApply();
                }
            }
            else
            {
                txBox.Text = this.lastSeparateInput;
            }

        }

        /// <summary>
        /// Writes both box values into the media; Int16.Parse throws if either box holds text that
        /// is not a number.
        /// </summary>
        protected override void updateMedia(Media media)//レシピ保存
        {
            base.updateMedia(media);
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.PICKUP_AIR, Int16.Parse(this.pickUpAirTextBox.Text));
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE, Int16.Parse(this.separateTextBox.Text));
        }

        protected override void checkDefaultMedia(Media media)
        {
            base.checkDefaultMedia(media);
            // Adds a default check for the ADJ_PICKUP_AIR adjustment after the base checks.
            media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_PICKUP_AIR);
        }

        /// <summary>
        /// Picks the range by comparing the box reference with separateTextBox, then adds one and
        /// clamps. From 4 with max 5 the result is 5, so up is disabled and focus moves to down.
        /// Below the max it only re-enables down, because a step up always leaves room to step
        /// down.
        /// </summary>
        private void upButton(Button btnU, Button btnD, TextBox txBox)
        {
            short number;
            short max = this.dkMedia.Param.GetMax(txBox == this.separateTextBox ? MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE : MediaParamConst.ADJ_PARAM.PICKUP_AIR);
            number = Int16.Parse(txBox.Text);
            number++;

            if (number >= max)
            {
                number = max;
                btnD.Focus();
                btnU.Enabled = false;
            }
            else
            {
                btnD.Enabled = true;
            }
            txBox.Text = number.ToString();
            // The changed flag is chosen by box identity, the same way the max was chosen.
            if (txBox == this.pickUpAirTextBox)
            {
                if (txBox.Text.Equals(this.lastPickUpAirInput) == false)
                {
                    pickUpAir_changed = true;
                }
                else
                {
                    pickUpAir_changed = false;
                }
                this.checkApply();
            }
            else if (txBox == this.separateTextBox)
            {
                if (txBox.Text.Equals(this.lastSeparateInput) == false)
                {
                    separate_changed = true;
                }
                else
                {
                    separate_changed = false;
                }
                this.checkApply();
            }
            else
            {
                Console.WriteLine("Not front or back");
            }
        }

        /// <summary>
        /// Mirror of upButton: subtracts one and clamps to the min. From -4 with min -5 the result
        /// is -5, so down is disabled and focus moves to up; above the min it only re-enables up.
        /// </summary>
        private void downButton(Button btnU, Button btnD, TextBox txBox)
        {
            short number;
            short min = this.dkMedia.Param.GetMin(txBox == this.separateTextBox ? MediaParamConst.ADJ_PARAM.PICKUP_AIR_SEPARATE : MediaParamConst.ADJ_PARAM.PICKUP_AIR);
            number = Int16.Parse(txBox.Text);
            number--;

            if (number <= min)
            {
                number = min;
                btnU.Focus();
                btnD.Enabled = false;
            }
            else
            {
                btnU.Enabled = true;
            }
            txBox.Text = number.ToString();
            if (txBox == this.pickUpAirTextBox)
            {
                if (txBox.Text.Equals(this.lastPickUpAirInput) == false)
                {
                    pickUpAir_changed = true;
                }
                else
                {
                    pickUpAir_changed = false;
                }
                this.checkApply();
            }
            else if (txBox == this.separateTextBox)
            {
                if (txBox.Text.Equals(this.lastSeparateInput) == false)
                {
                    separate_changed = true;
                }
                else
                {
                    separate_changed = false;
                }
                this.checkApply();
            }
            else
            {
                Console.WriteLine("Not front or back");
            }
        }

        /// <summary>
        /// Each click handler passes its row's up button, down button and text box in the order
        /// upButton and downButton expect.
        /// </summary>
        private void PickUpAirButtonUp_Click(Object sender, EventArgs e)
        {
            this.upButton(this.pickUpAirButtonUp, this.pickUpAirButtonDown, this.pickUpAirTextBox);
        }

        private void PickUpAirButtonDown_Click(Object sender, EventArgs e)
        {
            this.downButton(this.pickUpAirButtonUp, this.pickUpAirButtonDown, this.pickUpAirTextBox);
        }

        private void SeparateButtonUp_Click(Object sender, EventArgs e)
        {
            this.upButton(this.separateButtonUp, this.separateButtonDown, this.separateTextBox);
        }

        private void SeparateButtonDown_Click(Object sender, EventArgs e)
        {
            this.downButton(this.separateButtonUp, this.separateButtonDown, this.separateTextBox);
        }


        /// <summary>
        /// After the base handler runs, the current box texts become the baseline and both flags
        /// are cleared, so later edits are compared with these values instead of the ones loaded at
        /// start.
        /// </summary>
        protected override void button1_Click(Object sender, EventArgs e)
        {
            base.button1_Click(sender, e);
            this.lastPickUpAirInput = this.pickUpAirTextBox.Text;
            this.lastSeparateInput = this.separateTextBox.Text;
            pickUpAir_changed = false;
            separate_changed = false;
        }
        #region Init表示文字列取得

        /// <summary>
        /// Each control gets its text looked up by message ID, and that ID is kept in its Tag; the
        /// range labels get only a Tag here because setLabel builds their text from the media
        /// range.
        /// </summary>
        private void initContName()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            this.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANLV_TX");
            this.Tag = "MCT_COM_ADJFANLV_TX";

            labelInfo.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANLV_MS");
            labelInfo.Tag = "MCT_COM_ADJFANLV_MS";

            pickUpAirLabel.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSIDEFAN_IT");
            pickUpAirLabel.Tag = "MCT_COM_ADJSIDEFAN_IT";

            separateLabel.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJOVHFAN_IT");
            separateLabel.Tag = "MCT_COM_ADJOVHFAN_IT";

            pickUpAirButtonUp.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            pickUpAirButtonUp.Tag = "MCT_COM_PLUS_KT";

            separateButtonUp.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            separateButtonUp.Tag = "MCT_COM_PLUS_KT";

            pickUpAirButtonDown.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            pickUpAirButtonDown.Tag = "MCT_COM_MINUS_KT";

            separateButtonDown.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            separateButtonDown.Tag = "MCT_COM_MINUS_KT";

            pickUpAirLabelRange.Tag = "MCT_COM_SETM1P1_TX";
            separateLabelRange.Tag = "MCT_COM_SETM1P1_TX";

        }
        #endregion Init表示文字列取得
    }
}

/*
 * Drives a settings dialog that adjusts two signed short bias values, one for each side, for the
 * media handled by the FormAdjBase parent, and writes them back into that media's parameter set.
 * Each value can be typed into a text box, confirmed with Enter or by leaving the box, or stepped
 * with plus and minus buttons. Every path clamps the value to the parameter's min and max, enables
 * or disables the step buttons at the bounds, and compares the new text with a stored baseline to
 * set a per-side changed flag. The apply button is enabled while either flag is set. After an
 * apply the baseline and the flags are reset, and updateMedia copies both text boxes into the
 * media. The second side's controls are shown only for two specific device names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    public class FrmAdjTransferBias : FormAdjBase
    {
        /// <summary>
        /// Set when side one's text differs from lastTransferBias. This field is static, so one
        /// flag is shared by every instance of this form.
        /// </summary>
        private static bool transfer_bias_changed = false;
        /// <summary>
        /// The same kind of flag for side two, compared against lastTransferBiasSide2. It is also
        /// static and shared across instances.
        /// </summary>
        private static bool transfer_bias_side2_changed = false;
        /// <summary>
        /// Baseline text for side one: the value loaded from the media, or the text at the last
        /// apply. Change detection compares strings against it, so it must hold the same normalized
        /// form that short.ToString produces.
        /// </summary>
        string lastTransferBias;
        /// <summary>
        /// Baseline text for side two. It follows the same rules as lastTransferBias.
        /// </summary>
        string lastTransferBiasSide2;

        #region デザイナ生成

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label item1_rangeLabel;
        private System.Windows.Forms.Button item1_buttonUp;
        private System.Windows.Forms.TextBox item1_adj_textBox;
        private System.Windows.Forms.Button item1_buttonDown;
        private System.Windows.Forms.Label item2_rangeLabel;
        private System.Windows.Forms.Button item2_buttonUp;
        private System.Windows.Forms.Button item2_buttonDown;
        private System.Windows.Forms.TextBox item2_adj_textBox;
        private System.Windows.Forms.Label item2_label;
        private System.Windows.Forms.Label item1_label;
        private System.Windows.Forms.Label infoLabel;

        #endregion

        #region 初期化＋Disposeメソッド

        /// <summary>
        /// This constructor does not call setLabel, so both range labels keep the text set by the
        /// designer.
        /// </summary>
        public FrmAdjTransferBias()
        {
            InitializeComponent();
            initContName();
        }

        /// <summary>
        /// InitializeComponent must run before initContName and setLabel, because both write to
        /// controls that it creates. setLabel reads dkMedia, which the base constructor is expected
        /// to supply.
        /// </summary>
        public FrmAdjTransferBias(Media DeckMedia)
            : base(DeckMedia)
        {
            InitializeComponent();
            initContName();
            setLabel();
        }

        public FrmAdjTransferBias(Media DeckMedia, byte dkID, int openStatus)
            : base(DeckMedia, dkID, openStatus)
        {
            InitializeComponent();
            initContName();
            setLabel();
        }

        public FrmAdjTransferBias(byte MediaDeckID, Media DeckMedia)
            : base(MediaDeckID, DeckMedia)
        {
            InitializeComponent();
            initContName();
            setLabel();
        }
        #endregion
        #region 初期化メソッド
        //-----------------------------------------------------------------//
        // 機　能：   各パラメータを初期化する                              //
        // 返り値：   なし                                                 //
        // 引き数：   なし                                                 //
        // 機能説明： 媒体情報から各設定値を取得し、画面情報として表示する   //
        //-----------------------------------------------------------------//
        private void FrmAdjTransferBias_Load(object sender, System.EventArgs e)
        {
            // The second side's controls are visible only when the device name matches one of two
            // fixed strings. On any other device the value still sits in item2_adj_textBox and is
            // still written back by updateMedia.
            CommonFunctions cmn = new CommonFunctions();
            if (cmn.getDeviceName().Equals("iPC10K") || cmn.getDeviceName().Equals("iPC10010"))
            {
                item2_label.Visible = true;
                item2_adj_textBox.Visible = true;
                item2_buttonDown.Visible = true;
                item2_buttonUp.Visible = true;
                item2_rangeLabel.Visible = true;
            }
            else
            {
                item2_label.Visible = false;
                item2_adj_textBox.Visible = false;
                item2_buttonDown.Visible = false;
                item2_buttonUp.Visible = false;
                item2_rangeLabel.Visible = false;
            }
            // This fills both boxes and both baselines from dkMedia before any validation handler
            // can compare against them.
            setInitValue(this.dkMedia);

            // Every control found by GetAllControls gets the same display font. The debug helper
            // is also given the form and each non-null control along the way.
            Font displayFont = cmn.getFormFont(DefaultFont);
            Control[] conCollection = cmn.GetAllControls((Control)this);
            //コントロールのフォント設定
            this.Font = displayFont;
            CommonFunctionsDebug cmnDbg = new CommonFunctionsDebug();
            cmnDbg.OutputRyouikiListItemName(this);

            foreach (Control con in conCollection)
            {
                if (con != null)
                {
                    con.Font = displayFont;
                    cmnDbg.OutputRyouikiListItemData(con);
                }
            }

            // This has to run after the loop above, which overwrote the step buttons' fonts with
            // the display font. It restores the larger bold font on the four buttons.
            setButtonLabel();

            //このフォームをアクティブにする
            Activate();
        }
        #endregion

        #region Event処理系
        //-----------------------------------------------------------------//
        // 機　能：   各ボタンのフォントを設定する                          //
        // 返り値：   なし                                                 //
        // 引き数：   なし                                                 //
        //-----------------------------------------------------------------//
        private void setButtonLabel()
        {
            // These are the same font settings the designer gives the step buttons: 14 point bold,
            // in points, with the same character-set argument.
            Font simpleFont = new Font("MS UI Gothic", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

            item1_buttonDown.Font = simpleFont;
            item1_buttonUp.Font = simpleFont;

            item2_buttonDown.Font = simpleFont;
            item2_buttonUp.Font = simpleFont;
        }
        #endregion

        #region 範囲表示・適用判定系

        //---------------------------------------------------------------//
        // 機　能：設定範囲をラベルに表示する                            //
        // 返り値：なし                                                  //
        // 引き数：なし                                                  //
        //---------------------------------------------------------------//
        private void setLabel()
        {
            // The range text has the form "(min-+max)". For example, a min of -5 and a max of 5
            // gives "(-5-+5)". Each side uses its own parameter's bounds.
            this.item1_rangeLabel.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS).ToString() + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS).ToString() + ")";
            this.item2_rangeLabel.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2).ToString() + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2).ToString() + ")";
        }
        #region 『適用』ボタンのEnabled判定処理
        //-----------------------------------------------------------------//
        // 機　能：オモテ、ウラの設定値に変更が                            // 
        //      あったかに応じて、適用ボタンのEnabled状態を制御する        //
        // 返り値：なし                                                    //
        // 引き数：なし                                                    //
        //-----------------------------------------------------------------//
        private void checkApply()
        {
            // The apply button is enabled when at least one side differs from its baseline, and
            // disabled only when both flags are clear.
            if (!transfer_bias_changed && !transfer_bias_side2_changed)
                this.applyButton.Enabled = false;
            else
            {
                this.applyButton.Enabled = true;
            }
        }
        #endregion
        #endregion

        #region 初期画面表示
        //-----------------------------------------------------------------//
        // 機　能：   各設定値を表示する                                    //
        // 返り値：   なし                                                 //
        // 引き数：   media : 媒体情報                                     //
        // 機能説明： 媒体情報から各設定値を取得し、画面情報として表示する  //
        //-----------------------------------------------------------------//
        private void setInitValue(Media media)
        {
            // The bounds and current values are all shorts taken from media.Param, one pair of
            // bounds for each side.
            short max, min, max2, min2, transfer_bias, transfer_bias_side2;

            max = media.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);
            min = media.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);
            max2 = media.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2);
            min2 = media.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2);

            transfer_bias = media.Param.GetParam(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);
            transfer_bias_side2 = media.Param.GetParam(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2);

            item1_adj_textBox.Text = transfer_bias.ToString();
            // The baseline is taken from the text box, not from the short, so later string
            // comparisons match exactly what ToString produced.
            lastTransferBias = item1_adj_textBox.Text;
            item2_adj_textBox.Text = transfer_bias_side2.ToString();
            lastTransferBiasSide2 = item2_adj_textBox.Text;

            // This only ever disables buttons. Buttons start out enabled, so a value at the max
            // disables Up, and a value at the min disables Down. If min equals max, both are
            // disabled.
            if (transfer_bias == max)
                this.item1_buttonUp.Enabled = false;
            if (transfer_bias == min)
                this.item1_buttonDown.Enabled = false;

            if (transfer_bias_side2 == max2)
                this.item2_buttonUp.Enabled = false;
            if (transfer_bias_side2 == min2)
                this.item2_buttonDown.Enabled = false;
        }
        #endregion


        #region パネルのボタンイベント
        //-----------------------------------------------------------------//
        // 機　能：   テキストボックスから項目がフォーカスアウトした時に 　//
        //            呼び出される                                         //
        // 返り値：   なし                                                 //
        // 引き数：   sender: このイベントを発生させたオブジェクト         //
        //            e: イベントデータを格納しているEventArgs             //
        // 機能説明： 入力値を確認し、変更有無に応じて適用ボタンの状態を   // 
        //            切り替えます                                         //
        //-----------------------------------------------------------------//
        #region TransferBiasTextBox_Validating
        private void TransferBiasTextBox_Validating(object sender, EventArgs e)
        {
            // This is wired to the text box's Validating event, so it runs when focus leaves side
            // one's box. The cancel argument is never set, so focus is always allowed to move.
            CheckTransferBiasValue(this.item1_adj_textBox, this.item1_buttonUp, this.item1_buttonDown);
        }
        #endregion

        #region TransferBiasTextBox_KeyPress
        //-----------------------------------------------------------------//
        // 機　能：   テキストボックスでキーが押された時に                 //
        //            呼び出されます                                       //
        // 返り値：   なし                                                 //
        // 引き数：   sender: このイベントを発生させたオブジェクト         //
        //            e: イベントデータを格納しているKeyPressEventArgs     //
        // 機能説明： Enterキーが押された場合、入力値を確認します         //
        //-----------------------------------------------------------------//
        private void TransferBiasTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key triggers the check. Other characters are typed normally, and the
            // designer's MaxLength of 2 limits entries to values such as "-5" or "12".
            if (e.KeyChar == (char)Keys.Return)
                CheckTransferBiasValue(this.item1_adj_textBox, this.item1_buttonUp, this.item1_buttonDown);
        }
        #endregion

        #region CheckTransferBiasValue
        //-----------------------------------------------------------------//
        // 機　能：オモテの入力値を設定範囲内に収め、ボタンの状態を更新する//
        // 返り値：なし                                                  //
        // 引き数：txBox ：変更対象となるテキストボックスの　参照         // 
        //      btnU ：設定値をUpする　ボタンの参照                      //
        //      btnD ：設定値をDownする ボタンの参照                     //
        //-----------------------------------------------------------------//
        private void CheckTransferBiasValue(TextBox txBox, Button btnU, Button btnD)
        {

            // Side one is always checked against the TRANSFER_BIAS bounds, whichever text box is
            // passed in.
            short max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);
            short min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);
            short val;

            // Text that does not parse as a short, such as "", "-", or "a", is replaced with the
            // baseline. The changed flag and the apply button are then left as they were.
            if (Int16.TryParse(txBox.Text, out val))
            {
                // Values at or past a bound are clamped, the button pointing past the bound is
                // disabled, and focus moves to the other button. For example, with a max of 5,
                // typing "9" gives "5", with Up disabled and Down focused.
                if (val >= max)
                {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    btnD.Focus();
                    val = max;
                }
                else if (val <= min)
                {                    
                    btnU.Enabled = true;                    
                    btnU.Focus();
                    btnD.Enabled = false;
                    val = min;
                }
                else
                {
                    // A value strictly inside the range enables both buttons and leaves focus
                    // where it is.
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }
                // Writing back val.ToString() normalizes the text. For example, "05" becomes "5",
                // so the comparison against the baseline that follows is not thrown off by
                // formatting.
                txBox.Text = val.ToString();

                // Returning to the baseline value clears the flag again. For example, if the
                // baseline is "0", typing "3" sets the flag, and typing "0" afterwards clears it.
                if (!txBox.Text.Equals(this.lastTransferBias))
                {
                    transfer_bias_changed = true;
                }
                else
                {
                    transfer_bias_changed = false;
                }
                this.checkApply();
            }
            else
            {
                txBox.Text = this.lastTransferBias;
            }
        }
        #endregion



        //-----------------------------------------------------------------//
        // 機　能：   テキストボックスから項目がフォーカスアウトした時に 　//
        //            呼び出される                                         //
        // 返り値：   なし                                                 //
        // 引き数：   sender: このイベントを発生させたオブジェクト         //
        //            e: イベントデータを格納しているEventArgs             //
        // 機能説明： 入力値を確認し、変更有無に応じて適用ボタンの状態を   // 
        //            切り替えます                                         //
        //-----------------------------------------------------------------//
        #region TransferBiasSide2TextBox_Validating
        private void TransferBiasSide2_Validating(object sender, EventArgs e)
        {
            // This is side two's Validating handler. It runs when focus leaves item2_adj_textBox
            // and never cancels the focus change.
            CheckTransferBiasSide2Value(this.item2_adj_textBox, this.item2_buttonUp, this.item2_buttonDown);
        }
        #endregion

        #region TransferBiasSide2_KeyPress
        //-----------------------------------------------------------------//
        // 機　能：   テキストボックスでキーが押された時に                 //
        //            呼び出されます                                       //
        // 返り値：   なし                                                 //
        // 引き数：   sender: このイベントを発生させたオブジェクト         //
        //            e: イベントデータを格納しているKeyPressEventArgs     //
        // 機能説明： Enterキーが押された場合、入力値を確認します         //
        //-----------------------------------------------------------------//
        private void TransferBiasSide2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter triggers the side-two range check. Other keys pass through unchanged.
            if (e.KeyChar == (char)Keys.Return)
                CheckTransferBiasSide2Value(this.item2_adj_textBox, this.item2_buttonUp, this.item2_buttonDown);
        }
        #endregion

        #region CheckTransferBiasSide2Value
        //-----------------------------------------------------------------//
        // 機　能：ウラの入力値を設定範囲内に収め、ボタンの状態を更新する  //
        // 返り値：なし                                                  //
        // 引き数：txBox ：変更対象となるテキストボックスの　参照         // 
        //      btnU ：設定値をUpする　ボタンの参照                      //
        //      btnD ：設定値をDownする ボタンの参照                     //
        //-----------------------------------------------------------------//
        private void CheckTransferBiasSide2Value(TextBox txBox, Button btnU, Button btnD)
        {
            // The bounds come from TRANSFER_BIAS_SIDE2. Apart from that and the baseline it uses,
            // the logic matches CheckTransferBiasValue.
            short max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2);
            short min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2);
            short val;

            // Text that does not parse reverts to lastTransferBiasSide2, and
            // transfer_bias_side2_changed is left untouched.
            if (Int16.TryParse(txBox.Text, out val))
            {
                // This clamps to the side-two max or min and moves focus off the button that was
                // just disabled. For example, with a min of -5, typing "-8" gives "-5", with Down
                // disabled and Up focused.
                if (val >= max)
                {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    btnD.Focus();
                    val = max;
                }
                else if (val <= min)
                {
                    btnU.Enabled = true;
                    btnU.Focus();
                    btnD.Enabled = false;
                    val = min;
                }
                else
                {
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }
                txBox.Text = val.ToString();

                // The side-two flag tracks whether the normalized text differs from its baseline.
                // checkApply then combines it with the side-one flag.
                if (!txBox.Text.Equals(this.lastTransferBiasSide2))
                {
                    transfer_bias_side2_changed = true;
                }
                else
                {
                    transfer_bias_side2_changed = false;
                }
                this.checkApply();
            }
            else
            {
                txBox.Text = this.lastTransferBiasSide2;
            }
        }
        #endregion

        //---------------------------------------------------------------//
        // 機　能：入力された値を媒体情報に反映させる                    // 
        // 返り値：なし                                                  //
        // 引き数：media   : 媒体情報                                    //
        //---------------------------------------------------------------//
        #region updateMedia

        protected override void updateMedia(Media media)
        {

            // The base class update runs first, and then both bias values are stored. Each box's
            // text is parsed with short.Parse, which throws if the text is not a valid short.
            base.updateMedia(media);

            // Both sides are written on every update, including side two when its controls are
            // hidden.
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS, short.Parse(this.item1_adj_textBox.Text));
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2, short.Parse(this.item2_adj_textBox.Text));

        }
        #endregion

        //---------------------------------------------------------------//
        // 機　能：既定値媒体採用時、typeによる設定                      //
        // 返り値：なし                                                  //
        // 引き数：media   : 媒体情報                                    //
        //---------------------------------------------------------------//
        #region checkDefaultMedia
        protected override void checkDefaultMedia(Media media)
        {
            // Only the ADJ_TRANSFER_BIAS name is passed to CheckDefault here. It is a single name,
            // not one call per side.
            base.checkDefaultMedia(media);

            media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_TRANSFER_BIAS);
        }
        #endregion
        #region 上ボタンイベント
        /// <summary>
        /// The bounds are chosen by reference comparison: the side-two box uses
        /// TRANSFER_BIAS_SIDE2, and any other box uses TRANSFER_BIAS.
        /// </summary>
        private void upButton(Button btnU, Button btnD, TextBox txBox)
        {
            short max = dkMedia.Param.GetMax(txBox == item2_adj_textBox ? MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2 : MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);

            short val;

            // Int16.Parse throws if the box does not hold a valid short. Elsewhere in this form
            // the text is only ever written as val.ToString() or as a baseline.
            val = Int16.Parse(txBox.Text);
            val++;
            // Reaching or passing the max clamps the value, moves focus to Down, and disables Up.
            // For example, with a max of 5, clicking Up on "4" gives "5", with Up disabled. Any
            // other step re-enables Down, since the value has just left the min.
            if (val >= max)
            {
                val = max;
                btnD.Focus();
                btnU.Enabled = false;
            }
            else
            {
                btnD.Enabled = true;
            }
            txBox.Text = val.ToString();
            // The changed flag to update is picked by which text box was passed. A box that
            // matches neither side only gets a console message, and checkApply is not called for
            // it.
            if (txBox == item1_adj_textBox)
            {
                if (!txBox.Text.Equals(this.lastTransferBias))
                {
                    transfer_bias_changed = true;
                }
                else
                {
                    transfer_bias_changed = false;
                }
                this.checkApply();
            }
            else if (txBox == item2_adj_textBox)
            {
                if (!txBox.Text.Equals(this.lastTransferBiasSide2))
                {
                    transfer_bias_side2_changed = true;
                }
                else
                {
                    transfer_bias_side2_changed = false;
                }
                this.checkApply();
            }
            else
            {
                System.Console.WriteLine("Not front or back");
            }
        }
        #endregion
        #region 下ボタンイベント
        /// <summary>
        /// The bounds are chosen the same way as in upButton. Here only the min is needed.
        /// </summary>
        private void downButton(Button btnU, Button btnD, TextBox txBox)
        {
            short min = dkMedia.Param.GetMin(txBox == item2_adj_textBox ? MediaParamConst.ADJ_PARAM.TRANSFER_BIAS_SIDE2 : MediaParamConst.ADJ_PARAM.TRANSFER_BIAS);

            short val;
            val = Int16.Parse(txBox.Text);
            val--;
            // Reaching or passing the min clamps the value, moves focus to Up, and disables Down.
            // For example, with a min of -5, clicking Down on "-4" gives "-5". Otherwise Up is
            // re-enabled because the value has just left the max.
            if (val <= min)
            {
                val = min;
                btnU.Focus();
                btnD.Enabled = false;
            }
            else
                btnU.Enabled = true;

            txBox.Text = val.ToString();
            // As in upButton, the result is compared with the matching side's baseline, and the
            // apply button state is refreshed.
            if (txBox == item1_adj_textBox)
            {
                if (!txBox.Text.Equals(this.lastTransferBias))
                {
                    transfer_bias_changed = true;
                }
                else
                {
                    transfer_bias_changed = false;
                }
                this.checkApply();
            }
            else if (txBox == item2_adj_textBox)
            {
                if (!txBox.Text.Equals(this.lastTransferBiasSide2))
                {
                    transfer_bias_side2_changed = true;
                }
                else
                {
                    transfer_bias_side2_changed = false;
                }
                this.checkApply();
            }
            else
            {
                System.Console.WriteLine("Not front or back");
            }
        }
        #endregion
        #region 上下ボタンクリックイベント
        /// <summary>
        /// Each of the four click handlers passes its own side's Up button, Down button, and text
        /// box to the shared stepping methods.
        /// </summary>
        private void TransferBiasButtonUp_Click(object sender, EventArgs e)
        {
            upButton(this.item1_buttonUp, this.item1_buttonDown, this.item1_adj_textBox);
        }
        private void TransferBiasButtonDown_Click(object sender, EventArgs e)
        {
            downButton(this.item1_buttonUp, this.item1_buttonDown, this.item1_adj_textBox);
        }
        private void TransferBiasSide2ButtonUp_Click(object sender, EventArgs e)
        {
            upButton(this.item2_buttonUp, this.item2_buttonDown, this.item2_adj_textBox);
        }
        private void TransferBiasSide2ButtonDown_Click(object sender, EventArgs e)
        {
            downButton(this.item2_buttonUp, this.item2_buttonDown, this.item2_adj_textBox);
        }
        #endregion

        //---------------------------------------------------------------//
        // 機　能：適用後、現在値を確定値として保持する                  //
        // 返り値：なし                                                  //
        // 引き数：sender : このイベントを発生させたオブジェクト         //
        //      e : イベントデータを格納しているEventArgs                //
        //---------------------------------------------------------------//
        protected override void button1_Click(object sender, EventArgs e)
        {
            // The base handler runs first. Then the current texts become the new baselines, so
            // later edits are measured against what was just applied.
            base.button1_Click(sender, e);

            this.lastTransferBias = this.item1_adj_textBox.Text;
            this.lastTransferBiasSide2 = this.item2_adj_textBox.Text;

            // Both static flags are cleared here. The apply button's Enabled state is not
            // recomputed in this method.
            transfer_bias_changed = false;
            transfer_bias_side2_changed = false;
        }
        #endregion

        #region initContName: コンテナ名を設定する
        //-----------------------------------------------------------------//
        // 機　能：コンテナ名を設定する                                    //
        // 返り値：なし                                                    //
        // 引き数：なし                                                    //
        //-----------------------------------------------------------------//
        private void initContName()
        {
            // Each visible text is looked up from a message ID, and that ID is also stored in the
            // control's Tag next to the resolved text.
            CommonFunctions cmn = new CommonFunctions();

            this.Text = cmn.GetMessageFromMessage_ID("MCT_COM_ANTISTATICB_TX");
            this.Tag = "MCT_COM_ANTISTATICB_TX";

            infoLabel.Text = cmn.GetMessageFromMessage_ID("MCT_COM_ANTISTATICB_MS");
            infoLabel.Tag = "MCT_COM_ANTISTATICB_MS";

            // Side one's label text depends on the device name. For device names outside both
            // branches, the label keeps the text the designer gave it.
            if (cmn.getDeviceName().Equals("iPC10K") || cmn.getDeviceName().Equals("iPC10010"))

            {
                item1_label.Text = cmn.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLFRT_IT");
                item1_label.Tag = "MCT_COM_SECTRANSVLFRT_IT";
            }
            else if (cmn.getDeviceName().Equals("iPC800") || cmn.getDeviceName().Equals("iPC910"))
            {
                item1_label.Text = cmn.GetMessageFromMessage_ID("MCT_COM_ADJANTBIAS_IT");
                item1_label.Tag = "MCT_COM_ADJANTBIAS_IT";
            }
            item1_buttonDown.Text = cmn.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            item1_buttonDown.Tag = "MCT_COM_MINUS_KT";
            item1_buttonUp.Text = cmn.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            item1_buttonUp.Tag = "MCT_COM_PLUS_KT";

            // Side two's labels and buttons are always given their texts, even on devices where
            // Load hides them.
            item2_label.Text = cmn.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLBCK_IT");
            item2_label.Tag = "MCT_COM_SECTRANSVLBCK_IT";
            item2_buttonDown.Text = cmn.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            item2_buttonDown.Tag = "MCT_COM_MINUS_KT";
            item2_buttonUp.Text = cmn.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            item2_buttonUp.Tag = "MCT_COM_PLUS_KT";

            // Only the Tags of the range labels are set here. Their Text comes from setLabel, or
            // from the designer when the parameterless constructor was used.
            item1_rangeLabel.Tag = "MCT_COM_SETM1P1_TX";
            item2_rangeLabel.Tag = "MCT_COM_SETP11P11_TX";
        }
        #endregion

        #region デザイナ生成

        //-----------------------------------------------------------------//
        // 機　能：使用されているすべてのリソースをクリーンアップします。  //
        // 返り値：なし                                                    //
        // 引き数：disposing: マネージ リソースを破棄する場合は true を設定//
        //       し、破棄しない場合は false を設定します                   //
        //-----------------------------------------------------------------//
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only during an explicit Dispose, when disposing
            // is true and the container exists. The base class is called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        //-----------------------------------------------------------------//
        // 機　能：デザイナ サポートに必要なメソッドです。                  //
        //       このメソッドの内容をコード エディタで変更しないでください。//
        // 返り値：なし                                                    //
        // 引き数：なし                                                    // 
        //-----------------------------------------------------------------//
        private void InitializeComponent()
        {

            this.item1_rangeLabel = new Label();
            this.item1_buttonUp = new Button();
            this.item1_adj_textBox = new TextBox();
            this.item1_buttonDown = new Button();
            this.item2_rangeLabel = new Label();
            this.item2_buttonUp = new Button();
            this.item2_buttonDown = new Button();
            this.item2_adj_textBox = new TextBox();
            this.item2_label = new Label();
            this.item1_label = new Label();
            this.infoLabel = new Label();

            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();

            this.SuspendLayout();
            // 
            // groupBox2 
            // 
            this.groupBox2.Location = new System.Drawing.Point(17, 419);
            this.groupBox2.Size = new System.Drawing.Size(720, 150);
            this.groupBox2.Visible = false;
            // 
            // comboBox1 
            // 
            this.comboBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBox1.Location = new System.Drawing.Point(263, 362);
            this.comboBox1.Size = new System.Drawing.Size(439, 23);
            this.comboBox1.Visible = false;
            // 
            // textBox1 
            // 
            this.textBox1.Location = new System.Drawing.Point(263, 388);
            this.textBox1.Size = new System.Drawing.Size(321, 19);
            // 
            // button4 
            // 
            this.button4.Location = new System.Drawing.Point(602, 388);
            // 
            // label10 
            // 
            this.label10.Location = new System.Drawing.Point(17, 391);
            // 
            // label9 
            // 
            this.label9.Location = new System.Drawing.Point(17, 362);
            this.label9.Visible = false;
            // 
            // cassetteSelectComboBox 
            // 
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(321, 20);
            //
            // applyButton 
            // 
            this.applyButton.Location = new System.Drawing.Point(416, 212);
            this.applyButton.TabIndex = 9;
            //
            // okButton 
            // 
            this.okButton.Location = new System.Drawing.Point(204, 212);
            this.okButton.TabIndex = 7;
            // 
            // cancelButton 
            // 
            this.cancelButton.Location = new System.Drawing.Point(310, 212);
            this.cancelButton.TabIndex = 8;

            this.item1_rangeLabel.Location = new System.Drawing.Point(157, 108);
            this.item1_rangeLabel.Name = "item1_rangeLabel";
            this.item1_rangeLabel.Size = new System.Drawing.Size(176, 20);
            this.item1_rangeLabel.TabIndex = 10;
            this.item1_rangeLabel.Text = "(-5～+5)";
            this.item1_rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemX_buttonUp
            // 
            this.item1_buttonUp.Font = new System.Drawing.Font("MS UI Gothic", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.item1_buttonUp.Location = new System.Drawing.Point(115, 104);
            this.item1_buttonUp.Name = "item1_buttonUp";
            this.item1_buttonUp.Size = new System.Drawing.Size(36, 28);
            this.item1_buttonUp.TabIndex = 3;
            this.item1_buttonUp.Text = "＋";
            this.item1_buttonUp.UseVisualStyleBackColor = true;
            this.item1_buttonUp.Click += new System.EventHandler(this.TransferBiasButtonUp_Click);
            // 
            // itemX_adj_textBox
            // 
            this.item1_adj_textBox.Location = new System.Drawing.Point(14, 107);
            this.item1_adj_textBox.MaxLength = 2;
            this.item1_adj_textBox.Name = "item1_adj_textBox";
            this.item1_adj_textBox.Size = new System.Drawing.Size(50, 19);
            this.item1_adj_textBox.TabIndex = 1;
            this.item1_adj_textBox.Text = "0";
            this.item1_adj_textBox.KeyPress += new KeyPressEventHandler(this.TransferBiasTextBox_KeyPress);
            this.item1_adj_textBox.Validating += new System.ComponentModel.CancelEventHandler(this.TransferBiasTextBox_Validating);
            // 
            // itemX_buttonDown
            // 
            this.item1_buttonDown.Font = new System.Drawing.Font("MS UI Gothic", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.item1_buttonDown.Location = new System.Drawing.Point(73, 104);
            this.item1_buttonDown.Name = "item1_buttonDown";
            this.item1_buttonDown.Size = new System.Drawing.Size(36, 28);
            this.item1_buttonDown.TabIndex = 2;
            this.item1_buttonDown.Text = "－";
            this.item1_buttonDown.UseVisualStyleBackColor = true;
            this.item1_buttonDown.Click += new System.EventHandler(this.TransferBiasButtonDown_Click);

            this.item2_rangeLabel.Location = new System.Drawing.Point(157, 168);
            this.item2_rangeLabel.Name = "item2_rangeLabel";
            this.item2_rangeLabel.Size = new System.Drawing.Size(176, 20);
            this.item2_rangeLabel.TabIndex = 11;
            this.item2_rangeLabel.Text = "(-5～+5)";
            this.item2_rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemX_buttonUp
            // 
            this.item2_buttonUp.Font = new System.Drawing.Font("MS UI Gothic", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.item2_buttonUp.Location = new System.Drawing.Point(115, 164);
            this.item2_buttonUp.Name = "item2_buttonUp";
            this.item2_buttonUp.Size = new System.Drawing.Size(36, 28);
            this.item2_buttonUp.TabIndex = 6;
            this.item2_buttonUp.Text = "＋";
            this.item2_buttonUp.UseVisualStyleBackColor = true;
            this.item2_buttonUp.Click += new System.EventHandler(this.TransferBiasSide2ButtonUp_Click);
            // 
            // itemX_buttonDown
            // 
            this.item2_buttonDown.Font = new System.Drawing.Font("MS UI Gothic", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.item2_buttonDown.Location = new System.Drawing.Point(73, 164);
            this.item2_buttonDown.Name = "item2_buttonDown";
            this.item2_buttonDown.Size = new System.Drawing.Size(36, 28);
            this.item2_buttonDown.TabIndex = 5;
            this.item2_buttonDown.Text = "－";
            this.item2_buttonDown.UseVisualStyleBackColor = true;
            this.item2_buttonDown.Click += new System.EventHandler(this.TransferBiasSide2ButtonDown_Click);
            // 
            // itemX_adj_textBox
            // 
            this.item2_adj_textBox.Location = new System.Drawing.Point(14, 167);
            this.item2_adj_textBox.MaxLength = 2;
            this.item2_adj_textBox.Name = "item2_adj_textBox";
            this.item2_adj_textBox.Size = new System.Drawing.Size(50, 19);
            this.item2_adj_textBox.TabIndex = 4;
            this.item2_adj_textBox.Text = "0";
            this.item2_adj_textBox.KeyPress += new KeyPressEventHandler(this.TransferBiasSide2_KeyPress);
            this.item2_adj_textBox.Validating += new System.ComponentModel.CancelEventHandler(this.TransferBiasSide2_Validating);

            this.item2_label.Location = new System.Drawing.Point(12, 144);
            this.item2_label.Name = "item2_label";
            this.item2_label.Size = new System.Drawing.Size(475, 20);
            this.item2_label.TabIndex = 2;
            this.item2_label.Text = "ウラ：";
            this.item2_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.item1_label.Location = new System.Drawing.Point(12, 83);
            this.item1_label.Name = "item1_label";
            this.item1_label.Size = new System.Drawing.Size(475, 20);
            this.item1_label.TabIndex = 1;
            this.item1_label.Text = "オモテ：";
            this.item1_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(503, 68);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.Text = "ここに説明文が入ります。4行分を確保しています。";
            // 
            //AutoScaleDimensions 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // 
            //ClientSize 
            // 
            this.ClientSize = new System.Drawing.Size(527, 246);
            // 
            //Controls 
            // 
            this.Controls.Add(this.item1_rangeLabel);
            this.Controls.Add(this.item1_buttonUp);
            this.Controls.Add(this.item1_adj_textBox);
            this.Controls.Add(this.item1_buttonDown);
            this.Controls.Add(this.item2_rangeLabel);
            this.Controls.Add(this.item2_buttonUp);
            this.Controls.Add(this.item2_buttonDown);
            this.Controls.Add(this.item2_adj_textBox);
            this.Controls.Add(this.item2_label);
            this.Controls.Add(this.item1_label);
            this.Controls.Add(this.infoLabel);
            // Font
            this.Font = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            // Name
            this.Name = "FrmAdjTransferBias";
            // Text
            this.Text = "二次転写除電バイアスの調整";
            // 
            //load処理 
            // 
            this.Load += new System.EventHandler(this.FrmAdjTransferBias_Load);

            this.Controls.SetChildIndex(this.infoLabel, 0);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.item1_label, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.item2_label, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.item2_adj_textBox, 0);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.item2_buttonDown, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.item2_buttonUp, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.item2_rangeLabel, 0);
            this.Controls.SetChildIndex(this.item1_buttonDown, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.item1_adj_textBox, 0);

            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.item1_buttonUp, 0);

            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.item1_rangeLabel, 0);

            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}

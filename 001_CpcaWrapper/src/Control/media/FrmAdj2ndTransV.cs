/*
 * Shows and edits the front and back second-transfer voltage adjustments of one deck's media,
 * keeping each value inside the minimum and maximum that the media's Param reports. The
 * constructor picks the tray mode, stores the media, and disables the back side when duplex
 * printing is not possible. Load then fills both boxes and records those texts as baselines.
 * Pressing Enter, leaving a box, or clicking a plus or minus button clamps the value, updates
 * which buttons are enabled, and flags a side as changed when its text differs from its baseline;
 * the two flags drive the Apply button. updateMedia writes both values into a media object, and OK
 * makes the current texts the new baselines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 調整:二次転写電圧の画面
    /// </summary>
    public partial class FrmAdj2ndTransV : FormAdjBase
    {

        /// <summary>
        /// Set when the front text differs from lastFrontInput. It is static, so one value is
        /// shared by every instance of this form.
        /// </summary>
        private static bool front_changed = false;
        /// <summary>
        /// Back-side counterpart of front_changed, and also static, so every instance of the form
        /// sees the same value.
        /// </summary>
        private static bool back_changed = false;
        /// <summary>
        /// Baseline text for the front box. Each check compares the box's formatted text against
        /// it, and unparsable input reverts to it.
        /// </summary>
        private string lastFrontInput;
        /// <summary>
        /// Baseline text for the back box, used in the same way as lastFrontInput.
        /// </summary>
        private string lastBackInput;
        /// <summary>
        /// The chart print dialog, kept between clicks. ChartPrintButton_Click creates it again
        /// when it is null or disposed.
        /// </summary>
        public FrmAdj2ndTransVChartPrint frmAdj2ndTransVChartPrint;

        /// <summary>
        /// 初期情報の作成です。
        /// </summary>
        /// <param name="DeckMedia"></param>
        /// <param name="deckID"></param>
        public FrmAdj2ndTransV(Media DeckMedia, byte deckID, Int32 openStatus)
            : base(DeckMedia, deckID, openStatus)
        {
            // Tray mode comes from openStatus. Status 4 always fixes the tray; status 5 fixes it
            // for every deck except deck 0; any other status leaves it unfixed.
            // ChartPrintButton_Click reads this to choose a dialog constructor.
            if (openStatus == 4)
            {
                isInputTrayIsFixed = true;
            }
            else if (openStatus == 5)
            {
                if (deckID == 0)
                {
                    isInputTrayIsFixed = false;
                }
                else
                {
                    isInputTrayIsFixed = true;
                }
            }
            else
            {
                isInputTrayIsFixed = false;
            }
            // The media and IDs must be stored before InitializeComponent, because setLabel and
            // the duplex check below read dkMedia and dkID.
            dkMedia = DeckMedia;
            // dkID is a static on FormAdjBase, so this assignment is seen by every form that reads
            // that field.
            FormAdjBase.dkID = deckID;
            this.dataFlowKind = openStatus;
            //画面作成
            InitializeComponent();

            // 画面に持たせたい構造体に値をセットする
            initContName();
            // Controls must exist before this call, so it runs after InitializeComponent. It only
            // writes the range labels; the text boxes are filled later in Load.
            setLabel();

            CommonFunctions cf = new CommonFunctions();
            // Builds a media object from the deck media and the tray size of dkID, so the duplex
            // check uses the tray's actual dimensions.
            var fixedMedia = cf.MakeMediaFromMediaAndInputTraySize(dkMedia, dkID);

            // 両面印刷できない場合は、表面のみとなる。
            if (!EngineInfo.CanExecuteDuplexPrint(fixedMedia) || fixedMedia.Uramen == 1) 
            {
                // Disabling the box and both buttons stops the back value from being edited.
                // updateMedia still parses and writes backTextBox.Text, which keeps the value
                // loaded in setInitValue.
                this.backTextBox.Enabled = false;
                this.backButtonUp.Enabled = false;
                this.backButtonDown.Enabled = false;
            }
        }
        /// <summary>
        /// チャート印刷ボタンを押せるか
        /// </summary>
        /// <returns></returns>
        private bool IsAvailableChartPrint()
        {
            // 転写時はチャートを指定する必要はない
            if (dkID == 196 ||
                dkID == 197 ||
                dkID == 194)
            {
                // These three deck IDs never allow chart printing, before any size is checked.
                return false;
            }

            // 通紙は選んだ用紙で調整する
            if (this.dataFlowKind == 2)
            {
                // dataFlowKind holds the openStatus passed to the constructor, so status 2 also
                // disables the chart button.
                return false;
            }

            CommonFunctions cf=new CommonFunctions();
            var fixedMedia = cf.MakeMediaFromMediaAndInputTraySize(dkMedia, dkID);

            // のりしろがないのでチャートが正しく印刷されない
            if (fixedMedia.Width < 1480 ||
                fixedMedia.Length < 2100)
            {
                // Either dimension below its limit disables the button. For example, a Width of
                // 1400 returns false even when Length is 2970.
                return false;
            }
            return true;
        }

        /// <summary>
        /// フォームが起動した際の処理
        /// </summary>
        private void FrmAdj2ndTransV_Load(object sender, System.EventArgs e)
        {
            //チャート印刷ができないため
            chartPrintButton.Visible = false;
            // Both buttons start hidden. They are shown again below only when the device name is
            // neither of the two listed names.
            helpButton.Visible = false;

            // Fills both boxes and their baselines before any handler can compare against
            // lastFrontInput or lastBackInput.
            setInitValue(dkMedia);
            // 画面の項目にメディアの値をセット
            CommonFunctions inCom = new CommonFunctions();
            Font tmpFont = inCom.getFormFont(System.Windows.Forms.Control.DefaultFont);
            // The list of controls is collected once. The loop below gives each of them the font
            // from getFormFont.
            Control[] ctrls = inCom.GetAllControls(this);
            this.Font = tmpFont;

            // For other device names, the chart button is always shown, and IsAvailableChartPrint
            // only decides whether it is enabled.
            if ((!inCom.getDeviceName().Equals("iPC800")) &&
                    (!inCom.getDeviceName().Equals("iPC10K")))
            {

                // チャート印刷が無い場合は、使用不可として表示する
                if (IsAvailableChartPrint())
                {
                    this.chartPrintButton.Visible = true;
                    this.chartPrintButton.Enabled = true;
                }
                else
                {
                    this.chartPrintButton.Visible = true;
                    this.chartPrintButton.Enabled = false;
                }
                this.helpButton.Visible = true;
                this.helpButton.Enabled = true;
            }

            CommonFunctionsDebug cfDebug = new CommonFunctionsDebug();
            // Writes debug output about this form and, in the loop, about each control.
            cfDebug.OutputRyouikiListItemName(this);
            // 対象外のFontを設定している所に値を入れ込む
            foreach (Control ctl in ctrls)
            {        
                // Entries of the array are null-checked before their font is set.
                if (ctl != null)
                {
                    ctl.Font = tmpFont;
                    cfDebug.OutputRyouikiListItemData(ctl);
                }
            }

            //ボタンラベルのフォント設定
            setButtonLabel();

            /*この画面が表示された時のみ実施*/
            Activate();
            // When this form was opened from a form named FrmAdjAuto2ndTransV, that owner is
            // hidden while this form shows.
            if (this.Owner.Name == "FrmAdjAuto2ndTransV")
            {
                this.Owner.Visible = false;
            }
            //以上、この画面が表示された時のみ実施
        }

        /// <summary>
        /// The font loop in Load overwrites every control's font. Calling this afterwards gives the
        /// four plus/minus buttons back the bold 14-point font the designer set.
        /// </summary>
        private void setButtonLabel()
        {
            frontButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            frontButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            backButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            backButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
        }

        /// <summary>
        /// コンボボックスの値を作成します
        /// </summary>
        protected override void setComboBox()
        {
            // Adds a single entry. The designer keeps comboBox1 hidden on this form.
            CommonFunctions inCom = new CommonFunctions();
            this.comboBox1.Items.Add(inCom.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"));
        }

        /// <summary>
        /// 入力可能入力を計算して書き込む
        /// </summary>
        private void setLabel()
        {
            // Builds the range text from the media limits. For example, min -20 and max 20 give
            // "(-20-+20)"; a positive min gives text such as "(5-+30)".
            this.frontLabelRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER) + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER) + ")";
            this.backLabelRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER) + "-+" + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER) + ")";
        }
        #region テキストボックスの内容の処理

        /// <summary>
        /// 値が変更された場合は適用できるようにする
        /// </summary>
        private void checkApply()
        {
            // Apply is enabled while either side differs from its baseline, and disabled only when
            // both match.
            if (front_changed || back_changed)
            {
                this.applyButton.Enabled = true;
            }
            else
            {
                this.applyButton.Enabled = false;
            }
        }


        /// <summary>
        /// 画面に初期値を入力します。
        /// </summary>
        /// <param name="media"></param>
        private void setInitValue(Media media)
        {
            // 画面の得た媒体情報に基づき初期値をセットします。
            short max1, min1, faceUp, faceDown;
            // Reads the front limits here. The back limits are read inline below.
            max1 = media.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            min1 = media.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            faceUp = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            faceDown = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER);
            this.frontTextBox.Text = "" + faceUp;
            // The baseline is taken from the formatted text rather than the short value, because
            // later checks compare strings.
            this.lastFrontInput = this.frontTextBox.Text;
            this.backTextBox.Text = "" + faceDown;
            this.lastBackInput = this.backTextBox.Text;
            //最大値の場合はボタンを殺しておく。
            if (faceUp == max1)
            {
                // These checks only disable buttons. A value equal to both max and min disables
                // both buttons, and any other value leaves the designer's enabled state.
                this.frontButtonUp.Enabled = false;
            }
            if (faceUp == min1)
            {
                this.frontButtonDown.Enabled = false;
            }

            if (faceDown == media.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER))
            {
                this.backButtonUp.Enabled = false;
            }
            if (faceDown == media.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER))
            {
                this.backButtonDown.Enabled = false;
            }
        }

        /// <summary>
        /// フロントのバリデーションチェックを行います
        /// 実際にはエンターが押された際にバリデーションが動くので、チェックする処理はcheckFrontValueに回します。
        /// </summary>
        private void FrontTextBox_Validating(object sender, System.EventArgs e)
        {
            // Validating runs when focus leaves the box. Enter in the KeyPress handler runs the
            // same check without leaving it.
            checkFrontValue(this.frontTextBox, this.frontButtonUp, this.frontButtonDown);
        }


        private void FrontTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only carriage return triggers the check. Other keys reach the box unchanged, and
            // MaxLength 3 limits the typed length.
            if (e.KeyChar == '\r')
            {
                checkFrontValue(this.frontTextBox, this.frontButtonUp, this.frontButtonDown);
            }
        }

        /// <summary>
        /// textboxの内容検証を行います
        /// </summary>
        /// <param name="txBox"></param>
        /// <param name="btnU"></param>
        /// <param name="btnD"></param>
        private void checkFrontValue(TextBox txBox, Button btnU, Button btnD)
        {
            // Reads the front limits each time, so the check follows the current dkMedia.
            short max1, min1;
            max1 = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            min1 = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            short temp;
            // Unparsable text, such as "" or "a", skips all button changes and restores
            // lastFrontInput.
            if (short.TryParse(txBox.Text, out temp))
            {
                // The bounds include equality, so a value exactly at max or min also disables that
                // direction. For example, with max 20, "25" becomes "20", the up button is
                // disabled and focus moves to the down button.
                if (temp >= max1)
                {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    temp = max1;
                    btnD.Focus();
                }
                else if (temp <= min1)
                {
                    // Focus moves to the up button, the one that stays enabled, before the down
                    // button is disabled.
                    btnU.Enabled = true;
                    btnU.Focus();
                    btnD.Enabled = false;
                    temp = min1;
                }
                else
                {
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }
                // Rewriting the text normalises the input. For example, "+05" becomes "5", and the
                // compare below then uses that form.
                txBox.Text = "" + temp;
                // Text equal to the baseline clears the front flag, so stepping back to the
                // original value can disable Apply again.
                if (txBox.Text.Equals(lastFrontInput))
                {
                    front_changed = false;
                    checkApply();
                }
                else
                {
                    front_changed = true;
                    checkApply();
                }
            }
            else
            {
                // Non-numeric input never sets front_changed, so the Apply state stays as it was.
                txBox.Text = lastFrontInput;
            }
        }

        private void BackTextBox_Validating(object sender, System.EventArgs e)
        {
            // Same flow as the front box, using the back box, its buttons and the SIDE2 limits.
            checkFaceDownValue(this.backTextBox, this.backButtonUp, this.backButtonDown);
        }

        private void BackTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                checkFaceDownValue(this.backTextBox, this.backButtonUp, this.backButtonDown);
            }
        }
        /// <summary>
        /// textboxの内容検証を行います
        /// </summary>
        /// <param name="txBox"></param>
        /// <param name="btnU"></param>
        /// <param name="btnD"></param>
        private void checkFaceDownValue(TextBox txBox, Button btnU, Button btnD)
        {
            CommonFunctions inCom = new CommonFunctions();

            short max1, min1;
            // Back limits come from SIDE2_TRANSFER, which can differ from the front range shown in
            // frontLabelRange.
            max1 = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER);
            min1 = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER);
            short temp;
            if (short.TryParse(txBox.Text, out temp))
            {

                // Clamp works as in checkFrontValue. For example, with min -20, "-30" becomes
                // "-20", the down button is disabled and focus moves to the up button.
                if (temp >= max1)
                {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    btnD.Focus();
                    temp = max1;
                }
                else if (temp <= min1)
                {
                    btnU.Enabled = true;
                    btnU.Focus();
                    btnD.Enabled = false;
                    temp = min1;
                }
                else
                {
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }
                // The normalised text is compared with lastBackInput, not lastFrontInput.
                txBox.Text = "" + temp;
                if (txBox.Text.Equals(lastBackInput))
                {
                    back_changed = false;
                    checkApply();
                }
                else
                {
                    back_changed = true;
                    checkApply();
                }
            }
            else
            {
                // Restores the back baseline when the text does not parse as a short.
                txBox.Text = lastBackInput;
            }
        }
        #endregion

        /// <summary>
        /// 入力値（最新値）に修正します。
        /// </summary>
        protected override void updateMedia(Media media)
        {
            base.updateMedia(media);
            // Int16.Parse expects both boxes to hold numbers. The check handlers write either a
            // clamped number or a baseline text back into them.
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER, Int16.Parse(frontTextBox.Text));
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER, Int16.Parse(backTextBox.Text));

           
        }
        /// <summary>
        /// ディフォルトのデータの場合はフラグを切り替えます。
        /// </summary>
        /// <param name="media"></param>
        protected override void checkDefaultMedia(Media media)
        {
            base.checkDefaultMedia(media);
            // The ADJ_2ND_TRANS_VOLT group is passed to CheckDefault after the base check.
            media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_2ND_TRANS_VOLT);
        }


        /// <summary>
        /// 上ボタンが押された際の処理
        /// </summary>
        private void upButton(Button btnU, Button btnD, TextBox txBox)
        {
            // The limit is chosen by box identity. The back box uses SIDE2, and any other box
            // falls back to SIDE1.
            short softMax = dkMedia.Param.GetMax(txBox == backTextBox ? MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER : MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);

            // Parses the current text, adds one, then clamps. For example, with max 20, text "19"
            // becomes 20, equal to max, so it stays 20, focus moves to the down button and the up
            // button is disabled.
            short val = Int16.Parse(txBox.Text);
            val++;

            // Reaching the limit only disables up. Below it, down is re-enabled, because a step up
            // always leaves room to step down.
            if (val >= softMax)
            {
                val = softMax;
                btnD.Focus();
                btnU.Enabled = false;
            }
            else
            {
                btnD.Enabled = true;
            }

            txBox.Text = "" + val;
            // The flag for the matching side is updated the same way as in the check handlers, so
            // Apply follows every button press.
            if (txBox == frontTextBox)
            {
                if (txBox.Text.Equals(lastFrontInput))
                {
                    front_changed = false;
                    checkApply();
                }
                else
                {
                    front_changed = true;
                    checkApply();
                }
            }
            else if (txBox == backTextBox)
            {
                if (txBox.Text.Equals(lastBackInput))
                {
                    back_changed = false;
                    checkApply();
                }
                else
                {
                    back_changed = true;
                    checkApply();
                }
            }
            else
            {
                // Boxes other than the front or back box only print a console line and leave both
                // flags unchanged.
                Console.WriteLine("Not front or back");
            }
        }

        /// <summary>
        /// 下ボタンが押された際の処理
        /// </summary>
        private void downButton(Button btnU, Button btnD, TextBox txBox)
        {
            CommonFunctions inCom = new CommonFunctions();
            // Lower limit, chosen by the same box test as upButton.
            short softMin = dkMedia.Param.GetMin(txBox == backTextBox ? MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER : MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);

            short val = Int16.Parse(txBox.Text);
            // Example: with min -20, text "-19" becomes -20, equal to min, so it stays -20, focus
            // moves to the up button and the down button is disabled.
            val--;

            // Below the minimum or at it, the value is clamped. Otherwise up is re-enabled,
            // because a step down always leaves room to step up.
            if (val <= softMin)
            {
                val = softMin;
                btnU.Focus();
                btnD.Enabled = false;
            }
            else
            {
                btnU.Enabled = true;
            }

            // Writing the text does not run the check handlers. The flag update below keeps Apply
            // in step instead.
            txBox.Text = "" + val;
            if (txBox == frontTextBox)
            {
                if (txBox.Text.Equals(lastFrontInput))
                {
                    front_changed = false;
                    checkApply();
                }
                else
                {
                    front_changed = true;
                    checkApply();
                }
            }
            else if (txBox == backTextBox)
            {
                if (txBox.Text.Equals(lastBackInput))
                {
                    back_changed = false;
                    checkApply();
                }
                else
                {
                    back_changed = true;
                    checkApply();
                }
            }
            else
            {
                Console.WriteLine("Not front or back");
            }
        }

        private void FrontButtonUp_Click(object sender, System.EventArgs e)
        {
            // Each button handler passes its own side's buttons and box, so one shared routine
            // serves both sides.
            upButton(this.frontButtonUp, this.frontButtonDown, this.frontTextBox);
        }
        private void FrontButtonDown_Click(object sender, System.EventArgs e)
        {
            downButton(this.frontButtonUp, this.frontButtonDown, this.frontTextBox);
        }

        private void BackButtonUp_Click(object sender, System.EventArgs e)
        {
            upButton(this.backButtonUp, this.backButtonDown, this.backTextBox);
        }

        private void BackButtonDown_Click(object sender, System.EventArgs e)
        {
            downButton(this.backButtonUp, this.backButtonDown, this.backTextBox);
        }
        #region 閉じる

        /// <summary>
        /// OK：画面を閉じる
        /// </summary>
        protected override void button1_Click(object sender, System.EventArgs e)
        {
            // The base handler runs first. The current texts then become the new baselines, and
            // both flags are cleared, so later edits compare against the values just confirmed.
            base.button1_Click(sender, e);
            lastFrontInput = frontTextBox.Text;
            lastBackInput = backTextBox.Text;
            front_changed = false;
            back_changed = false;
        }
        #endregion

        /// <summary>
        /// チャート印刷ダイアログを起動
        /// </summary>
        private void ChartPrintButton_Click(object sender, EventArgs e)
        {
            // A fixed tray builds the dialog from the deck ID alone. Otherwise it also receives
            // the deck media.
            if (frmAdj2ndTransVChartPrint == null || frmAdj2ndTransVChartPrint.IsDisposed == true)
            {
                if (isInputTrayIsFixed)
                {
                    frmAdj2ndTransVChartPrint = new FrmAdj2ndTransVChartPrint(dkID);
                }
                else
                {
                    frmAdj2ndTransVChartPrint = new FrmAdj2ndTransVChartPrint(dkMedia, dkID);
                }
            }

            //ユーザーが画面を閉じていてisDisposedがFalseの場合（disposing=Falseの場合）に再表示する。
            if (frmAdj2ndTransVChartPrint.Visible == false)
            {
                // The dialog is shown modally with this form as owner, then disposed, so the next
                // click finds IsDisposed true and creates a new one.
                using (frmAdj2ndTransVChartPrint)
                {
                    frmAdj2ndTransVChartPrint.ShowDialog(this);
                    frmAdj2ndTransVChartPrint.Dispose();
                }
            }
        }


        private void HelpButton_Click(object sender, EventArgs e)
        {
            CommonFunctions inCom = new CommonFunctions();
            // The help path is relative; CommonFunctions.ShowHelp resolves it.
            inCom.ShowHelp("mlh_svt\\contents\\index.html");
        }

        #region 起動時の初期名称作成
        /// <summary>
        /// 画面の各項目に名称を設定します。
        /// </summary>
        private void initContName()
        {
            CommonFunctions inCom = new CommonFunctions();
            // WindowName
            this.Text = inCom.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX");
            this.Tag = "MCT_COM_SECTRANSVL_TX";// 起動後に言語判断を行う際に必要な情報
            // Two device names select the second info message; every other device gets the first.
            if (inCom.getDeviceName().Equals("iPC910") || (inCom.getDeviceName().Equals("iPC10010")))
            {
                this.labelInfo.Text = inCom.GetMessageFromMessage_ID("MCT_INF_SECTRANSVL2_MS");
                this.labelInfo.Tag = "MCT_INF_SECTRANSVL2_MS";
            }
            else
            {
                this.labelInfo.Text = inCom.GetMessageFromMessage_ID("MCT_INF_SECTRANSVL1_MS");
                this.labelInfo.Tag = "MCT_INF_SECTRANSVL1_MS";
            }
            this.frontLabel.Text = inCom.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLFRT_IT");
            this.frontLabel.Tag = "MCT_COM_SECTRANSVLFRT_IT";
            this.backLabel.Text = inCom.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLBCK_IT");
            this.backLabel.Tag = "MCT_COM_SECTRANSVLBCK_IT";

            // Both plus buttons share one message ID, and the minus buttons below share another.
            this.frontButtonUp.Text = inCom.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            this.frontButtonUp.Tag = "MCT_COM_PLUS_KT";
            this.backButtonUp.Text = inCom.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            this.backButtonUp.Tag = "MCT_COM_PLUS_KT";

            this.frontButtonDown.Text = inCom.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            this.frontButtonDown.Tag = "MCT_COM_MINUS_KT";
            this.backButtonDown.Text = inCom.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            this.backButtonDown.Tag = "MCT_COM_MINUS_KT";

            this.chartPrintButton.Text = inCom.GetMessageFromMessage_ID("MCT_COM_CHARTPRNT_KT");
            this.chartPrintButton.Tag = "MCT_COM_CHARTPRNT_KT";

            // Labelの入力可能範囲はタグの文章が確定してからセットされるのでSetLabel()↑にタグをセットしておく
            this.frontLabelRange.Tag = "MCT_COM_SETM2P2_TX";
            this.backLabelRange.Tag = "MCT_COM_SETM2P2_TX";
        }
        #endregion
        #region このフォームのイベントで使用しているインタフェース
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal; the base class always runs
            // afterwards.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}

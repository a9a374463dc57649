/*
 * Adjusts two values on a media object, a fold position and a saddle position, each shown in a
 * read-only text box with minus and plus buttons that step it by 0.25 inside limits read from
 * dkMedia's parameters. The parameters hold these values in hundredths, so the form divides by 100
 * for display and multiplies by 100 again when checking and storing. Construction builds the
 * controls, sets their localized texts and fills the range labels; loading then shows the current
 * values and applies fonts. Every step or text check compares the shown text with the last applied
 * text to set a per-field changed flag, and the apply button is enabled while either flag is set.
 * Overrides of the base form's hooks write both values into a media object, run default checks,
 * and reset the baseline after apply.
 */
namespace MediaConcierge
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 中とじ位置調整画面
    /// </summary>
    public class FrmAdjFoldPosition : FormAdjBase
    {
        #region メンバ変数
        /// <summary>
        /// 折り位置の値更新フラグ
        /// </summary>
        private static bool fold_changed;

        /// <summary>
        /// 中とじ位置の値更新フラグ
        /// </summary>
        private static bool saddle_changed;

        /// <summary>
        /// 前回設定されていた設定値(折り位置)
        /// </summary>
        private string lastFoldInput;

        /// <summary>
        /// 前回設定されていた設定値(中とじ位置)
        /// </summary>
        private string lastSaddleInput;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="DeckMedia">メディア情報のコピー元</param>
        /// <param name="dkID">台ID</param>
        /// <param name="openStatus">画面オープン時の状態</param>
        public FrmAdjFoldPosition( Media DeckMedia, byte dkID, int openStatus ) : base( DeckMedia, dkID, openStatus ) {
            // InitializeComponent must run first, because initContName and setLabel write to
            // controls it creates; setLabel also reads dkMedia, which the base constructor has
            // already set by the time this body runs.
            InitializeComponent();
            initContName();
            setLabel();
        }

        /// <summary>
        /// FrmAdjFoldPosition
        /// </summary>
        /// <param name="MediaDeckID">DeckID</param>
        /// <param name="DeckMedia">DeckMedia</param>
        public FrmAdjFoldPosition( byte MediaDeckID, Media DeckMedia ) : base( MediaDeckID, DeckMedia ) {
            // Same setup as the other constructor; only the base constructor call differs.
            InitializeComponent();
            initContName();
            setLabel();
        }
        #endregion

        #region フォーム系のイベント
        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">未使用</param>
        private void FrmAdjFoldPosition_Load( object sender, EventArgs e )
        {
            //---------------------------------------
            // 現在の設定を反映
            //---------------------------------------
            this.setInitValue( this.dkMedia );

            //----------------------------------
            // 使用フォントを取得して適用
            //----------------------------------
            CommonFunctions cf = new CommonFunctions();

            // One font is derived from the default control font by the shared helper, then given
            // to the form and to every control the helper collects.
            Font font = cf.getFormFont( System.Windows.Forms.Control.DefaultFont );
            Control[] con = cf.GetAllControls( this );

            this.Font = font;

            // 以下のクラスにフォーム上のコントロールの一覧を文字列として吐き出す機能あり
            CommonFunctionsDebug cfDeb = new CommonFunctionsDebug();

            // Writes the form's control names through the debug helper; the loop below writes each
            // control's data the same way.
            cfDeb.OutputRyouikiListItemName( this );

            foreach ( Control c in con ) {
                // Null entries in the collected array are skipped, so they get neither the font
                // nor debug output.
                if ( c != null ) {
                    c.Font = font;
                    cfDeb.OutputRyouikiListItemData( c );
                }
            }

            // Must follow the loop: the loop just gave the four plus and minus buttons the common
            // font, and this call puts back their larger bold font.
            this.setButtonLabel();
            this.Activate();
        }

        /// <summary>
        /// ボタンのフォントを設定
        /// </summary>
        private void setButtonLabel() {
            this.foldButtonDown.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.foldButtonUp.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.saddleButtonDown.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.saddleButtonUp.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
        }

        /// <summary>
        /// マスタ値をコンボボックスに追加する
        /// </summary>
        protected override void setComboBox() {
            // The base hook is overridden to add a single localized entry taken from the message
            // table.
            CommonFunctions cf = new CommonFunctions();
            this.comboBox1.Items.Add( cf.GetMessageFromMessage_ID( "MCT_COM_CUSTOMTPGPDF_TX" ) );
        }

        /// <summary>
        /// ラベルを設定
        /// </summary>
        private void setLabel() {
            // Each limit is divided by 100 and formatted with "F", then joined as "(min-+max)";
            // for example, min -200 and max 200 give "(-2.00-+2.00)". This replaces the designer's
            // placeholder text.
            this.foldLabelRange.Text = "(" + ( this.dkMedia.Param.GetMin( MediaParamConst.ADJ_PARAM.FOLD ) / 100 ).ToString( "F" ) + "-+" + ( this.dkMedia.Param.GetMax( MediaParamConst.ADJ_PARAM.FOLD ) / 100 ).ToString( "F" ) + ")";
            this.saddleLabelRange.Text = "(" + ( this.dkMedia.Param.GetMin( MediaParamConst.ADJ_PARAM.SADDLE ) / 100 ).ToString( "F" ) + "-+" + ( this.dkMedia.Param.GetMax( MediaParamConst.ADJ_PARAM.SADDLE ) / 100 ).ToString( "F" ) + ")";
        }

        /// <summary>
        /// 適用ボタンの有効無効
        /// </summary>
        private void checkApply() {
            // The flags are static, so all instances of this form read and write the same pair;
            // apply is enabled when at least one of them is true.
            if ( !( fold_changed || saddle_changed ) ) {
                this.applyButton.Enabled = false;
            }
            else {
                this.applyButton.Enabled = true;
            }
        }

        /// <summary>
        /// テキストボックスに現在の値を設定
        /// </summary>
        /// <param name="media"></param>
        private void setInitValue( Media media ) {
            //---------------------------------------------------
            // 漏れ防止 / 最大値及び最低値の時にボタンを無効にする
            //---------------------------------------------------
            double foldValue = media.Param.GetParam( MediaParamConst.ADJ_PARAM.FOLD );
            // Both values arrive in hundredths; for example, a stored 150 is shown as "1.50".
            double saddleValue = media.Param.GetParam( MediaParamConst.ADJ_PARAM.SADDLE );

            this.foldTextBox.Text = ( foldValue / 100 ).ToString( "F" );
            // The baseline is kept as the displayed string, so later change checks compare strings
            // in the same "F" format.
            this.lastFoldInput = this.foldTextBox.Text;

            this.saddleTextBox.Text = ( saddleValue / 100 ).ToString( "F" );
            this.lastSaddleInput = this.saddleTextBox.Text;
            
            // Exact equality with a limit disables the matching button. This method only disables
            // buttons, so away from the limits they keep the enabled state the designer gave them.
            if ( foldValue == media.Param.GetMax( MediaParamConst.ADJ_PARAM.FOLD ) ) {
                this.foldButtonUp.Enabled = false;
            }

            if ( foldValue == media.Param.GetMin( MediaParamConst.ADJ_PARAM.FOLD ) ) {
                this.foldButtonDown.Enabled = false;
            }

            if ( saddleValue == media.Param.GetMax( MediaParamConst.ADJ_PARAM.SADDLE ) ) {
                this.saddleButtonUp.Enabled = false;
            }

            if ( saddleValue == media.Param.GetMin( MediaParamConst.ADJ_PARAM.SADDLE ) ) {
                this.saddleButtonDown.Enabled = false;
            }
        }
        #endregion

        #region テキストボックス関連
        private void FoldTextBox_Validating( object sender, EventArgs e )
        {
            this.CheckFoldValue( this.foldTextBox, foldButtonUp, foldButtonDown );
        }

        /// <summary>
        /// FoldTextBoxに、KeyPressイベントの定義
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">引数</param>
        private void FoldTextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Only Enter ('\r') runs the check; other keys are not handled here.
            if ( e.KeyChar == '\r' ) {
                this.CheckFoldValue( this.foldTextBox, foldButtonUp, foldButtonDown );
            }
        }

        /// <summary>
        /// SaddleTextBoxが、バリデーティングイベントの定義
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">引数</param>
        private void SaddleTextBox_Validating( object sender, EventArgs e )
        {
            this.CheckSaddleValue( this.saddleTextBox, saddleButtonUp, saddleButtonDown );
        }

        /// <summary>
        /// SaddleTextBoxに、KeyPressイベントの定義
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">引数</param>
        private void SaddleTextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            if ( e.KeyChar == '\r' ) {
                this.CheckSaddleValue( this.saddleTextBox, saddleButtonUp, saddleButtonDown );
            }
        }

        /// <summary>
        /// 入力された値が正しい値かどうかを調べる
        /// </summary>
        /// <param name="txBox">テキストボックス</param>
        /// <param name="btnU">拡大ボタン</param>
        /// <param name="btnD">縮小ボタン</param>
        private void CheckFoldValue( System.Windows.Forms.TextBox txBox, System.Windows.Forms.Button btnU, System.Windows.Forms.Button btnD )
        {
            double result;
            // TryParse uses the current culture. On failure the else branch restores the last
            // applied text instead of leaving bad input.
            if ( double.TryParse( txBox.Text, out result ) ) {
                // テキストボックスから設定値を取得し、100倍する 
                // WebMCから取得した値は設定値*100された値のため、ここでも100倍して比較する
                result = result * 100;

                // The >= test also disables Up at exactly the maximum. For example, "3.00" with a
                // maximum of 200 gives 300, which is clamped to 200 and shown as "2.00".
                if ( result >= this.dkMedia.Param.GetMax( MediaParamConst.ADJ_PARAM.FOLD ) ) {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    result = this.dkMedia.Param.GetMax( MediaParamConst.ADJ_PARAM.FOLD ); // 入力値が最大値を超えた場合、最大値にする
                }
                else if ( result <= this.dkMedia.Param.GetMin( MediaParamConst.ADJ_PARAM.FOLD ) ) {
                    // This mirrors the maximum case: at or below the minimum, Down is disabled and
                    // the value is clamped to the minimum.
                    btnU.Enabled = true;
                    btnD.Enabled = false;
                    result = this.dkMedia.Param.GetMin( MediaParamConst.ADJ_PARAM.FOLD ); // 入力値が最低値を超えた場合、最低値にする
                }
                else {
                    // Strictly inside the range, both buttons are enabled again, undoing an
                    // earlier disable at a limit.
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }

                // 整数に直して表示
                short temp = (short)result;
                // The short cast above truncates toward zero, dropping digits past the hundredths.
                // For example, "1.237" gives 123.7, then 123, then "1.23"; "-1.237" gives "-1.23".
                txBox.Text = ( temp / (double)100 ).ToString( "F" );

                // The new text is compared with the last applied text, not the original media, so
                // returning to the applied value clears the flag. For example, with a baseline of
                // "0.50", typing "0.5" formats to "0.50", which is equal, so fold_changed becomes
                // false.
                if ( !txBox.Text.Equals( lastFoldInput ) ) {
                    fold_changed = true;      // 値更新フラグを変更
                    this.checkApply();
                }
                else {
                    fold_changed = false;      // 値更新フラグを変更
                    this.checkApply();
                }
            }
            else {
                // Unparseable text is replaced by the last applied value; the flag and the button
                // states stay as they were.
                txBox.Text = this.lastFoldInput;
            }
        }

        /// <summary>
        /// 入力された値が正しい値かどうかを調べる
        /// </summary>
        /// <param name="txBox">テキストボックス</param>
        /// <param name="btnU">拡大ボタン</param>
        /// <param name="btnD">縮小ボタン</param>
        private void CheckSaddleValue( System.Windows.Forms.TextBox txBox, System.Windows.Forms.Button btnU, System.Windows.Forms.Button btnD )
        {
            // Same steps as CheckFoldValue, but with the SADDLE limits, saddle_changed and
            // lastSaddleInput.
            double result;
            if ( double.TryParse( txBox.Text, out result ) ) {
                // テキストボックスから設定値を取得し、100倍する 
                // WebMCから取得した値は設定値*100された値のため、ここでも100倍して比較する
                result = result * 100;

                if ( result >= this.dkMedia.Param.GetMax( MediaParamConst.ADJ_PARAM.SADDLE ) ) {
                    btnU.Enabled = false;
                    btnD.Enabled = true;
                    result = this.dkMedia.Param.GetMax( MediaParamConst.ADJ_PARAM.SADDLE ); // 入力値が最大値を超えた場合、最大値にする
                }
                else if ( result <= this.dkMedia.Param.GetMin( MediaParamConst.ADJ_PARAM.SADDLE ) ) {
                    btnU.Enabled = true;
                    btnD.Enabled = false;
                    result = this.dkMedia.Param.GetMin( MediaParamConst.ADJ_PARAM.SADDLE ); // 入力値が最低値を超えた場合、最低値にする
                }
                else {
                    btnU.Enabled = true;
                    btnD.Enabled = true;
                }

                // 整数に直して表示
                short temp = (short)result;
                txBox.Text = ( temp / (double)100 ).ToString( "F" );

                if ( !txBox.Text.Equals( lastSaddleInput ) ) {
                    saddle_changed = true;      // 値更新フラグを変更
                    this.checkApply();
                }
                else {
                    saddle_changed = false;      // 値更新フラグを変更
                    this.checkApply();
                }
            }
            else {
                txBox.Text = this.lastSaddleInput;
            }
        }
        #endregion

        #region ボタン系処理
        /// <summary>
        /// 引数mediaにダイアログへの入力情報を設定する
        /// </summary>
        /// <param name="media"></param>
        protected override void updateMedia( Media media ) {
            // The base fields are written first, then both values overwrite their parameters. Each
            // text is multiplied by 100 and cast to short; for example, "1.25" becomes 125. Parse
            // throws on non-numeric text, but the read-only text boxes are filled only with this
            // form's "F"-formatted values.
            base.updateMedia( media );
            media.Param.SetParam( MediaParamConst.ADJ_PARAM.FOLD, (short)( double.Parse( this.foldTextBox.Text ) * 100 ) );
            media.Param.SetParam( MediaParamConst.ADJ_PARAM.SADDLE, (short)( double.Parse( this.saddleTextBox.Text ) * 100 ) );
        }

        /// <summary>
        /// 引数と自身のメディア情報から、デフォルト値を使用するかどうかを判定して設定
        /// </summary>
        /// <param name="media"></param>
        protected override void checkDefaultMedia( Media media ) {
            // The base defaults are checked first, then the fold and saddle adjustment names each
            // go through CheckDefault.
            base.checkDefaultMedia( media );
            media.Param.CheckDefault( MediaParamConst.ADJ_NAME.ADJ_FOLD );
            media.Param.CheckDefault( MediaParamConst.ADJ_NAME.ADJ_SADDLE );
        }

        /// <summary>
        /// 拡大ボタン押下時の処理
        /// </summary>
        /// <param name="btnU">拡大ボタン</param>
        /// <param name="btnD">縮小ボタン</param>
        /// <param name="txBox">テキストボックス</param>
        private void FoldUpButton( System.Windows.Forms.Button btnU, Button btnD, TextBox txBox ) {
            // Despite its name, this method serves both fields: the saddle box selects the SADDLE
            // limits and any other box selects FOLD. Dividing by (double)100 forces floating-point
            // division, so a limit of -250 becomes -2.5.
            double max = this.dkMedia.Param.GetMax( txBox == saddleTextBox ? MediaParamConst.ADJ_PARAM.SADDLE : MediaParamConst.ADJ_PARAM.FOLD ) / (double)100;
            double min = this.dkMedia.Param.GetMin( txBox == saddleTextBox ? MediaParamConst.ADJ_PARAM.SADDLE : MediaParamConst.ADJ_PARAM.FOLD ) / (double)100;
            double value;

            //------------------------------------------
            // 値の増加
            //------------------------------------------
            value = double.Parse( txBox.Text );
            // For example, "1.75" steps to 2.00.
            value = value + (double)0.25;  // 0.25刻み

            //--------------------------------
            // 最大値を超えないように調整
            //--------------------------------
            if ( value >= max ) {
                // Clamp example: with a maximum of 200 (2.00), a step from 1.90 gives 2.15, which
                // is set back to 2.00 and Up is disabled. Focus moves to Down before Up is
                // disabled, so keyboard focus does not stay on the button being turned off.
                value = max;
                btnD.Focus();
                btnU.Enabled = false;
            }
            else {
                // Below the maximum, Down is re-enabled in case an earlier step had disabled it at
                // the minimum.
                btnD.Enabled = true;
            }

            //--------------------------------
            // 表示の調整
            //--------------------------------
            txBox.Text = value.ToString( "F" );
            // The box reference decides which flag and baseline to use. checkApply runs after
            // either branch so the apply button follows the new flag.
            if ( txBox == foldTextBox ) {
                if ( !txBox.Text.Equals( lastFoldInput ) ) {
                    fold_changed = true;      // 値更新フラグを変更
                }
                else {
                    fold_changed = false;      // 値更新フラグを変更
                }

                this.checkApply();
            }
            else if ( txBox == saddleTextBox ) {
                if ( !txBox.Text.Equals( lastSaddleInput ) ) {
                    saddle_changed = true;      // 値更新フラグを変更
                }
                else {
                    saddle_changed = false;      // 値更新フラグを変更
                }

                this.checkApply();
            }
            else {
                // Reached only for a box that is neither field; it writes a console message and
                // changes no flag.
                System.Console.WriteLine( "Not fold or saddle" );
            }
        }

        /// <summary>
        /// 縮小ボタン押下時の処理
        /// </summary>
        /// <param name="btnU">拡大ボタン</param>
        /// <param name="btnD">縮小ボタン</param>
        /// <param name="txBox">テキストボックス</param>
        private void FoldDownButton( System.Windows.Forms.Button btnU, System.Windows.Forms.Button btnD, TextBox txBox ) {
            // Mirror of FoldUpButton: the same limit selection, but it steps down by 0.25 and
            // clamps at the minimum.
            double max = this.dkMedia.Param.GetMax( txBox == saddleTextBox ? MediaParamConst.ADJ_PARAM.SADDLE : MediaParamConst.ADJ_PARAM.FOLD ) / (double)100;
            double min = this.dkMedia.Param.GetMin( txBox == saddleTextBox ? MediaParamConst.ADJ_PARAM.SADDLE : MediaParamConst.ADJ_PARAM.FOLD ) / (double)100;
            double value;

            //------------------------------------------
            // 値の減少
            //------------------------------------------
            value = double.Parse( txBox.Text );
            value = value - (double)0.25;  // 0.25刻み

            //--------------------------------
            // 最小値を下回らないように調整
            //--------------------------------
            if ( value <= min ) {
                // Clamp example: with a minimum of -200 (-2.00), a step from -1.90 gives -2.15,
                // which is set to -2.00 and Down is disabled after focus moves to Up.
                value = min;
                btnU.Focus();
                btnD.Enabled = false;
            }
            else {
                // Above the minimum, Up is re-enabled in case it had been disabled at the maximum.
                btnU.Enabled = true;
            }

            //--------------------------------
            // 表示の調整
            //--------------------------------
            txBox.Text = value.ToString( "F" );
            if ( txBox == foldTextBox ) {
                if ( !txBox.Text.Equals( lastFoldInput ) ) {
                    fold_changed = true;      // 値更新フラグを変更
                }
                else {
                    fold_changed = false;      // 値更新フラグを変更
                }

                this.checkApply();
            }
            else if ( txBox == saddleTextBox ) {
                if ( !txBox.Text.Equals( lastSaddleInput ) ) {
                    saddle_changed = true;      // 値更新フラグを変更
                }
                else {
                    saddle_changed = false;      // 値更新フラグを変更
                }

                this.checkApply();
            }
            else {
                System.Console.WriteLine( "Not fold or saddle" );
            }
        }

        /// <summary>
        /// FoldButtonUpに、Clickイベントの定義
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">引数</param>
        private void FoldButtonUp_Click( object sender, EventArgs e )
        {
            this.FoldUpButton( this.foldButtonUp, this.foldButtonDown, this.foldTextBox );
        }

        /// <summary>
        /// FoldButtonDownに、Clickイベントの定義
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">引数</param>
        private void FoldButtonDown_Click( object sender, EventArgs e )
        {
            this.FoldDownButton( this.foldButtonUp, this.foldButtonDown, this.foldTextBox );
        }

        /// <summary>
        /// SaddleButtonUpに、Clickイベントの定義
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">引数</param>
        private void SaddleButtonUp_Click( object sender, EventArgs e )
        {
            // The saddle buttons reuse the same step method, passing the saddle controls instead.
            this.FoldUpButton( this.saddleButtonUp, this.saddleButtonDown, this.saddleTextBox );
        }

        /// <summary>
        /// SaddleButtonDownに、Clickイベントの定義
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">引数</param>
        private void SaddleButtonDown_Click( object sender, EventArgs e )
        {
            this.FoldDownButton( this.saddleButtonUp, this.saddleButtonDown, this.saddleTextBox );
        }

        /// <summary>
        /// ApplyButtonに、Clickイベントの定義
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">引数</param>
        protected override void button1_Click( object sender, EventArgs e )
        {
            // The base apply runs first; afterwards the shown texts become the new baseline and
            // both flags are cleared, so later steps compare against what was just applied. The
            // apply button's state is not changed here.
            base.button1_Click( sender, e );

            this.lastFoldInput = this.foldTextBox.Text;
            this.lastSaddleInput = this.saddleTextBox.Text;
            // 値更新フラグを初期値にする
            fold_changed = false;
            saddle_changed = false;
        }
        #endregion

        #region 言語対応
        /// <summary>
        /// 各コントロールの言語対応化
        /// </summary>
        private void initContName()
        {
            // フォームのTextと各ラベルにそれぞれを言語対応し、TagにIDを格納
            CommonFunctions cf = new CommonFunctions();

            // Each localized control gets its text from the message table and keeps the same
            // message ID in its Tag.
            this.Text = cf.GetMessageFromMessage_ID( "MCT_COM_ADJSDSTSET_TX" );
            this.Tag = "MCT_COM_ADJSDSTSET_TX";

            this.labelInfo.Text = cf.GetMessageFromMessage_ID( "MCT_COM_ADJSDSTSET_MS" );
            this.labelInfo.Tag = "MCT_COM_ADJSDSTSET_MS";
            this.foldLabel.Text = cf.GetMessageFromMessage_ID( "MCT_COM_ADJSSFLDP_IT" );
            this.foldLabel.Tag = "MCT_COM_ADJSSFLDP_IT";
            this.saddleLabel.Text = cf.GetMessageFromMessage_ID( "MCT_COM_CHNGFSP_IT" );
            this.saddleLabel.Tag = "MCT_COM_CHNGFSP_IT";

            this.foldButtonUp.Text = cf.GetMessageFromMessage_ID( "MCT_COM_PLUS_KT" );
            this.foldButtonUp.Tag = "MCT_COM_PLUS_KT";
            this.saddleButtonUp.Text = cf.GetMessageFromMessage_ID( "MCT_COM_PLUS_KT" );
            this.saddleButtonUp.Tag = "MCT_COM_PLUS_KT";
            this.foldButtonDown.Text = cf.GetMessageFromMessage_ID( "MCT_COM_MINUS_KT" );
            this.foldButtonDown.Tag = "MCT_COM_MINUS_KT";
            this.saddleButtonDown.Text = cf.GetMessageFromMessage_ID( "MCT_COM_MINUS_KT" );
            this.saddleButtonDown.Tag = "MCT_COM_MINUS_KT";

            // The range labels get only a Tag here; their Text is built from the parameter limits
            // in setLabel.
            this.foldLabelRange.Tag = "MCT_COM_SETM12P12_TX";
            this.saddleLabelRange.Tag = "MCT_COM_SETM12P12_TX";

            this.mmlabel1.Text = cf.GetMessageFromMessage_ID( "MCT_COM_MM_TX" );
            this.mmlabel1.Tag = "MCT_COM_MM_TX";
            this.mmlabel2.Text = cf.GetMessageFromMessage_ID( "MCT_COM_MM_TX" );
            this.mmlabel2.Tag = "MCT_COM_MM_TX";
        }
        #endregion

        private void SaddleTextBox_Validating( object sender, System.ComponentModel.CancelEventArgs e ) { 
        }

        private void FoldTextBox_Validating( object sender, System.ComponentModel.CancelEventArgs e ) {
        }

        // ----------------------------------------------
        #region ●設計画面

        /// <summary>
        /// 必要なリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only when disposing is true; the base disposal
            // runs in both cases.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmAdjFoldPosition ) );
            this.mmlabel2 = new System.Windows.Forms.Label();
            this.mmlabel1 = new System.Windows.Forms.Label();
            this.saddleLabelRange = new System.Windows.Forms.Label();
            this.foldLabelRange = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.saddleButtonUp = new System.Windows.Forms.Button();
            this.saddleButtonDown = new System.Windows.Forms.Button();
            this.foldButtonUp = new System.Windows.Forms.Button();
            this.saddleTextBox = new System.Windows.Forms.TextBox();
            this.foldTextBox = new System.Windows.Forms.TextBox();
            this.saddleLabel = new System.Windows.Forms.Label();
            this.foldLabel = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.foldButtonDown = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point( 12, 341 );
            this.groupBox2.Size = new System.Drawing.Size( 720, 150 );
            this.groupBox2.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font( "Segoe UI", 9F );
            this.comboBox1.Location = new System.Drawing.Point( 263, 347 );
            this.comboBox1.Size = new System.Drawing.Size( 439, 23 );
            this.comboBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point( 263, 373 );
            this.textBox1.Size = new System.Drawing.Size( 321, 19 );
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point( 602, 373 );
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point( 17, 376 );
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point( 17, 347 );
            this.label9.Visible = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.Size = new System.Drawing.Size( 321, 20 );
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point( 416, 204 );
            this.applyButton.TabIndex = 8;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point( 204, 204 );
            this.okButton.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point( 310, 204 );
            this.cancelButton.TabIndex = 7;
            // 
            // mmlabel2
            // 
            this.mmlabel2.Location = new System.Drawing.Point( 66, 157 );
            this.mmlabel2.Name = "mmlabel2";
            this.mmlabel2.Size = new System.Drawing.Size( 34, 20 );
            this.mmlabel2.TabIndex = 12;
            this.mmlabel2.Text = "mm";
            this.mmlabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mmlabel1
            // 
            this.mmlabel1.Location = new System.Drawing.Point( 66, 97 );
            this.mmlabel1.Name = "mmlabel1";
            this.mmlabel1.Size = new System.Drawing.Size( 34, 20 );
            this.mmlabel1.TabIndex = 11;
            this.mmlabel1.Text = "mm";
            this.mmlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saddleLabelRange
            // 
            this.saddleLabelRange.Location = new System.Drawing.Point( 188, 157 );
            this.saddleLabelRange.Name = "saddleLabelRange";
            this.saddleLabelRange.Size = new System.Drawing.Size( 88, 20 );
            this.saddleLabelRange.TabIndex = 11;
            this.saddleLabelRange.Text = "(-2.00～+2.00)";
            this.saddleLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // foldLabelRange
            // 
            this.foldLabelRange.Location = new System.Drawing.Point( 188, 97 );
            this.foldLabelRange.Name = "foldLabelRange";
            this.foldLabelRange.Size = new System.Drawing.Size( 88, 20 );
            this.foldLabelRange.TabIndex = 10;
            this.foldLabelRange.Text = "(-2.00～+2.00)";
            this.foldLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox2.Image" ) ) );
            this.pictureBox2.Location = new System.Drawing.Point( 284, 86 );
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size( 214, 95 );
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.WaitOnLoad = true;
            // 
            // saddleButtonUp
            // 
            this.saddleButtonUp.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.saddleButtonUp.Location = new System.Drawing.Point( 146, 153 );
            this.saddleButtonUp.Name = "saddleButtonUp";
            this.saddleButtonUp.Size = new System.Drawing.Size( 36, 28 );
            this.saddleButtonUp.TabIndex = 5;
            this.saddleButtonUp.Text = "＋";
            this.saddleButtonUp.UseVisualStyleBackColor = true;
            this.saddleButtonUp.Click += new System.EventHandler( this.SaddleButtonUp_Click );
            // 
            // saddleButtonDown
            // 
            this.saddleButtonDown.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.saddleButtonDown.Location = new System.Drawing.Point( 104, 153 );
            this.saddleButtonDown.Name = "saddleButtonDown";
            this.saddleButtonDown.Size = new System.Drawing.Size( 36, 28 );
            this.saddleButtonDown.TabIndex = 4;
            this.saddleButtonDown.Text = "－";
            this.saddleButtonDown.UseVisualStyleBackColor = true;
            this.saddleButtonDown.Click += new System.EventHandler( this.SaddleButtonDown_Click );
            // 
            // foldButtonUp
            // 
            this.foldButtonUp.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.foldButtonUp.Location = new System.Drawing.Point( 146, 93 );
            this.foldButtonUp.Name = "foldButtonUp";
            this.foldButtonUp.Size = new System.Drawing.Size( 36, 28 );
            this.foldButtonUp.TabIndex = 2;
            this.foldButtonUp.Text = "＋";
            this.foldButtonUp.UseVisualStyleBackColor = true;
            this.foldButtonUp.Click += new System.EventHandler( this.FoldButtonUp_Click );
            // 
            // saddleTextBox
            // 
            this.saddleTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.saddleTextBox.Location = new System.Drawing.Point( 14, 156 );
            this.saddleTextBox.Name = "saddleTextBox";
            this.saddleTextBox.ReadOnly = true;
            this.saddleTextBox.Size = new System.Drawing.Size( 50, 19 );
            this.saddleTextBox.TabIndex = 3;
            this.saddleTextBox.TabStop = false;
            this.saddleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.SaddleTextBox_KeyPress );
            this.saddleTextBox.Validating += new System.ComponentModel.CancelEventHandler( this.SaddleTextBox_Validating );
            // 
            // foldTextBox
            // 
            this.foldTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.foldTextBox.Location = new System.Drawing.Point( 14, 96 );
            this.foldTextBox.Name = "foldTextBox";
            this.foldTextBox.ReadOnly = true;
            this.foldTextBox.Size = new System.Drawing.Size( 50, 19 );
            this.foldTextBox.TabIndex = 0;
            this.foldTextBox.TabStop = false;
            this.foldTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.FoldTextBox_KeyPress );
            this.foldTextBox.Validating += new System.ComponentModel.CancelEventHandler( this.FoldTextBox_Validating );
            // 
            // saddleLabel
            // 
            this.saddleLabel.Location = new System.Drawing.Point( 12, 132 );
            this.saddleLabel.Name = "saddleLabel";
            this.saddleLabel.Size = new System.Drawing.Size( 250, 20 );
            this.saddleLabel.TabIndex = 2;
            this.saddleLabel.Text = "中とじ位置：";
            this.saddleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // foldLabel
            // 
            this.foldLabel.Location = new System.Drawing.Point( 12, 72 );
            this.foldLabel.Name = "foldLabel";
            this.foldLabel.Size = new System.Drawing.Size( 245, 20 );
            this.foldLabel.TabIndex = 1;
            this.foldLabel.Text = "中とじ折り位置：";
            this.foldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point( 12, 12 );
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size( 503, 60 );
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "ここに説明分が入ります。4行分確保しています。他の調整系の画面と文字数は同じです。";
            // 
            // foldButtonDown
            // 
            this.foldButtonDown.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.foldButtonDown.Location = new System.Drawing.Point( 104, 93 );
            this.foldButtonDown.Name = "foldButtonDown";
            this.foldButtonDown.Size = new System.Drawing.Size( 36, 28 );
            this.foldButtonDown.TabIndex = 1;
            this.foldButtonDown.Text = "－";
            this.foldButtonDown.UseVisualStyleBackColor = true;
            this.foldButtonDown.Click += new System.EventHandler( this.FoldButtonDown_Click );
            // 
            // FrmAdjFoldPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size( 527, 238 );
            this.Controls.Add( this.mmlabel2 );
            this.Controls.Add( this.mmlabel1 );
            this.Controls.Add( this.saddleLabelRange );
            this.Controls.Add( this.foldLabelRange );
            this.Controls.Add( this.pictureBox2 );
            this.Controls.Add( this.saddleButtonUp );
            this.Controls.Add( this.saddleButtonDown );
            this.Controls.Add( this.foldButtonUp );
            this.Controls.Add( this.saddleTextBox );
            this.Controls.Add( this.foldTextBox );
            this.Controls.Add( this.saddleLabel );
            this.Controls.Add( this.foldLabel );
            this.Controls.Add( this.labelInfo );
            this.Controls.Add( this.foldButtonDown );
            this.Name = "FrmAdjFoldPosition";
            this.Text = "中とじ位置の調整";
            this.Load += new System.EventHandler( this.FrmAdjFoldPosition_Load );
            this.Controls.SetChildIndex( this.comboBox1, 0 );
            this.Controls.SetChildIndex( this.label9, 0 );
            this.Controls.SetChildIndex( this.textBox1, 0 );
            this.Controls.SetChildIndex( this.button4, 0 );
            this.Controls.SetChildIndex( this.label10, 0 );
            this.Controls.SetChildIndex( this.groupBox2, 0 );
            this.Controls.SetChildIndex( this.cancelButton, 0 );
            this.Controls.SetChildIndex( this.okButton, 0 );
            this.Controls.SetChildIndex( this.applyButton, 0 );
            this.Controls.SetChildIndex( this.foldButtonDown, 0 );
            this.Controls.SetChildIndex( this.labelInfo, 0 );
            this.Controls.SetChildIndex( this.foldLabel, 0 );
            this.Controls.SetChildIndex( this.saddleLabel, 0 );
            this.Controls.SetChildIndex( this.foldTextBox, 0 );
            this.Controls.SetChildIndex( this.saddleTextBox, 0 );
            this.Controls.SetChildIndex( this.foldButtonUp, 0 );
            this.Controls.SetChildIndex( this.saddleButtonDown, 0 );
            this.Controls.SetChildIndex( this.saddleButtonUp, 0 );
            this.Controls.SetChildIndex( this.pictureBox2, 0 );
            this.Controls.SetChildIndex( this.foldLabelRange, 0 );
            this.Controls.SetChildIndex( this.saddleLabelRange, 0 );
            this.Controls.SetChildIndex( this.mmlabel1, 0 );
            this.Controls.SetChildIndex( this.mmlabel2, 0 );
            this.groupBox2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        #region メンバ変数
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 	中とじ位置の単位(mm)ラベル
        /// </summary>
        private System.Windows.Forms.Label mmlabel2;

        /// <summary>
        /// 	折り位置の単位(mm)ラベル
        /// </summary>
        private System.Windows.Forms.Label mmlabel1;

        /// <summary>
        /// 	中とじ位置調整の範囲ラベル
        /// </summary>
        private System.Windows.Forms.Label saddleLabelRange;

        /// <summary>
        /// 	折り位置調整の範囲ラベル
        /// </summary>
        private System.Windows.Forms.Label foldLabelRange;

        /// <summary>
        /// 	説明画像
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox2;

        /// <summary>
        /// 	中とじ位置の拡大ボタン
        /// </summary>
        private System.Windows.Forms.Button saddleButtonUp;

        /// <summary>
        /// 	中とじ位置の縮小ボタン
        /// </summary>
        private System.Windows.Forms.Button saddleButtonDown;

        /// <summary>
        /// 	折り位置の拡大ボタン
        /// </summary>
        private System.Windows.Forms.Button foldButtonUp;

        /// <summary>
        /// 	中とじ位置
        /// </summary>
        private System.Windows.Forms.TextBox saddleTextBox;

        /// <summary>
        /// 	折り位置
        /// </summary>
        private System.Windows.Forms.TextBox foldTextBox;

        /// <summary>
        /// 	中とじ位置調整のテキスト
        /// </summary>
        private System.Windows.Forms.Label saddleLabel;

        /// <summary>
        /// 	折り位置調整のテキスト
        /// </summary>
        private System.Windows.Forms.Label foldLabel;

        /// <summary>
        /// 	説明文
        /// </summary>
        private System.Windows.Forms.Label labelInfo;

        /// <summary>
        /// 	折り位置の縮小ボタン
        /// </summary>
        private System.Windows.Forms.Button foldButtonDown;
        #endregion
    }
}

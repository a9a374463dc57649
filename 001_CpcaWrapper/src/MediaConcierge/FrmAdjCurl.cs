/*
 * Runs a Windows Forms dialog, derived from FormAdjBase, that edits three curl correction values
 * (face-up, face-down and duplex output) held in the deck media's parameters. The constructors
 * build the controls, fill in the message texts and write the min/max range labels, and Load
 * copies the current values into the text boxes. Edits arrive by typing (checked on focus loss or
 * Enter) or by the plus/minus buttons; both paths clamp to the parameter's limits and set the
 * matching changed flag. The flags are compared against per-field baseline strings and decide
 * whether the apply button is enabled. updateMedia writes the three texts back as shorts, and the
 * OK override resets the baselines and flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
/// <summary>
/// Each row has a text box, a minus button, a plus button and a range label, and every row is
/// handled by the same clamp-and-compare logic.
/// </summary>
public class FrmAdjCurl : FormAdjBase
{
#region フィールド変数(private)
	//stringにしているのは表示桁数による見栄えのためshortにするのは可
    private static bool faceUp_changed; 

    /// <summary>
    /// Like faceUp_changed, this flag is static, so every instance of the form shares it and it
    /// outlives a single dialog; it is true while the face-down text differs from
    /// lastFaceDownInput.
    /// </summary>
    private static bool faceDown_changed;

    /// <summary>
    /// True while the duplex text differs from lastDupexInput; checkApply reads all three flags
    /// together.
    /// </summary>
    private static bool duplex_changed;   
    
    /// <summary>
    /// Baseline strings set from the text boxes at load and again after OK; each check compares the
    /// normalized text against them, and an unparsable entry is reverted to them.
    /// </summary>
    private string lastFaceUpInput;   //「フェイスアップ出力時」の入力値
    private string lastFaceDownInput; // 「フェイスダウン出力時」の入力値
    private string lastDupexInput;   // 「両面出力時」の入力値
#endregion

	#region コンストラクタ(public)
	//spj.exeとの連携のため、openStatusを追加
	public FrmAdjCurl(Media DeckMedia,byte dkID, int openStatus) : base(DeckMedia, dkID, openStatus)//"dkId""openStatus"ARG追加 @0227
    {
		// SystemLog取得のため追加
		SystemLog mSysLog = SystemLog.getInstance();
		// The log entry is written before InitializeComponent, so it is recorded even if control
		// construction fails.
		mSysLog.writeSystemlog(SystemLog.LOG_LEVEL.LOG, "カール補正画面表示");

        //
        // Windows フォーム デザイナ サポートに必要です。
        //
        InitializeComponent();

        // Both calls need the controls created by InitializeComponent; setLabel also reads
        // dkMedia, which the base constructor is expected to have set.
        initContName();
		setLabel();
    }
	#endregion

	#region 不明
	// 色調整画面のコンストラクタを修正
	
	
	public FrmAdjCurl(byte MediaDeckID,Media DeckMedia):base(MediaDeckID,DeckMedia)
	{
		// SystemLog取得のため追加
		SystemLog mSysLog = SystemLog.getInstance();
		// Same sequence as the other constructor, reached through the base overload that takes the
		// deck ID first.
		mSysLog.writeSystemlog(SystemLog.LOG_LEVEL.LOG, "カール補正画面表示");

        //
        // Windows フォーム デザイナ サポートに必要です。
        //
        InitializeComponent();

        // initContName and setLabel must follow InitializeComponent, since they assign Text and
        // Tag on controls it creates.
        initContName();
		setLabel();

	}
	#endregion
    #region Form Event(private)

    // 画面をロード
    private void FrmAdjCurl_Load(object sender, System.EventArgs e)
    {
        // Runs first so the text boxes, baselines and bound-button states are in place before
        // fonts and masking are applied.
        setInitValue(dkMedia);

        // Gets the shared form font from CommonFunctions and applies it to the form and then to
        // every control GetAllControls returns.
        CommonFunctions cf = new CommonFunctions();
        Font tt2 = cf.getFormFont(DefaultFont);
        Control[] cs = cf.GetAllControls(this);
        this.Font = tt2;

        CommonFunctionsDebug debug = new CommonFunctionsDebug();
        // Each control's data is passed to the debug helper in the same loop that sets its font.
        debug.OutputRyouikiListItemName(this);
        // 共通使用クラスから使用可能ｺﾝﾄﾛｰﾙﾘｽﾄを取得
        foreach (Control c in cs)
        {
            // Null entries in the returned array are skipped.
            if (c != null)
            {
                c.Font = tt2;
                debug.OutputRyouikiListItemData(c);
            }
        }
        // Must come after the loop, because the loop gives every control the common font and this
        // restores the larger bold font on the six plus/minus buttons.
        setButtonLabel();
        // Runs after setInitValue, so a hidden duplex text box still holds the value read from the
        // media.
        MaskDuplex();

		// Brings the dialog to the foreground once loading is complete.
		Activate();
    }
    #region マスク処理
    private void MaskDuplex()
    {
        // When the media has no duplex curl parameter, the whole duplex row is hidden and the form
        // is compacted.
        if(!dkMedia.Param.HasParam(MediaParamConst.ADJ_PARAM.DUPLEX_CURL))
        {
            labelDuplex.Visible = false;
            textBoxDuplex.Visible = false;
            buttonDuplexMinus.Visible = false;
            buttonDuplexPlus.Visible = false;
            labelDuplexRange.Visible = false;

            //補正ダイアログのOKボタンおよびキャンセルボタンの位置修正
            okButton.Top = okButton.Top - 60;
            // The OK, cancel and apply buttons each move up by 60 pixels and the form shrinks by
            // the same 60, which closes the gap left by the hidden row.
            cancelButton.Top = cancelButton.Top - 60;
            applyButton.Top = applyButton.Top - 60;
            this.Height = this.Height - 60;
        }
    }
    #endregion
    #endregion

    #region ローカル関数

    /// <summary>----------------</summary>
    /// <summary>ボタンのラベルを整形</summary>
    /// <summary>----------------</summary>
    private void setButtonLabel()
    {
        // Same font as the designer sets; reapplied because the Load loop replaces every control's
        // font.
        buttonFaceUpMinus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        buttonFaceUpPlus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        buttonFaceDownMinus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        buttonFaceDownPlus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        buttonDuplexMinus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        buttonDuplexPlus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
    }
    #endregion

    #region プロテクテッド関数
    /// <summary>--
    /// <summary>画面上部コンボボックスにデフォルト値を設定(コンボボックス1)。
    /// <summary>--
    protected override void setComboBox()
    {
        // Overrides the base hook so the combo box holds a single item, the message text for this
        // ID.
        CommonFunctions com = new CommonFunctions();
        this.comboBox1.Items.Add(com.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"));
    }
    #endregion

    #region プライベート関数
    /// <summary>--
    /// <summary>補正値の表記を整形
    /// <summary>--
    private void setLabel()
    {
        CommonFunctions com = new CommonFunctions();
        // Builds the text as "(" + min + "-+" + max + ")"; with min -15 and max 15 this yields
        // "(-15-+15)", replacing the designer text.
        labelFaceUpRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEUP_CURL).ToString() + "-+"
            + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEUP_CURL).ToString() + ")";
        labelFaceDownRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL).ToString() + "-+"
            + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL).ToString() + ")";
        // Set even when MaskDuplex later hides the duplex row.
        labelDuplexRange.Text = "(" + dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.DUPLEX_CURL).ToString() + "-+"
            + dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.DUPLEX_CURL).ToString() + ")";


    }
    /// <summary>--
    /// <summary>「器材に送信」に使用されるメソッド
    /// <summary>--
    private void checkApply()
    {
        // Apply is enabled as soon as any one of the three flags is true, and disabled only when
        // all three are false.
        if (!faceUp_changed && !faceDown_changed && !duplex_changed)
        {
            this.applyButton.Enabled = false;
            return;
        }
        this.applyButton.Enabled = true;
    }

    /// <summary>--
    /// <summary>商材MODEからのカール補正初期値を取得
    /// <summary>--
    /// <param name="media"></param>
    private void setInitValue(Media media)
    {
        short faceUp;
        short faceDown;
        short duplex;

        // Limits for all three parameters are read once here and used only to set the bound
        // buttons below.
        short faceDown_max = media.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL);
        short faceDown_min = media.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL);
        short faceUp_max = media.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        short faceUp_min = media.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        short duplex_max = media.Param.GetMax(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);
        short duplex_min = media.Param.GetMin(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);

        // Current values come from the media passed in, which Load supplies as dkMedia.
        faceUp = media.Param.GetParam(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        faceDown = media.Param.GetParam(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL);
        duplex = media.Param.GetParam(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);


        // Each text box and its baseline get the same string, so all three rows start out
        // unchanged.
        textBoxFaceUp.Text = faceUp.ToString();
        lastFaceUpInput = textBoxFaceUp.Text;
        textBoxFaceDown.Text = faceDown.ToString();
        lastFaceDownInput = textBoxFaceDown.Text;
        textBoxDuplex.Text = duplex.ToString();
        lastDupexInput = textBoxDuplex.Text;
        //maxボタンやminボタンを押した状態で再度開いた時にボタンの有効/無効用判断処理
        if (faceUp == faceUp_max)
        {
            buttonFaceUpPlus.Enabled = false;
        }
        if (faceUp == faceUp_min)
        {
            buttonFaceUpMinus.Enabled = false;
        }
        if (faceDown == faceDown_max)
        {
            buttonFaceDownPlus.Enabled = false;
        }
        if (faceDown == faceDown_min)
        {
            buttonFaceDownMinus.Enabled = false;
        }
        if (duplex == duplex_max)
        {
            buttonDuplexPlus.Enabled = false;
        }
        if (duplex == duplex_min)
        {
            buttonDuplexMinus.Enabled = false;
        }
    }

    //以下三つはメソッド名の数字は上から上記のテキストボックス,ボタンの順番と一致し同じ部品の場合は数字を変えてないもの
    /// <summary>--
    /// <summary>「フェイスアップ出力時」テキストボックス　フォーカスが外れたら値をチェック
    /// <summary>--
    private void TextBox2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // e.Cancel is never set, so focus always leaves the box; an invalid entry is reverted
        // rather than held.
        checkFaceUpValue(textBoxFaceUp, buttonFaceUpPlus, buttonFaceUpMinus);
    }
    /// <summary>--
    /// <summary>「フェイスアップ出力時」テキストボックス　Enterを押したら値をチェック
    /// <summary>--
    private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Char 13 is the carriage return sent by Enter, so the check runs without the box losing
        // focus.
        if (e.KeyChar == (char)13)
        {
            checkFaceUpValue(textBoxFaceUp, buttonFaceUpPlus, buttonFaceUpMinus);
        }
    }

    /// <summary>--
    /// <summary>「フェイスアップ出力時」テキストボックス　入力された値の検査
    /// <summary>--
    private void checkFaceUpValue(TextBox txBox, Button btnU, Button btnD)
    {
        // Limits are read fresh from dkMedia on each call.
        short val;
        short faceUp_max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        short faceUp_min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        // TryParse fails on empty text, non-numeric text or a value outside the short range; that
        // case goes to the revert branch.
        if (short.TryParse(txBox.Text, out val))
        {
            // Because the test is >=, a value equal to max also disables plus. Example: with max
            // 15, typing 20 sets the text to "15", disables plus and enables minus.
            if (val >= faceUp_max)//入力値がfaceUpMaxより大きい時値をfaceUpMaxに設定
            {
                btnU.Enabled = false;
                btnD.Enabled = true;
                val = faceUp_max;
            }
            else if (val <= faceUp_min)//入力値がfaceUpMinより小さい時値をfaceUpMinに設定
            {
                btnU.Enabled = true;
                btnD.Enabled = false;
                val = faceUp_min;
            }
            else
            {
                btnU.Enabled = true;
                btnD.Enabled = true;
            }


            // Writing back the parsed value normalizes the text, so "007" becomes "7" and "+3"
            // becomes "3". The comparison below is therefore between normalized strings: "03"
            // against a baseline "3" counts as unchanged.
            txBox.Text = val.ToString();
            if (!txBox.Text.Equals(lastFaceUpInput))//前回入力値と比較し異なる場合apply用の値フラグをtrueに
            {
                faceUp_changed = true;
                this.checkApply();
            }
            else
            {
                faceUp_changed = false;
                this.checkApply();
            }
        }
        else
        {
            // Reverts to the baseline taken at load or after OK, not to the last valid entry, and
            // leaves faceUp_changed as it was.
            txBox.Text = lastFaceUpInput;//通常ここには来ない(値検査はボタンとtextboxで小計31ケ所程度あるため)
        }
    }
    /// <summary>--
    /// <summary>「フェイスダウン出力時」テキストボックス　フォーカスが外れたら値をチェック
    /// <summary>--
    private void TextBox3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Runs the face-down check; e.Cancel is not set, so focus always moves on.
        checkFaceDownValue(textBoxFaceDown, buttonFaceDownPlus, buttonFaceDownMinus);
    }
    /// <summary>--
    /// <summary>「フェイスダウン出力時」テキストボックス　Enterを押したら値をチェック
    /// <summary>--
    private void TextBox3_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter (char 13) triggers the same check as losing focus.
        if (e.KeyChar == (char)13)
        {
            checkFaceDownValue(textBoxFaceDown, buttonFaceDownPlus, buttonFaceDownMinus);
        }
    }
    /// <summary>--
    /// <summary>「フェイスダウン出力時」テキストボックス　入力された値の検査
    /// <summary>--
    private void checkFaceDownValue(TextBox txBox, Button btnU, Button btnD)
    {
        short val;
        short faceDown_max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL);
        short faceDown_min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL);
        // Same clamp, normalize and compare sequence as checkFaceUpValue, using the face-down
        // limits and lastFaceDownInput.
        if (short.TryParse(txBox.Text, out val))
        {
            if (val >= faceDown_max)//入力値がfaceDownMaxより大きい時値をfaceDownMaxに設定
            {
                btnU.Enabled = false;
                btnD.Enabled = true;
                val = faceDown_max;
            }
            else if (val <= faceDown_min)//入力値がfaceDownMinより小さい時値をfaceDownMinに設定
            {
                btnU.Enabled = true;
                btnD.Enabled = false;
                val = faceDown_min;
            }
            else
            {
                btnU.Enabled = true;
                btnD.Enabled = true;
            }

            // Clamped, normalized text is compared with lastFaceDownInput to set faceDown_changed.
            txBox.Text = val.ToString();
            if (!txBox.Text.Equals(lastFaceDownInput))
            {
                faceDown_changed = true;
                this.checkApply();//前回入力値と比較し異なる場合apply用の値フラグをtrueに
            }
            else
            {
                faceDown_changed = false;
                this.checkApply();
            }
        }
        else
        {
            // Unparsable text is replaced by the face-down baseline; the flag is left untouched.
            txBox.Text = lastFaceDownInput;//通常ここには来ない(値検査はボタンとtextboxで小計7ケ所程度あるため)
        }
    }

    /// <summary>--
    /// <summary>「両面出力時」テキストボックス　フォーカスが外れたら値をチェック
    /// <summary>--
    private void TextBox4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Runs the duplex check when the box loses focus.
        checkDuplexDownValue(textBoxDuplex, buttonDuplexPlus, buttonDuplexMinus);
    }
    /// <summary>--
    /// <summary>「両面出力時」テキストボックス　Enterを押したら値をチェック
    /// <summary>--
    private void TextBox4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // Enter (char 13) triggers the same check as losing focus.
        if (e.KeyChar == (char)13)
        {
            checkDuplexDownValue(textBoxDuplex, buttonDuplexPlus, buttonDuplexMinus);
        }
    }
    /// <summary>--
    /// <summary>「両面出力時」テキストボックス　入力された値の検査
    /// <summary>--
    private void checkDuplexDownValue(TextBox txBox, Button btnU, Button btnD)
    {
        short val;
        short duplex_max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);
        short duplex_min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);
        // Same clamp, normalize and compare sequence as the other two checks, using the duplex
        // limits and lastDupexInput.
        if (short.TryParse(txBox.Text, out val))
        {
            if (val >= duplex_max)//入力値がDUPLEXMaxより大きい時値をDUPLEXMaxに設定
            {
                btnU.Enabled = false;
                btnD.Enabled = true;
                val = duplex_max;
            }
            else if (val <= duplex_min)//入力値がDUPLEXMinより小さい時値をDUPLEXMinに設定
            {
                btnU.Enabled = true;
                btnD.Enabled = false;
                val = duplex_min;
            }
            else
            {
                btnU.Enabled = true;
                btnD.Enabled = true;
            }

            // Clamped, normalized text is compared with lastDupexInput to set duplex_changed.
            txBox.Text = val.ToString();
            if (!txBox.Text.Equals(lastDupexInput))
            {
                duplex_changed = true;//前回入力値と比較し異なる場合apply用の値フラグをtrueに
                this.checkApply();
            }
            else
            {
                duplex_changed = false;
                this.checkApply();
            }
        }
        else
        {
            // Unparsable text is replaced by the duplex baseline; the flag is left untouched.
            txBox.Text = lastDupexInput;//通常ここには来ない(値検査はボタンとtextboxで小計7ケ所程度あるため)
        }
    }

    #endregion

    #region 設定ボタンを押した時の処理
    /// <summary>--
    /// <summary>入力した値を、パラメータにセットする。
    /// <summary>--
    protected override void updateMedia(Media media)
    {
        // The base update runs first, then the three curl values are written. short.Parse throws
        // on non-numeric text, so each text box must hold a valid number at this point; the
        // validation paths keep them that way.
        base.updateMedia(media);
        media.Param.SetParam(MediaParamConst.ADJ_PARAM.FACEUP_CURL, short.Parse(textBoxFaceUp.Text));
        media.Param.SetParam(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL, short.Parse(textBoxFaceDown.Text));
        media.Param.SetParam(MediaParamConst.ADJ_PARAM.DUPLEX_CURL, short.Parse(textBoxDuplex.Text));
    }

    /// <summary>
    /// デフォルト情報を再設定
    /// </summary>
    /// <param name="media"></param>
    protected override void checkDefaultMedia(Media media)
    {
        // Runs the base default check and then the default check for the curl correction group.
        base.checkDefaultMedia(media);

        media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_CURL_CORRECT_LEVEL);
    }

    #endregion

    #region ボタン用メソッド


    /// <summary>--
    /// <summary>プラスボタン押下時の処理(数字を+1する)
    /// <summary>--
    private void upButton(Button btnU, Button btnD, TextBox txBox)
    {
        // Finds the upper limit for whichever text box was passed, then adds one, clamps, and
        // updates that row's changed flag.
        short max;
        short val;
        // The face-down limit is the fallback; it is replaced only when the box's Name matches the
        // face-up or duplex box.
        max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL);//デフォルト値
        //textboxによって最大値を変更
        if (txBox.Name == textBoxFaceUp.Name)
        {
            max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        }
        else if (txBox.Name == textBoxDuplex.Name)
        {
            max = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);
        }
        //Remedy#26407  20160415
        val = short.Parse(txBox.Text);
        // Clicking the button normally takes focus from the text box first, so its Validating
        // handler has already clamped or reverted the text that is parsed here.
        val++;
        // Example: text "14" with max 15 gives 15, which reaches the limit, so focus moves to
        // minus and plus is disabled. Focus moves first so it does not stay on the button being
        // disabled.
        if (val >= max)//最大値に達したらボタンを無効にする
        {
            val = max;
            btnD.Focus();
            btnU.Enabled = false;
        }
        else
        {
            // Below the limit, minus is re-enabled, since one step up always leaves room to step
            // back down.
            btnD.Enabled = true;//最大値じゃなければマイナスボタンを有効にする
        }
        txBox.Text = val.ToString();

        // Rows are matched by reference here, where the limit lookup above matched by Name. Each
        // caller in this class passes one of the three boxes, so the final branch only logs.
        if (txBox == textBoxFaceUp)
        {
            if (!txBox.Text.Equals(lastFaceUpInput))
            {
                faceUp_changed = true;
            }
            else
            {
                faceUp_changed = false;
            }
            this.checkApply();
        }
        else if (txBox == textBoxFaceDown)
        {
            if (!txBox.Text.Equals(lastFaceDownInput))
            {
                faceDown_changed = true;
            }
            else
            {
                faceDown_changed = false;
            }
            this.checkApply();
        }
        else if (txBox == textBoxDuplex)
        {
            if (!txBox.Text.Equals(lastDupexInput))
            {
                duplex_changed = true;
            }
            else
            {
                duplex_changed = false;
            }
            this.checkApply();
        }
        else
        {
            Console.WriteLine("Not face up ,face down or duplex");
        }
    }
    /// <summary>--
    /// <summary>マイナスボタン押下時の処理(数字を-1する)
    /// <summary>--
    private void downButton(Button btnU, Button btnD, TextBox txBox)
    {
        // Mirror of upButton: finds the lower limit for the given box, subtracts one, clamps, and
        // updates the changed flag.
        short min;
        short val;
        // The face-down limit is the fallback, replaced by the face-up or duplex limit when the
        // Name matches.
        min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEDOWN_CURL); //デフォルト値
        //textboxによって最小値を変更
        if (txBox.Name == textBoxFaceUp.Name)
        {
            min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.FACEUP_CURL);
        }
        else if (txBox.Name == textBoxDuplex.Name)
        {
            min = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.DUPLEX_CURL);
        }
        //Remedy#26407  20160415
        val = short.Parse(txBox.Text);
        // Example: text "-14" with min -15 gives -15, so focus moves to plus and minus is
        // disabled.
        val--;
        if (val <= min)//最小値に達したらボタンを無効にする
        {
            val = min;
            btnU.Focus();
            btnD.Enabled = false;
        }
        else
        {
            // Above the limit, plus is re-enabled.
            btnU.Enabled = true;//最小値じゃなければプラスボタンを有効にする
        }
        txBox.Text = val.ToString();

        // Same baseline comparison as in upButton, by reference against the three boxes.
        if (txBox == textBoxFaceUp)
        {
            if (!txBox.Text.Equals(lastFaceUpInput))
            {
                faceUp_changed = true;
            }
            else
            {
                faceUp_changed = false;
            }
            this.checkApply();
        }
        else if (txBox == textBoxFaceDown)
        {
            if (!txBox.Text.Equals(lastFaceDownInput))
            {
                faceDown_changed = true;
            }
            else
            {
                faceDown_changed = false;
            }
            this.checkApply();
        }
        else if (txBox == textBoxDuplex)
        {
            if (!txBox.Text.Equals(lastDupexInput))
            {
                duplex_changed = true;
            }
            else
            {
                duplex_changed = false;
            }
            this.checkApply();
        }
        else
        {
            Console.WriteLine("Not face up ,face down or duplex");
        }
    }

    //以下の4つのボタンの処理可読性のためにボタンのアルファベット順に上記から並べていく
    /// <summary>--
    /// <summary>「フェイスアップ出力時」プラスボタン押下(値を+1する)
    /// <summary>--
    private void button6_Click(object sender, EventArgs e)
    {
        // Arguments are always plus button, minus button, text box, in that order, for each row.
        this.upButton(this.buttonFaceUpPlus, this.buttonFaceUpMinus, this.textBoxFaceUp);
    }
    /// <summary>--
    /// <summary>「フェイスアップ出力時」マイナスボタン押下(値を-1する)
    /// <summary>--
    private void button5_Click(object sender, EventArgs e)
    {
        // Face-up minus steps the face-up box down by one.
        this.downButton(this.buttonFaceUpPlus, this.buttonFaceUpMinus, this.textBoxFaceUp);
    }
    /// <summary>--
    /// <summary>「フェイスダウン出力時」プラスボタン押下(値を+1する)
    /// <summary>--
    private void button8_Click(object sender, EventArgs e)
    {
        // Face-down plus steps the face-down box up by one.
        this.upButton(this.buttonFaceDownPlus, this.buttonFaceDownMinus, this.textBoxFaceDown);
    }
    /// <summary>--
    /// <summary>「フェイスダウン出力時」マイナスボタン押下(値を-1する)
    /// <summary>--
    private void button7_Click(object sender, EventArgs e)
    {
        // Face-down minus steps the face-down box down by one.
        this.downButton(this.buttonFaceDownPlus, this.buttonFaceDownMinus, this.textBoxFaceDown);
    }

    //以下の二つのボタンの処理の思想は上記のボタンのものと同じ
    /// <summary>--
    /// <summary>「両面出力時」プラスボタン押下(値を+1する)
    /// <summary>--
    private void buttonDuplexUp_Click(object sender, EventArgs e)
    {
        // Duplex plus steps the duplex box up by one.
        upButton(buttonDuplexPlus, buttonDuplexMinus, textBoxDuplex);
    }
    /// <summary>--
    /// <summary>「両面出力時」マイナスボタン押下(値を-1する)
    /// <summary>--
    private void buttonDuplexDown_Click(object sender, EventArgs e)
    {
        // Duplex minus steps the duplex box down by one.
        downButton(buttonDuplexPlus, buttonDuplexMinus, textBoxDuplex);
    }
    #endregion

    #region オーバーライドメソッド
    //他の画面のそのままのコピペ
    //Remedy#26407  20160415
    /// <summary>--
    /// <summary>「OKボタン」押下時の処理
    /// <summary>--
    protected override void button1_Click(object sender, EventArgs e)
    {
        // 既存コードの呼び出し
        base.button1_Click(sender, e);

        //変更後の差異比較の際に差異がない場合OKでapplyが働くのを防止
        lastFaceUpInput = textBoxFaceUp.Text;
        // After the base OK handling, the current texts become the new baselines and all three
        // static flags are cleared, so later comparisons measure changes from the values just
        // confirmed.
        lastFaceDownInput = textBoxFaceDown.Text;
        lastDupexInput = textBoxDuplex.Text;
        faceUp_changed = false;
        faceDown_changed = false;
        duplex_changed = false;

    }
    #endregion

    #region 画面格納メッセージ(プライベート)
    /// <summary>--
    /// <summary>メッセージ情報（MCT_NYM_280）から各コントロールへメッセージ情報を格納する。
    /// <summary>--
    /// <summary>発生条件:画面表示時</summary>
    private void initContName()
    {
        // ファクトリ生成
        CommonFunctions com = new CommonFunctions();
        //画面タイトル設定
        this.Text = com.GetMessageFromMessage_ID("MCT_COM_CURLCRRLV_TX");
        // Each control's Tag keeps the message ID next to the resolved text.
        this.Tag = "MCT_COM_CURLCRRLV_TX";

        //各コントロール設定
        label15.Text = com.GetMessageFromMessage_ID("MCT_INF_CURLCRRLV_MS");
        // The intro label, the three row labels and the plus/minus buttons take their texts from
        // message IDs. The duplex plus/minus buttons are not set here and keep their designer
        // texts.
        label15.Tag = "MCT_INF_CURLCRRLV_MS";
        labelFaceUp.Text = com.GetMessageFromMessage_ID("MCT_COM_FACEUP_IT");
        labelFaceUp.Tag = "MCT_COM_FACEUP_IT";
        labelFaceDown.Text = com.GetMessageFromMessage_ID("MCT_COM_FACEDOWN_IT");
        labelFaceDown.Tag = "MCT_COM_FACEDOWN_IT";
        labelDuplex.Text = com.GetMessageFromMessage_ID("MCT_COM_CURL2SIDE_IT");
        labelDuplex.Tag = "MCT_COM_CURL2SIDE_IT";
        buttonFaceUpPlus.Text = com.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
        buttonFaceUpPlus.Tag = "MCT_COM_PLUS_KT";
        buttonFaceDownPlus.Text = com.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
        buttonFaceDownPlus.Tag = "MCT_COM_PLUS_KT";
        buttonFaceUpMinus.Text = com.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
        buttonFaceUpMinus.Tag = "MCT_COM_MINUS_KT";
        buttonFaceDownMinus.Text = com.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
        buttonFaceDownMinus.Tag = "MCT_COM_MINUS_KT";
        // The range labels get only a Tag, because setLabel overwrites their Text with the media's
        // actual limits.
        labelFaceUpRange.Tag = "MCT_COM_SETM2P2_TX";
        labelFaceDownRange.Tag = "MCT_COM_SETM2P2_TX";
    }
  
    #endregion

    #region 設計者が生成したコード

#region private 変数

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    /// 
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Designer-created controls for the three rows, the range labels, the intro label and the
    /// picture.
    /// </summary>
    private Label labelFaceDownRange;
    private Label labelFaceUpRange;
    private PictureBox pictureBox2;
    private Button buttonFaceDownPlus;
    private Button buttonFaceDownMinus;
    private Button buttonFaceUpPlus;
    private TextBox textBoxFaceDown;
    private TextBox textBoxFaceUp;
    private Label labelFaceDown;
    private Label labelFaceUp;
    private Label label15;
    private Button buttonFaceUpMinus;
    private Label labelDuplex;
    private TextBox textBoxDuplex;
    private Button buttonDuplexMinus;
    private Button buttonDuplexPlus;
    private Label labelDuplexRange;

#endregion

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit dispose; the base class then
        // releases its own resources.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Windows フォーム デザイナのサポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdjCurl));
            this.labelFaceDownRange = new System.Windows.Forms.Label();
            this.labelFaceUpRange = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonFaceDownPlus = new System.Windows.Forms.Button();
            this.buttonFaceDownMinus = new System.Windows.Forms.Button();
            this.buttonFaceUpPlus = new System.Windows.Forms.Button();
            this.textBoxFaceDown = new System.Windows.Forms.TextBox();
            this.textBoxFaceUp = new System.Windows.Forms.TextBox();
            this.labelFaceDown = new System.Windows.Forms.Label();
            this.labelFaceUp = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonFaceUpMinus = new System.Windows.Forms.Button();
            this.labelDuplex = new System.Windows.Forms.Label();
            this.textBoxDuplex = new System.Windows.Forms.TextBox();
            this.buttonDuplexMinus = new System.Windows.Forms.Button();
            this.buttonDuplexPlus = new System.Windows.Forms.Button();
            this.labelDuplexRange = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 341);
            this.groupBox2.Size = new System.Drawing.Size(720, 150);
            this.groupBox2.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBox1.Location = new System.Drawing.Point(263, 347);
            this.comboBox1.Size = new System.Drawing.Size(439, 23);
            this.comboBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(263, 373);
            this.textBox1.Size = new System.Drawing.Size(321, 19);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(602, 373);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(17, 376);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(17, 347);
            this.label9.Visible = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(321, 20);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(416, 264);
            this.applyButton.TabIndex = 11;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(204, 264);
            this.okButton.TabIndex = 9;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(310, 264);
            this.cancelButton.TabIndex = 10;
            // 
            // labelFaceDownRange
            // 
            this.labelFaceDownRange.Location = new System.Drawing.Point(157, 157);
            this.labelFaceDownRange.Name = "labelFaceDownRange";
            this.labelFaceDownRange.Size = new System.Drawing.Size(74, 20);
            this.labelFaceDownRange.TabIndex = 23;
            this.labelFaceDownRange.Text = "(-15～+15)";
            this.labelFaceDownRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFaceUpRange
            // 
            this.labelFaceUpRange.Location = new System.Drawing.Point(157, 97);
            this.labelFaceUpRange.Name = "labelFaceUpRange";
            this.labelFaceUpRange.Size = new System.Drawing.Size(74, 20);
            this.labelFaceUpRange.TabIndex = 22;
            this.labelFaceUpRange.Text = "(-15～+15)";
            this.labelFaceUpRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(280, 86);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(214, 95);
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.WaitOnLoad = true;
            // 
            // buttonFaceDownPlus
            // 
            this.buttonFaceDownPlus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonFaceDownPlus.Location = new System.Drawing.Point(115, 153);
            this.buttonFaceDownPlus.Name = "buttonFaceDownPlus";
            this.buttonFaceDownPlus.Size = new System.Drawing.Size(36, 28);
            this.buttonFaceDownPlus.TabIndex = 5;
            this.buttonFaceDownPlus.Text = "＋";
            this.buttonFaceDownPlus.UseVisualStyleBackColor = true;
            this.buttonFaceDownPlus.Click += new System.EventHandler(this.button8_Click);
            // 
            // buttonFaceDownMinus
            // 
            this.buttonFaceDownMinus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonFaceDownMinus.Location = new System.Drawing.Point(73, 153);
            this.buttonFaceDownMinus.Name = "buttonFaceDownMinus";
            this.buttonFaceDownMinus.Size = new System.Drawing.Size(36, 28);
            this.buttonFaceDownMinus.TabIndex = 4;
            this.buttonFaceDownMinus.Text = "－";
            this.buttonFaceDownMinus.UseVisualStyleBackColor = true;
            this.buttonFaceDownMinus.Click += new System.EventHandler(this.button7_Click);
            // 
            // buttonFaceUpPlus
            // 
            this.buttonFaceUpPlus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonFaceUpPlus.Location = new System.Drawing.Point(115, 93);
            this.buttonFaceUpPlus.Name = "buttonFaceUpPlus";
            this.buttonFaceUpPlus.Size = new System.Drawing.Size(36, 28);
            this.buttonFaceUpPlus.TabIndex = 2;
            this.buttonFaceUpPlus.Text = "＋";
            this.buttonFaceUpPlus.UseVisualStyleBackColor = true;
            this.buttonFaceUpPlus.Click += new System.EventHandler(this.button6_Click);
            // 
            // textBoxFaceDown
            // 
            this.textBoxFaceDown.Location = new System.Drawing.Point(14, 156);
            this.textBoxFaceDown.MaxLength = 3;
            this.textBoxFaceDown.Name = "textBoxFaceDown";
            this.textBoxFaceDown.Size = new System.Drawing.Size(50, 19);
            this.textBoxFaceDown.TabIndex = 3;
            this.textBoxFaceDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox3_KeyPress);
            this.textBoxFaceDown.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox3_Validating);
            // 
            // textBoxFaceUp
            // 
            this.textBoxFaceUp.Location = new System.Drawing.Point(14, 96);
            this.textBoxFaceUp.MaxLength = 3;
            this.textBoxFaceUp.Name = "textBoxFaceUp";
            this.textBoxFaceUp.Size = new System.Drawing.Size(50, 19);
            this.textBoxFaceUp.TabIndex = 0;
            this.textBoxFaceUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox2_KeyPress);
            this.textBoxFaceUp.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox2_Validating);
            // 
            // labelFaceDown
            // 
            this.labelFaceDown.Location = new System.Drawing.Point(12, 132);
            this.labelFaceDown.Name = "labelFaceDown";
            this.labelFaceDown.Size = new System.Drawing.Size(250, 20);
            this.labelFaceDown.TabIndex = 17;
            this.labelFaceDown.Text = "フェイスダウン出力時：";
            this.labelFaceDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFaceUp
            // 
            this.labelFaceUp.Location = new System.Drawing.Point(12, 72);
            this.labelFaceUp.Name = "labelFaceUp";
            this.labelFaceUp.Size = new System.Drawing.Size(245, 20);
            this.labelFaceUp.TabIndex = 14;
            this.labelFaceUp.Text = "フェイスアップ出力時：";
            this.labelFaceUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(503, 60);
            this.label15.TabIndex = 13;
            this.label15.Text = "「調整/メンテナンス」の「用紙カセットごとのカール補正」をすべて０にしてから\r\n補正すること" +
    "をおすすめします。";
            // 
            // buttonFaceUpMinus
            // 
            this.buttonFaceUpMinus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonFaceUpMinus.Location = new System.Drawing.Point(73, 93);
            this.buttonFaceUpMinus.Name = "buttonFaceUpMinus";
            this.buttonFaceUpMinus.Size = new System.Drawing.Size(36, 28);
            this.buttonFaceUpMinus.TabIndex = 1;
            this.buttonFaceUpMinus.Text = "－";
            this.buttonFaceUpMinus.UseVisualStyleBackColor = true;
            this.buttonFaceUpMinus.Click += new System.EventHandler(this.button5_Click);
            // 
            // labelDuplex
            // 
            this.labelDuplex.Location = new System.Drawing.Point(12, 192);
            this.labelDuplex.Name = "labelDuplex";
            this.labelDuplex.Size = new System.Drawing.Size(250, 20);
            this.labelDuplex.TabIndex = 17;
            this.labelDuplex.Text = "両面出力時：";
            this.labelDuplex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDuplex
            // 
            this.textBoxDuplex.Location = new System.Drawing.Point(14, 216);
            this.textBoxDuplex.MaxLength = 3;
            this.textBoxDuplex.Name = "textBoxDuplex";
            this.textBoxDuplex.Size = new System.Drawing.Size(50, 19);
            this.textBoxDuplex.TabIndex = 6;
            this.textBoxDuplex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox4_KeyPress);
            this.textBoxDuplex.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox4_Validating);
            // 
            // buttonDuplexMinus
            // 
            this.buttonDuplexMinus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDuplexMinus.Location = new System.Drawing.Point(73, 213);
            this.buttonDuplexMinus.Name = "buttonDuplexMinus";
            this.buttonDuplexMinus.Size = new System.Drawing.Size(36, 28);
            this.buttonDuplexMinus.TabIndex = 7;
            this.buttonDuplexMinus.Text = "－";
            this.buttonDuplexMinus.UseVisualStyleBackColor = true;
            this.buttonDuplexMinus.Click += new System.EventHandler(this.buttonDuplexDown_Click);
            // 
            // buttonDuplexPlus
            // 
            this.buttonDuplexPlus.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDuplexPlus.Location = new System.Drawing.Point(115, 213);
            this.buttonDuplexPlus.Name = "buttonDuplexPlus";
            this.buttonDuplexPlus.Size = new System.Drawing.Size(36, 28);
            this.buttonDuplexPlus.TabIndex = 8;
            this.buttonDuplexPlus.Text = "＋";
            this.buttonDuplexPlus.UseVisualStyleBackColor = true;
            this.buttonDuplexPlus.Click += new System.EventHandler(this.buttonDuplexUp_Click);
            // 
            // labelDuplexRange
            // 
            this.labelDuplexRange.Location = new System.Drawing.Point(157, 217);
            this.labelDuplexRange.Name = "labelDuplexRange";
            this.labelDuplexRange.Size = new System.Drawing.Size(74, 20);
            this.labelDuplexRange.TabIndex = 23;
            this.labelDuplexRange.Text = "(-15～+15)";
            this.labelDuplexRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAdjCurl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(527, 298);
            this.Controls.Add(this.labelDuplexRange);
            this.Controls.Add(this.labelFaceDownRange);
            this.Controls.Add(this.labelFaceUpRange);
            this.Controls.Add(this.buttonDuplexPlus);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.buttonDuplexMinus);
            this.Controls.Add(this.buttonFaceDownPlus);
            this.Controls.Add(this.buttonFaceDownMinus);
            this.Controls.Add(this.textBoxDuplex);
            this.Controls.Add(this.buttonFaceUpPlus);
            this.Controls.Add(this.textBoxFaceDown);
            this.Controls.Add(this.textBoxFaceUp);
            this.Controls.Add(this.labelDuplex);
            this.Controls.Add(this.labelFaceDown);
            this.Controls.Add(this.labelFaceUp);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.buttonFaceUpMinus);
            this.Name = "FrmAdjCurl";
            this.Text = "カール補正量";
            this.Load += new System.EventHandler(this.FrmAdjCurl_Load);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.buttonFaceUpMinus, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.labelFaceUp, 0);
            this.Controls.SetChildIndex(this.labelFaceDown, 0);
            this.Controls.SetChildIndex(this.labelDuplex, 0);
            this.Controls.SetChildIndex(this.textBoxFaceUp, 0);
            this.Controls.SetChildIndex(this.textBoxFaceDown, 0);
            this.Controls.SetChildIndex(this.buttonFaceUpPlus, 0);
            this.Controls.SetChildIndex(this.textBoxDuplex, 0);
            this.Controls.SetChildIndex(this.buttonFaceDownMinus, 0);
            this.Controls.SetChildIndex(this.buttonFaceDownPlus, 0);
            this.Controls.SetChildIndex(this.buttonDuplexMinus, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.buttonDuplexPlus, 0);
            this.Controls.SetChildIndex(this.labelFaceUpRange, 0);
            this.Controls.SetChildIndex(this.labelFaceDownRange, 0);
            this.Controls.SetChildIndex(this.labelDuplexRange, 0);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
}
}

/*
 * Lets the user correct the printed image position of a medium on the front and back side, along
 * two axes each (labelled e and i), in tenths of a millimetre. Arrow buttons, +/- buttons and text
 * boxes all change four short correction values. Each change goes through one of four
 * Update*Controls methods. That method shifts a marker picture one pixel per unit, rewrites the
 * text box, sets the +/- buttons at the range ends and re-evaluates the apply button. Each value's
 * allowed range is the media parameter's limit minus its current setting, computed at construction
 * and again after updateMedia adds the corrections to the media parameters; a test chart dialog
 * applies the current values first and then prints through the printer wrapper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 画像位置調整画面
    /// </summary>
    public class FrmAdjImgPosition : FormAdjBase
    {
        //定数
        private const short IMAGESHIFT_MAX = 20;
        /// <summary>
        /// Resolves to -60, so the marker pictures can move at most 20 pixels in one direction and
        /// 60 in the other; the correction values themselves are bounded by the media ranges, not
        /// by these constants.
        /// </summary>
        private const short IMAGESHIFT_MIN = ( -1 * IMAGESHIFT_MAX ) * 3;	// 値を３倍に変更

        //メンバ変数
        private int e_Org_X;  //PictureBox(eの指標)の初期位置。x座標
        private int e_Org_Y;  //PictureBox(eの指標)の初期位置。y座標
        private int i_Org_X;  //PictureBox(iの指標)の初期位置。x座標
        private int i_Org_Y;  //PictureBox(iの指標)の初期位置。y座標

        //画像レジスト調整値[ mm*10 ]
        private short frontTopVal;
        private short frontSideVal;
        private short backTopVal;
        private short backSideVal;

        //現在の用紙パラメータを基にした、補正値の入力可能な最大最小を保持するメンバ変数
        double frontTop_Max = 0d;
        double frontTop_Min = 0d;
        double frontSide_Max = 0d;
        double frontSide_Min = 0d;
        double backTop_Max = 0d;
        double backTop_Min = 0d;
        double backSide_Max = 0d;
        double backSide_Min = 0d;

        //プロパティ
        public byte ReceiveInputTrayID { get; set; }

        /// <summary>
        /// Copy count handed to the test chart print; it stays 1 unless a caller sets it.
        /// </summary>
        public ushort ReceiveNumofCopies { get; set; } = 1;

        //テスト印刷画面
        public FrmAdjImgPositionChartPrint frmAdjImgPositionChartPrint;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// テスト印刷時の給紙箇所が固定かどうか
        /// </summary>
        bool isInputTrayIsFixed = false;

        /// <summary>
        /// この画面を開いた経路を保持するフィールド
        /// </summary>
        int dataFlowKind = 0;

        private System.Windows.Forms.RadioButton BackSideButton;
        private System.Windows.Forms.RadioButton FrontSideButton;
        /// <summary>
        /// Holds the paper illustration, the e and i frame pictures with their movable number
        /// pictures and masks, and the four arrow buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox PictureGroupBox;
        private System.Windows.Forms.PictureBox FirstSideMarkPictureBox;
        private System.Windows.Forms.Button DownShiftButton;
        private System.Windows.Forms.Button UpShiftButton;
        private System.Windows.Forms.Button RightShiftButton;
        private System.Windows.Forms.Button LeftShiftbutton;
        /// <summary>
        /// The e and i number pictures are children of these frame pictures, so their Location
        /// values are relative to the frame, not to the group box.
        /// </summary>
        private System.Windows.Forms.PictureBox E_FramePictureBox;
        private System.Windows.Forms.PictureBox ChartPictureBox;
        private System.Windows.Forms.GroupBox BackSideGroupBox;
        private System.Windows.Forms.Label BackSideShift_I_Label;
        private System.Windows.Forms.Label BackSideShift_I_MMLabel;
        private System.Windows.Forms.Button BackSideShift_I_ButtonUp;
        private System.Windows.Forms.TextBox BackSideShift_I_TextBox;
        private System.Windows.Forms.Button BackSideShift_I_ButtonDown;
        private System.Windows.Forms.Label BackSideShift_E_Label;
        private System.Windows.Forms.Label BackSideShift_E_MMLabel;
        private System.Windows.Forms.Button BackSideShift_E_ButtonUp;
        private System.Windows.Forms.TextBox BackSideShift_E_TextBox;
        private System.Windows.Forms.Button BackSideShift_E_ButtonDown;
        private System.Windows.Forms.GroupBox FrontSideGroupBox;
        private System.Windows.Forms.Label FrontSideShift_I_Label;
        private System.Windows.Forms.Label FrontSideShift_I_MMLabel;
        private System.Windows.Forms.Button FrontSideShift_I_ButtonUp;
        private System.Windows.Forms.TextBox FrontSideShift_I_TextBox;
        private System.Windows.Forms.Button FrontSideShift_I_ButtonDown;
        private System.Windows.Forms.Label FrontSideShift_E_Label;
        private System.Windows.Forms.Label FrontSideShift_E_MMLabel;
        private System.Windows.Forms.Button FrontSideShift_E_ButtonUp;
        private System.Windows.Forms.TextBox FrontSideShift_E_TextBox;
        private System.Windows.Forms.Button FrontSideShift_E_ButtonDown;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Label FrontSideShift_E_RangeLabel;
        private System.Windows.Forms.Label BackSideShift_E_RangeLabel;
        private System.Windows.Forms.Label BackSideShift_I_RangeLabel;
        private System.Windows.Forms.Label FrontSideShift_I_RangeLabel;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.Button chartPrintButton;
        private System.Windows.Forms.PictureBox e_NumberPictureBox;
        private System.Windows.Forms.PictureBox e_MaskPictureBox;
        private System.Windows.Forms.PictureBox i_NumberPictureBox;
        private System.Windows.Forms.PictureBox I_FramePictureBox;
        private System.Windows.Forms.PictureBox i_MaskPictureBox;
        private System.Windows.Forms.Button helpButton;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="DeckMedia">対象の用紙</param>
        /// <param name="deckID">デッキID</param>
        /// <param name="openStatus">画面を開いた経路</param>
        public FrmAdjImgPosition(Media DeckMedia, byte deckID, int openStatus) : base(DeckMedia,deckID, openStatus)
        {
            // The open path decides isInputTrayIsFixed, which later picks the test print dialog
            // constructor. Path 5 counts as fixed only for a nonzero deck ID, path 4 is always
            // fixed, and every other path is not fixed.
            if (5 == openStatus) // くDefaultのパラメーターで開くの場合
            {
                if (deckID == 0)
                {
                    this.isInputTrayIsFixed = false;
                }
                else
                {
                    this.isInputTrayIsFixed = true;
                }
            }
            else if (4 == openStatus) // くSpeedのパラメーターで開くの場合
            {
                this.isInputTrayIsFixed = true;
            }
            else
            {
                this.isInputTrayIsFixed = false;
            }

            // dkID is also read as FormAdjBase.dkID, so it is a static field of the base class,
            // shared by all instances rather than held per form.
            this.dkMedia = DeckMedia;
            dkID = deckID;
            this.dataFlowKind = openStatus;

            // The test print feeds from the deck this screen was opened for; the ID is turned into
            // the wrapper's deck enum only when printing.
            this.ReceiveInputTrayID = dkID;

            //必須
            InitializeComponent();
            // Must follow InitializeComponent, because it writes texts into the controls created
            // there.
            InitContName();

            // Read after InitializeComponent so the designer locations exist; the e picture sits
            // inside E_FramePictureBox, so these are frame-relative coordinates.
            this.e_Org_X = this.e_NumberPictureBox.Location.X;
            this.e_Org_Y = this.e_NumberPictureBox.Location.Y;
            this.i_Org_X = this.i_NumberPictureBox.Location.X;
            this.i_Org_Y = this.i_NumberPictureBox.Location.Y;

            // The values are still 0 here, so each box shows "0.0". The formula matches the one in
            // the Update methods: 15 becomes "1.5" and -7 becomes "-0.7". Picture positions and
            // +/- button states stay as designed until the first Update call.
            FrontSideShift_E_TextBox.Text = (int.Parse(this.frontTopVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            FrontSideShift_I_TextBox.Text = (int.Parse(this.frontSideVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            BackSideShift_E_TextBox.Text = (int.Parse(this.backTopVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            BackSideShift_I_TextBox.Text = (int.Parse(this.backSideVal.ToString("D")) * (1.0 / 10)).ToString("F1");

            // Needs dkMedia, so it must come after that assignment; it also replaces the
            // designer's placeholder range texts.
            UpdateValueRange();
        }


        #endregion

        #region 初期化処理

        /// <summary>
        /// On load, applies the common font to every control and sets the test print button state.
        /// It also writes debug item lists, then restores the larger font on the +/- buttons.
        /// </summary>
        private void FrmAdjImgPosition_Load(object sender, EventArgs e)
        {
            CommonFunctions commonF = new CommonFunctions();
            Font fontSet = commonF.getFormFont(Control.DefaultFont);
            Control[] ctlList = commonF.GetAllControls(this);

            //最新情報を使ってフォームの言語情報も更新したいのでフォント取得直後に入れる。
            this.Font = fontSet;

            //テスト印刷ボタンの表示状態設定
            if (this.IsAvailableChartPrint())
            {
                // The button is always visible; IsAvailableChartPrint only decides whether it can
                // be pressed.
                this.chartPrintButton.Visible = true;
                this.chartPrintButton.Enabled = true;
            }
            else
            {
                this.chartPrintButton.Visible = true;
                this.chartPrintButton.Enabled = false;
            }

            CommonFunctionsDebug rw = new CommonFunctionsDebug();
            // Writes the form's item names once; the loop below then writes each control's data
            // through the same helper.
            rw.OutputRyouikiListItemName(this);

            //フォームのフォント変更
            foreach (Control ctl in ctlList)
            {
                // Null entries in the control list are skipped.
                if (ctl != null)
                {
                    // This also sets fontSet on the +/- buttons, which is why SetButtonLabelFont
                    // has to run after the loop.
                    ctl.Font = fontSet;

                    rw.OutputRyouikiListItemData(ctl);
                }
            }

            //ボタンのフォントを再設定
            SetButtonLabelFont();

            // Brings the form to the front once its fonts and texts are final.
            this.Activate();
        }
        /// <summary>
        /// テスト印刷ボタンの表示が必要かチェックする関数
        /// </summary>
        /// <returns>true:表示必要 false:表示不要</returns>
        bool IsAvailableChartPrint()
        {
            // テスト印刷できないデッキはDisable
            if (FormAdjBase.dkID == 196
                || FormAdjBase.dkID == 197
                || FormAdjBase.dkID == 194)
            {
                // Deck IDs 194, 196 and 197 disable test printing whatever the open path is.
                return false;
            }
            // Open path 2 also disables it; every other combination allows it.
            if (dataFlowKind == 2)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// テスト印刷ボタン押下
        /// </summary>
        private void ChartPrintButton_Click(object sender, EventArgs e)
        {
            // A new dialog is built when none exists or the previous one was disposed. Every
            // showing below ends with disposal, so each click normally gets a fresh dialog for the
            // current media or deck.
            if (frmAdjImgPositionChartPrint == null || frmAdjImgPositionChartPrint.IsDisposed)
            {
                if (this.isInputTrayIsFixed)
                {
                    // With a fixed tray the dialog receives only the deck ID; otherwise it also
                    // receives the media.
                    frmAdjImgPositionChartPrint = new FrmAdjImgPositionChartPrint(FormAdjBase.dkID);
                }
                else
                {
                    frmAdjImgPositionChartPrint = new FrmAdjImgPositionChartPrint(this.dkMedia, FormAdjBase.dkID);
                }
            }
            // Skips showing a dialog that is already on screen, since ShowDialog on a visible form
            // throws.
            if (frmAdjImgPositionChartPrint.Visible == false)
            {
                using (frmAdjImgPositionChartPrint)
                {
                    // Printing happens only when the dialog returns OK; any other result just
                    // disposes it.
                    if (DialogResult.OK == frmAdjImgPositionChartPrint.ShowDialog(this))
                    {
                        //メッセージボックスがOK押されて戻ってきた場合
                        // テスト印刷前に適用ボタン押下
                        this.applyButton.PerformClick();

                        //プリント実行前にデッキIDを取得
                        TUIFWrapper.YZ_CAST_ENUM dk;

                        // The deck enum comes from ReceiveInputTrayID, which the constructor set
                        // to the deck ID.
                        CommonFunctions myCF = new CommonFunctions();
                        dk = myCF.GetTuifDeckID(this.ReceiveInputTrayID);
                        TUIFWrapper.TUIFWrapper myTUIFWrapper = new TUIFWrapper.TUIFWrapper();
                        // A return of 0 shows nothing. A return of 1 shows a chart print error
                        // box, and any other nonzero value opens the engine initializing dialog in
                        // its network error mode.
                        ushort wRet = myTUIFWrapper.PrintTestChartImgPositionAdj(this.ReceiveNumofCopies, dk);

                        if( wRet != 0 )
                        {
                            if( wRet == 1 )
                            {
                                // The OK button text, the body and the title all come from message
                                // IDs.
                                ButtonTextCustomizableMessageBox messageBox = new ButtonTextCustomizableMessageBox(myCF.GetMessageFromMessage_ID("MCT_COM_OK_KT"));
                                messageBox.Show(myCF.GetMessageFromMessage_ID("MCT_ERR_CHARTPRINT_MS"), myCF.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Created per error, shown modally and disposed as soon as it
                                // closes.
                                FrmEngineInitializing initializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                                initializing.ShowDialog();
                                initializing.Dispose();
                            }
                        }
                    }
                    // After disposal IsDisposed is true, so the next click creates a new dialog;
                    // the using block's own dispose at its end follows this one.
                    frmAdjImgPositionChartPrint.Dispose();
                }
            }
        }

        /// <summary>
        /// 【ボタンラベル】
        /// 上下左右移動ラベルの設定
        /// </summary>
        private void SetButtonLabelFont()
        {
            // Puts 14 pt bold back on the eight +/- buttons after the load loop set the common
            // font; the four arrow buttons keep the common font.
            this.FrontSideShift_E_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_E_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_I_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_I_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));

            this.BackSideShift_E_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_E_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_I_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_I_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        }

        /// <summary>
        /// 【表用紙情報グループ設定】
        /// 表用紙情報グループのメッセージ設定
        /// </summary>
        private void SetMessageFrontSideGroup()
        {
            // Each text is fetched by message ID, and the same ID goes into the control's Tag, so
            // every control carries the ID its text came from.
            CommonFunctions cf = new CommonFunctions();

            //--------------------表用紙情報グループ-------------------------

            //グループ名
            this.FrontSideGroupBox.Text = cf.GetMessageFromMessage_ID("MCT_COM_FRTLTFST_IT");
            this.FrontSideGroupBox.Tag = "MCT_COM_FRTLTFST_IT";

            //先端からの移動のラベル
            this.FrontSideShift_E_Label.Text = cf.GetMessageFromMessage_ID("MCT_COM_ALGNE_IT");
            this.FrontSideShift_E_Label.Tag = "MCT_COM_ALGNE_IT";

            //先端からの移動の単位ラベル
            this.FrontSideShift_E_MMLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_MM_TX");
            this.FrontSideShift_E_MMLabel.Tag = "MCT_COM_MM_TX";

            //先端からの移動の範囲表示ラベル
            this.FrontSideShift_E_RangeLabel.Tag = "MCT_COM_SETM21P21_TX";		// 印字用は変数

            //先端からの移動のボタン:＋
            this.FrontSideShift_E_ButtonUp.Text = cf.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            this.FrontSideShift_E_ButtonUp.Tag = "MCT_COM_PLUS_KT";

            //先端からの移動のボタン:-
            this.FrontSideShift_E_ButtonDown.Text = cf.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            this.FrontSideShift_E_ButtonDown.Tag = "MCT_COM_MINUS_KT";

            //左端からの移動のラベル
            this.FrontSideShift_I_Label.Text = cf.GetMessageFromMessage_ID("MCT_COM_ALGNI_IT");
            this.FrontSideShift_I_Label.Tag = "MCT_COM_ALGNI_IT";

            //左端からの移動の単位ラベル
            this.FrontSideShift_I_MMLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_MM_TX");
            this.FrontSideShift_I_MMLabel.Tag = "MCT_COM_MM_TX";

            //左端からの移動の範囲表示ラベル
            this.FrontSideShift_I_RangeLabel.Tag = "MCT_COM_SETM21P21_TX";		// 印字用は変数

            //左端からの移動のボタン:＋
            this.FrontSideShift_I_ButtonUp.Text = cf.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            this.FrontSideShift_I_ButtonUp.Tag = "MCT_COM_PLUS_KT";

            //左端からの移動のボタン:-
            this.FrontSideShift_I_ButtonDown.Text = cf.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            this.FrontSideShift_I_ButtonDown.Tag = "MCT_COM_MINUS_KT";

        }

        /// <summary>
        /// 【裏用紙情報グループ設定】
        /// 裏用紙情報グループのメッセージ設定
        /// </summary>
        private void SetMessageBackSideGroup()
        {
            // Mirrors SetMessageFrontSideGroup for the back side group; the axis labels, unit
            // labels and +/- texts use the same message IDs as the front.
            CommonFunctions cf = new CommonFunctions();

            //--------------------裏用紙情報グループ-------------------------
            //グループ名
            this.BackSideGroupBox.Text = cf.GetMessageFromMessage_ID("MCT_COM_BCKLT_IT");
            this.BackSideGroupBox.Tag = "MCT_COM_BCKLT_IT";

            //端先からの移動のラベル
            this.BackSideShift_E_Label.Text = cf.GetMessageFromMessage_ID("MCT_COM_ALGNE_IT");
            this.BackSideShift_E_Label.Tag = "MCT_COM_ALGNE_IT";

            //端先からの移動の単位ラベル
            this.BackSideShift_E_MMLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_MM_TX");
            this.BackSideShift_E_MMLabel.Tag = "MCT_COM_MM_TX";

            //端先からの移動の範囲表示ラベル
            this.BackSideShift_E_RangeLabel.Tag = "MCT_COM_SETM21P21_TX";		// 印字用は変数

            //端先からの移動のボタン:＋
            this.BackSideShift_E_ButtonUp.Text = cf.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            this.BackSideShift_E_ButtonUp.Tag = "MCT_COM_PLUS_KT";

            //端先からの移動のボタン:-
            this.BackSideShift_E_ButtonDown.Text = cf.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            this.BackSideShift_E_ButtonDown.Tag = "MCT_COM_MINUS_KT";

            //左端からの移動のラベル
            this.BackSideShift_I_Label.Text = cf.GetMessageFromMessage_ID("MCT_COM_ALGNI_IT");
            this.BackSideShift_I_Label.Tag = "MCT_COM_ALGNI_IT";

            //左端からの移動の単位ラベル
            this.BackSideShift_I_MMLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_MM_TX");
            this.BackSideShift_I_MMLabel.Tag = "MCT_COM_MM_TX";

            //左端からの移動の範囲表示ラベル
            this.BackSideShift_I_RangeLabel.Tag = "MCT_COM_SETM21P21_TX";		// 印字用は変数

            //左端からの移動のボタン:＋
            this.BackSideShift_I_ButtonUp.Text = cf.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            this.BackSideShift_I_ButtonUp.Tag = "MCT_COM_PLUS_KT";

            //左端からの移動のボタン:-
            this.BackSideShift_I_ButtonDown.Text = cf.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            this.BackSideShift_I_ButtonDown.Tag = "MCT_COM_MINUS_KT";
        }

        /// <summary>
        /// 全体メッセージ設定
        /// （画像位置調整画面）
        /// </summary>
        private void InitContName()
        {
            // Replaces the designer's fixed texts with localized ones for the title, info labels,
            // test print button and side buttons, then fills both side groups; the range label
            // texts are left to UpdateValueRange.
            CommonFunctions cf = new CommonFunctions();
            //【タイトル】
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX");
            this.Tag = "MCT_COM_ADJIMGT_TX";

            //【画面説明アイコン横文言】
            this.InfoLabel.Text = cf.GetMessageFromMessage_ID("MCT_INF_ADJIMGT_MS");
            this.InfoLabel.Tag = "MCT_INF_ADJIMGT_MS";

            //【テスト印刷の文言】
            infoLabel2.Text = cf.GetMessageFromMessage_ID("MCT_INF_ADJIMGT2_MS");
            infoLabel2.Tag = "MCT_INF_ADJIMGT2_MS";

            //【テスト印刷ボタン】
            this.chartPrintButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_TESTPRT_KT");
            this.chartPrintButton.Tag = "MCT_COM_TESTPRT_KT";

            //【オモテボタン】
            this.FrontSideButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_FRTLT_KT");
            this.FrontSideButton.Tag = "MCT_COM_FRTLT_KT";

            //【ウラボタン】
            this.BackSideButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_BCKLT_KT");
            this.BackSideButton.Tag = "MCT_COM_BCKLT_KT";

            //【表用紙情報グループ】
            SetMessageFrontSideGroup();

            //【裏用紙情報グループ】
            SetMessageBackSideGroup();


        }

        #endregion

        #region 左右ボタン -クリック

        /// <summary>
        /// Right arrow lowers the e correction of the selected side by one tenth of a millimetre.
        /// At the minimum it does nothing, not even a refresh of the controls.
        /// </summary>
        private void RightShiftButton_Click(object sender, EventArgs e)
        {
            if (this.FrontSideButton.Checked)
            {
                if (this.frontTopVal > this.frontTop_Min)
                {
                    frontTopVal--;
                    UpdateFrontTopControls();
                }
            }
            else
            {
                if (this.backTopVal > this.backTop_Min)
                {
                    backTopVal--;
                    UpdateBackTopControls();
                }
            }
        }

        #endregion

        #region 左右ボタン ＋クリック
        /// <summary>
        /// Left arrow raises the e correction of the selected side; the number picture then moves
        /// left, because its X is the origin minus the value.
        /// </summary>
        private void LeftShiftbutton_Click(object sender, EventArgs e)
        {
            if (this.FrontSideButton.Checked)
            {
                if (this.frontTopVal < this.frontTop_Max)
                {
                    frontTopVal++;
                    UpdateFrontTopControls();
                }
            }
            else
            {
                if (this.backTopVal < this.backTop_Max)
                {
                    backTopVal++;
                    UpdateBackTopControls();
                }
            }
        }
        #endregion

        #region 上下ボタン FrontSideShift_E_ButtonUp -クリック
        /// <summary>
        /// Unlike the arrows, the +/- buttons always refresh the controls, even when the value is
        /// already at a bound. They change the front value even while the back side is selected.
        /// </summary>
        private void FrontSideShift_E_ButtonUp_Click(object sender, EventArgs e)
        {
            if (this.frontTopVal < this.frontTop_Max)
            {
                frontTopVal++;
            }
            this.UpdateFrontTopControls();
        }
        #endregion

        #region 上下ボタン FrontSideShift_E_ButtonDown -クリック
        private void FrontSideShift_E_ButtonDown_Click(object sender, EventArgs e)
        {
            if (this.frontTopVal > this.frontTop_Min)
            {
                frontTopVal--;
            }
            this.UpdateFrontTopControls();
        }
        #endregion

        #region //各コントロールのプロパティを更新//
        /// <summary>
        /// Shows frontTopVal: moves the e picture only while the front side is selected, then
        /// always rewrites the text box, sets the +/- buttons and re-evaluates the apply button.
        /// </summary>
        private void UpdateFrontTopControls()
        {
            //EのPictureBoxの位置をfrontTopValから更新する
            if (this.FrontSideButton.Checked)
            {
                // The X offset is the value in pixels, clamped to 20 left and 60 right. A value of
                // 5 gives e_Org_X - 5, 35 gives e_Org_X - 20, and -80 gives e_Org_X + 60.
                if (this.frontTopVal >= FrmAdjImgPosition.IMAGESHIFT_MAX)
                {
                    this.e_NumberPictureBox.Location = new Point(this.e_Org_X - FrmAdjImgPosition.IMAGESHIFT_MAX,
                                                                 this.e_Org_Y);
                }
                else if (this.frontTopVal <= FrmAdjImgPosition.IMAGESHIFT_MIN)
                {
                    this.e_NumberPictureBox.Location = new Point(this.e_Org_X - FrmAdjImgPosition.IMAGESHIFT_MIN,
                                                                 this.e_Org_Y);
                }
                else
                {
                    this.e_NumberPictureBox.Location = new Point(this.e_Org_X - this.frontTopVal,
                                                                 this.e_Org_Y);
                }

            }
            //左上のテキストボックスの数値を更新する
            FrontSideShift_E_TextBox.Text = (int.Parse(this.frontTopVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            //各ボタンの有効無効判定
            if (this.frontTopVal == this.frontTop_Max)
            {
                this.FrontSideShift_E_ButtonDown.Focus();
                this.FrontSideShift_E_ButtonDown.Enabled = true;
                this.FrontSideShift_E_ButtonUp.Enabled = false;
            }
            else if (this.frontTopVal == this.frontTop_Min)
            {
                this.FrontSideShift_E_ButtonUp.Focus();
                this.FrontSideShift_E_ButtonUp.Enabled = true;
                this.FrontSideShift_E_ButtonDown.Enabled = false;
            }
            else
            {
                this.FrontSideShift_E_ButtonDown.Enabled = true;
                this.FrontSideShift_E_ButtonUp.Enabled = true;
            }
            // Every Update method ends here, so the apply button reflects all four values, not
            // just this one.
            this.CheckApply();
        }

        /// <summary>
        /// 画像位置調整画面。Eの表用紙情報：入力文字チェック
        /// テキストボックスの文字入力が確定した時に発生する
        /// </summary>
        private void FrontSideShift_E_TextBox_Validating(object sender, EventArgs e)
        {
            //編集された値をmmから10倍にし、最大値、最小値を超えない値をfrontTopValに設定する
            ValidateFrontTopVal();
            //各コントロールとメンバ変数の更新
            UpdateFrontTopControls();
        }

        /// <summary>
        /// [Enter]が入力されたかチェックする
        /// 
        /// 周辺のテキストボックスでも同様
        /// </summary>
        private void FrontSideShift_E_TextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
           // Enter commits the text at once, exactly as leaving the box does; other keys pass
           // through unchanged.
           if( e.KeyChar == '\r' )
            {
                //編集された値をmmから10倍にし、最大値、最小値を超えない値をfrontTopValに設定する
                ValidateFrontTopVal();
                //各コントロールとメンバ変数の更新
                UpdateFrontTopControls();
            }
        }


        //コントロールの値を読んでメンバ変数を更新
        //テキストボックスの文字入力が確定した時に発生する
        private void ValidateFrontTopVal()
        {
            // Parsing follows the current culture. The result is scaled by 10 and clamped, and an
            // in-range value is cast to short, which truncates toward zero: "1.25" gives 12 and
            // "-1.25" gives -12. Text that does not parse, including an empty box, sets 0 directly
            // without a range check.
            double wk = 0;
            if (double.TryParse(FrontSideShift_E_TextBox.Text,out wk))
            {
                //10倍に
                double frontTopVal = 10 * wk;

                //最大値、最小値を超えないように制御
                if (frontTopVal >= this.frontTop_Max)
                {
                    this.frontTopVal = (short)this.frontTop_Max;
                }
                else if (frontTopVal <= this.frontTop_Min)
                {
                    this.frontTopVal = (short)this.frontTop_Min;
                }
                else
                {
                    this.frontTopVal = (short)frontTopVal;
                }
            }
            else
            {
                //それ以外は0を設定
                this.frontTopVal = 0;
            }
        }

        /// <summary>
        /// The back e +/- buttons follow the same rules as the front ones, acting on backTopVal
        /// whichever side is selected.
        /// </summary>
        private void BackSideShift_E_ButtonUp_Click(object sender, EventArgs e)
        {
            if (this.backTopVal < this.backTop_Max)
            {
                backTopVal++;
            }
            this.UpdateBackTopControls();
        }

        private void BackSideShift_E_ButtonDown_Click(object sender, EventArgs e)
        {
            if (this.backTopVal > this.backTop_Min)
            {
                backTopVal--;
            }
            this.UpdateBackTopControls();
        }

        //EのPictureBoxの位置を更新する
        private void UpdateBackTopControls()
        {
            // Same mapping as UpdateFrontTopControls, driven by backTopVal and applied only while
            // the back side is selected; both sides share the single e picture.
            if (this.BackSideButton.Checked)
            {
                if (this.backTopVal >= FrmAdjImgPosition.IMAGESHIFT_MAX)
                {
                    this.e_NumberPictureBox.Location = new Point(this.e_Org_X - FrmAdjImgPosition.IMAGESHIFT_MAX,
                                                                 this.e_Org_Y);
                }
                else if (this.backTopVal <= FrmAdjImgPosition.IMAGESHIFT_MIN)
                {
                    this.e_NumberPictureBox.Location = new Point(this.e_Org_X - FrmAdjImgPosition.IMAGESHIFT_MIN,
                                                                 this.e_Org_Y);
                }
                else
                {
                    this.e_NumberPictureBox.Location = new Point(this.e_Org_X - this.backTopVal,
                                                                 this.e_Org_Y);
                }
            }
            //左上のテキストボックスの数値を更新する
            BackSideShift_E_TextBox.Text = (int.Parse(this.backTopVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            //各ボタンの有効無効判定
            if (this.backTopVal == this.backTop_Max)
            {
                this.BackSideShift_E_ButtonDown.Focus();
                this.BackSideShift_E_ButtonDown.Enabled = true;
                this.BackSideShift_E_ButtonUp.Enabled = false;
            }
            else if (this.backTopVal == this.backTop_Min)
            {
                this.BackSideShift_E_ButtonUp.Focus();
                this.BackSideShift_E_ButtonUp.Enabled = true;
                this.BackSideShift_E_ButtonDown.Enabled = false;
            }
            else
            {
                this.BackSideShift_E_ButtonDown.Enabled = true;
                this.BackSideShift_E_ButtonUp.Enabled = true;
            }
            this.CheckApply();
        }

        /// <summary>
        /// The handler takes EventArgs but is attached as a CancelEventHandler, which delegate
        /// variance allows. It never sets Cancel, so focus can always leave the box.
        /// </summary>
        private void BackSideShift_E_TextBox_Validating(object sender, EventArgs e)
        {
            //編集された値をmmから10倍にし、最大値、最小値を超えない値をbackTopValに設定する
            ValidateBackTopVal();
            //各コントロールとメンバ変数の更新
            this.UpdateBackTopControls();
        }

        private void BackSideShift_E_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( e.KeyChar == '\r' )
            {
                //編集された値をmmから10倍にし、最大値、最小値を超えない値をbackTopValに設定する
                ValidateBackTopVal();
                //各コントロールとメンバ変数の更新
                UpdateBackTopControls();
            }
        }

        //コントロールの値を読んでメンバ変数を更新
        //テキストボックスの文字入力が確定した時に発生する
        private void ValidateBackTopVal()
        {
            // Same parse, scale, truncate and clamp as ValidateFrontTopVal, writing backTopVal.
            double wk = 0;
            if (double.TryParse(BackSideShift_E_TextBox.Text, out wk))
            {
                //10倍に
                double backTopVal = 10 * wk;

                //最大値、最小値を超えないように制御
                if (backTopVal >= this.backTop_Max)
                {
                    this.backTopVal = (short)this.backTop_Max;
                }
                else if (backTopVal <= this.backTop_Min)
                {
                    this.backTopVal = (short)this.backTop_Min;
                }
                else
                {
                    this.backTopVal = (short)backTopVal;
                }
            }
            else
            {
                //それ以外は0を設定
                this.backTopVal = 0;
            }
        }
        #endregion

        #region //上下左右ボタン
        /// <summary>
        /// Up arrow lowers the i correction of the selected side; the i picture moves up, because
        /// its Y is the origin plus the value.
        /// </summary>
        private void UpShiftButton_Click(object sender, EventArgs e)
        {
            if (this.FrontSideButton.Checked)
            {
                if (this.frontSideVal > this.frontSide_Min)
                {
                    frontSideVal--;
                    UpdateFrontSideControls();
                }
            }
            else
            {
                if (this.backSideVal > this.backSide_Min)
                {
                    backSideVal--;
                    UpdateBackSideControls();
                }
            }
        }

        /// <summary>
        /// Down arrow raises the i correction; like the left and right arrows, it does nothing at
        /// the bound.
        /// </summary>
        private void DownShiftButton_Click(object sender, EventArgs e)
        {
            if (this.FrontSideButton.Checked)
            {
                if (this.frontSideVal < this.frontSide_Max)
                {
                    frontSideVal++;
                    UpdateFrontSideControls();
                }
            }
            else
            {
                if (this.backSideVal < this.backSide_Max)
                {
                    backSideVal++;
                    UpdateBackSideControls();
                }
            }
        }
        #endregion

        #region i各ボタン FrontSideShift_I_ButtonUp -クリック
        /// <summary>
        /// Changes frontSideVal even while the back side is selected; the picture catches up when
        /// the front side is selected again, since that calls UpdateFrontSideControls.
        /// </summary>
        private void FrontSideShift_I_ButtonUp_Click(object sender, EventArgs e)
        {
            //frontSideValと最大最小値の関係性を調整
            if (this.frontSideVal < this.frontSide_Max)
            {
                frontSideVal++;
            }
            this.UpdateFrontSideControls();
        }
        #endregion

        #region i各ボタン FrontSideShift_I_ButtonDown -クリック
        private void FrontSideShift_I_ButtonDown_Click(object sender, EventArgs e)
        {
            //frontSideValと最大最小値の関係性を調整
            if (this.frontSideVal > this.frontSide_Min)
            {
                frontSideVal--;
            }
            this.UpdateFrontSideControls();
        }
        #endregion

        #region //各コントロールのプロパティを更新//
        /// <summary>
        /// Vertical counterpart of UpdateFrontTopControls: the i picture's Y is i_Org_Y plus the
        /// value, clamped, so 5 moves it 5 pixels down, 35 stops at +20 and -80 stops at -60.
        /// </summary>
        private void UpdateFrontSideControls()
        {
            //iのPictureBoxの位置をfrontSideValから更新する
            if (this.FrontSideButton.Checked)
            {
                if (this.frontSideVal >= FrmAdjImgPosition.IMAGESHIFT_MAX)
                {
                    this.i_NumberPictureBox.Location = new Point(this.i_Org_X,
                                                              this.i_Org_Y + FrmAdjImgPosition.IMAGESHIFT_MAX);
                }
                else if (this.frontSideVal <= FrmAdjImgPosition.IMAGESHIFT_MIN)
                {
                    this.i_NumberPictureBox.Location = new Point(this.i_Org_X,
                                                              this.i_Org_Y + FrmAdjImgPosition.IMAGESHIFT_MIN);
                }
                else
                {
                    this.i_NumberPictureBox.Location = new Point(this.i_Org_X,
                                                              this.i_Org_Y + this.frontSideVal);
                }
            }
            //右上のテキストボックスの数値を更新する
            FrontSideShift_I_TextBox.Text = (int.Parse(this.frontSideVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            //各ボタンの有効無効判定
            if (this.frontSideVal == this.frontSide_Max)
            {
                this.FrontSideShift_I_ButtonDown.Focus();
                this.FrontSideShift_I_ButtonDown.Enabled = true;
                this.FrontSideShift_I_ButtonUp.Enabled = false;
            }
            else if (this.frontSideVal == this.frontSide_Min)
            {
                this.FrontSideShift_I_ButtonUp.Focus();
                this.FrontSideShift_I_ButtonUp.Enabled = true;
                this.FrontSideShift_I_ButtonDown.Enabled = false;
            }
            else
            {
                this.FrontSideShift_I_ButtonDown.Enabled = true;
                this.FrontSideShift_I_ButtonUp.Enabled = true;
            }

            this.CheckApply();
        }


        /// <summary>
        /// Like the e boxes, this Validating handler never cancels, and Enter in the box triggers
        /// the same two steps.
        /// </summary>
        private void FrontSideShift_I_TextBox_Validating(object sender, EventArgs e)
        {
            //編集された値をmmから10倍にし、最大値、最小値を超えない値をfrontSideValに設定する
            ValidateFrontSideVal();
            //各コントロールとメンバ変数の更新
            this.UpdateFrontSideControls();
        }

        private void FrontSideShift_I_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( e.KeyChar == '\r' )
            {
                //編集された値をmmから10倍にし、最大値、最小値を超えない値をfrontSideValに設定する
                ValidateFrontSideVal();
                //各コントロールとメンバ変数の更新
                UpdateFrontSideControls();
            }
        }

        //コントロールの値を読んでメンバ変数を更新
        //テキストボックスの文字入力が確定した時に発生する
        private void ValidateFrontSideVal()
        {
            // Same as ValidateFrontTopVal but for frontSideVal, including 0 for text that does not
            // parse.
            double wk = 0;
            if (double.TryParse(FrontSideShift_I_TextBox.Text, out wk))
            {
                double frontSideVal = 10 * wk;

                //最大値、最小値を超えないように制御
                if (frontSideVal >= this.frontSide_Max)
                {
                    this.frontSideVal = (short)this.frontSide_Max;
                }
                else if (frontSideVal <= this.frontSide_Min)
                {
                    this.frontSideVal = (short)this.frontSide_Min;
                }
                else
                {
                    this.frontSideVal = (short)frontSideVal;
                }
            }
            else
            {
                this.frontSideVal = 0;
            }
        }
        #endregion

        #region i各ボタン BackSideShift_I_ButtonUp -クリック
        private void BackSideShift_I_ButtonUp_Click(object sender, EventArgs e)
        {
            if (this.backSideVal < this.backSide_Max)
            {
                backSideVal++;
            }
            this.UpdateBackSideControls();
        }

        private void BackSideShift_I_ButtonDown_Click(object sender, EventArgs e)
        {
            if (this.backSideVal > this.backSide_Min)
            {
                backSideVal--;
            }
            this.UpdateBackSideControls();
        }

        //iのPictureBoxの位置を更新する
        private void UpdateBackSideControls()
        {
            // Shares the i picture with the front side; it moves only while the back side is
            // selected.
            if (this.BackSideButton.Checked)
            {
                if (this.backSideVal >= FrmAdjImgPosition.IMAGESHIFT_MAX)
                {
                    this.i_NumberPictureBox.Location = new Point(this.i_Org_X,
                                                              this.i_Org_Y + FrmAdjImgPosition.IMAGESHIFT_MAX);
                }
                else if (this.backSideVal <= FrmAdjImgPosition.IMAGESHIFT_MIN)
                {
                    this.i_NumberPictureBox.Location = new Point(this.i_Org_X,
                                                              this.i_Org_Y + FrmAdjImgPosition.IMAGESHIFT_MIN);
                }
                else
                {
                    this.i_NumberPictureBox.Location = new Point(this.i_Org_X,
                                                              this.i_Org_Y + this.backSideVal);
                }
            }
            //右上のテキストボックスの数値を更新する
            BackSideShift_I_TextBox.Text = (int.Parse(this.backSideVal.ToString("D")) * (1.0 / 10)).ToString("F1");
            //各ボタンの有効無効判定
            if (this.backSideVal == this.backSide_Max)
            {
                this.BackSideShift_I_ButtonDown.Focus();
                this.BackSideShift_I_ButtonDown.Enabled = true;
                this.BackSideShift_I_ButtonUp.Enabled = false;
            }
            else if (this.backSideVal == this.backSide_Min)
            {
                this.BackSideShift_I_ButtonUp.Focus();
                this.BackSideShift_I_ButtonUp.Enabled = true;
                this.BackSideShift_I_ButtonDown.Enabled = false;
            }
            else
            {
                this.BackSideShift_I_ButtonDown.Enabled = true;
                this.BackSideShift_I_ButtonUp.Enabled = true;
            }

            this.CheckApply();
        }

        private void BackSideShift_I_TextBox_Validating(object sender, EventArgs e)
        {
            //編集された値をmmから10倍にし、最大値、最小値を超えない値をbackSideValに設定する
            ValidateBackSideVal();
            //各コントロールとメンバ変数の更新
            this.UpdateBackSideControls();
        }

        private void BackSideShift_I_TextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            if( e.KeyChar == '\r' )
            {
                //編集された値をmmから10倍にし、最大値、最小値を超えない値をbackSideValに設定する
                ValidateBackSideVal();
                //各コントロールとメンバ変数の更新
                UpdateBackSideControls();
            }
        }

        //コントロールの値を読んでメンバ変数を更新
        //テキストボックスの文字入力が確定した時に発生する
        private void ValidateBackSideVal()
        {
            // Same parse, scale, truncate and clamp as the other three validators, writing
            // backSideVal.
            double wk = 0;
            if (double.TryParse(BackSideShift_I_TextBox.Text, out wk))
            {
                //10倍に
                double backSideVal = 10 * wk;

                //最大値、最小値を超えないように制御
                if (backSideVal >= this.backSide_Max)
                {
                    this.backSideVal = (short)this.backSide_Max;
                }
                else if (backSideVal <= this.backSide_Min)
                {
                    this.backSideVal = (short)this.backSide_Min;
                }
                else
                {
                    this.backSideVal = (short)backSideVal;
                }
            }
            else
            {
                //それ以外は0を設定
                this.backSideVal = 0;
            }
        }
        #endregion


        #region //ラジオボタン
        /// <summary>
        /// Only FrontSideButton is wired to this handler, but the two radio buttons form one group,
        /// so choosing the back side unchecks the front and calls it too. The newly selected side's
        /// controls are refreshed so both pictures show that side's values, and the first side mark
        /// is shown only for the front.
        /// </summary>
        private void FrontSideButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                this.UpdateFrontTopControls();
                this.UpdateFrontSideControls();
                this.FirstSideMarkPictureBox.Visible = true;
            }
            else
            {
                this.UpdateBackTopControls();
                this.UpdateBackSideControls();
                this.FirstSideMarkPictureBox.Visible = false;
            }
        }
        #endregion

        #region //画像位置調整調整範囲情報の部分を更新//
        //設定値の上下限を更新する
        private void UpdateValueRange()
        {
            // パラメータ更新
            short mx = dkMedia.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST);
            // All four ranges use the limits of SIDE1_TOP_REGIST, each minus its own parameter's
            // stored value. With limits -100 and 100 and 30 stored, the range is -130 to 70, shown
            // as "(-13.0-+7.0)".
            short mn = dkMedia.Param.GetMin(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST);

            //オモテ起点値
            this.frontTop_Max = mx - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST);
            this.frontTop_Min = mn - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST);

            // The bounds are shown divided by 10, in the same millimetre form the text boxes take.
            this.FrontSideShift_E_RangeLabel.Text = "(" + (this.frontTop_Min / 10d).ToString("F1") +
                                                    "-+" + (this.frontTop_Max / 10d).ToString("F1") + ")";

            this.frontSide_Max = mx - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST);
            this.frontSide_Min = mn - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST);

            this.FrontSideShift_I_RangeLabel.Text = "(" + (this.frontSide_Min / 10d).ToString("F1") +
                                                    "-+" + (this.frontSide_Max / 10d).ToString("F1") + ")";

            //ウラ起点値
            this.backTop_Max = mx - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST);
            this.backTop_Min = mn - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST);

            this.BackSideShift_E_RangeLabel.Text = "(" + (this.backTop_Min / 10d).ToString("F1") +
                                                   "-+" + (this.backTop_Max / 10d).ToString("F1") + ")";

            this.backSide_Max = mx - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST);
            this.backSide_Min = mn - dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST);

            this.BackSideShift_I_RangeLabel.Text = "(" + (this.backSide_Min / 10d).ToString("F1") +
                                                   "-+" + (this.backSide_Max / 10d).ToString("F1") + ")";
        }
        #endregion

        /// <summary>
        /// 補正値が1つでも0以外なら適用ボタンを有効にする
        /// </summary>
        private void CheckApply()
        {
            // Called at the end of every Update method, so after the default button zeroes all
            // values the apply button ends disabled.
            if (this.frontTopVal != 0 || this.frontSideVal != 0 || this.backTopVal != 0 || this.backSideVal != 0)
            {
                this.applyButton.Enabled = true;
            }
            else
            {
                this.applyButton.Enabled = false;
            }
        }

        /// <summary>
        /// 補正値を画像位置調整パラメータに加算し、
        /// 調整範囲の表示を更新する
        /// </summary>
        protected override void updateMedia(Media media)
        {
            // The base update runs first; then each correction is added to its stored parameter
            // and cast to short, so 30 stored plus frontTopVal 15 stores 45.
            base.updateMedia(media);

            media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST, (short)(frontTopVal + media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST)));
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST, (short)(frontSideVal + media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST)));
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST, (short)(backTopVal + media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST)));
            media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST, (short)(backSideVal + media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST)));

            // Ranges are recomputed from the new stored values, so the room left shrinks. With a
            // limit of 100, the maximum drops from 70 to 55. The correction fields themselves are
            // not reset here.
            UpdateValueRange();
        }

        /// <summary>
        /// 画像位置調整パラメータのデフォルト値をチェックする
        /// </summary>
        protected override void checkDefaultMedia(Media media)
        {
            // Extends the base default check with the image position parameter group.
            base.checkDefaultMedia(media);

            media.Param.CheckDefault(MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION);
        }

        /// <summary>
        /// &lt;デフォルトボタンのクリックイベント&gt;
        /// 基底クラスの処理の後、補正値を0に戻して各コントロールを更新する
        /// </summary>
        protected override void button1_Click(object sender, EventArgs e)
        {
            // Base handling comes first; then all four corrections are zeroed and every side
            // refreshed. That puts the pictures of the selected side back at their origins,
            // rewrites every box to "0.0" and, through CheckApply, disables the apply button.
            base.button1_Click(sender, e);

            frontTopVal = 0;
            frontSideVal = 0;
            backTopVal = 0;
            backSideVal = 0;

            this.UpdateFrontTopControls();
            this.UpdateFrontSideControls();
            this.UpdateBackTopControls();
            this.UpdateBackSideControls();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            // Opens the image position page of the help through the shared helper, using a
            // relative path.
            cf.ShowHelp("mlh_aip\\contents\\index.html");
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Sends a view update event with a null argument through a newly created
            // MainViewModel.
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Creates this form's controls and repositions or hides some inherited ones. It nests the
        /// number pictures inside their frames and wires every handler above. The texts set here
        /// are placeholders that InitContName and UpdateValueRange replace.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdjImgPosition));
            this.BackSideButton = new System.Windows.Forms.RadioButton();
            this.FrontSideButton = new System.Windows.Forms.RadioButton();
            this.PictureGroupBox = new System.Windows.Forms.GroupBox();
            this.i_MaskPictureBox = new System.Windows.Forms.PictureBox();
            this.e_MaskPictureBox = new System.Windows.Forms.PictureBox();
            this.infoLabel2 = new System.Windows.Forms.Label();
            this.DownShiftButton = new System.Windows.Forms.Button();
            this.UpShiftButton = new System.Windows.Forms.Button();
            this.I_FramePictureBox = new System.Windows.Forms.PictureBox();
            this.i_NumberPictureBox = new System.Windows.Forms.PictureBox();
            this.RightShiftButton = new System.Windows.Forms.Button();
            this.LeftShiftbutton = new System.Windows.Forms.Button();
            this.E_FramePictureBox = new System.Windows.Forms.PictureBox();
            this.e_NumberPictureBox = new System.Windows.Forms.PictureBox();
            this.ChartPictureBox = new System.Windows.Forms.PictureBox();
            this.FirstSideMarkPictureBox = new System.Windows.Forms.PictureBox();
            this.BackSideGroupBox = new System.Windows.Forms.GroupBox();
            this.BackSideShift_E_RangeLabel = new System.Windows.Forms.Label();
            this.BackSideShift_I_RangeLabel = new System.Windows.Forms.Label();
            this.BackSideShift_I_Label = new System.Windows.Forms.Label();
            this.BackSideShift_I_MMLabel = new System.Windows.Forms.Label();
            this.BackSideShift_I_ButtonUp = new System.Windows.Forms.Button();
            this.BackSideShift_I_TextBox = new System.Windows.Forms.TextBox();
            this.BackSideShift_I_ButtonDown = new System.Windows.Forms.Button();
            this.BackSideShift_E_Label = new System.Windows.Forms.Label();
            this.BackSideShift_E_MMLabel = new System.Windows.Forms.Label();
            this.BackSideShift_E_ButtonUp = new System.Windows.Forms.Button();
            this.BackSideShift_E_TextBox = new System.Windows.Forms.TextBox();
            this.BackSideShift_E_ButtonDown = new System.Windows.Forms.Button();
            this.FrontSideGroupBox = new System.Windows.Forms.GroupBox();
            this.FrontSideShift_E_RangeLabel = new System.Windows.Forms.Label();
            this.FrontSideShift_I_RangeLabel = new System.Windows.Forms.Label();
            this.FrontSideShift_I_Label = new System.Windows.Forms.Label();
            this.FrontSideShift_I_MMLabel = new System.Windows.Forms.Label();
            this.FrontSideShift_I_ButtonUp = new System.Windows.Forms.Button();
            this.FrontSideShift_I_TextBox = new System.Windows.Forms.TextBox();
            this.FrontSideShift_I_ButtonDown = new System.Windows.Forms.Button();
            this.FrontSideShift_E_Label = new System.Windows.Forms.Label();
            this.FrontSideShift_E_MMLabel = new System.Windows.Forms.Label();
            this.FrontSideShift_E_ButtonUp = new System.Windows.Forms.Button();
            this.FrontSideShift_E_TextBox = new System.Windows.Forms.TextBox();
            this.FrontSideShift_E_ButtonDown = new System.Windows.Forms.Button();
            this.InfoLabel = new System.Windows.Forms.Label();
            this.chartPrintButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.PictureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.i_MaskPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_MaskPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_FramePictureBox)).BeginInit();
            this.I_FramePictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.i_NumberPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_FramePictureBox)).BeginInit();
            this.E_FramePictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.e_NumberPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPictureBox)).BeginInit();
            this.ChartPictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FirstSideMarkPictureBox)).BeginInit();
            this.BackSideGroupBox.SuspendLayout();
            this.FrontSideGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 702);
            this.groupBox2.Size = new System.Drawing.Size(520, 97);
            this.groupBox2.Text = "テストページの出力";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(14, 726);
            this.comboBox1.TabStop = false;
            this.comboBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(14, 776);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(382, 744);
            this.button4.TabStop = false;
            // 
            // printButton
            // 
            this.printButton.Text = "プリント";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 754);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 704);
            this.label9.Visible = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.Location = new System.Drawing.Point(16, 44);
            this.cassetteSelectComboBox.TabIndex = 100;
            this.cassetteSelectComboBox.TabStop = false;
            // 
            // cassetSelectLabel
            // 
            this.cassetSelectLabel.TabIndex = 100;
            this.cassetSelectLabel.Text = "給紙箇所：";
            // 
            // cassetteLabel
            // 
            this.cassetteLabel.Location = new System.Drawing.Point(50, 50);
            this.cassetteLabel.TabIndex = 100;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(18, 47);
            // 
            // applyButton
            // 
            this.applyButton.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.applyButton.Location = new System.Drawing.Point(644, 583);
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.okButton.Location = new System.Drawing.Point(432, 583);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.cancelButton.Location = new System.Drawing.Point(538, 583);
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // BackSideButton
            // 
            this.BackSideButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.BackSideButton.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.BackSideButton.Location = new System.Drawing.Point(288, 68);
            this.BackSideButton.Name = "BackSideButton";
            this.BackSideButton.Size = new System.Drawing.Size(100, 23);
            this.BackSideButton.TabIndex = 101;
            this.BackSideButton.Text = "ウラ面";
            this.BackSideButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BackSideButton.UseVisualStyleBackColor = true;
            // 
            // FrontSideButton
            // 
            this.FrontSideButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.FrontSideButton.Checked = true;
            this.FrontSideButton.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.FrontSideButton.Location = new System.Drawing.Point(189, 68);
            this.FrontSideButton.Name = "FrontSideButton";
            this.FrontSideButton.Size = new System.Drawing.Size(100, 23);
            this.FrontSideButton.TabIndex = 100;
            this.FrontSideButton.TabStop = true;
            this.FrontSideButton.Text = "オモテ面";
            this.FrontSideButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FrontSideButton.UseVisualStyleBackColor = true;
            this.FrontSideButton.CheckedChanged += new System.EventHandler(this.FrontSideButton_CheckedChanged);
            // 
            // PictureGroupBox
            // 
            this.PictureGroupBox.Controls.Add(this.i_MaskPictureBox);
            this.PictureGroupBox.Controls.Add(this.e_MaskPictureBox);
            this.PictureGroupBox.Controls.Add(this.infoLabel2);
            this.PictureGroupBox.Controls.Add(this.DownShiftButton);
            this.PictureGroupBox.Controls.Add(this.UpShiftButton);
            this.PictureGroupBox.Controls.Add(this.I_FramePictureBox);
            this.PictureGroupBox.Controls.Add(this.RightShiftButton);
            this.PictureGroupBox.Controls.Add(this.LeftShiftbutton);
            this.PictureGroupBox.Controls.Add(this.E_FramePictureBox);
            this.PictureGroupBox.Controls.Add(this.ChartPictureBox);
            this.PictureGroupBox.Location = new System.Drawing.Point(12, 72);
            this.PictureGroupBox.Name = "PictureGroupBox";
            this.PictureGroupBox.Size = new System.Drawing.Size(520, 500);
            this.PictureGroupBox.TabIndex = 3;
            this.PictureGroupBox.TabStop = false;
            // 
            // i_MaskPictureBox
            // 
            this.i_MaskPictureBox.Image = global::MediaConcierge.Properties.Resources.i_mask;
            this.i_MaskPictureBox.Location = new System.Drawing.Point(188, 436);
            this.i_MaskPictureBox.Name = "i_MaskPictureBox";
            this.i_MaskPictureBox.Size = new System.Drawing.Size(143, 42);
            this.i_MaskPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.i_MaskPictureBox.TabIndex = 39;
            this.i_MaskPictureBox.TabStop = false;
            // 
            // e_MaskPictureBox
            // 
            this.e_MaskPictureBox.Image = global::MediaConcierge.Properties.Resources.e_mask;
            this.e_MaskPictureBox.Location = new System.Drawing.Point(37, 205);
            this.e_MaskPictureBox.Name = "e_MaskPictureBox";
            this.e_MaskPictureBox.Size = new System.Drawing.Size(42, 143);
            this.e_MaskPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.e_MaskPictureBox.TabIndex = 36;
            this.e_MaskPictureBox.TabStop = false;
            // 
            // infoLabel2
            // 
            this.infoLabel2.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.infoLabel2.Location = new System.Drawing.Point(26, 31);
            this.infoLabel2.Name = "infoLabel2";
            this.infoLabel2.Size = new System.Drawing.Size(462, 60);
            this.infoLabel2.TabIndex = 31;
            this.infoLabel2.Text = "イラストのeとiの線と指標の位置が出力されたテストページと同じになるように左右ボタンおよび上下ボタンで移動するか、または指標のずれをテストページから計測し、移動量として入力してください。";
            // 
            // DownShiftButton
            // 
            this.DownShiftButton.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DownShiftButton.Image = global::MediaConcierge.Properties.Resources.arrow_down;
            this.DownShiftButton.Location = new System.Drawing.Point(337, 440);
            this.DownShiftButton.Name = "DownShiftButton";
            this.DownShiftButton.Size = new System.Drawing.Size(36, 28);
            this.DownShiftButton.TabIndex = 3;
            this.DownShiftButton.TabStop = false;
            this.DownShiftButton.UseVisualStyleBackColor = true;
            this.DownShiftButton.Click += new System.EventHandler(this.DownShiftButton_Click);
            // 
            // UpShiftButton
            // 
            this.UpShiftButton.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UpShiftButton.Image = global::MediaConcierge.Properties.Resources.arrow_up;
            this.UpShiftButton.Location = new System.Drawing.Point(337, 406);
            this.UpShiftButton.Name = "UpShiftButton";
            this.UpShiftButton.Size = new System.Drawing.Size(36, 28);
            this.UpShiftButton.TabIndex = 2;
            this.UpShiftButton.TabStop = false;
            this.UpShiftButton.UseVisualStyleBackColor = true;
            this.UpShiftButton.Click += new System.EventHandler(this.UpShiftButton_Click);
            // 
            // I_FramePictureBox
            // 
            this.I_FramePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.I_FramePictureBox.Controls.Add(this.i_NumberPictureBox);
            this.I_FramePictureBox.Image = global::MediaConcierge.Properties.Resources.i_frame;
            this.I_FramePictureBox.Location = new System.Drawing.Point(185, 401);
            this.I_FramePictureBox.Name = "I_FramePictureBox";
            this.I_FramePictureBox.Size = new System.Drawing.Size(149, 80);
            this.I_FramePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.I_FramePictureBox.TabIndex = 24;
            this.I_FramePictureBox.TabStop = false;
            // 
            // i_NumberPictureBox
            // 
            this.i_NumberPictureBox.Image = global::MediaConcierge.Properties.Resources.i_number;
            this.i_NumberPictureBox.Location = new System.Drawing.Point(12, 16);
            this.i_NumberPictureBox.Name = "i_NumberPictureBox";
            this.i_NumberPictureBox.Size = new System.Drawing.Size(125, 39);
            this.i_NumberPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.i_NumberPictureBox.TabIndex = 38;
            this.i_NumberPictureBox.TabStop = false;
            // 
            // RightShiftButton
            // 
            this.RightShiftButton.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RightShiftButton.Image = global::MediaConcierge.Properties.Resources.arrow_right;
            this.RightShiftButton.Location = new System.Drawing.Point(82, 355);
            this.RightShiftButton.Name = "RightShiftButton";
            this.RightShiftButton.Size = new System.Drawing.Size(36, 28);
            this.RightShiftButton.TabIndex = 1;
            this.RightShiftButton.TabStop = false;
            this.RightShiftButton.UseVisualStyleBackColor = true;
            this.RightShiftButton.Click += new System.EventHandler(this.RightShiftButton_Click);
            // 
            // LeftShiftbutton
            // 
            this.LeftShiftbutton.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LeftShiftbutton.Image = global::MediaConcierge.Properties.Resources.arrow_left;
            this.LeftShiftbutton.Location = new System.Drawing.Point(40, 355);
            this.LeftShiftbutton.Name = "LeftShiftbutton";
            this.LeftShiftbutton.Size = new System.Drawing.Size(36, 28);
            this.LeftShiftbutton.TabIndex = 0;
            this.LeftShiftbutton.TabStop = false;
            this.LeftShiftbutton.UseVisualStyleBackColor = true;
            this.LeftShiftbutton.Click += new System.EventHandler(this.LeftShiftbutton_Click);
            // 
            // E_FramePictureBox
            // 
            this.E_FramePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.E_FramePictureBox.Controls.Add(this.e_NumberPictureBox);
            this.E_FramePictureBox.Image = global::MediaConcierge.Properties.Resources.e_frame;
            this.E_FramePictureBox.Location = new System.Drawing.Point(34, 202);
            this.E_FramePictureBox.Name = "E_FramePictureBox";
            this.E_FramePictureBox.Size = new System.Drawing.Size(80, 149);
            this.E_FramePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.E_FramePictureBox.TabIndex = 1;
            this.E_FramePictureBox.TabStop = false;
            // 
            // e_NumberPictureBox
            // 
            this.e_NumberPictureBox.Image = global::MediaConcierge.Properties.Resources.e_number;
            this.e_NumberPictureBox.Location = new System.Drawing.Point(25, 12);
            this.e_NumberPictureBox.Name = "e_NumberPictureBox";
            this.e_NumberPictureBox.Size = new System.Drawing.Size(39, 125);
            this.e_NumberPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.e_NumberPictureBox.TabIndex = 34;
            this.e_NumberPictureBox.TabStop = false;
            // 
            // ChartPictureBox
            // 
            this.ChartPictureBox.Controls.Add(this.FirstSideMarkPictureBox);
            this.ChartPictureBox.Image = global::MediaConcierge.Properties.Resources.background_paper;
            this.ChartPictureBox.Location = new System.Drawing.Point(114, 100);
            this.ChartPictureBox.Name = "ChartPictureBox";
            this.ChartPictureBox.Size = new System.Drawing.Size(380, 322);
            this.ChartPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ChartPictureBox.TabIndex = 0;
            this.ChartPictureBox.TabStop = false;
            // 
            // FirstSideMarkPictureBox
            // 
            this.FirstSideMarkPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.FirstSideMarkPictureBox.Image = global::MediaConcierge.Properties.Resources._1st_side_mark;
            this.FirstSideMarkPictureBox.Location = new System.Drawing.Point(167, 25);
            this.FirstSideMarkPictureBox.Name = "FirstSideMarkPictureBox";
            this.FirstSideMarkPictureBox.Size = new System.Drawing.Size(50, 50);
            this.FirstSideMarkPictureBox.TabIndex = 27;
            this.FirstSideMarkPictureBox.TabStop = false;
            // 
            // BackSideGroupBox
            // 
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_E_RangeLabel);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_I_RangeLabel);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_I_Label);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_I_MMLabel);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_I_ButtonUp);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_I_TextBox);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_I_ButtonDown);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_E_Label);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_E_MMLabel);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_E_ButtonUp);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_E_TextBox);
            this.BackSideGroupBox.Controls.Add(this.BackSideShift_E_ButtonDown);
            this.BackSideGroupBox.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.BackSideGroupBox.Location = new System.Drawing.Point(544, 273);
            this.BackSideGroupBox.Name = "BackSideGroupBox";
            this.BackSideGroupBox.Size = new System.Drawing.Size(199, 192);
            this.BackSideGroupBox.TabIndex = 2;
            this.BackSideGroupBox.TabStop = false;
            this.BackSideGroupBox.Text = "ウラ面";
            // 
            // BackSideShift_E_RangeLabel
            // 
            this.BackSideShift_E_RangeLabel.Location = new System.Drawing.Point(14, 75);
            this.BackSideShift_E_RangeLabel.Name = "BackSideShift_E_RangeLabel";
            this.BackSideShift_E_RangeLabel.Size = new System.Drawing.Size(104, 20);
            this.BackSideShift_E_RangeLabel.TabIndex = 31;
            this.BackSideShift_E_RangeLabel.Text = "(-10.0-+10.0) ";
            this.BackSideShift_E_RangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackSideShift_I_RangeLabel
            // 
            this.BackSideShift_I_RangeLabel.Location = new System.Drawing.Point(14, 157);
            this.BackSideShift_I_RangeLabel.Name = "BackSideShift_I_RangeLabel";
            this.BackSideShift_I_RangeLabel.Size = new System.Drawing.Size(104, 20);
            this.BackSideShift_I_RangeLabel.TabIndex = 32;
            this.BackSideShift_I_RangeLabel.Text = "(-10.0-+10.0) ";
            this.BackSideShift_I_RangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackSideShift_I_Label
            // 
            this.BackSideShift_I_Label.Location = new System.Drawing.Point(14, 107);
            this.BackSideShift_I_Label.Name = "BackSideShift_I_Label";
            this.BackSideShift_I_Label.Size = new System.Drawing.Size(172, 20);
            this.BackSideShift_I_Label.TabIndex = 21;
            this.BackSideShift_I_Label.Text = "移動量(i) :";
            this.BackSideShift_I_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackSideShift_I_MMLabel
            // 
            this.BackSideShift_I_MMLabel.Location = new System.Drawing.Point(68, 131);
            this.BackSideShift_I_MMLabel.Name = "BackSideShift_I_MMLabel";
            this.BackSideShift_I_MMLabel.Size = new System.Drawing.Size(37, 20);
            this.BackSideShift_I_MMLabel.TabIndex = 20;
            this.BackSideShift_I_MMLabel.Text = "mm";
            this.BackSideShift_I_MMLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackSideShift_I_ButtonUp
            // 
            this.BackSideShift_I_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_I_ButtonUp.Location = new System.Drawing.Point(148, 126);
            this.BackSideShift_I_ButtonUp.Name = "BackSideShift_I_ButtonUp";
            this.BackSideShift_I_ButtonUp.Size = new System.Drawing.Size(36, 28);
            this.BackSideShift_I_ButtonUp.TabIndex = 5;
            this.BackSideShift_I_ButtonUp.Text = "＋";
            this.BackSideShift_I_ButtonUp.UseVisualStyleBackColor = true;
            this.BackSideShift_I_ButtonUp.Click += new System.EventHandler(this.BackSideShift_I_ButtonUp_Click);
            // 
            // BackSideShift_I_TextBox
            // 
            this.BackSideShift_I_TextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackSideShift_I_TextBox.Location = new System.Drawing.Point(16, 130);
            this.BackSideShift_I_TextBox.MaxLength = 5;
            this.BackSideShift_I_TextBox.Name = "BackSideShift_I_TextBox";
            this.BackSideShift_I_TextBox.Size = new System.Drawing.Size(50, 23);
            this.BackSideShift_I_TextBox.TabIndex = 3;
            this.BackSideShift_I_TextBox.Text = "0";
            this.BackSideShift_I_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BackSideShift_I_TextBox_KeyPress);
            this.BackSideShift_I_TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.BackSideShift_I_TextBox_Validating);
            // 
            // BackSideShift_I_ButtonDown
            // 
            this.BackSideShift_I_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_I_ButtonDown.Location = new System.Drawing.Point(106, 126);
            this.BackSideShift_I_ButtonDown.Name = "BackSideShift_I_ButtonDown";
            this.BackSideShift_I_ButtonDown.Size = new System.Drawing.Size(36, 28);
            this.BackSideShift_I_ButtonDown.TabIndex = 4;
            this.BackSideShift_I_ButtonDown.Text = "－";
            this.BackSideShift_I_ButtonDown.UseVisualStyleBackColor = true;
            this.BackSideShift_I_ButtonDown.Click += new System.EventHandler(this.BackSideShift_I_ButtonDown_Click);
            // 
            // BackSideShift_E_Label
            // 
            this.BackSideShift_E_Label.Location = new System.Drawing.Point(14, 24);
            this.BackSideShift_E_Label.Name = "BackSideShift_E_Label";
            this.BackSideShift_E_Label.Size = new System.Drawing.Size(172, 20);
            this.BackSideShift_E_Label.TabIndex = 16;
            this.BackSideShift_E_Label.Text = "移動量(e) :";
            this.BackSideShift_E_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackSideShift_E_MMLabel
            // 
            this.BackSideShift_E_MMLabel.Location = new System.Drawing.Point(68, 48);
            this.BackSideShift_E_MMLabel.Name = "BackSideShift_E_MMLabel";
            this.BackSideShift_E_MMLabel.Size = new System.Drawing.Size(37, 20);
            this.BackSideShift_E_MMLabel.TabIndex = 15;
            this.BackSideShift_E_MMLabel.Text = "mm";
            this.BackSideShift_E_MMLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackSideShift_E_ButtonUp
            // 
            this.BackSideShift_E_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_E_ButtonUp.Location = new System.Drawing.Point(148, 44);
            this.BackSideShift_E_ButtonUp.Name = "BackSideShift_E_ButtonUp";
            this.BackSideShift_E_ButtonUp.Size = new System.Drawing.Size(36, 28);
            this.BackSideShift_E_ButtonUp.TabIndex = 2;
            this.BackSideShift_E_ButtonUp.Text = "＋";
            this.BackSideShift_E_ButtonUp.UseVisualStyleBackColor = true;
            this.BackSideShift_E_ButtonUp.Click += new System.EventHandler(this.BackSideShift_E_ButtonUp_Click);
            // 
            // BackSideShift_E_TextBox
            // 
            this.BackSideShift_E_TextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.BackSideShift_E_TextBox.Location = new System.Drawing.Point(16, 48);
            this.BackSideShift_E_TextBox.MaxLength = 5;
            this.BackSideShift_E_TextBox.Name = "BackSideShift_E_TextBox";
            this.BackSideShift_E_TextBox.Size = new System.Drawing.Size(50, 23);
            this.BackSideShift_E_TextBox.TabIndex = 0;
            this.BackSideShift_E_TextBox.Text = "0";
            this.BackSideShift_E_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BackSideShift_E_TextBox_KeyPress);
            this.BackSideShift_E_TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.BackSideShift_E_TextBox_Validating);
            // 
            // BackSideShift_E_ButtonDown
            // 
            this.BackSideShift_E_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BackSideShift_E_ButtonDown.Location = new System.Drawing.Point(106, 44);
            this.BackSideShift_E_ButtonDown.Name = "BackSideShift_E_ButtonDown";
            this.BackSideShift_E_ButtonDown.Size = new System.Drawing.Size(36, 28);
            this.BackSideShift_E_ButtonDown.TabIndex = 1;
            this.BackSideShift_E_ButtonDown.Text = "－";
            this.BackSideShift_E_ButtonDown.UseVisualStyleBackColor = true;
            this.BackSideShift_E_ButtonDown.Click += new System.EventHandler(this.BackSideShift_E_ButtonDown_Click);
            // 
            // FrontSideGroupBox
            // 
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_E_RangeLabel);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_I_RangeLabel);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_I_Label);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_I_MMLabel);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_I_ButtonUp);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_I_TextBox);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_I_ButtonDown);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_E_Label);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_E_MMLabel);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_E_ButtonUp);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_E_TextBox);
            this.FrontSideGroupBox.Controls.Add(this.FrontSideShift_E_ButtonDown);
            this.FrontSideGroupBox.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.FrontSideGroupBox.Location = new System.Drawing.Point(544, 72);
            this.FrontSideGroupBox.Name = "FrontSideGroupBox";
            this.FrontSideGroupBox.Size = new System.Drawing.Size(199, 192);
            this.FrontSideGroupBox.TabIndex = 1;
            this.FrontSideGroupBox.TabStop = false;
            this.FrontSideGroupBox.Text = "オモテ面(1st side)";
            // 
            // FrontSideShift_E_RangeLabel
            // 
            this.FrontSideShift_E_RangeLabel.Location = new System.Drawing.Point(14, 75);
            this.FrontSideShift_E_RangeLabel.Name = "FrontSideShift_E_RangeLabel";
            this.FrontSideShift_E_RangeLabel.Size = new System.Drawing.Size(104, 20);
            this.FrontSideShift_E_RangeLabel.TabIndex = 22;
            this.FrontSideShift_E_RangeLabel.Text = "(-10.0-+10.0) ";
            this.FrontSideShift_E_RangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrontSideShift_I_RangeLabel
            // 
            this.FrontSideShift_I_RangeLabel.Location = new System.Drawing.Point(14, 157);
            this.FrontSideShift_I_RangeLabel.Name = "FrontSideShift_I_RangeLabel";
            this.FrontSideShift_I_RangeLabel.Size = new System.Drawing.Size(104, 20);
            this.FrontSideShift_I_RangeLabel.TabIndex = 30;
            this.FrontSideShift_I_RangeLabel.Text = "(-10.0-+10.0) ";
            this.FrontSideShift_I_RangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrontSideShift_I_Label
            // 
            this.FrontSideShift_I_Label.Location = new System.Drawing.Point(14, 107);
            this.FrontSideShift_I_Label.Name = "FrontSideShift_I_Label";
            this.FrontSideShift_I_Label.Size = new System.Drawing.Size(172, 20);
            this.FrontSideShift_I_Label.TabIndex = 21;
            this.FrontSideShift_I_Label.Text = "移動量(i) :";
            this.FrontSideShift_I_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrontSideShift_I_MMLabel
            // 
            this.FrontSideShift_I_MMLabel.Location = new System.Drawing.Point(68, 131);
            this.FrontSideShift_I_MMLabel.Name = "FrontSideShift_I_MMLabel";
            this.FrontSideShift_I_MMLabel.Size = new System.Drawing.Size(37, 20);
            this.FrontSideShift_I_MMLabel.TabIndex = 20;
            this.FrontSideShift_I_MMLabel.Text = "mm";
            this.FrontSideShift_I_MMLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrontSideShift_I_ButtonUp
            // 
            this.FrontSideShift_I_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_I_ButtonUp.Location = new System.Drawing.Point(148, 126);
            this.FrontSideShift_I_ButtonUp.Name = "FrontSideShift_I_ButtonUp";
            this.FrontSideShift_I_ButtonUp.Size = new System.Drawing.Size(36, 28);
            this.FrontSideShift_I_ButtonUp.TabIndex = 5;
            this.FrontSideShift_I_ButtonUp.Text = "＋";
            this.FrontSideShift_I_ButtonUp.UseVisualStyleBackColor = true;
            this.FrontSideShift_I_ButtonUp.Click += new System.EventHandler(this.FrontSideShift_I_ButtonUp_Click);
            // 
            // FrontSideShift_I_TextBox
            // 
            this.FrontSideShift_I_TextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrontSideShift_I_TextBox.Location = new System.Drawing.Point(16, 130);
            this.FrontSideShift_I_TextBox.MaxLength = 5;
            this.FrontSideShift_I_TextBox.Name = "FrontSideShift_I_TextBox";
            this.FrontSideShift_I_TextBox.Size = new System.Drawing.Size(50, 23);
            this.FrontSideShift_I_TextBox.TabIndex = 3;
            this.FrontSideShift_I_TextBox.Text = "0";
            this.FrontSideShift_I_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrontSideShift_I_TextBox_KeyPress);
            this.FrontSideShift_I_TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.FrontSideShift_I_TextBox_Validating);
            // 
            // FrontSideShift_I_ButtonDown
            // 
            this.FrontSideShift_I_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_I_ButtonDown.Location = new System.Drawing.Point(106, 126);
            this.FrontSideShift_I_ButtonDown.Name = "FrontSideShift_I_ButtonDown";
            this.FrontSideShift_I_ButtonDown.Size = new System.Drawing.Size(36, 28);
            this.FrontSideShift_I_ButtonDown.TabIndex = 4;
            this.FrontSideShift_I_ButtonDown.Text = "－";
            this.FrontSideShift_I_ButtonDown.UseVisualStyleBackColor = true;
            this.FrontSideShift_I_ButtonDown.Click += new System.EventHandler(this.FrontSideShift_I_ButtonDown_Click);
            // 
            // FrontSideShift_E_Label
            // 
            this.FrontSideShift_E_Label.Location = new System.Drawing.Point(14, 24);
            this.FrontSideShift_E_Label.Name = "FrontSideShift_E_Label";
            this.FrontSideShift_E_Label.Size = new System.Drawing.Size(172, 20);
            this.FrontSideShift_E_Label.TabIndex = 16;
            this.FrontSideShift_E_Label.Text = "移動量(e) :";
            this.FrontSideShift_E_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrontSideShift_E_MMLabel
            // 
            this.FrontSideShift_E_MMLabel.Location = new System.Drawing.Point(68, 48);
            this.FrontSideShift_E_MMLabel.Name = "FrontSideShift_E_MMLabel";
            this.FrontSideShift_E_MMLabel.Size = new System.Drawing.Size(37, 20);
            this.FrontSideShift_E_MMLabel.TabIndex = 15;
            this.FrontSideShift_E_MMLabel.Text = "mm";
            this.FrontSideShift_E_MMLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrontSideShift_E_ButtonUp
            // 
            this.FrontSideShift_E_ButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_E_ButtonUp.Location = new System.Drawing.Point(148, 44);
            this.FrontSideShift_E_ButtonUp.Name = "FrontSideShift_E_ButtonUp";
            this.FrontSideShift_E_ButtonUp.Size = new System.Drawing.Size(36, 28);
            this.FrontSideShift_E_ButtonUp.TabIndex = 2;
            this.FrontSideShift_E_ButtonUp.Text = "＋";
            this.FrontSideShift_E_ButtonUp.UseVisualStyleBackColor = true;
            this.FrontSideShift_E_ButtonUp.Click += new System.EventHandler(this.FrontSideShift_E_ButtonUp_Click);
            // 
            // FrontSideShift_E_TextBox
            // 
            this.FrontSideShift_E_TextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrontSideShift_E_TextBox.Location = new System.Drawing.Point(16, 48);
            this.FrontSideShift_E_TextBox.MaxLength = 5;
            this.FrontSideShift_E_TextBox.Name = "FrontSideShift_E_TextBox";
            this.FrontSideShift_E_TextBox.Size = new System.Drawing.Size(50, 23);
            this.FrontSideShift_E_TextBox.TabIndex = 0;
            this.FrontSideShift_E_TextBox.Text = "0";
            this.FrontSideShift_E_TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrontSideShift_E_TextBox_KeyPress);
            this.FrontSideShift_E_TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.FrontSideShift_E_TextBox_Validating);
            // 
            // FrontSideShift_E_ButtonDown
            // 
            this.FrontSideShift_E_ButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FrontSideShift_E_ButtonDown.Location = new System.Drawing.Point(106, 44);
            this.FrontSideShift_E_ButtonDown.Name = "FrontSideShift_E_ButtonDown";
            this.FrontSideShift_E_ButtonDown.Size = new System.Drawing.Size(36, 28);
            this.FrontSideShift_E_ButtonDown.TabIndex = 1;
            this.FrontSideShift_E_ButtonDown.Text = "－";
            this.FrontSideShift_E_ButtonDown.UseVisualStyleBackColor = true;
            this.FrontSideShift_E_ButtonDown.Click += new System.EventHandler(this.FrontSideShift_E_ButtonDown_Click);
            // 
            // InfoLabel
            // 
            this.InfoLabel.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.InfoLabel.Location = new System.Drawing.Point(12, 12);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(520, 45);
            this.InfoLabel.TabIndex = 24;
            this.InfoLabel.Text = "用紙の先端と左端の画像位置を調整します。[適用]を押すと入力した値に設定され、本調整画面のオモテ面、ウラ面の値は0.0になります。";
            // 
            // chartPrintButton
            // 
            this.chartPrintButton.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.chartPrintButton.Location = new System.Drawing.Point(573, 25);
            this.chartPrintButton.Name = "chartPrintButton";
            this.chartPrintButton.Size = new System.Drawing.Size(141, 23);
            this.chartPrintButton.TabIndex = 0;
            this.chartPrintButton.Text = "テストページの出力...";
            this.chartPrintButton.UseVisualStyleBackColor = true;
            this.chartPrintButton.Click += new System.EventHandler(this.ChartPrintButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.BackColor = System.Drawing.Color.Transparent;
            this.helpButton.BackgroundImage = global::MediaConcierge.Properties.Resources.help;
            this.helpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.helpButton.FlatAppearance.BorderSize = 0;
            this.helpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(212)))), ((int)(((byte)(233)))));
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.helpButton.Location = new System.Drawing.Point(723, 7);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(24, 24);
            this.helpButton.TabIndex = 6;
            this.helpButton.UseVisualStyleBackColor = false;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // FrmAdjImgPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(755, 617);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.chartPrintButton);
            this.Controls.Add(this.BackSideButton);
            this.Controls.Add(this.FrontSideButton);
            this.Controls.Add(this.PictureGroupBox);
            this.Controls.Add(this.BackSideGroupBox);
            this.Controls.Add(this.FrontSideGroupBox);
            this.Controls.Add(this.InfoLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAdjImgPosition";
            this.Text = "画像位置調整";
            this.Load += new System.EventHandler(this.FrmAdjImgPosition_Load);
            this.Controls.SetChildIndex(this.InfoLabel, 0);
            this.Controls.SetChildIndex(this.FrontSideGroupBox, 0);
            this.Controls.SetChildIndex(this.BackSideGroupBox, 0);
            this.Controls.SetChildIndex(this.PictureGroupBox, 0);
            this.Controls.SetChildIndex(this.FrontSideButton, 0);
            this.Controls.SetChildIndex(this.BackSideButton, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.chartPrintButton, 0);
            this.Controls.SetChildIndex(this.helpButton, 0);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.PictureGroupBox.ResumeLayout(false);
            this.PictureGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.i_MaskPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_MaskPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_FramePictureBox)).EndInit();
            this.I_FramePictureBox.ResumeLayout(false);
            this.I_FramePictureBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.i_NumberPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_FramePictureBox)).EndInit();
            this.E_FramePictureBox.ResumeLayout(false);
            this.E_FramePictureBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.e_NumberPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartPictureBox)).EndInit();
            this.ChartPictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FirstSideMarkPictureBox)).EndInit();
            this.BackSideGroupBox.ResumeLayout(false);
            this.BackSideGroupBox.PerformLayout();
            this.FrontSideGroupBox.ResumeLayout(false);
            this.FrontSideGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

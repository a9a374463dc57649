/*
 * Dialog that runs an automatic image-position adjustment print for one input tray. The
 * constructor stores the media, tray ID and open status and loads the localized texts. With status
 * 4 it shows the single tray given by dkID. Otherwise it fills the owner-drawn combo box with
 * every tray whose assigned media matches the given media by LocalID and OriginalID. Load applies
 * fonts, blocks printing where IsAvailableChartPrint rejects the tray or status, and sets the copy
 * count to 5, which the key filter, Validating and the plus/minus buttons keep between 1 and 20.
 * The print button sends that count and the tray in dkID to TUIFWrapper, reports the result, then
 * signals a view update and closes.
 */
namespace MediaConcierge
{

    using Properties;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;
    using TUIFWrapper;

    public class FrmAdjAutoImgPosition : Form
    {
        /// <summary>
        /// Container that owns the ImageList created in InitializeComponent; Dispose releases it
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 給紙箇所用ラベル
        /// </summary>
        private Label cassetSelectLabel;
        /// <summary>
        /// 印刷実行ボタン
        /// </summary>
        protected Button printButton;
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        protected Button cancelButton;
        /// <summary>
        /// 給紙箇所表示用ラベル
        /// </summary>
        private Label cassetteLabel;
        /// <summary>
        /// Shows the tray icon beside cassetteLabel in the status-4 path;
        /// CreateCassetteSelectComboBox hides it in both of its branches.
        /// </summary>
        private PictureBox pictureBox1;
        protected ComboBox cassetteSelectComboBox;
        /// <summary>
        /// Holds one icon per combo item, added in the same loop as the item text, so an item's
        /// index is also its icon's index in cassetteSelectComboBox_DrawItem.
        /// </summary>
        protected ImageList iconImageList;

        private Label copiesLabelRange;
        private Button copiesButtonUp;
        private TextBox copiesTextBox;
        private Button copiesButtonDown;
        private Label copiesLabel;
        private Label labelInfo;
        private Label copiesUnitLabel;
        protected Button toManualButton;
        /// <summary>
        /// Tray ID from the constructor; cassetteSelectComboBox_SelectedIndexChanged replaces it
        /// with the chosen tray's TrayID, and PrintButton_Click and the manual form use whatever it
        /// holds at that moment.
        /// </summary>
        private byte dkID;
        /// <summary>
        /// Used only to pass on to the manual adjustment form; the constructor reads its DeckMedia
        /// parameter directly.
        /// </summary>
        private Media dkMedia;

        public FrmAdjAutoImgPosition()
        {
            // Leaves dkMedia null, dkID 0 and dataFlowKind 0, and lists no trays, so the combo box
            // stays empty.
            this.InitializeComponent();
            this.InitContName();
        }

        public FrmAdjAutoImgPosition(Media DeckMedia, byte deckID, int openStatus)
        {
            // These fields are set first because the status-4 branch below and the later handlers
            // read them.
            dataFlowKind = openStatus;
            dkMedia = DeckMedia;
            dkID = deckID;

            // Controls must exist before InitContName sets their texts, and InitContName must run
            // before the branches below, which overwrite cassetteLabel.Text.
            InitializeComponent();

            InitContName();

            //ハガキ印刷対応
            if (dataFlowKind == 4)
            {
                //トレイ選択は無し　ＦＡＸ受信トレイすでに装着
                InputTrayListViewModel it = new InputTrayListViewModel();
                // Looks up the one tray by dkID; no combo list is built in this path, so
                // SelectedIndexChanged never fires and dkID stays as passed in.
                InputTray selectedInputtray = it.getInstanceInputTrayList().getInputTray(dkID);
                //給紙箇所なしの場合
                if (selectedInputtray.AssignedTray == false)
                {
                    // With no tray assigned, the icon still shows next to the no-paper message,
                    // while printing and every copy control are disabled.
                    CommonFunctions cf = new CommonFunctions();
                    cassetteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
                    pictureBox1.Image = selectedInputtray.GetDrawerImageIcon();
                    cassetteSelectComboBox.Visible = false;
                    cassetteLabel.Visible = true;
                    pictureBox1.Visible = true;
                    this.printButton.Enabled = false;
                    this.copiesButtonDown.Enabled = false;
                    this.copiesButtonUp.Enabled = false;
                    this.copiesTextBox.Enabled = false;
                    this.copiesLabel.Enabled = false;
                    this.copiesLabelRange.Enabled = false;
                    this.copiesUnitLabel.Enabled = false;
                }
                else
                {
                    //給紙トレイ名
                    cassetteLabel.Text = selectedInputtray.GetLocalizedDrawerName();
                    // Assigned tray: its name and icon take the place of the combo box, and
                    // printing stays enabled until Load applies IsAvailableChartPrint.
                    pictureBox1.Image = selectedInputtray.GetDrawerImageIcon();
                    cassetteSelectComboBox.Visible = false;
                }
            }
            else
            {
                //装着している給紙トレイを調べくらうオブジェクトに吐き出させる
                CreateCassetteSelectComboBox(DeckMedia);
            }

        }

        /// <summary>
        /// Returns false for tray IDs 196, 197 and 194 and for dataFlowKind 2, true otherwise.
        /// Example: dkID 196 with dataFlowKind 4 gives false, so Load disables printing even though
        /// the constructor left it enabled.
        /// </summary>
        private bool IsAvailableChartPrint()
        {
            // トレイ番号が4,5,ハガキ(196,197)、その他(194)の場合は禁止
            if ((dkID == 196) || (dkID == 197) || (dkID == 194))
            {
                return false;
            }

            //ＦＡＸ受信トレイ印刷の場合は禁止
            if (dataFlowKind == 2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs after the constructor, so its disabling of printing overrides anything the
        /// constructor or CreateCassetteSelectComboBox enabled.
        /// </summary>
        private void FrmAdjAutoImgPosition_Load(object sender, System.EventArgs e)
        {
            CommonFunctions CF = new CommonFunctions();
            // The font derived from DefaultFont is applied to the form and to every non-null
            // control returned by GetAllControls.
            Font font = CF.getFormFont(DefaultFont);

            // AllControls（フォームの全コントロール）を取得する。
            Control[] AllControls = CF.GetAllControls(this);

            //Formのフォント変更
            this.Font = font;
            // DeckIDが196・197・ 194のどれか だった場合 or FAXデータならばチャート印刷ボタンは常時使用不可。
            if (!IsAvailableChartPrint())
            {
                // The button stays visible but disabled, together with all of the copy controls.
                this.printButton.Visible = true;
                this.printButton.Enabled = false;
                this.copiesButtonDown.Enabled = false;
                this.copiesButtonUp.Enabled = false;
                this.copiesTextBox.Enabled = false;
                this.copiesLabel.Enabled = false;
                this.copiesLabelRange.Enabled = false;
                this.copiesUnitLabel.Enabled = false;
            }

            // ---------- デバッグ用の処理　<ここから> ----------

            // 抜け漏れチェック
            var debug = new CommonFunctionsDebug();
            // Writes this form's item names through CommonFunctionsDebug; the loop below writes
            // each control's data as it changes that control's font.
            debug.OutputRyouikiListItemName(this);
            // 全コントロールのフォントを変更する。
            foreach (var tempControl in AllControls)
            {
                if (tempControl != null)
                {
                    // コントロールのフォントを変更する
                    tempControl.Font = font;
                    // デバッグ用
                    debug.OutputRyouikiListItemData(tempControl);
                }
            }
            // ---------- デバッグ用の処理　<ここまで> ----------

            // cassetteSelectComboBoxのオーナードローのサイズを設定する
            this.cassetteSelectComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            // Owner drawing is switched on here, after the constructor has added the items; the
            // 20-pixel height matches the 20x20 icons in iconImageList.
            cassetteSelectComboBox.ItemHeight = 20;

            // テストページの出力枚数の初期値を設定する
            this.copiesTextBox.Text = 5.ToString();

            //ボタンラベルのフォント設定
            SetButtonLabel();

            Activate();
        }

        //ほpmButtonのラベル設定
        private void SetButtonLabel()
        {
            //フォント
            copiesButtonDown.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            // Set after the Load font loop, so the plus and minus buttons keep this larger bold
            // font instead of the form font.
            copiesButtonUp.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
        }

        /// <summary>
        /// カセット選択コンボボックスにMediaのサイズに合った装着カセット名を加える。
        /// </summary>
        /// <param name="selectedMedia">選択されたMediaクラスの指定のメディアサイズとそのほかの情報を呼び出し元から取る。</param>
        private void CreateCassetteSelectComboBox(Media selectedMedia)
        {
            // Counts the listed trays; zero selects the no-paper message below instead of the
            // combo box.
            int alignCount = 0;  // 給紙箇所あわせ数
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            // Trays 196, 197 and 194 are never listed; any other tray is listed only when its
            // assigned media has both the LocalID and the OriginalID of selectedMedia.
            foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                //ハガキトレイ指定４，５その他は除外
                if ((inputTray.TrayID != 196) &&
                    (inputTray.TrayID != 197) &&
                    (inputTray.TrayID != 194))
                {
                    // Trays without assigned media are skipped before any ID comparison.
                    if (inputTray.AssignedMedia != null)
                    {
                        if (inputTray.AssignedMedia.LocalID.Equals(selectedMedia.LocalID))
                        {
                            if (inputTray.AssignedMedia.OriginalID.Equals(selectedMedia.OriginalID))
                            {
                                // Text and icon are added together so their indexes stay aligned
                                // for DrawItem.
                                this.cassetteSelectComboBox.Items.Add(inputTray.GetLocalizedDrawerName());
                                this.iconImageList.Images.Add(inputTray.GetDrawerImageIcon());
                                ++alignCount;
                            }
                        }
                    }
                }
            }

            // No matching tray: the no-paper message replaces the combo box, and printing and the
            // copy controls are disabled.
            if (alignCount == 0)
            {
                CommonFunctions CM = new CommonFunctions();
                this.cassetteLabel.Text = CM.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
                cassetteSelectComboBox.Visible = false;
                cassetteLabel.Visible = true;
                pictureBox1.Visible = false;
                this.printButton.Enabled = false;
                this.copiesButtonDown.Enabled = false;
                this.copiesButtonUp.Enabled = false;
                this.copiesTextBox.Enabled = false;
                this.copiesLabel.Enabled = false;
                this.copiesLabelRange.Enabled = false;
                this.copiesUnitLabel.Enabled = false;

            }
            else
            {
                // Selecting index 0 raises SelectedIndexChanged, which sets dkID to the first
                // listed tray, so printing targets a listed tray even if the user never opens the
                // list.
                this.cassetteSelectComboBox.SelectedIndex = 0;
                cassetteSelectComboBox.Visible = true;
                cassetteLabel.Visible = false;
                pictureBox1.Visible = false;
                this.printButton.Enabled = true;
            }
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Sends the view update event before closing, as the print and manual handlers also
            // do.
            MainViewModel mv = new MainViewModel();

            //イベント送信
            mv.SendEventForUpdateViewInfo(null);
            Close();
        }

        private void PrintButton_Click(object sender, System.EventArgs e)
        {

            //デバイスID
            YZ_CAST_ENUM eDeviceID;
            //ページ指定
            ushort printCopies = ushort.Parse(copiesTextBox.Text);
            //Commonfunctions
            CommonFunctions cf = new CommonFunctions();
            //デバイスID
            eDeviceID = cf.GetTuifDeckID(dkID);

            //Tuifwrapperインスタンス作成
            global::TUIFWrapper.TUIFWrapper Tuif = new global::TUIFWrapper.TUIFWrapper();

            //テスト印刷実行
            ushort ruturnVal = Tuif.DoAutoImgPositionAdj(printCopies, eDeviceID, YP_SIDEFLG.YP_SIDEFLG_DOUBLE);
            // 0 means success and 1 a print failure; any other value is shown as a network error
            // through FrmEngineInitializing with no IP address.
            switch (ruturnVal)
            {
                //成功
                case 0:
                    PrintingDialog pd = new PrintingDialog()
                    {
                        StartPosition = FormStartPosition.CenterParent
                    };
                    // PrintingDialog is modal; only an OK result hides this form and shows the
                    // completion dialog owned by it.
                    DialogResult dr = pd.ShowDialog();
                    pd.Dispose();
                    if (dr == DialogResult.OK)
                    {
                        //画面非表示
                        this.Visible = false;
                        CompleteDialog completeDialog = new CompleteDialog(1)
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        completeDialog.ShowDialog(this);
                        completeDialog.Dispose();
                    }
                    break;
                //失敗
                case 1:
                    // Error message box whose OK button text comes from the message table.
                    ButtonTextCustomizableMessageBox CSH1_msh3 = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"));
                    CSH1_msh3.Show(
                        cf.GetMessageFromMessage_ID("MCT_ERR_CHARTPRINT_MS"),
                        cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    break;
                default:
                    FrmEngineInitializing f = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, (IPAddress)null);
                    f.ShowDialog();
                    f.Dispose();
                    break;
            }

            // Runs after every result, so the main view is refreshed and this form closes even
            // after a failure.
            MainViewModel mv = new MainViewModel();

            //画面更新
            mv.SendEventForUpdateViewInfo(null);
            Close();
        }

        /// <summary>
        /// Manual adjustment form, kept so that a live instance is reused instead of created again.
        /// </summary>
        public FrmAdjImgPosition frmAdjImgPosition;
        /// <summary>
        /// Open status from the constructor; 4 selects the single-tray path and 2 blocks printing
        /// in IsAvailableChartPrint.
        /// </summary>
        private int dataFlowKind;

        private void ToManualButton_Click(object sender, System.EventArgs e)
        {
            //画面更新
            MainViewModel mv = new MainViewModel();
            mv.SendEventForUpdateViewInfo(null);

            //ハガキ用暗証番号確認
            if (!Administorator.GetInstance.RequestLogin())
            {
                // Login refused: the manual form is not opened.
                return;
            }
            else
            {
                // A new form is created only when none exists or the previous one was disposed; it
                // receives dkMedia, the current dkID and status 5.
                if (frmAdjImgPosition == null || frmAdjImgPosition.IsDisposed == true)
                {
                    frmAdjImgPosition = new FrmAdjImgPosition(dkMedia, dkID, 5);
                }
                // Shown modally only when not already visible; it is disposed when it closes, so
                // the next click creates a fresh one.
                if (!frmAdjImgPosition.Visible)
                {
                    using (frmAdjImgPosition)
                    {
                        frmAdjImgPosition.ShowDialog(this);
                        frmAdjImgPosition.Dispose();
                    }
                }
            }
        }

        private void CopiesTextBox_Validating(object sender, System.EventArgs e)
        {
            // Clamps the count when focus leaves the text box; the event is never cancelled, so
            // focus always moves on.
            ValidateCopiesRange();
        }

        private void CopiesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key outside 0-9 except backspace is swallowed, which together with MaxLength 2
            // keeps typed input to at most two digits.
            if ((e.KeyChar < '0') || ('9' < e.KeyChar))
            {
                if (e.KeyChar != '\b') // バックスペースの場合ではない
                {
                    e.Handled = true;
                }
            }

            // Enter is swallowed by the check above but still triggers range validation.
            if (e.KeyChar == '\r')  // 「Enter」キーが押された場合
            {
                ValidateCopiesRange();
            }
        }

        /// <summary>
        /// テストページ出力枚数テキストボックスの文字列をコピー枚数の範囲内になるように検査し、
        /// 正しくない場合は範囲内に自動的に変更する。
        /// </summary>
        private void ValidateCopiesRange()
        {
            ushort copies;

            // Empty text resets to 5; otherwise the parsed value is clamped to 1..20 and the
            // buttons are enabled to match. Examples: 0 becomes 1 with minus disabled, 25 becomes
            // 20 with plus disabled, 7 stays 7 with both enabled; text that fails to parse yields
            // 0 and so becomes 1.
            if (copiesTextBox.Text != "") {
                ushort.TryParse(copiesTextBox.Text, out copies);

                if (copies <= 1) { // 最小コピー以下
                    copies = 1;
                    // Focus moves to the button that stays enabled before the other one is
                    // disabled.
                    copiesButtonUp.Focus();
                    copiesButtonDown.Enabled = false;
                    copiesButtonUp.Enabled = true;
                }
                else if (copies >= 20) { // 最大コピー以上
                    copies = 20;
                    copiesButtonDown.Focus();
                    copiesButtonDown.Enabled = true;
                    copiesButtonUp.Enabled = false;
                }
                else {
                    copiesButtonDown.Enabled = true;
                    copiesButtonUp.Enabled = true;
                }

                copiesTextBox.Text = copies.ToString();
            }
            else {
                this.copiesTextBox.Text = 5.ToString();
                copiesButtonUp.Enabled = true;
                copiesButtonDown.Enabled = true;
            }
        }

        private void ButtonUp_Click(object sender, System.EventArgs e)
        {
            // Expects the text to hold a number in the validated range; from 19 the increment
            // reaches 20, which disables plus and moves focus to minus.
            ushort copies = ushort.Parse(copiesTextBox.Text);
            copies++;

            if (copies >= 20) { // 限界コピー以上
                copies = 20;
                copiesButtonDown.Focus();
                copiesButtonDown.Enabled = true;
                copiesButtonUp.Enabled = false;
            }
            else {
                copiesButtonDown.Enabled = true;
                copiesButtonUp.Enabled = true;
            }

            copiesTextBox.Text = copies.ToString();
        }

        private void ButtonDown_Click(object sender, System.EventArgs e)
        {
            // Mirrors ButtonUp_Click: from 2 the decrement reaches 1, which disables minus and
            // moves focus to plus.
            ushort copies = ushort.Parse(copiesTextBox.Text);
            copies--;

            if (copies <= 1) { // 最小コピー以下
                copies = 1;
                copiesButtonUp.Focus();
                copiesButtonDown.Enabled = false;
                copiesButtonUp.Enabled = true;
            }
            else{ 
                copiesButtonDown.Enabled = true;
                copiesButtonUp.Enabled = true;
            }

            copiesTextBox.Text = copies.ToString();
        }

        /// <summary>
        /// 配置ファイル（リソース）から各コントロールにテキストをセットする。
        /// </summary>
        private void InitContName()
        {
            // Each control's Text comes from the message table by ID and its Tag keeps that ID;
            // copiesLabelRange gets only the Tag, so it keeps the designer text.
            CommonFunctions CF = new CommonFunctions();

            Text = CF.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX");
            Tag = "MCT_COM_ADJIMGT_TX";

            labelInfo.Text = CF.GetMessageFromMessage_ID("MCT_COM_ADJIMGTAUTO_MS");
            labelInfo.Tag = "MCT_COM_ADJIMGTAUTO_MS";

            copiesLabel.Text = CF.GetMessageFromMessage_ID("MCT_COM_TPPAGE_IT");
            copiesLabel.Tag = "MCT_COM_TPPAGE_IT";

            copiesButtonUp.Text = CF.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
            copiesButtonUp.Tag = "MCT_COM_PLUS_KT";

            copiesButtonDown.Text = CF.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
            copiesButtonDown.Tag = "MCT_COM_MINUS_KT";

            copiesUnitLabel.Text = CF.GetMessageFromMessage_ID("MCT_COM_TPPAGE_TX");
            copiesUnitLabel.Tag = "MCT_COM_TPPAGE_TX";

            copiesLabelRange.Tag = "MCT_COM_SET12_TX";

            cassetSelectLabel.Text = CF.GetMessageFromMessage_ID("MCT_COM_PASRC_IT");
            cassetSelectLabel.Tag = "MCT_COM_PASRC_IT";

            toManualButton.Text = CF.GetMessageFromMessage_ID("MCT_COM_MANUALADJ_KT");
            toManualButton.Tag = "MCT_COM_MANUALADJ_KT";

            printButton.Text = CF.GetMessageFromMessage_ID("MCT_COM_START_KT");
            printButton.Tag = "MCT_COM_START_KT";

            cancelButton.Text = CF.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            cancelButton.Tag = "MCT_COM_CANCEL_KT";

            // This default no-paper text is overwritten by the constructor whenever a tray is
            // found.
            cassetteLabel.Text = CF.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
            cassetteLabel.Tag = "MCT_COM_PAPERNOREG_TX";

        }

        /// <summary>
        /// Draws the icon at the item's left edge and the text shifted right by the width of
        /// Resources._1 so it clears the icon; e.Index indexes both Items and iconImageList.
        /// </summary>
        private void cassetteSelectComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // 対象のアイテムが存在しない場合はなにもしない
            if (e.Index == -1) { return; }

            System.Drawing.Brush myBrush = new SolidBrush(Color.Black);
            CommonFunctions cf = new CommonFunctions();
            //フォーム格納用フォント
            Font f;

            //フォームのデフォルト値を取得
            f = cf.getFormFont(DefaultFont);

            //フォーカス枠の描画
            e.DrawBackground();

            // 文字を描画する場合
            e.Graphics.DrawString(cassetteSelectComboBox.Items[e.Index].ToString(), f, myBrush, (float)(e.Bounds.X + Resources._1.Width), (float)e.Bounds.Y);

            // 画像を描画する(画像を置く)場合
            e.Graphics.DrawImage(iconImageList.Images[e.Index], e.Bounds.X, e.Bounds.Y);

            // The focus rectangle is drawn last so it lies over the text and the icon.
            e.DrawFocusRectangle();

        }

        /// <summary>
        /// Maps the selected name back to a tray by comparing localized drawer names over all
        /// trays; if several trays share a name, the last one in the list wins.
        /// </summary>
        private void cassetteSelectComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cassetteSelectComboBox.SelectedItem == null)
            {
                return;
            }
            InputTrayListViewModel it = new InputTrayListViewModel();
            foreach (InputTray aInputTray in it.getInstanceInputTrayList().getInputTrayList())
            {
                if (aInputTray.GetLocalizedDrawerName() == cassetteSelectComboBox.SelectedItem.ToString())
                {
                    dkID = aInputTray.TrayID;
                }
            }
        }

        /// <summary>
        /// フォームを閉じるとき必要なリソースを解放する。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on a managed dispose; base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// テスト印刷フォームを初期化する。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cassetSelectLabel = new System.Windows.Forms.Label();
            this.printButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.cassetteLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cassetteSelectComboBox = new System.Windows.Forms.ComboBox();
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.copiesLabelRange = new System.Windows.Forms.Label();
            this.copiesButtonUp = new System.Windows.Forms.Button();
            this.copiesTextBox = new System.Windows.Forms.TextBox();
            this.copiesButtonDown = new System.Windows.Forms.Button();
            this.copiesLabel = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.copiesUnitLabel = new System.Windows.Forms.Label();
            this.toManualButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cassetSelectLabel
            // 
            this.cassetSelectLabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cassetSelectLabel.Location = new System.Drawing.Point(12, 110);
            this.cassetSelectLabel.Name = "cassetSelectLabel";
            this.cassetSelectLabel.Size = new System.Drawing.Size(400, 20);
            this.cassetSelectLabel.TabIndex = 2;
            this.cassetSelectLabel.Text = "給紙箇所：";
            // 
            // printButton
            // 
            this.printButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.printButton.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.printButton.Location = new System.Drawing.Point(230, 229);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(100, 23);
            this.printButton.TabIndex = 5;
            this.printButton.Text = "実行";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cancelButton.Location = new System.Drawing.Point(336, 229);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // cassetteLabel
            // 
            this.cassetteLabel.BackColor = System.Drawing.SystemColors.Control;
            this.cassetteLabel.Location = new System.Drawing.Point(46, 132);
            this.cassetteLabel.Name = "cassetteLabel";
            this.cassetteLabel.Size = new System.Drawing.Size(388, 23);
            this.cassetteLabel.TabIndex = 10;
            this.cassetteLabel.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MediaConcierge.Properties.Resources._1;
            this.pictureBox1.Location = new System.Drawing.Point(14, 128);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 29);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cassetteSelectComboBox.FormattingEnabled = true;
            this.cassetteSelectComboBox.Location = new System.Drawing.Point(18, 129);
            this.cassetteSelectComboBox.Name = "cassetteSelectComboBox";
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(417, 23);
            this.cassetteSelectComboBox.TabIndex = 1;
            this.cassetteSelectComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cassetteSelectComboBox_DrawItem);
            this.cassetteSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.cassetteSelectComboBox_SelectedIndexChanged);
            // 
            // iconImageList
            // 
            this.iconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.iconImageList.ImageSize = new System.Drawing.Size(20, 20);
            this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // copiesLabelRange
            // 
            this.copiesLabelRange.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesLabelRange.Location = new System.Drawing.Point(202, 185);
            this.copiesLabelRange.Name = "copiesLabelRange";
            this.copiesLabelRange.Size = new System.Drawing.Size(176, 20);
            this.copiesLabelRange.TabIndex = 21;
            this.copiesLabelRange.Text = "(1-20)";
            this.copiesLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // copiesButtonUp
            // 
            this.copiesButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesButtonUp.Location = new System.Drawing.Point(160, 180);
            this.copiesButtonUp.Name = "copiesButtonUp";
            this.copiesButtonUp.Size = new System.Drawing.Size(36, 28);
            this.copiesButtonUp.TabIndex = 4;
            this.copiesButtonUp.Text = "＋";
            this.copiesButtonUp.UseVisualStyleBackColor = true;
            this.copiesButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
            // 
            // copiesTextBox
            // 
            this.copiesTextBox.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesTextBox.Location = new System.Drawing.Point(15, 184);
            this.copiesTextBox.MaxLength = 2;
            this.copiesTextBox.Name = "copiesTextBox";
            this.copiesTextBox.Size = new System.Drawing.Size(50, 23);
            this.copiesTextBox.TabIndex = 2;
            this.copiesTextBox.Text = "1";
            this.copiesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CopiesTextBox_KeyPress);
            this.copiesTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.CopiesTextBox_Validating);
            // 
            // copiesButtonDown
            // 
            this.copiesButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesButtonDown.Location = new System.Drawing.Point(118, 180);
            this.copiesButtonDown.Name = "copiesButtonDown";
            this.copiesButtonDown.Size = new System.Drawing.Size(36, 28);
            this.copiesButtonDown.TabIndex = 3;
            this.copiesButtonDown.Text = "－";
            this.copiesButtonDown.UseVisualStyleBackColor = true;
            this.copiesButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
            // 
            // copiesLabel
            // 
            this.copiesLabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesLabel.Location = new System.Drawing.Point(12, 162);
            this.copiesLabel.Name = "copiesLabel";
            this.copiesLabel.Size = new System.Drawing.Size(424, 20);
            this.copiesLabel.TabIndex = 18;
            this.copiesLabel.Text = "テストページの出力枚数：";
            this.copiesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInfo
            // 
            this.labelInfo.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInfo.Location = new System.Drawing.Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(420, 90);
            this.labelInfo.TabIndex = 16;
            this.labelInfo.Text = "ここに説明文が入ります。5行分を確保しています。";
            // 
            // copiesUnitLabel
            // 
            this.copiesUnitLabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesUnitLabel.Location = new System.Drawing.Point(68, 185);
            this.copiesUnitLabel.Name = "copiesUnitLabel";
            this.copiesUnitLabel.Size = new System.Drawing.Size(47, 20);
            this.copiesUnitLabel.TabIndex = 22;
            this.copiesUnitLabel.Text = "枚";
            this.copiesUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toManualButton
            // 
            this.toManualButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.toManualButton.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toManualButton.Location = new System.Drawing.Point(15, 229);
            this.toManualButton.Name = "toManualButton";
            this.toManualButton.Size = new System.Drawing.Size(100, 23);
            this.toManualButton.TabIndex = 23;
            this.toManualButton.Text = "手動調整...";
            this.toManualButton.UseVisualStyleBackColor = true;
            this.toManualButton.Click += new System.EventHandler(this.ToManualButton_Click);
            // 
            // FrmAdjAutoImgPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(447, 264);
            this.Controls.Add(this.toManualButton);
            this.Controls.Add(this.copiesUnitLabel);
            this.Controls.Add(this.copiesLabelRange);
            this.Controls.Add(this.copiesButtonUp);
            this.Controls.Add(this.copiesTextBox);
            this.Controls.Add(this.copiesButtonDown);
            this.Controls.Add(this.copiesLabel);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.cassetteLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cassetteSelectComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.cassetSelectLabel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdjAutoImgPosition";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "画像位置の自動調整";
            this.Load += new System.EventHandler(this.FrmAdjAutoImgPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}

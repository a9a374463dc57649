/*
 * Builds the paper registration dialog, opened either for a new paper (parameterless constructor)
 * or for an existing Media with an open status of 1 edit, 2 duplicate or 3 confirm. Each
 * constructor fills the controls and chooses the working Media (createMedia), then calls
 * SetMediaLibType2TabInfo, which fills the DataTable t with one row per adjustment item and binds
 * it to dataGridView1. The rows come from the Init…Group methods. Each of them appends rows whose
 * set depends on the device name from getDeviceName, and shows whether the media's parameter is
 * still at its default. The mode methods walk every control by accessibility role to hide buttons
 * or disable inputs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 新規用紙登録フォーム
    /// </summary>
    public partial class CreateNewMediaForm : Form
    {
        /// <summary>
        /// Static, so this one reference is shared by every instance of the form.
        /// </summary>
        static ButtonTextCustomizableMessageBox msg1;

        private short MediaWidthMm;
        private short MediaLengthMm;
        private short MediaWidthInch;
        private short MediaLengthInch;
        /// <summary>
        /// These limits are read from EngineInfo once per form instance, when the field
        /// initializers run before either constructor body; the method suffixes give the units as
        /// tenths of a millimetre and hundredths of an inch.
        /// </summary>
        private short MaxWidthMm = EngineInfo.GetSupportedMaxWidth_1_10mm();
        private short MaxLengthMm = EngineInfo.GetSupportedMaxHeight_1_10mm();
        private short MaxWidthInch = EngineInfo.GetSupportedMaxWidth_1_100inch();
        private short MaxLengthInch = EngineInfo.GetSupportedMaxHeight_1_100inch();
        private short MinWidthMm = EngineInfo.GetSupportedMinWidth_1_10mm();
        private short MinLengthMm = EngineInfo.GetSupportedMinHeight_1_10mm();
        private short MinWidthInch = EngineInfo.GetSupportedMinWidth_1_100inch();
        private short MinLengthInch = EngineInfo.GetSupportedMinHeight_1_100inch();

        /// <summary>
        /// Exposes only the text of the name box, so callers read and write a string; the ComboBox
        /// properties below expose the control objects themselves.
        /// </summary>
        public string NameTextBox {
            get { return this.nameTextBox.Text; }
            set { this.nameTextBox.Text = value; }
        }
        /// <summary>
        /// Setting this replaces only the field reference; the combo box already placed on the form
        /// is not removed or swapped on screen.
        /// </summary>
        public ComboBox ShapeComboBox {
            get { return this.shapeComboBox; }
            set { this.shapeComboBox = value; }
        }
        public string WeightTextBox {
            get { return this.weightTextBox.Text; }
            set { this.weightTextBox.Text = value;  }
        }
        public ComboBox SizeComboBox {
            get { return this.sizeComboBox; }
            set { this.sizeComboBox = value; }
        }
        public string WidthTextBox {
            get { return this.widthTextBox.Text; }
            set { this.widthTextBox.Text = value; }
        }
        public string LengthTextBox {
            get { return this.lengthTextBox.Text; }
            set { this.lengthTextBox.Text = value; }
        }
        public ComboBox SurfaceComboBox {
            get { return this.surfaceComboBox; }
            set { this.surfaceComboBox = value; }
        }
        public ComboBox ColorComboBox {
            get { return this.colorComboBox; }
            set { this.colorComboBox = value; }
        }
        public ComboBox SukimeComboBox {
            get { return this.sukimeComboBox; }
            set { this.sukimeComboBox = value; }
        }
        public ComboBox EnvelopComboBox {
            get { return this.envelopComboBox; }
            set { this.envelopComboBox = value; }
        }

        /// <summary>
        /// 0 for a new paper, otherwise the openStatus passed to the editing constructor: 1 edit, 2
        /// duplicate, 3 confirm. Any other value selects no mode method.
        /// </summary>
        private int formOpenStatus;
        /// <summary>
        /// Filled through CopyAtribute in EditMediaMode; in the other modes it stays the
        /// empty-named Media created here.
        /// </summary>
        private Media backupCloneMedia = new Media("");     // 編集ボタン押下下時点での用紙情報
        private Byte trayID;
        /// <summary>
        /// Together with selectedMediaOriginalID this is the key for every catalog getMedia lookup
        /// in the mode methods. Both are set only by the editing constructor and stay zero for a
        /// new paper.
        /// </summary>
        private UInt16 selectedMediaLocalID;
        private UInt16 selectedMediaOriginalID;
        /// <summary>
        /// The Media the form works on. It is a new object for a new paper, the object the catalog
        /// returns when editing or confirming, and a Clone when duplicating.
        /// </summary>
        private Media createMedia;
        /// <summary>
        /// Backing table for dataGridView1. Its four columns are created once, on the first fill,
        /// and later fills only clear its rows.
        /// </summary>
        private DataTable t = new DataTable("用紙調整リスト");
        private DataTable favoriteTable = new DataTable("お気に入りリスト");
        private ToolTip toolTip_Envelop = new ToolTip();

        private int dataGridView1SelectedRowIndex;
        private int dataGridView1SelectedColumnIndex;
        private int dataGridView2SelectedRowIndex;
        private int dataGridView2SelectedColumnIndex;
        /// <summary>
        /// Four entries, one per column of t: item name, value, ItemTopFlg and display group. These
        /// arrays are reallocated on every SetMediaLibType2TabInfo call.
        /// </summary>
        DataColumn[] mediaAdjustListDataTableColumn;
        DataGridViewTextBoxColumn[] dataGridViewTextBoxColumn;
        DataColumn[] favoriteListDataTableColumn;
        DataGridViewImageColumn favoriteDataTableImageColumn;
        DataGridViewTextBoxColumn[] favoriteDataGridViewTextBoxColumn;

        /// <summary>
        /// One filter value per column of t, reset to empty strings only when the columns are first
        /// created.
        /// </summary>
        private object[] adjFilterArray;

        public FrmAdjGross frmAdjGross;                    //各調整画面のインスタンス作成
        public FrmAdjCurl frmAdjCurl;
        public FrmAdjEndToner frmAdjEndToner;
        public FrmAdj2ndTransV frmAdj2ndTransV;
        public FrmAdjAuto2ndTransV frmAdjAuto2ndTransV;
        public FrmAdjFoldPosition frmAdjFoldPosition;
        public FrmAdjImgPosition frmAdjImgPosition;
        public FrmAdjPickUpAir frmPickUpAir;
        public FrmAdjTransLongSheet frmAdjTransLongSheet;
        public FrmAdjPatternF frmAdjPatternF;
        public FrmAdjTransferBias frmAdjTransferBias;
        public FrmAdjAutoImgPosition frmAdjAutoImgPosition;

        private int sortOrder;                              //調整値ソート順番を保持する
        private int lastSortColumn;                          //最後にクリックしたソート対象カラムNo

        public FavoriteGoupEditForm favoriteGroupEditForm;

        private string sortString = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label paperTypeLabel;
        private System.Windows.Forms.Label paperNameLabel;
        private System.Windows.Forms.Label paperWeightLabel;
        private System.Windows.Forms.Label paperSizeLabel;
        private System.Windows.Forms.Label paperFavoriteLabel;
        private System.Windows.Forms.Label paperFinishLabel;
        private System.Windows.Forms.Label paperWidthLabel;
        private System.Windows.Forms.Label paperLengthLabel;
        private System.Windows.Forms.Label paperWeightUnitLabel;
        private System.Windows.Forms.TextBox weightTextBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.ComboBox surfaceComboBox;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.ComboBox shapeComboBox;
        private System.Windows.Forms.TextBox widthTextBox;
        private System.Windows.Forms.Label paperHeightUnitLabel;
        private System.Windows.Forms.TextBox lengthTextBox;
        private System.Windows.Forms.Label paperWidthUnitLabel;
        private System.Windows.Forms.Label requiredDescriptionLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label adjLabel;
        private System.Windows.Forms.Label displayGrouplabel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Label paperColorLabel;
        private System.Windows.Forms.ComboBox colorComboBox;
        private System.Windows.Forms.Label sukimeLabel;
        private System.Windows.Forms.ComboBox sukimeComboBox;
        private System.Windows.Forms.Label envelopLabel;
        private System.Windows.Forms.ComboBox envelopComboBox;
        private System.Windows.Forms.Button favoriteEditButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton mmRadioButton;
        private System.Windows.Forms.RadioButton inchRadioButton;
        private System.Windows.Forms.Label valueLabel8;
        private System.Windows.Forms.Label itemLabel8;
        private System.Windows.Forms.Label valueLabel7;
        private System.Windows.Forms.Label itemLabel7;
        private System.Windows.Forms.Label valueLabel6;
        private System.Windows.Forms.Label valueLabel5;
        private System.Windows.Forms.Label valueLabel4;
        private System.Windows.Forms.Label valueLabel3;
        private System.Windows.Forms.Label valueLabel2;
        private System.Windows.Forms.Label itemLabel6;
        private System.Windows.Forms.Label itemLabel5;
        private System.Windows.Forms.Label itemLabel4;
        private System.Windows.Forms.Label itemLabel3;
        private System.Windows.Forms.Label itemLabel2;
        private System.Windows.Forms.Label valueLabel1;
        private System.Windows.Forms.Label itemLabel1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label paperWidthUnitRangeLabel;
        private System.Windows.Forms.Label paperHeightUnitRangeLabel;
        private System.Windows.Forms.Label lineLabel;
        private System.Windows.Forms.PictureBox iiconBox3;
        private System.Windows.Forms.CheckBox preprintCheckBox;
        private System.Windows.Forms.CheckBox uramenCheckBox;
        private System.Windows.Forms.Button preprintHelp;

        /// <summary>
        /// 新規作成(切り口1読み込み用)(切り口2読み込み用)
        /// 画面遷移で起動する場合はここをつかう。
        /// </summary>
        public CreateNewMediaForm() {
            // 0 marks a new paper; the mode switch of the other constructor does not run on this
            // path.
            this.formOpenStatus = 0;

            // null is passed because there is no source paper to load values from.
            this.InitForm(null);
            this.InitAdjValueStatusGroup();                           //調整項目情報のid設定
            this.SetFavoriteInfo();                                   //お気に入りグループ初の個数情報を獲得。

            // The new Media takes its name from the name box as it stands after the init calls.
            // LocalID 0 is the same value DuplicateMode gives a copy that is not yet registered.
            this.createMedia = new Media(this.nameTextBox.Text);    //画面からの入力情報を用紙オブジェクトに設定
            this.createMedia.LocalID = 0;
            this.InitAdjValueStatusGroup();                         //調整項目情報のid設定

            // The adjustment table is still filled for the new paper, but the grid and its group
            // filter are hidden below, so the rows exist without being shown.
            this.SetMediaLibType2TabInfo(this.createMedia);           //調整項目情報の設定　お気に入り情報以外

            this.editButton.Visible = false;
            this.closeButton.Visible = false;

            this.dataGridView1.Visible = false;
            this.InitAdjValueStatusGroup();                           //調整項目情報のid設定
            this.editButton.Visible = false;
            this.adjLabel.Visible = false;
            this.displayGrouplabel.Visible = false;
            this.comboBox1.Visible = false;

            // Shrinks the form to its minimum size now that the grid area is hidden; FixedSingle
            // stops the user from dragging it back to full size.
            this.Size = this.MinimumSize;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// 編集、複製(切り口1読み込み用)(切り口2読み込み)(切り口3読み込み)(共通読み込み)
        /// 呼び出し用、起動する時はここ。
        /// </summary>
        /// <param name="media">編集/複製/確認の対象となる用紙</param>
        /// <param name="openStatus">編集/複製/確認が押された、フォーム左上に指定</param>
        /// <param name="pararentForm">遷移元フォーム</param>
        public CreateNewMediaForm(Media media, int openStatus, Form pararentForm = null) {
            // The IDs are saved first because each mode method looks the paper up again by this
            // LocalID/OriginalID pair instead of using the media argument.
            this.formOpenStatus = openStatus;
            this.selectedMediaLocalID = media.LocalID;
            this.selectedMediaOriginalID = media.OriginalID;

            this.InitForm(media);
            this.InitAdjValueStatusGroup();                               //調整項目情報のid設定
            this.SetMediaPramToControl(media);

            // Only 1, 2 and 3 select a mode. Any other value runs no mode method and leaves the
            // controls as SetMediaPramToControl set them.
            switch (openStatus) {
            case 1:                                                 //編集
                this.EditMediaMode();
                break;
            case 2:                                                 //複製
                this.DuplicateMode();
                break;
            case 3:                                                 //確認
                this.ConfirmationMode();
                break;
            }

            // AuthMode 3 (guest, per the comment) forces confirmation after whichever mode ran. A
            // guest therefore gets a read-only form even when openStatus asked for edit or
            // duplicate, and createMedia is re-read from the type 3 catalog.
            if (Setting.AuthMode == 3) {
                this.ConfirmationMode();                                  //ゲストの場合
            }

            // Passes the media argument, not createMedia, so the adjustment table reflects the
            // caller's object even in duplicate mode, where createMedia is a clone.
            this.SetMediaLibType2TabInfo(media);                      //調整項目情報の設定　お気に入り情報以外

            this.SetFavoriteInfo();                                 //お気に入りグループ情報を獲得。
        }

        /// <summary>
        /// 編集
        /// </summary>
        private void EditMediaMode() {
            // Edit looks only in the type 2 catalog and keeps the object getMedia returns without
            // calling Clone, unlike DuplicateMode.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            this.createMedia = (mediaListViewModel.getInstanceMediaCatalogType2().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID)); //編集元となる未変更の用紙を作成
            // Copies the attributes into the backup object made at field initialisation, so the
            // backup keeps its own identity while holding the values from before editing.
            this.backupCloneMedia.CopyAtribute(this.createMedia);                                                                                   //編集前の情報をここに設定

            //全部のボタンのRoleはPushButtonなので、
            //閉じるだけ表示したい場合はAccessibilityObject.Nameを基準にして閉じるボタンの文字が出ないようにするとよい。
            //全部のボタンのRoleはPushButtonなので、ボタンだけ非表示にしたい場合はAccessibilityObject.Roleを基準にしてボタンを非表示にするとよい。
            CommonFunctions c = new CommonFunctions();
            // Every control in the tree is walked. Only a control that has both the PushButton
            // role and the name closeButton is hidden; every other button keeps its visibility.
            foreach (Control ctrl in c.GetAllControls(this)) {
                if (ctrl != null && ctrl.AccessibilityObject.Role == AccessibleRole.PushButton && ctrl.Name.Equals("closeButton")) {
                    ctrl.Visible = false;
                }
            }

            // Same hiding and shrinking as for a new paper, so edit mode shows the paper fields
            // without the adjustment grid.
            this.dataGridView1.Visible = false;
            this.InitAdjValueStatusGroup();                           //調整項目情報のid設定
            this.editButton.Visible = false;
            this.adjLabel.Visible = false;
            this.displayGrouplabel.Visible = false;
            this.comboBox1.Visible = false;

            this.Size = this.MinimumSize;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// 複製
        /// </summary>
        private void DuplicateMode() {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            // Catalogs are tried in the order type 2, type 3, type 1, and the first non-null match
            // is cloned so the source paper is left untouched. Each lookup is repeated inside its
            // branch, so getMedia runs twice for the catalog that matches.
            if (mediaListViewModel.getInstanceMediaCatalogType2().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID) != null) {
                this.createMedia = (mediaListViewModel.getInstanceMediaCatalogType2().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID)).Clone();    //編集元となる未変更の用紙を作成
            } else if (mediaListViewModel.getInstanceMediaCatalogType3().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID) != null) {
                this.createMedia = (mediaListViewModel.getInstanceMediaCatalogType3().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID)).Clone();     //編集元となる未変更の用紙を作成
            } else {
                // Type 1 is used when neither type 2 nor type 3 returned a paper.
                this.createMedia = (mediaListViewModel.getInstanceMediaCatalogType1().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID)).Clone();     //編集元となる未変更の用紙を作成
            }
            this.createMedia.LocalID = 0;       //複製元が登録済みの用紙の場合、InitAdjValueStatusGroupでnameにて未登録用紙を検索し、
            //該当する用紙があると複製元用紙からコピーして値を設定してくる。LocalIDがないと意図しない動作
            //する可能性が有るので0クリア
            this.createMedia.Favorite = (uint)FavoriteGroupName.none; //お気に入り情報をクリア

            CommonFunctions c = new CommonFunctions();
            foreach (Control ctrl in c.GetAllControls(this)) {
                if (ctrl != null && ctrl.AccessibilityObject.Role == AccessibleRole.PushButton && ctrl.Name.Equals("closeButton")) {
                    ctrl.Visible = false;
                }
            }
        }

        /// <summary>
        /// 確認
        /// </summary>
        private void ConfirmationMode() {
            // Confirmation reads only from the type 3 catalog and, like edit, does not clone the
            // result.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            this.createMedia = (mediaListViewModel.getInstanceMediaCatalogType3().getMedia(this.selectedMediaLocalID, this.selectedMediaOriginalID)); //編集元となる未変更の用紙を作成

            CommonFunctions c = new CommonFunctions();
            foreach (Control ctrl in c.GetAllControls(this)) {
                // Controls with an input or display role (text, combo box, static text, radio
                // button, grouping, table) are disabled. Every push button except closeButton is
                // hidden, so closing is the only action left.
                if (ctrl != null && (ctrl.AccessibilityObject.Role == AccessibleRole.Text ||
                                     ctrl.AccessibilityObject.Role == AccessibleRole.ComboBox ||
                                     ctrl.AccessibilityObject.Role == AccessibleRole.StaticText ||
                                     ctrl.AccessibilityObject.Role == AccessibleRole.RadioButton ||
                                     ctrl.AccessibilityObject.Role == AccessibleRole.Grouping ||
                                     ctrl.AccessibilityObject.Role == AccessibleRole.Table)) {
                    ctrl.Enabled = false;
                }

                if (ctrl != null && ctrl.AccessibilityObject.Role == AccessibleRole.PushButton && !ctrl.Name.Equals("closeButton")) {
                    ctrl.Visible = false;
                }
                // These statements sit inside the loop and run once per control. After the loop,
                // the adjustment grid, the unit group box, the group filter and the eight
                // item/value label pairs end up enabled, so the adjustment list can still be
                // browsed.
                this.dataGridView1.Enabled = true;
                this.groupBox1.Enabled = true;
                this.adjLabel.Enabled = true;
                this.displayGrouplabel.Enabled = true;
                this.comboBox1.Enabled = true;
                this.itemLabel1.Enabled = true;
                this.itemLabel2.Enabled = true;
                this.itemLabel3.Enabled = true;
                this.itemLabel4.Enabled = true;
                this.itemLabel5.Enabled = true;
                this.itemLabel6.Enabled = true;
                this.itemLabel7.Enabled = true;
                this.itemLabel8.Enabled = true;
                this.valueLabel1.Enabled = true;
                this.valueLabel2.Enabled = true;
                this.valueLabel3.Enabled = true;
                this.valueLabel4.Enabled = true;
                this.valueLabel5.Enabled = true;
                this.valueLabel6.Enabled = true;
                this.valueLabel7.Enabled = true;
                this.valueLabel8.Enabled = true;

                // The favourites grid, its edit button and its label are hidden, so favourites
                // play no part in confirmation mode.
                this.dataGridView2.Visible = false;
                this.favoriteEditButton.Visible = false;
                this.paperFavoriteLabel.Visible = false;
            }
        }

        /// <summary>
        /// 切り口2読み込みモード
        /// </summary>
        /// <param name="media"></param>
        private void SetMediaLibType2TabInfo(Media media) {                                  //切り口2
            // Fresh arrays on each call. When t already has columns, the else branch below does
            // not use them.
            this.mediaAdjustListDataTableColumn = new DataColumn[4];                        //dataGridView1初期化
            this.dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn[4];
            this.adjFilterArray = new Object[4];
            CommonFunctions cf = new CommonFunctions();

            // The column count is the first-fill test. On the first call the four columns are
            // built and mirrored into dataGridView1 as text columns. Later calls only clear the
            // rows, so the headers keep the message texts fetched the first time.
            if (t.Columns.Count == 0) {
                mediaAdjustListDataTableColumn[0] = new DataColumn(cf.GetMessageFromMessage_ID("MCT_COM_ADJFUNC_TL"), System.Type.GetType("System.String")); //用紙情報列
                mediaAdjustListDataTableColumn[1] = new DataColumn(cf.GetMessageFromMessage_ID("MCT_COM_VALUE_TL"), System.Type.GetType("System.String")); //調整値列
                // ItemTopFlg is the only column named by a fixed string; the other three take
                // localized message texts, so the visible headers follow the message set.
                mediaAdjustListDataTableColumn[2] = new DataColumn("ItemTopFlg", System.Type.GetType("System.String"));    //メッセージの先頭行判定フラグ
                mediaAdjustListDataTableColumn[3] = new DataColumn(cf.GetMessageFromMessage_ID("MCT_COM_DISPGRP_TL"), System.Type.GetType("System.String"));

                for (int i = 0; i < mediaAdjustListDataTableColumn.Length; i++) {
                    t.Columns.Add(mediaAdjustListDataTableColumn[i]);

                    //各フィルター設定値初期化
                    this.adjFilterArray[i] = "";
                }

                for (int i = 0; i < mediaAdjustListDataTableColumn.Length; i++) {
                    // Each grid column's Name, DataPropertyName and HeaderText equal the table
                    // column's name, so binding t later maps by name, and grid column i matches
                    // column i of t.
                    dataGridViewTextBoxColumn[i] = new DataGridViewTextBoxColumn(); // テキストボックス列を新規に作る
                    dataGridViewTextBoxColumn[i].Name = mediaAdjustListDataTableColumn[i].ColumnName.ToString();
                    this.dataGridView1.Columns.Add(dataGridViewTextBoxColumn[i]);
                    this.dataGridView1.Columns[i].DataPropertyName = mediaAdjustListDataTableColumn[i].ColumnName.ToString();
                    this.dataGridView1.Columns[i].HeaderText = mediaAdjustListDataTableColumn[i].ColumnName.ToString();
                }
            } else {                                                      //t初回登録時以外はClear
                // Clearing only the rows keeps the columns and the grid's column setup, so
                // repeated fills do not add duplicate columns.
                t.Rows.Clear();                                         //Clear
            }

            //用紙名設定
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            mediaListViewModel.convertMediaSizeIdToStringInfo(media.Size, media.Direction);


            // Called in this fixed order. The two groups whose code is here append image quality
            // rows first and then image position rows, so those rows come before anything the
            // later calls add.
            this.InitImgQualSettingGroup(media);                      //画質切替グループ
            this.InitAdjImgPstSettingGroup(media);                    //画像位置調整切替グループ
            this.InitAdjPaconvSettingGroup(media);                    //給紙系調整切替グループ
            this.InitCurlSettingGroup(media);                         //カール設定
            this.InitFinishingSettingGroup(media);                    //仕上げ系調整項目

            // Binding happens after all rows are added. Column 2 is hidden by index, which relies
            // on ItemTopFlg being the third column created above.
            this.dataGridView1.DataSource = t;
            this.dataGridView1.Columns[2].Visible = false;  //メッセージの先頭行判定フラグは見せない
            this.setDataGridViewColumnsWidth();                     //DataGridViewの列の幅、列を固定するかしないかをこのタイミングで設定する

            this.FilterAdjustGroup();                                 //用紙調整項目フィルタ
        }

        /// <summary>
        /// 画質切替グループセットメソッド
        /// </summary>
        /// <param name="media"></param>
        private void InitImgQualSettingGroup(Media media) {             //画質切替グループ
            // Each row is an object[4] in t's column order: item text, the adjusted/not-adjusted
            // string, the ItemTopFlg value あり or なし, and the group name, which in this method is
            // always the image quality message.
            CommonFunctions cf = new CommonFunctions();
            String deviceName = cf.getDeviceName();
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            cf.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            cf.GetMessageFromMessage_ID("MCT_COM_AJUSTED_TX");

            // CanAdjFineBlack only changes the label text. Both branches report ADJ_GROSS and mark
            // the row あり.
            if (MediaParamConst.CanAdjFineBlack()) {    //可動作ファインブラックのメッセージ変更iPC100K
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJGLOSFB_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_GROSS)), "あり", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            } else {
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_PAPGROSS_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_GROSS)), "あり", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }

            //2次トランスファバイアス
            this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX"),  mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_2ND_TRANS_VOLT)),  "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            //先頭ﾀｲﾘﾝｸﾞﾊﾞｲｱｽ
            if (deviceName == "iPC10K" || deviceName == "iPC10010" || deviceName == "iPV10K" || deviceName == "iPC270") {
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_LEADBIAS_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TOP_BIAS)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }
            //ｴﾝﾄﾞﾄﾅｰ転写
            this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_COCRTENDTNR_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_END_TONNER)), "あり", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            // This is the only exclusion test in the method: the two rows below are added for
            // every device name except the one named here.
            if (deviceName != "iPC270") {
                //転写ﾊﾞｲｱｽ
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ANTISTATICB_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TRANSFER_BIAS)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
                //ITBクリーニングﾊﾞｲｱｽ
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJITBICL_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_ITB_CLEANING_BIAS)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }
            //ﾄﾅｰ量ﾚｯﾄﾞﾐｯｸﾄﾞｳｪｯﾄ
            this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_TNRAMOUNTREDMD_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TONNER_QUANTITY)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            //1次ﾄﾗﾝｽﾌｧﾊﾞｲｱｽ
            this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJPRITVOL_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_1ST_TRANS_VOLT)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });

            // Both rows in this block depend on the same four names and are always added or
            // skipped together.
            if (deviceName == "iPC800" || deviceName == "iPC910" || deviceName == "iPV10K" || deviceName == "iPC270") {
                //用紙カール矯正
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJPAPERCURV_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_LOOP)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
                //用紙ﾚｼﾞｽﾄ速度
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJPAPERRLSPD_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_REGIST_SPEED)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }
            // Reports ADJ_REVISE_SCRAPE, and only for the two device names listed.
            if (deviceName == "iPC800" || deviceName == "iPC910") {
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_CRCIMGFSCRTCH_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_REVISE_SCRAPE)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }
            // The fixing pressure and fixing speed rows are added together for the three listed
            // names.
            if (deviceName == "iPC800" || deviceName == "iPC910" || deviceName == "iPV10K") {
                //定着圧力調整
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJFIXPRS_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FIX_PRESSURE)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
                //定着速度調整
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJFIXSPD_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FIX_SPEED)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }
            // Adds the ADJ_TRENCH_DEPTH row for the two listed names only.
            if (deviceName == "iPV10K" || deviceName == "iPC270") {
                //エンボス跡抑制
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ENBOSDPTH_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TRENCH_DEPTH)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX") });
            }
        }

        /// <summary>
        /// 画像位置調整切替グループセットメソッド
        /// </summary>
        /// <param name="media"></param>
        private void InitAdjImgPstSettingGroup(Media media) {       //画像位置調整切替グループ
            // Rows here use the image position group message in the last column and mark
            // ItemTopFlg なし on every row.
            CommonFunctions cf = new CommonFunctions();
            String deviceName = cf.getDeviceName();
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            cf.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            cf.GetMessageFromMessage_ID("MCT_COM_AJUSTED_TX");
            //画像位置調整
            this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX") });
            //先端・左端ﾏｰｼﾞﾝ
            this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ADJLEADTAILM_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_BLANK)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX") });
            // This name list and the one at the next test share no name, so at most one of the two
            // single-row blocks adds a row.
            if (deviceName == "iPC10K" || deviceName == "iPC10010") {
                //2次搬送ﾍﾞﾙﾄ速度調整
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_SECBELTSPD_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TRANSFER_BELT_SPEED)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX") });
            }
            if (deviceName == "iPC800" || deviceName == "iPC910" || deviceName == "iPV10K") {
                //自動ﾚｼﾞｽﾄｱﾗｲﾝﾒﾝﾄ
                this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_ATADJLREDGEAL_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_SIDE_REGIST_AUTO)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX") });
            }
            // The two front/back registration rows need a listed device name and a true result
            // from CheckSensingUnitConnected; the check runs only for those names. A name in no
            // list gets 2 rows here, and the most any name can get is 2 + 1 + 2 = 5.
            if (deviceName == "iPC10010" || deviceName == "iPC910" || deviceName == "iPV10K") {
                if (cf.CheckSensingUnitConnected()) {

                    //両面レジスト間隔
                    this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_USYRJADJINTV_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FRONT_BACK_REGIST_INTERVAL)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX") });
                    //両面レジスト裏面補正
                    this.t.Rows.Add(new object[] { cf.GetMessageFromMessage_ID("MCT_COM_FRBKADJOFST_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_REG_ADJ_VMAG)), "なし", cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX") });
                }
            }
        }
    }
}

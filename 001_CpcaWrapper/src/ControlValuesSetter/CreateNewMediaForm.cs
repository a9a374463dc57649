/*
 * Part of the media create and edit form. It fills the form's combo boxes, check boxes and
 * favorites grid from lookup lists, from the device name and from an existing media. It builds
 * rows of an adjustment table that report, for each parameter, whether it still holds its default.
 * It then writes the inputs back into createMedia and hands that media to the media library.
 * InitForm calls InitializeComponent first, then populates the controls and shows or hides some of
 * them by device name; SetMediaPramToControl later copies a media's values into those controls.
 * SetFavoriteInfo builds the favorites grid, and the Load handler fills its icons and, in update
 * modes, its check boxes from the media's favorite bit mask. registMedia validates the input,
 * copies it into createMedia, checks assigned input trays in update modes and calls
 * registMediaToEngine, which picks ADD or UPDATE from formOpenStatus and on success merges the
 * checked favorites into the mask.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// メディア登録・編集画面クラスを表す.
    /// </summary>
    public partial class CreateNewMediaForm : Form
    {
        /// <summary>
        /// 調整値設定(調整値/画像調整/調整の有無)のテーブルデータを生成する.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void InitAdjPaconvSettingGroup(Media media)
        {
            // 共通関数クラスを実例化
            CommonFunctions commonFunctions = new CommonFunctions();

            // デバイス名を取得
            string deviceName = commonFunctions.getDeviceName();

            // Turns each IsDefault result into the second cell's text. Every row has four cells:
            // the localized item name, the adjusted or not-adjusted text, a fixed literal in the
            // third cell, and the group label shared by all rows of this method. Rows are only
            // appended to the form's dataTable field and never cleared here. Their table order
            // follows the order of these checks, and calling the method again adds every row a
            // second time.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            string notAdjustedString = commonFunctions.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            string adjustedString = commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJUSTED_TX");

            // エアアシスト
            dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANLV_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_PICKUP_AIR)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });

            // The rows below are added only when the device name equals one of the listed strings,
            // so an unlisted name gets just the air assist row above. For example, the last name
            // in this check also appears in the belt, EXT and crease checks, so for it the method
            // adds five rows: air assist, this one, belt, EXT and crease.
            if ((deviceName == "iPC800") || (deviceName == "iPC910") || (deviceName == "iPV10K") || (deviceName == "iPC270"))
            {
                // 定着風量（弱)
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJFANFPCON_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CARRIER_AIR)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            // This check and the other two-name checks for the curler, FIX1, FIX2 and bypass rows
            // list the same pair of names, so for those devices those four rows always appear
            // together.
            if ((deviceName == "iPC10K") || (deviceName == "iPC10010"))
            {
                // 定着後カーラ
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_TWOSIDEDCARL2_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_DUPLICATE_DECURLER)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            if ((deviceName == "iPC10K") || (deviceName == "iPC10010") || (deviceName == "iPV10K") || (deviceName == "iPC270"))
            {
                // 定着前搬送ベルト
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBF_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_TRANS_BELT_SPD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            if ((deviceName == "iPC10K") || (deviceName == "iPC10010"))
            {
                //紙搬送FIX1
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVFFA_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_FIX1_MOTOR_SPD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            // Matches one device name only. For that device the tandem row lands between the FIX1
            // and FIX2 rows in the table.
            if ((deviceName == "iPC10010"))
            {
                //紙搬送タンデム
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_TNDMPAP_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TANDEM_MOTOR_SPD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            if ((deviceName == "iPC10K") || (deviceName == "iPC10010"))
            {
                //紙搬送FIX2
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVSFA_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_FIX2_MOTOR_SPD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
                //紙搬送バイパス
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVBA_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_BYPASS_MOTOR_SPD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }


            // The belt check above lists the same four names, so a device that gets the belt row
            // also gets this EXT row.
            if ((deviceName == "iPC10K") || (deviceName == "iPC10010") || (deviceName == "iPV10K") || (deviceName == "iPC270"))
            {
                //紙搬送EXT
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_PPRCONVIOA_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_EXT_MOTOR_SPD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            // This row and the two added at the end of the method carry the other fixed literal in
            // the third cell; every other row here carries the first one.
            if ((deviceName == "iPV10K"))
            {
                //搬送冷却
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJSTPCNT_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CONVEY_COOLING)), "あり", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            // Three device names get the double-feed row, and only one of them also matches the
            // conveyance-cooling check above.
            if ((deviceName == "iPC910") || (deviceName == "iPC10010") || (deviceName == "iPV10K"))
            {
                //重送検知
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_DOUBLEFEED_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_DOUBLEFEED_DETECT)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            if ((deviceName == "iPC10010"))
            {
                //特定長紙
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_SPCLW_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FIX2_SEPARTE_PLATE)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            if ((deviceName == "iPV10K") || (deviceName == "iPC270"))
            {
                //しわ測定
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_WINKLEMEASURE_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CREASE)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }

            // Two rows are added under one check, so for this device name the table ends with the
            // side-2 position row and the print-speed row, in that order.
            if ((deviceName == "iPV10K"))
            {
                //2面レジストレジスト
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_2TRLLRPSTN_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_SIDE2_POS)), "あり", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
                //生産能力優先
                dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_CHGPRCSSPD_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_PRINTSPD_LOSS)), "あり", commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX") });
            }
        }

        /// <summary>
        /// 調整値設定(調整値/画像調整/調整の有無)のテーブルデータを生成する.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void InitCurlSettingGroup(Media media)
        {
            // 共通関数クラスを実例化
            CommonFunctions commonFunctions = new CommonFunctions();

            // Uses the same four-cell row layout as the conveyance group, but puts the curl group
            // label in the fourth cell. The single row is added for every device name.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            string notAdjustedString = commonFunctions.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            string adjustedString = commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJUSTED_TX");

            dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_CURLCRRLV_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CURL_CORRECT_LEVEL)), "あり", commonFunctions.GetMessageFromMessage_ID("MCT_COM_CURL_TX") });
        }

        /// <summary>
        /// 調整値設定(調整値/画像調整/調整の有無)のテーブルデータを生成する.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void InitFinishingSettingGroup(Media media)
        {
            // 共通関数クラスを実例化
            CommonFunctions commonFunctions = new CommonFunctions();

            // Adds four rows with the finishing group label for every device, in the order creep,
            // fold position, saddle staple and punch hole; none depends on the device. The saddle
            // staple row counts as default only when both of its parameters are default, because
            // the two IsDefault results are combined with &, so true & false gives false and shows
            // as adjusted.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            string notAdjustedString = commonFunctions.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            string adjustedString = commonFunctions.GetMessageFromMessage_ID("MCT_COM_AJUSTED_TX");

            // クリープ補正
            dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJCREEP_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_GUTTER_SHIFT)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_FINISHING_TX") });

            // 二つ折り折り位置補正
            dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSFLDPOSI_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_SADDLE_FOLD)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_FINISHING_TX") });

            // サドルステープル位置補正
            dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJSDSTSET_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FOLD) & media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_SADDLE)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_FINISHING_TX") });

            // パンチ穴位置補正
            dataTable.Rows.Add(new object[] { commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJHOLEPP_TX"), mediaListViewModel.GetAjustedNotajustedString(media.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_PUNCH_HOLE)), "なし", commonFunctions.GetMessageFromMessage_ID("MCT_COM_FINISHING_TX") });
        }

        /// <summary>
        /// お気に入り情報の取得を行う.
        /// </summary>
        private void SetFavoriteInfo()
        {
            // Both arrays are reallocated on every call but filled only in the branch below, which
            // runs while favoriteTable still has no columns. On later calls only the rows are
            // rebuilt.
            favoriteListDataTableColumn = new DataColumn[2];
            favoriteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn[2];

            // 共通関数クラスを実例化
            CommonFunctions commonFunctions = new CommonFunctions();

            // The first call builds the table columns and the grid columns; later calls only clear
            // the rows. The column set is therefore created once for the life of favoriteTable.
            if (favoriteTable.Columns.Count == 0)
            {
                // datagridviewのヘッダ名
                favoriteListDataTableColumn[0] = new DataColumn(commonFunctions.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"), Type.GetType("System.String"));
                // The display column's name is the localized text itself, so later lookups of its
                // grid column go through the same message ID. The ID column has a fixed name.
                favoriteListDataTableColumn[1] = new DataColumn("FavoriteGroupID", Type.GetType("System.String"));

                // お気に入りメニューのチェックボックスのカラムを設定
                DataColumn favoriteCheckDataTableColumn = new DataColumn("columnCheck", Type.GetType("System.Boolean"));
                // The check box column goes into the table before the two text columns, so the
                // table order is check box, display name, ID.
                favoriteTable.Columns.Add(favoriteCheckDataTableColumn);

                for (int cnt = 0; cnt < favoriteListDataTableColumn.Length; cnt++)
                {
                    // お気に入り欄のガワを設定
                    favoriteTable.Columns.Add(favoriteListDataTableColumn[cnt]);
                }

                // datagridviewにカラム名を動的に設定
                for (int cnt = 0; cnt < favoriteListDataTableColumn.Length; cnt++)
                {
                    // The grid column at index cnt is the one just added only if dataGridView2
                    // starts this branch with no columns. Each text column is bound through
                    // DataPropertyName to the table column of the same name, and clicking its
                    // header does not sort.
                    favoriteDataGridViewTextBoxColumn[cnt] = new DataGridViewTextBoxColumn();
                    favoriteDataGridViewTextBoxColumn[cnt].Name = favoriteListDataTableColumn[cnt].ColumnName.ToString();
                    dataGridView2.Columns.Add(favoriteDataGridViewTextBoxColumn[cnt]);
                    dataGridView2.Columns[cnt].DataPropertyName = favoriteListDataTableColumn[cnt].ColumnName.ToString();
                    dataGridView2.Columns[cnt].HeaderText = favoriteListDataTableColumn[cnt].ColumnName.ToString();
                    dataGridView2.Columns[cnt].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // After this insert the grid order is check box, display name, ID. The icon column
                // inserted later goes in front of all three.
                dataGridView2.Columns.Insert(0, new DataGridViewCheckBoxColumn() { Name = "columnCheck", DataPropertyName = "columnCheck" });   // 列の並びをデータテーブルと同じにする
            }
            else
            {
                // Keeps the columns and drops the old rows so that the list below is not added
                // twice.
                favoriteTable.Rows.Clear();
            }

            // Each favorite becomes one row, unchecked, in the order getFavoriteList returns them.
            // SetFavoriteIcon relies on that same order to match icons to row indexes.
            FavoriteGroup favoriteList = new FavoriteGroup();
            

            // テーブルを作成する（値を代入）
            foreach(Favorite favorite in favoriteList.getFavoriteList())
            {
                // チェックボックス、表示名、識別ID
                favoriteTable.Rows.Add(false, favorite.Name, favorite.Id);
            }

            // データグリッドビューにデータテーブルを紐付ける
            dataGridView2.DataSource = favoriteTable;

            // 列ヘッダの非表示
            dataGridView2.ColumnHeadersVisible = false;

            // 行ヘッダ(一番左の空白カラム）の非表示
            dataGridView2.RowHeadersVisible = false;

            // 1列目は動的な画像表示するためのもの生成する
            favoriteDataTableImageColumn = new DataGridViewImageColumn();
            // This name is the key for every later lookup of the icon column, including the check
            // that stops a second insert.
            favoriteDataTableImageColumn.Name = "お気に入りアイコン";
            favoriteDataTableImageColumn.HeaderText = string.Empty;
            // A null NullValue makes a cell without an image show nothing instead of the grid's
            // default placeholder image.
            favoriteDataTableImageColumn.DefaultCellStyle.NullValue = null;
            favoriteDataTableImageColumn.ValuesAreIcons = true;

            // 初期化時に画像用の列が一列あるかどうかの確認してアイコンの列を追加する
            if (dataGridView2.Columns[0].Name != "お気に入りアイコン")
            {
                // The name check makes the insert happen once, so repeated calls do not stack icon
                // columns. Afterwards the grid order is icon, check box, display name, ID. That is
                // why SetFavoriteCheck and GetdataGridViewFavoriteCheckStatus read Cells[1] as the
                // check box and Cells[3] as the ID.
                dataGridView2.Columns.Insert(0, favoriteDataTableImageColumn);
            }

            // チェックボックスの列の場所を指定
            dataGridView2.Columns["columnCheck"].DisplayIndex = 0;
            // DisplayIndex 0 draws the check box to the left of the icon, while its index in
            // Columns stays 1; only the display order changes.
            dataGridView2.Columns["columnCheck"].Width = 30;
            // 書き込みモードにする
            dataGridView2.Columns["columnCheck"].ReadOnly = false;

            dataGridView2.Columns["お気に入りアイコン"].Width = 30;
            dataGridView2.Columns["お気に入りアイコン"].ReadOnly = true;
            // The display-name column is found by its localized text, the same message ID used
            // when its table column was created. The widths 30, 30 and 167 give the three visible
            // columns 227 pixels in all.
            dataGridView2.Columns[commonFunctions.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Width = 167;
            // 読み込み専用モード
            dataGridView2.Columns[commonFunctions.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].ReadOnly = true;

            dataGridView2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;

            // お気に入りIDは画面上に見えないように設定する
            dataGridView2.Columns["FavoriteGroupID"].Visible = false;
        }

        /// <summary>
        /// 画面表示前処理.
        /// </summary>
        private void InitForm(Media media)
        {
            // 画面初期化
            InitializeComponent();

            // 各コントロールにPCセレクトの受渡値を代入
            initContName();

            // 右下ボタン移動処理呼出し
            InitFormSize();

            // Supplies the display strings for each combo box below. The order of each list
            // becomes the item order, so SelectedIndex 0 picks the first string returned.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            CommonFunctions commonFunctions = new CommonFunctions();

            // Read once here for the visibility decisions below; the color filter calls
            // getDeviceName again for each item.
            string DeviceName = commonFunctions.getDeviceName();

            // In this form, true from getInchMmSetting means mm: it selects the A4 default and the
            // mm radio button. False selects letter size and inch.
            Setting setting = new Setting();

            //-----メディア登録項目-----
            //形状(用紙、窓付き封筒等）
            foreach (string s in mediaListViewModel.getMediaShapeStringList())
            {
                ShapeComboBox.Items.Add(s);
            }
            ShapeComboBox.SelectedIndex = 0;

            //サイズ
            foreach (string s in mediaListViewModel.getMediaSizeStringList())
            {
                SizeComboBox.Items.Add(s);
            }

            //タブレット設定インチ/mm切り替え
            if(setting.getInchMmSetting())
            {
                // FindString returns the index of the first item that starts with the given text,
                // or -1. With -1 no size is selected, which happens if the localized label is
                // absent from the list.
                SizeComboBox.SelectedIndex = SizeComboBox.FindString(commonFunctions.GetMessageFromMessage_ID("MCT_COM_SIZEA4_TX"));
            }
            else
            {
                SizeComboBox.SelectedIndex = SizeComboBox.FindString(commonFunctions.GetMessageFromMessage_ID("MCT_COM_SIZELTR_TX"));
            }

            // A null media skips the custom-size check and disables the size inputs, the same as a
            // standard size.
            if (media != null && commonFunctions.IsCustomSize(media))
            {
                // カスタムサイズのときは、サイズ入力欄を有効にする
                this.CustomSizeControlsEnabled = true;

                //タブレット設定インチ/mm切り替え
                if (setting.getInchMmSetting())
                {
                    // MMラジオボタンを選択させる
                    mmRadioButton.Checked = true;
                }
                else
                {
                    inchRadioButton.Checked = true;
                }
            }
            else
            {
                // カスタムサイズでないときは、サイズ入力欄を無効にする
                this.CustomSizeControlsEnabled = false;
            }

            // 材質（透明・普通紙・厚紙等）
            foreach (string s in mediaListViewModel.getMediaSurfaceStringList())
            {
                SurfaceComboBox.Items.Add(s);
            }
            SurfaceComboBox.SelectedIndex = 0;

            // 色（黄、黄緑等）
            foreach (string s in mediaListViewModel.getMediaColorStringList())
            {
               //PCセレクトで入っている項で次項目は除外する
               if (s != commonFunctions.GetMessageFromMessage_ID("MCT_COM_TRANSL_TX") && s != commonFunctions.GetMessageFromMessage_ID("MCT_COM_TRANSLFIN_TX") || commonFunctions.getDeviceName() != "iPC800" &&  commonFunctions.getDeviceName() != "iPC910")
                {
                    // 除外項目以外はコンボボックスに項目を追加する
                    colorComboBox.Items.Add(s);
                }
            }
            // Because && binds tighter than ||, the filter above drops the two translucent strings
            // only when the device name is one of the two listed names. For any other device every
            // color is added. The first remaining color is preselected.
            colorComboBox.SelectedIndex = 0;

            // 透けの有無（有り・無し）
            // iPC10K、iPC10010でなければ、透け項目は使っていないため非表示
            if (DeviceName.Equals("iPC10K") || DeviceName.Equals("iPC10010"))
            {
                // OwnerDrawFixed makes the combo box paint its items through a DrawItem handler,
                // each item 24 pixels high.
                this.sukimeComboBox.DrawMode = DrawMode.OwnerDrawFixed;
                this.sukimeComboBox.ItemHeight = 24;
                foreach (string s in mediaListViewModel.getMediaSukimeStringList())
                {
                    sukimeComboBox.Items.Add(s);
                }
                sukimeComboBox.SelectedIndex = 0;
            }
            else
            {
                // On other devices this combo box stays empty and hidden. registMedia reads it
                // only for the same two device names, so its empty state is never saved.
                this.sukimeLabel.Visible = false;
                this.sukimeComboBox.Visible = false;
            }

            // 裏面可変印刷の有無（有り・無し）
            uramenCheckBox.Checked = false;

            // 内面印刷の有無（有り・無し）
            preprintCheckBox.Checked = false;
            // 内面印刷は使用しないため非表示
            if (DeviceName == "iPC800" || DeviceName == "iPC910" ||
                DeviceName == "iPC10K" || DeviceName == "iPC10010")
            {
                // Hidden for these four names only. The box was set to false above, so for them
                // registMedia stores Opt4 as 0 unless SetMediaPramToControl checked it from a
                // media.
                preprintCheckBox.Visible = false;
                preprintHelp.Visible = false;
            }

            // registMedia checks the same three names before reading the flap position, so a flap
            // value is saved only where this combo box is filled.
            if (DeviceName.Equals("iPC800") || DeviceName.Equals("iPC910") || DeviceName.Equals("iPV10K"))
            {
                // やよい（800、910）、ヱビス(10K)は封筒のみ有効
                this.envelopComboBox.DrawMode = DrawMode.OwnerDrawFixed;
                this.envelopComboBox.ItemHeight = 24;
                foreach (string s in mediaListViewModel.getMediaEnvelopStringList())
                {
                    //封筒対応
                    envelopComboBox.Items.Add(s);
                }
                envelopComboboxOff();
            }
            else
            {
                this.envelopLabel.Visible = false;
                this.envelopComboBox.Visible = false;
            }

            // Offers an all entry first, then group names. The last three are the same texts that
            // the Init...SettingGroup methods put in each row's fourth cell.
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_GPDISPALL_TX"));
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_IMGQUAL_TX"));
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJIMGPST_TX"));
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJPACONV_TX"));
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_CURL_TX"));
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_FINISHING_TX"));
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// フォームのサイズ変動にコントロールの移動処理を行う.
        /// </summary>
        private void InitFormSize()
        {
            // Bottom and right anchoring keeps the three buttons at a fixed distance from the
            // form's lower-right corner when the form is resized.
            editButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        }

        /// <summary>
        /// 用紙パラメータの情報に合わせて画面の設定を行う.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void SetMediaPramToControl(Media media)
        {
            // Each combo box is set by converting the media's stored value to its display string
            // and searching for it. A value with no matching item gives -1, which clears that
            // selection instead of throwing.
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            nameTextBox.Text = media.Name;
            weightTextBox.Text = media.Weight.ToString();
            colorComboBox.SelectedIndex = colorComboBox.FindString(mediaListViewModel.convertMediaColorValueToString(media.Color));
            // Size has its own method because custom sizes also fill the width and length text
            // boxes.
            this.SetSizeParamToSizeControl(media);
            surfaceComboBox.SelectedIndex = surfaceComboBox.FindString(mediaListViewModel.convertMediaSurfaceValueToString(media.Surface));
            shapeComboBox.SelectedIndex = shapeComboBox.FindString(mediaListViewModel.convertMediaShapeValueToString(media.Shape));
            // On devices where the sukime combo box was left empty, this search returns -1 and no
            // item is selected.
            sukimeComboBox.SelectedIndex = sukimeComboBox.FindString(mediaListViewModel.convertMediaSukimeValueToString(media.Sukime));
            this.SetUramenParamToUramenControl(media);
            this.SetPreprintParamToPreprintControl(media);
            this.envelopComboBox.SelectedIndex = this.envelopComboBox.FindString(media.EnvelopFlapPositionString());
        }

        /// <summary>
        /// メディアのサイズ情報に合わせて画面の設定を行う.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void SetSizeParamToSizeControl(Media media)
        {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            CommonFunctions commonFunctions = new CommonFunctions();

            // The media's size ID and direction together give the text that the size combo box
            // lists.
            string sizeIDString = mediaListViewModel.convertMediaSizeIdToStringInfo(media.Size, media.Direction).strSizeID;

            // An empty string means no matching size entry. The method returns before touching the
            // combo box or the text boxes.
            if (sizeIDString.Equals(""))
            {
                return;
            }

            // メディアのサイズ情報をコンボボックスに指定
            sizeComboBox.SelectedIndex = sizeComboBox.FindString(sizeIDString);

            // Only custom sizes fill the width and length boxes; standard sizes leave them as they
            // are.
            if (commonFunctions.IsCustomSize(media))
            {
                Setting setting = new Setting();

                // False is the inch display, matching InitForm, where true selects the mm radio
                // button.
                if (setting.getInchMmSetting() == false)
                {
                    // 入力されていたサイズの表示を行う
                    CommonFunctions commonFunction = new CommonFunctions();

                    // mm -> in
                    MediaWidthInch = (short)commonFunction.convertMmToInch(media.Width);
                    // The convertMmToInch result is cast to short and shown divided by 100 with
                    // two decimals, so a result of 850 appears as 8.50.
                    MediaLengthInch = (short)commonFunction.convertMmToInch(media.Length);


                    //少数第二位表示
                    widthTextBox.Text = String.Format("{0:f2}", MediaWidthInch / 100.0f);
                    lengthTextBox.Text = String.Format("{0:f2}", MediaLengthInch / 100.0f);
                }
                else
                {
                    // 入力されていたサイズの表示を行う
                    MediaWidthMm = media.Width;
                    // The stored width and length are shown divided by 10 with one decimal; for
                    // example, 2100 shows as 210.0 and 2970 as 297.0. registMedia reads these same
                    // MediaWidthMm and MediaLengthMm fields for an irregular size.
                    MediaLengthMm = media.Length;
                    //少数第一位表示
                    widthTextBox.Text = String.Format("{0:f1}", MediaWidthMm / 10.0f);
                    lengthTextBox.Text = String.Format("{0:f1}", MediaLengthMm / 10.0f);
                }
            }
        }

        /// <summary>
        /// 裏面印刷要否のパラメータの情報に合わせて画面の設定を行う.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void SetUramenParamToUramenControl(Media media)
        {
            // Any non-zero Uramen checks the box. registMedia writes back only 1 or 0, so a stored
            // 2 would be saved as 1.
            if (media.Uramen == 0)
            {
                uramenCheckBox.Checked = false;
            }
            else
            {
                uramenCheckBox.Checked = true;
            }
        }
        /// <summary>
        /// 内面印刷要否のパラメータの情報に合わせて画面の設定を行う.
        /// <param name="media">作成したメディア</param>
        /// </summary>
        private void SetPreprintParamToPreprintControl(Media media)
        {
            // Any non-zero Opt4 checks the box, and registMedia writes back 1 or 0 in the same way
            // as for Uramen.
            if (media.Opt4 == 0)
            {
                preprintCheckBox.Checked = false;
            }
            else
            {
                preprintCheckBox.Checked = true;
            }
        }

        private void SetEnvelopParamToEnvelopControl(Media media)
        {
        }

        /// <summary>
        /// カスタム用紙種類登録・編集画面の初期化を行う.
        /// </summary>
        private void CreateNewMediaForm_Load(object sender, EventArgs e)
        {
            // One font, derived from the default control font, is applied to the form and to every
            // control that GetAllControls returns. Null entries in that array are skipped.
            CommonFunctions cf = new CommonFunctions();
            Font font = cf.getFormFont(Control.DefaultFont);
            Control[] ctrlArray = cf.GetAllControls(this);

            this.Font = font;
            // The debug helper writes the form's item names once, then each control's data while
            // its font is set.
            CommonFunctionsDebug commonFunctionsDebug = new CommonFunctionsDebug();
            commonFunctionsDebug.OutputRyouikiListItemName(this);
            foreach (Control item in ctrlArray)
            {
                if (item != null)
                {
                    item.Font = font;
                    commonFunctionsDebug.OutputRyouikiListItemData(item);
                }
            }

            // Clearing CurrentCell leaves no grid cell selected or highlighted on first display.
            dataGridView1.CurrentCell = null;

            // Both methods write into rows of dataGridView2 by index, so its favorites rows must
            // already exist.
            SetFavoriteIcon();
            SetFavoriteCheck();

            dataGridView2.CurrentCell = null;

            // 並び替えを無効する
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                // Programmatic mode stops a header click from sorting dataGridView1 while still
                // allowing sorting from code.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            this.setDataGridViewColumnsWidth();
        }

        /// <summary>
        /// お気に入りのチェックボックス一覧で再度表示するアイコンの設定を行う
        /// </summary>
        private void SetFavoriteIcon()
        {
            // Fetches the favorite list again and writes favorite n's icon into row n. This relies
            // on getFavoriteList returning the same favorites, in the same order and number, as
            // when the grid rows were added.
            FavoriteGroup favoriteList = new FavoriteGroup();

            int cnt = 0;

            // お気に入りのチェックボックス一覧で再度表示するアイコンの設定を行う
            foreach(Favorite fv in favoriteList.getFavoriteList())
            {
                // リソースからアイコンの一覧を取得する
                dataGridView2["お気に入りアイコン", cnt].Value = favoriteList.favoriteIconResource(fv.IconID).ToBitmap();
                cnt++;
            }
            

            // アイコンのカラムは30ピクセルに設定する
            dataGridView2.Columns["お気に入りアイコン"].Width = 30;

        }

        /// <summary>
        /// 初期表示のときのチェックボックスの状態を設定する.
        /// </summary>
        private void SetFavoriteCheck()
        {
            // Only update modes preset the boxes. In create and copy modes the check boxes keep
            // the false written when the rows were added.
            if (formOpenStatus == STATUS_UPDATE || formOpenStatus == STATUS_UPDATE_LIST)
            {
                // For each row, the ID text in Cells[3] is parsed as a FAVORITE_GROUP name,
                // ignoring case, cast to its bit value and ANDed with createMedia.Favorite. For
                // example, a group value of 4 against a mask of 6 gives 4, so Cells[1], the check
                // box, is set true; against a mask of 3 it gives 0 and the box is cleared.
                for (int i = 0; i < dataGridView2.RowCount; i++)
                {
                    // 選択された用紙が登録されているお気に入りはチェックをつける
                    if (((uint)((FAVORITE_GROUP)Enum.Parse(typeof(FAVORITE_GROUP), dataGridView2.Rows[i].Cells[3].Value.ToString(), true)) & createMedia.Favorite) == 0)
                    {
                        // 一致しない時
                        dataGridView2.Rows[i].Cells[1].Value = false;
                    }
                    else
                    {
                        // 一致する時
                        dataGridView2.Rows[i].Cells[1].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// 新規メディアの作成を行う.
        /// </summary>
        public void registMedia()
        {
            // checkRequiredSetting returns an empty string when the inputs pass and otherwise the
            // message that the else branch shows. Nothing is written to createMedia on failure.
            String isCheck = "";

            isCheck = this.checkRequiredSetting();
            if (isCheck.Equals(""))
            {
                // The numbered log texts show how far registration got: this one on entry, 2 after
                // the size is read, 3 only for an irregular size, and 4 just before the engine
                // call.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "registMedia");

                string str;

                MediaListViewModel mediaListViewModel = new MediaListViewModel();

                //用紙名
                str = nameTextBox.Text;
                createMedia.Name = str;

                //重さ
                createMedia.Weight = Convert.ToInt16(this.WeightTextBox);

                //表面
                createMedia.Surface = mediaListViewModel.convertMediaSurfaceStringToValue(SurfaceComboBox.SelectedItem.ToString());

                //Shape(用紙、窓付き封筒等）
                createMedia.Shape = mediaListViewModel.convertMediaShapeStringToValue(ShapeComboBox.SelectedItem.ToString());

                //用紙色
                if (colorComboBox.SelectedIndex != -1)
                {
                    // An index of -1 means no color is selected, and in that case the value 1 is
                    // stored instead.
                    createMedia.Color = mediaListViewModel.convertMediaColorStringToValue(colorComboBox.SelectedItem.ToString());
                }
                else
                {
                    createMedia.Color = 1; //白
                }

                //裏面印刷チェックボックス
                if (uramenCheckBox.Checked == true)
                {
                    createMedia.Uramen = 1; // 裏面印刷ありを表すデータ値
                }
                else
                {
                    createMedia.Uramen = 0; // 裏面印刷なしを表すデータ値
                }

                //表面印刷前チェックボックス
                if (preprintCheckBox.Checked == true)
                {
                    createMedia.Opt4 = 1; // 表面印刷前ありを表すデータ値
                }
                else
                {
                    createMedia.Opt4 = 0; // 表面印刷前なしを表すデータ値
                }

                //透け
                CommonFunctions cf = new CommonFunctions();
                // These are the same two device names that made the combo box visible in InitForm.
                // For other devices, and when nothing is selected, Sukime keeps whatever value
                // createMedia already had.
                string DeviceName = cf.getDeviceName();
                if (DeviceName.Equals("iPC10K") || DeviceName.Equals("iPC10010"))
                {
                    if (sukimeComboBox.SelectedIndex != -1)
                    {
                        createMedia.Sukime = mediaListViewModel.convertMediaSukimeStringToValue(sukimeComboBox.SelectedItem.ToString());
                    }
                }

                //フラップ位置
                if (DeviceName.Equals("iPC800") || DeviceName.Equals("iPC910") || DeviceName.Equals("iPV10K"))
                {
                    // Indexes 0 to 3 map to the four flap values in combo order. Any other index,
                    // including -1 for no selection, leaves EnvelopeFlap unchanged and only writes
                    // a console line.
                    switch (envelopComboBox.SelectedIndex)
                    {
                        case 0:
                            createMedia.EnvelopeFlap = (short)MEDIA_ENVELOP_VALUE_TYPE.MEDIA_ENVELOP_NONE;
                            break;
                        case 1:
                            createMedia.EnvelopeFlap = (short)MEDIA_ENVELOP_VALUE_TYPE.MEDIA_ENVELOP_LONG_EDGE_01;
                            break;
                        case 2:
                            createMedia.EnvelopeFlap = (short)MEDIA_ENVELOP_VALUE_TYPE.MEDIA_ENVELOP_LONG_EDGE_02;
                            break;
                        case 3:
                            createMedia.EnvelopeFlap = (short)MEDIA_ENVELOP_VALUE_TYPE.MEDIA_ENVELOP_LONG_EDGE_03;
                            break;
                        default:
                            Console.WriteLine("invalid index for flap position");
                            break;
                    }
                }
                //サイズ
                MediaSizeInfo sizeInfo = mediaListViewModel.convertMediaSizeStringToIDInfo(SizeComboBox.SelectedItem.ToString());
                // Size ID, direction, width and length all come from the selected size text; for
                // the irregular-size entry, the width and length are replaced below.
                createMedia.Size = sizeInfo.sizeID;
                createMedia.Direction = sizeInfo.direction;

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "registMedia2");

                // The irregular-size entry is recognised by comparing the selected text with its
                // localized label.
                if (SizeComboBox.SelectedItem.ToString().Equals(cf.GetMessageFromMessage_ID("MCT_COM_IRRGSIZE_TX")))
                {
                    //サイズ個別指定
                    createMedia.Width = MediaWidthMm;
                    // Width and length come from the MediaWidthMm and MediaLengthMm fields, not
                    // from the text boxes.
                    createMedia.Length = MediaLengthMm;

                    if (createMedia.Width < createMedia.Length)
                    {
                        // Direction becomes 1 only when the width is less than the length, as in
                        // 2000 by 3000. Otherwise, including equal sides, the direction from
                        // sizeInfo stays.
                        createMedia.Direction = 1; //長さが長い場合の縦方向を表す
                    }
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "registMedia3");
                }
                else
                {
                    createMedia.Width = sizeInfo.width;
                    createMedia.Length = sizeInfo.length;
                }

                // Only newly created media get an OriginalID computed here; in the other modes the
                // existing value is left as it is.
                if (formOpenStatus == STATUS_CREATE)
                {
                    //作成メディアのオリジナルIDを取得してセットする
                    createMedia.OriginalID = getOriginalID(createMedia);
                }
                //モードが更新である場合
                if (formOpenStatus == STATUS_UPDATE || formOpenStatus == STATUS_UPDATE_LIST)
                {
                    // 良品排紙トレイの更新可否を事前チェック
                    createMedia.setRegisterableInputTray();

                    // トレイに設定されているか保持するため配列を作成
                    int[] MaterialEditIsPossibles = new int[256];

                    // 用紙サイズ変更操作ができるトレイであるかを判定するメソッドを呼び出し
                    createMedia.confirmTrayStateSetMediaOrNot(MaterialEditIsPossibles);

                    // The 256-slot array is indexed by the TrayID of each tray that has this media
                    // assigned. setRegisterableInputTray and confirmTrayStateSetMediaOrNot must
                    // run first, because the loop reads the values they leave in the array.
                    InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                    // トレイに本メディアが設定されているかを確認
                    foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getAssignedInputTrayList(createMedia))
                    {
                        //設定されているトレイで用紙送り速度調整不可の場合
                        if (MaterialEditIsPossibles[inputTray.TrayID] == (int)MEDIA_EDIT_IS_POSSIBLE.POSSIBLE)
                        {
                            // On a match a warning is shown and createMedia's attributes are reset
                            // from backupCloneMedia. DialogResult None keeps the form open, and
                            // the media is never sent to the engine.
                            msg1 = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);

                            msg1.Show(cf.GetMessageFromMessage_ID("MCT_ERR_CANNOTCHANGEMEDIA_MS"), cf.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            createMedia.CopyAtribute(backupCloneMedia);

                            this.DialogResult = DialogResult.None;

                            return; //終了
                        }
                    }
                }

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "registMedia4");

                // registMediaToEngine shows its own error and returns false for the listed
                // failures, which leaves the form open. Any other result throws out of this
                // method.
                if (registMediaToEngine(createMedia, 0))
                {
                    // 良品排紙トレイの更新可否を再度チェック
                    if (formOpenStatus == STATUS_UPDATE)
                    {
                        // The tray check repeats after a successful store, for STATUS_UPDATE only.
                        // Because the media is already stored, on a match the backup attributes
                        // are copied back and registered again before the warning is shown.
                        createMedia.setRegisterableInputTray();

                        // トレイに設定されているか保持するため配列を作成
                        int[] MaterialEditIsPossibles = new int[256];

                        // 用紙サイズ変更操作ができるトレイであるかを判定するメソッドを呼び出し
                        createMedia.confirmTrayStateSetMediaOrNot(MaterialEditIsPossibles);

                        InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                        // トレイに本メディアが設定されているかを確認
                        foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getAssignedInputTrayList(createMedia))
                        {
                            //設定されているトレイで用紙送り速度調整不可の場合
                            if (MaterialEditIsPossibles[inputTray.TrayID] == (int)MEDIA_EDIT_IS_POSSIBLE.POSSIBLE)
                            {
                                createMedia.CopyAtribute(backupCloneMedia);
                                this.registMediaToEngine(createMedia, 0);
                                msg1 = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);

                                msg1.Show(cf.GetMessageFromMessage_ID("MCT_ERR_CANNOTCHANGEMEDIA_MS"), cf.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                this.DialogResult = DialogResult.None;
                                return; //終了
                            }
                        }
                    }

                    // The updated media is handed to the first open form named Form3. If no such
                    // form is open, nothing is passed on and the form still closes with OK.
                    foreach (Form fo in System.Windows.Forms.Application.OpenForms)
                    {
                        if (fo.Name == "Form3")
                        {
                            ((Form3)fo).updatedMedia = createMedia;
                            break;
                        }
                    }

                    //登録成功時のみ OK で閉じる(Mono ではボタンの DialogResult がクリック処理の前にフォームを閉じ、入力エラー時も閉じてしまうため)
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                this.ShowErrorMsgBox(isCheck);
            }
        }

        /// <summary>
        /// メディア登録に使用。作成したメディア情報から未使用のオリジナル工程IDを取得する.
        /// </summary>
        public UInt16 getOriginalID(Media media)
        {
            // The weight picks an index into the array that getType1Arr returns for this media,
            // and -1 means the weight is not in the table, which gives 0. For example, if
            // getWeightIndex returns 2, the result is the third entry of that array.
            CommonFunctions instanceCommon = new CommonFunctions();
            UInt16 rtnValue;

            // カスタムメディアに対応する原型IDを取得
            int index = instanceCommon.getWeightIndex(media.Weight);

            UInt16[] type1 = instanceCommon.getType1Arr(media);

            if (index == -1)
            {
                // 指定メディアがIDテーブルに無い場合、非原型にするため0を戻す
                rtnValue = 0;
            }
            else
            {
                rtnValue = type1[index];
            }
            return rtnValue;
        }

        /// <summary>
        /// 登録を行っているか行っていないかのメソッド
        /// </summary>
        public bool registMediaToEngine(Media media, int favorite)
        {
            // Create and copy modes add a new library entry, and both update modes update the
            // existing one. Any other formOpenStatus returns false before anything is registered.
            bool isReturn = true;
            Media.OPERATION_RESULT_FOR_MEDIALIB operationResult;

            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            //画面起動状態で分岐
            switch (formOpenStatus)
            {
                case STATUS_CREATE:
                    //media登録処
                    operationResult = media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.ADD);
                    break;
                case STATUS_UPDATE:
                    operationResult = media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE);
                    break;
                case STATUS_UPDATE_LIST:
                    operationResult = media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE);
                    break;
                case STATUS_COPY:
                    operationResult = media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.ADD);
                    break;
                default:
                    return false;
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Operation_result" + operationResult);

            CommonFunctions cf = new CommonFunctions();
            switch (operationResult)
            {
                // The console and system log lines for the new IDs and name are written only on
                // success.
                case Media.OPERATION_RESULT_FOR_MEDIALIB.SUCCESS:
                    Console.WriteLine("Duplication SUCCESS");
                    Console.WriteLine("New Media Name: " + media.Name);
                    Console.WriteLine("Original ID: " + media.OriginalID);
                    Console.WriteLine("New local ID: " + media.LocalID);
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewMediaForm:new media(Original ID: " + media.OriginalID + ", New local ID: " + media.LocalID + ")");
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "New Media Name: " + media.Name);
                    
                    // 登録が完了したらお気に入りを更新する
                    uint favornum;
                    // The media's current favorite mask is merged with the grid's check boxes.
                    // UpdateFavoriteParameter runs only when favoriteParameterDiff reports a
                    // change, and this happens after the media itself is stored.
                    favornum = this.GetdataGridViewFavoriteCheckStatus(media.Favorite);
                    if (mediaListViewModel.favoriteParameterDiff(media, favornum))
                    {
                        mediaListViewModel.UpdateFavoriteParameter(media, favornum);
                    }

                    isReturn = true;
                    break;

                //登録済み
                case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_EXISTED:
                    // An existing entry and an unknown failure show the same message and return
                    // false, so registMedia keeps the form open.
                    this.ShowErrorMsgBox(cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANOTREGISTERED_MS"));
                    isReturn = false;
                    break;

                //不明
                case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_UNKNOWN:
                    this.ShowErrorMsgBox(cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANOTREGISTERED_MS"));
                    isReturn = false;
                    break;

                //不明（エラー）
                default:
                    this.ShowErrorMsgBox(cf.GetMessageFromMessage_ID("MCT_ERR_MEDIANOTREGISTERED_MS"));
                    Console.WriteLine("Unknown error");
                    isReturn = false;
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewMediaForm:failed to register media(unknown Exception)");
                    // Any other result is logged and then raised as a plain Exception after the
                    // message box, so the caller gets an exception instead of false.
                    throw new Exception();
            }
            return isReturn;
        }

        /// <summary>
        /// お気に入り情報を取得処理をブラックボックス化する為のメソッド
        /// </summary>
        public uint GetdataGridViewFavoriteCheckStatus(uint favorite)
        {
            //お気に入りIDの作成
            uint autoSetBit = 1;
            // Starts from the given mask and changes only the bits of groups that have a row in
            // the grid. Bits for groups without a row stay as they were.
            uint webBitOnConfigure = favorite;

            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                // Cells[3] holds the group ID text, parsed as a FAVORITE_GROUP name ignoring case,
                // and a text that is not such a name makes Enum.Parse throw. Cells[1] is the check
                // box. For example, with mask 0b0101, a checked row with bit 0b0010 adds it,
                // giving 0b0111; an unchecked row with bit 0b0100 then removes it, giving 0b0011.
                autoSetBit = (uint)((FAVORITE_GROUP)Enum.Parse(typeof(FAVORITE_GROUP), dataGridView2.Rows[i].Cells[3].Value.ToString(), true));
                // 現在のお気に入りビットとチェック状態を比較する
                if ((autoSetBit & webBitOnConfigure) == 0)
                {
                    //一致しない時のみ処理
                    if (Convert.ToBoolean(dataGridView2.Rows[i].Cells[1].Value) == true)
                    {
                        // 追加処理
                        webBitOnConfigure = webBitOnConfigure | autoSetBit;
                    }
                }
                else
                {
                    //一致する時のみ処理
                    if (Convert.ToBoolean(dataGridView2.Rows[i].Cells[1].Value) == false)
                    {
                        // 解除処理
                        webBitOnConfigure = webBitOnConfigure & ~autoSetBit;
                    }
                }
            }
            // Returns the input unchanged when every check box already agrees with its group's
            // bit.
            return webBitOnConfigure;
        }
    }
}

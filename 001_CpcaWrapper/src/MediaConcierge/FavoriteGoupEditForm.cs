/*
 * Lists the registered favorite groups in a grid bound to a DataTable and lets the user add, edit
 * or delete them. The constructor sets the captions and builds the table: an image column is
 * inserted at position 0, followed by the name column and a hidden ICON_ID column. The Load
 * handler then applies fonts and fills the icon cells. Add and edit open FavoriteEditForm modally,
 * then reload the table and icons. Delete asks for confirmation when media still carry the group's
 * bit, removes the group's entries from a settings file and clears that bit from the media. Adding
 * is disabled at 10 groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// お気に入りグループの新規追加／編集／削除を行う画面の表示処理を制御するクラスです。
    /// </summary>
    public class FavoriteGoupEditForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created once in SetFavoriteInfo: index 0 is the localized favorite-name column and index
        /// 1 is the icon ID stored as text.
        /// </summary>
        private DataColumn[] favoriteListDataTableColumn;                //お気に入りデータテーブルのカラム配列
        private DataGridViewImageColumn favoriteDataTableImageColumn;     //お気に入りアイコンを格納するデータグリッドビューのカラム
        /// <summary>
        /// Grid text columns paired one to one with the data columns above and bound to them by
        /// name.
        /// </summary>
        private DataGridViewTextBoxColumn[] favoriteDataGridViewTextBoxColumn;  //お気に入り選択表示のデータグリッドカラム

        /// <summary>
        /// Confirmation box for deleting a group that media still use; it is static, so all
        /// instances of this form share it.
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1;
        /// <summary>
        /// Kept between calls so OpenFavoriteEditForm can reuse a live editor; it is disposed after
        /// each modal showing, so the next call builds a fresh one.
        /// </summary>
        public FavoriteEditForm favoriteEditForm;   // 編集画面

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button addNewGroupButton;
        private System.Windows.Forms.Button editGroupButton;
        private System.Windows.Forms.Button deleteGroupButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label favoriteGroupLabel;
        private System.Windows.Forms.DataGridView favoriteGropuDataGridView;

        /// <summary>
        /// Backing table for the grid; its columns persist across reloads and only its rows are
        /// replaced.
        /// </summary>
        private DataTable favoriteTable = new DataTable("お気に入りリスト");   //データグリッド


        /// <summary>
        /// Captions are set only after InitializeComponent creates the controls, and the table is
        /// bound here, so the grid already has rows when the Load handler fills in the icons.
        /// </summary>
        public FavoriteGoupEditForm()
        {

            ////////// カタログデザインの初期化 //////////
            InitializeComponent();

            initContName();             //お客様指定文言置き換えを実施

            //お気に入り情報の表示設定を行う
            SetFavoriteInfo();


        }

        //情報表示処理
        private void FavoriteGoupEditForm_Load(object sender, EventArgs e)
        {

            //フォント特殊対応
            CommonFunctions cmf = new CommonFunctions();
            Font UIS_Font = cmf.getFormFont(Control.DefaultFont);
            Control[] arrControlAll = cmf.GetAllControls(this);
            this.Font = UIS_Font;

            //子コントロールへのフォント設定
            CommonFunctionsDebug cfd = new CommonFunctionsDebug();
            cfd.OutputRyouikiListItemName(this);
            // Every control that GetAllControls returns gets the same font as the form; null
            // entries are skipped.
            foreach (Control arrControlAllItem in arrControlAll)
            {
                if (arrControlAllItem != null)
                {
                    arrControlAllItem.Font = UIS_Font;
                    cfd.OutputRyouikiListItemData(arrControlAllItem);
                }
            }

            //お気に入りアイコンを表示するメソッドを呼び出し
            SetFavoriteIcon();
        }


        //お気に入りアイコン表示処理
        private void SetFavoriteIcon()
        {
            // Row i is filled from the i-th favorite, so the list must come back in the same order
            // and count as when SetFavoriteInfo filled the table; for example, the third
            // favorite's icon goes into row 2.
            FavoriteGroup fg = new FavoriteGroup();
            int i = 0;
            foreach (Favorite f in fg.getFavoriteList())
            {
                favoriteGropuDataGridView["お気に入りアイコン", i].Value = fg.favoriteIconResource(f.IconID).ToBitmap();
                // The ICON_ID cell is rewritten with the icon value's text, which the edit and
                // delete handlers later read from cell 2.
                favoriteGropuDataGridView["ICON_ID", i].Value = f.IconID.ToString();
                i = i + 1;
            }
            favoriteGropuDataGridView.Columns["お気に入りアイコン"].Width = 30;
        }

        //お気に入り情報の表示設定処理
        private void SetFavoriteInfo()
        {
            // Called from the constructor and again after every add, edit or delete, so it must
            // cope with an already built table.
            CommonFunctions cc = new CommonFunctions();

            //お気に入りデータテーブルに項目を追加
            if (favoriteTable.Columns.Count == 0)
            {
                // Columns are built only on the first call, when the table has none; later calls
                // only clear the rows, so column names and order stay fixed.
                favoriteListDataTableColumn = new DataColumn[2];
                favoriteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn[2];
                // This column is named after the localized message, so the width setting below
                // must look it up with the same message ID.
                favoriteListDataTableColumn[0] = new System.Data.DataColumn(cc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"), Type.GetType("System.String"));
                favoriteListDataTableColumn[1] = new System.Data.DataColumn("ICON_ID", Type.GetType("System.String"));

                for (int i = 0; i < favoriteListDataTableColumn.Length; i++)
                {
                    favoriteTable.Columns.Add(favoriteListDataTableColumn[i]);  //お気に入りデータセットに項目を追加
                    this.favoriteDataGridViewTextBoxColumn[i] = new DataGridViewTextBoxColumn();
                    this.favoriteDataGridViewTextBoxColumn[i].Name = this.favoriteListDataTableColumn[i].ColumnName.ToString();
                    this.favoriteGropuDataGridView.Columns.Add(this.favoriteDataGridViewTextBoxColumn[i]);
                    // Binding by DataPropertyName feeds each grid column from the table column of
                    // the same name.
                    this.favoriteGropuDataGridView.Columns[i].DataPropertyName = this.favoriteListDataTableColumn[i].ColumnName.ToString();
                    this.favoriteGropuDataGridView.Columns[i].HeaderText = this.favoriteListDataTableColumn[i].ColumnName.ToString();

                    //データグリッドビューの列ヘッダー選択不可設定
                    this.favoriteGropuDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                }
            } 
            else
            {
                //お気に入りの更新実施時はテーブル内のデータを削除しておく
                favoriteTable.Rows.Clear();
            }

            //お気に入り情報格納用データテーブルに情報格納
            FavoriteGroup fg = new FavoriteGroup();
            foreach (Favorite f in fg.getFavoriteList())
            {
                // Each favorite becomes one row holding its name and icon ID.
                favoriteTable.Rows.Add(new object[] { f.Name, f.IconID });
            }

            //表示用データグリッドにデータを格納
            favoriteGropuDataGridView.DataSource = favoriteTable;

            //列ヘッダの表示設定
            favoriteGropuDataGridView.ColumnHeadersVisible = false;

            //行ヘッダーの表示設定
            favoriteGropuDataGridView.RowHeadersVisible = false;

            //お気に入りアイコン格納用のデータグリッドビューのカラムを追加
            favoriteDataTableImageColumn = new DataGridViewImageColumn();
            // The insert check below and SetFavoriteIcon both look up the column by this name, so
            // all three must match.
            favoriteDataTableImageColumn.Name = "お気に入りアイコン";  //カラム名
            favoriteDataTableImageColumn.HeaderText = string.Empty;    //ヘッダーテキストは表示しない
            favoriteDataTableImageColumn.DefaultCellStyle.NullValue = null;  //値がない場合のデフォルト
            favoriteDataTableImageColumn.ValuesAreIcons = true;        //アイコンの表示を許可する

            //カラムを追加
            if (favoriteGropuDataGridView.Columns[0].Name != "お気に入りアイコン")
            {
                // Inserting at 0 moves the name to index 1 and ICON_ID to index 2, which is why
                // the edit and delete handlers read cells 1 and 2. On reloads the check prevents a
                // second image column.
                favoriteGropuDataGridView.Columns.Insert(0, favoriteDataTableImageColumn);
            }

            //列幅のサイズ変更
            favoriteGropuDataGridView.Columns["お気に入りアイコン"].Width = 30;
            // Widths of 30 and 277 add up to 307 pixels, which fits in the 309-pixel-wide grid.
            favoriteGropuDataGridView.Columns[cc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Width = 277;

            //非表示属性設定
            favoriteGropuDataGridView.Columns["ICON_ID"].Visible = false;

            //行ヘッダに幅を最適化
            favoriteGropuDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;

            //10種類のお気に入りグループが登録されている場合はボタンを実行不可
            if (fg.GetFavoriteNum() >= 10)
            {
                // This only disables the button; it is enabled again in the delete handler.
                addNewGroupButton.Enabled = false;
            }

        }


        //画面描写文言初期化処理
        public void initContName()
        {
            // Each caption comes from a message ID, and Tag keeps that ID next to the displayed
            // text.
            CommonFunctions c = new CommonFunctions();

            this.Text = c.GetMessageFromMessage_ID("MCT_COM_FVRTREGED_WT");
            this.Tag = "MCT_COM_FVRTREGED_WT";

            favoriteGroupLabel.Text = c.GetMessageFromMessage_ID("MCT_COM_FVRTLT_TX");
            favoriteGroupLabel.Tag = "MCT_COM_FVRTLT_TX";

            addNewGroupButton.Text = c.GetMessageFromMessage_ID("MCT_COM_FVRGST_KT");
            addNewGroupButton.Tag = "MCT_COM_FVRGST_KT";

            editGroupButton.Text = c.GetMessageFromMessage_ID("MCT_COM_FVEDIT_KT");
            editGroupButton.Tag = "MCT_COM_FVEDIT_KT";

            deleteGroupButton.Text = c.GetMessageFromMessage_ID("MCT_COM_FVDELATE_KT");
            deleteGroupButton.Tag = "MCT_COM_FVDELATE_KT";

            closeButton.Text = c.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            closeButton.Tag = "MCT_COM_CLOSE_KT";

        }



        //画面メソッド//

        //キャンセルボタン押下時処理
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        //OKボタン押下時処理
        private void okButton_Click(object sender, EventArgs e)
        {
            // InitializeComponent wires closeButton's Click to this handler.
            Close();
        }

        //新規追加ボタン押下時処理
        private void addNewGroupButton_Click(object sender, EventArgs e)
        {
            // Status 0 with an empty name and ID opens the editor for a new group.
            this.OpenFavoriteEditForm(0, "", "");
        }

        //編集ボタン押下時処理
        private void editGroupButton_Click(object sender, EventArgs e)
        {
            // Name and icon ID are copied from cells 1 and 2 of every selected row before any
            // editor opens. Each OpenFavoriteEditForm call reloads the bound rows, which would
            // change SelectedRows while it is being enumerated.
            List<string[]> selectedValues = new List<string[]>();
            foreach (var selectRow in favoriteGropuDataGridView.SelectedRows)
            {
                selectedValues.Add(new string[] { favoriteGropuDataGridView[1, ((DataGridViewRow)selectRow).Index].Value.ToString(), favoriteGropuDataGridView[2, ((DataGridViewRow)selectRow).Index].Value.ToString() });
            }
            foreach (string[] selectValue in selectedValues)
            {
                // Status 1 opens the editor on the copied group values.
                this.OpenFavoriteEditForm(1, selectValue[0], selectValue[1]);
            }
        }

        //編集画面起動処理
        private void OpenFavoriteEditForm(int OpenStatus, string favoriteIconName, string favoriteIconID)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "favoriteEditForm 起動処理");
            // A live, undisposed editor is reused as it is. Otherwise a new one is built, and the
            // name and icon ID are passed only for an edit.
            if (favoriteEditForm == null || favoriteEditForm.IsDisposed)
            {
                if (OpenStatus == 0)
                {
                    favoriteEditForm = new FavoriteEditForm(OpenStatus);
                }
                else
                {
                    favoriteEditForm = new FavoriteEditForm(OpenStatus, favoriteIconName, favoriteIconID);
                }
            }
            // The editor is shown modally with this form as owner, so execution continues only
            // after it closes; it is then disposed.
            if (!favoriteEditForm.Visible)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "favoriteEditForm 起動処理ボタン処理New");
                favoriteEditForm.Owner = this;
                using (favoriteEditForm)
                {
                    // 画面を最前面に表示させる
                    favoriteEditForm.ShowDialog(this);
                    // 終了時にFormをDisposeする
                    favoriteEditForm.Dispose();
                }
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "favoriteEditForm 起動処理ボタン処理Show");
            }
            else
            {
                // An editor that is already on screen is only brought to the front.
                favoriteEditForm.Activate();
            }

            //お気に入り情報の表示設定を行うメソッドを呼び出し
            SetFavoriteInfo();

            //編集済みのお気に入りアイコンを表示するメソッドを呼び出し
            SetFavoriteIcon();

            //10種類のお気に入りグループが登録されている場合は新規登録ボタンを実行不可
            FavoriteGroup fg = new FavoriteGroup();
            // By this point the grid and icons have been reloaded, whatever the editor's outcome;
            // the count is checked again so that a tenth group disables adding.
            if (fg.GetFavoriteNum() >= 10)
            {
                addNewGroupButton.Enabled = false;
            }
        }

        //削除ボタン押下時処理
        private void deleteGroupButton_Click(object sender, EventArgs e)
        {
            FavoriteGroup fg = new FavoriteGroup();
            Setting setting = new Setting();

            // The two passes below use these: favoriteGroup holds the current group's bit mask,
            // and checkFavorite becomes 1 once the user confirms, which ends the first pass.
            int i = 0;
            uint favoriteGroup = 0;
            int checkFavorite = 0;

            //既に登録されているお気に入りグループをデータテーブルから呼び出し、配列に格納
            foreach (var selectedRow in favoriteGropuDataGridView.SelectedRows)
            {

                // After one confirmation, the remaining selected rows are not checked.
                if (checkFavorite == 1)
                {
                    break;
                }
                foreach (Favorite f in fg.getFavoriteList())
                {
                    // The row's name in cell 1 is matched against the registered favorites, and
                    // the matching group's Id is used as a bit mask.
                    if (f.Name == ((DataGridViewRow)selectedRow).Cells[1].Value.ToString())
                    {
                        favoriteGroup = Convert.ToUInt32(f.Id);
                        break;
                    }
                }

                //対象お気に入りグループが設定されている用紙情報のid、indexを取得
                MediaListViewModel mlvm = new MediaListViewModel();
                MediaCatalog mc = mlvm.getInstanceMediaCatalogType2();
                CommonFunctions cc = new CommonFunctions();
                foreach (Media m in mc.getMediaList())
                {
                    // A media whose Favorite mask contains this bit still uses the group. For
                    // example, Favorite 0b0101 with mask 0b0100 gives a nonzero result, so the
                    // user is asked.
                    if ((m.Favorite & favoriteGroup) != 0)
                    {
                        msg1 = new ButtonTextCustomizableMessageBox(null, null, cc.GetMessageFromMessage_ID("MCT_COM_YES_KT"), cc.GetMessageFromMessage_ID("MCT_COM_NO_KT"));
                        // Yes records the confirmation and stops scanning media; No returns at
                        // once, so none of the selected groups is deleted.
                        if (msg1.Show(cc.GetMessageFromMessage_ID("MCT_WRN_FVDELATE_MS"), cc.GetMessageFromMessage_ID("MCT_COM_PAPERDELETE_WT"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            checkFavorite = 1;
                            break;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }
           
            i = 0;
            //選択したお気に入りグループをデータグリッドビューから削除
            foreach (var selectedRow in favoriteGropuDataGridView.SelectedRows)
            {
                CommonFunctions c = new CommonFunctions();
                string serialNumber = c.getDeviceSerialNumber();
                
                i = 0;
                // Settings slots 0 to 9 are scanned for the one whose name equals cell 1 and whose
                // icon equals cell 2's text, parsed case-insensitively as FAVORITE_ICON.
                while (i < 10)
                {
                    if (setting.getFavoriteName(i) == favoriteGropuDataGridView[1, ((DataGridViewRow)selectedRow).Index].Value.ToString() && setting.getFavoriteIcon(i) == (int)(FAVORITE_ICON)Enum.Parse(typeof(FAVORITE_ICON), favoriteGropuDataGridView[2, ((DataGridViewRow)selectedRow).Index].Value.ToString(), true))
                    {
                        // Both keys of the matching slot are removed from FavoriteGroup.csv in the
                        // folder named by the device serial number.
                        setting.DeleteSettingValueFromFile("FavoriteName" + i.ToString(), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));
                        setting.DeleteSettingValueFromFile("FavoriteIcon" + i.ToString(), System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"));

                        //削除対象のお気に入りグループ識別フラグ
                        favoriteGroup = (uint)1 << i;

                        //削除対象のお気に入りグループ情報を格納
                        Favorite deleteFavorite = new Favorite((FAVORITE_GROUP)Enum.ToObject(typeof(FAVORITE_GROUP), favoriteGroup), favoriteGropuDataGridView[1, ((DataGridViewRow)selectedRow).Index].Value.ToString(), (FAVORITE_ICON)Enum.Parse(typeof(FAVORITE_ICON), favoriteGropuDataGridView[2, ((DataGridViewRow)selectedRow).Index].Value.ToString(), true));

                        //お気に入りグループを削除
                        fg.Remove(deleteFavorite);

                        //削除したお気に入りグループが設定されていた用紙データからお気に入りグループ情報を削除
                        MediaListViewModel mlvmDele = new MediaListViewModel();
                        MediaCatalog mc = mlvmDele.getInstanceMediaCatalogType2();
                        // writeAttrInfoToFile is inside this loop, so the file is written once per
                        // media, whether or not that media changed.
                        foreach (Media m in mc.getMediaList())
                        {
                            // Here the mask comes from the slot index (1 << i), so slot 3 gives 8;
                            // every media carrying that bit is updated.
                            if ((m.Favorite & favoriteGroup) != 0)
                            {
                                // Clearing only this bit keeps the other groups: Favorite 0b1010
                                // with mask 0b1000 becomes 0b0010.
                                uint index = m.Favorite & ~favoriteGroup;
                                mlvmDele.updateFavoriteMedia(m, index);
                            }

                            //ファイル情報を更新
                            mlvmDele.writeAttrInfoToFile();
                        }

                        //画面情報の更新を通知
                        MainViewModel mw = new MainViewModel();
                        // Other views are told to refresh after the deletion.
                        mw.SendEventForUpdateViewInfo(null);

                        // For each selected row, only the first matching slot is deleted.
                        break;
                    }
                    i = i + 1;
                }

            }


            //新規登録可能になったら追加ボタンを実行可能に変更
            if (fg.GetFavoriteNum() <= 10)
            {
                // Enabled whenever at most 10 groups remain, which undoes the disable applied at
                // 10; the grid and icons are then reloaded.
                addNewGroupButton.Enabled = true;
            }


            //お気に入り情報の表示設定を行うメソッドを呼び出し
            SetFavoriteInfo();

            //編集済みのお気に入りアイコンを表示するメソッドを呼び出し
            SetFavoriteIcon();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. closeButton's Click goes to okButton_Click, and Load goes to
        /// FavoriteGoupEditForm_Load, which runs after the constructor has bound the table.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoriteGoupEditForm));
            this.addNewGroupButton = new System.Windows.Forms.Button();
            this.editGroupButton = new System.Windows.Forms.Button();
            this.deleteGroupButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.favoriteGroupLabel = new System.Windows.Forms.Label();
            this.favoriteGropuDataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteGropuDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // addNewGroupButton
            // 
            this.addNewGroupButton.Location = new System.Drawing.Point(12, 198);
            this.addNewGroupButton.Name = "addNewGroupButton";
            this.addNewGroupButton.Size = new System.Drawing.Size(100, 23);
            this.addNewGroupButton.TabIndex = 1;
            this.addNewGroupButton.Text = "新規追加...";
            this.addNewGroupButton.UseVisualStyleBackColor = true;
            this.addNewGroupButton.Click += new System.EventHandler(this.addNewGroupButton_Click);
            // 
            // editGroupButton
            // 
            this.editGroupButton.Location = new System.Drawing.Point(118, 198);
            this.editGroupButton.Name = "editGroupButton";
            this.editGroupButton.Size = new System.Drawing.Size(100, 23);
            this.editGroupButton.TabIndex = 2;
            this.editGroupButton.Text = "編集...";
            this.editGroupButton.UseVisualStyleBackColor = true;
            this.editGroupButton.Click += new System.EventHandler(this.editGroupButton_Click);
            // 
            // deleteGroupButton
            // 
            this.deleteGroupButton.Location = new System.Drawing.Point(224, 198);
            this.deleteGroupButton.Name = "deleteGroupButton";
            this.deleteGroupButton.Size = new System.Drawing.Size(100, 23);
            this.deleteGroupButton.TabIndex = 3;
            this.deleteGroupButton.Text = "削除";
            this.deleteGroupButton.UseVisualStyleBackColor = true;
            this.deleteGroupButton.Click += new System.EventHandler(this.deleteGroupButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(224, 232);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // favoriteGroupLabel
            // 
            this.favoriteGroupLabel.Location = new System.Drawing.Point(12, 8);
            this.favoriteGroupLabel.Name = "favoriteGroupLabel";
            this.favoriteGroupLabel.Size = new System.Drawing.Size(197, 20);
            this.favoriteGroupLabel.TabIndex = 5;
            this.favoriteGroupLabel.Text = "お気に入りグループ";
            this.favoriteGroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // favoriteGropuDataGridView
            // 
            this.favoriteGropuDataGridView.AllowUserToAddRows = false;
            this.favoriteGropuDataGridView.AllowUserToDeleteRows = false;
            this.favoriteGropuDataGridView.AllowUserToResizeColumns = false;
            this.favoriteGropuDataGridView.AllowUserToResizeRows = false;
            this.favoriteGropuDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.favoriteGropuDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.favoriteGropuDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.favoriteGropuDataGridView.Location = new System.Drawing.Point(14, 30);
            this.favoriteGropuDataGridView.Name = "favoriteGropuDataGridView";
            this.favoriteGropuDataGridView.ReadOnly = true;
            this.favoriteGropuDataGridView.RowTemplate.Height = 21;
            this.favoriteGropuDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.favoriteGropuDataGridView.Size = new System.Drawing.Size(309, 162);
            this.favoriteGropuDataGridView.StandardTab = true;
            this.favoriteGropuDataGridView.TabIndex = 0;
            // 
            // FavoriteGoupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(335, 267);
            this.Controls.Add(this.favoriteGropuDataGridView);
            this.Controls.Add(this.favoriteGroupLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.deleteGroupButton);
            this.Controls.Add(this.editGroupButton);
            this.Controls.Add(this.addNewGroupButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FavoriteGoupEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FavoriteGroupEditForm";
            this.Load += new System.EventHandler(this.FavoriteGoupEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.favoriteGropuDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

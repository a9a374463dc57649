/*
 * Shows the print media database in two read-only grids on tabs, type3 on page 0 and type1 on page
 * 1, and lets the user search, sort and open a media record in a dialog. The constructor and each
 * tab switch fill a grid through createMediaDataBaseInfo. Search text, sort column and sort order
 * are fields shared by both grids. Every refilter passes them to
 * MediaListDataTableManagement.CreateDataGridViewDisplayOrder. Mouse and key handlers track the
 * row the user is on, and OpenCreateNewMediaForm uses that row to find the media record.
 */
namespace MediaConcierge
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;


    /// <summary>
    /// Two grids and two DataTables are kept side by side, and selectedDataGridViewID decides which
    /// pair each shared handler works on.
    /// </summary>
    public class MediaDBForm : Form
    {
        // ローカル変数部分
        private DataTable dataTableType1 = new DataTable("用紙データベースリスト");
        /// <summary>
        /// Holds the rows for the type3 grid; dataTableType1 above does the same for the type1
        /// grid.
        /// </summary>
        private DataTable dataTableType3 = new DataTable("用紙データベースリスト");
        /// <summary>
        /// Only initialised to null here and never assigned in this class, so
        /// createMediaDataBaseInfo receives null on every call.
        /// </summary>
        private DataColumn[] mediaListDataTableColumnType1 = null;
        private DataColumn[] mediaListDataTableColumnType3 = null;
        private DataGridViewTextBoxColumn[] dataGridViewTextBoxColumnType1 = null;
        private DataGridViewTextBoxColumn[] dataGridViewTextBoxColumnType3 = null;

        
        /// <summary>
        /// These values equal the tab page indexes: type3 is added to the tab control first (index
        /// 0), type1 second (index 1).
        /// </summary>
        private const int Type1_Selected = 1;
        private const int Type3_Selected = 0;
        /// <summary>
        /// Starts as type3 because page 0 is selected first; MediaDBForm_Load switches it to type1
        /// when the type3 tab is removed.
        /// </summary>
        private int selectedDataGridViewID = Type3_Selected;
        /// <summary>
        /// Row index last taken from a mouse click or Up/Down key in each grid;
        /// OpenCreateNewMediaForm falls back to it when the grid has no CurrentRow.
        /// </summary>
        private int dataGridViewType1_selectedRowID = 0;
        private int dataGridViewType3_selectedRowID = 0;
        private ushort selectedMediaLocalID = 0;
        private ushort selectedMediaOriginalID = 0;

        /// <summary>
        /// Ten slots, matching the 10-entry cap in updateHistroryData and the combo box's
        /// MaxDropDownItems of 10.
        /// </summary>
        private string[] searchHistoryData = new string[10];
        private Media selectedMedia;


        /// <summary>
        /// Column filter values passed to every CreateDataGridViewDisplayOrder call; it is replaced
        /// with a new array sized to the column count on each createMediaDataBaseInfo call.
        /// </summary>
        private object[] mediaListColFilterArray;

        /// <summary>
        /// Sort state is shared by both grids, so a sort set on one tab also applies when the other
        /// tab refilters.
        /// </summary>
        private string sortString = "";
        private int sortOrder = 0;
        /// <summary>
        /// Starts at 1000 so the first header click on any column with a lower index counts as a
        /// column change and resets the sort order.
        /// </summary>
        private int lastSortColumn = 1000;

        public CreateNewMediaForm createNewMediaForm = null;


        /// <summary>
        /// Controls must exist (InitializeComponent) before initContName sets their texts and
        /// anchors, and both grids are filled here. A failure while filling is logged inside
        /// createMediaDataBaseInfo and does not stop construction.
        /// </summary>
        public MediaDBForm(int Count)
        {
            this.InitializeComponent();
            this.initContName();
            this.dataGridViewCount = Count; /* 一覧の最大値を保持しておく。 */
            this.informationButton.Visible = false;
            CommonFunctions cf = new CommonFunctions();
            string deviceName = cf.getDeviceName();

            this.createMediaDataBaseInfo(deviceName, 1, this.dataGridViewType1, this.dataTableType1, this.mediaListDataTableColumnType1, this.dataGridViewTextBoxColumnType1);
            this.createMediaDataBaseInfo(deviceName, 3, this.dataGridViewType3, this.dataTableType3, this.mediaListDataTableColumnType3, this.dataGridViewTextBoxColumnType3);
        }

        /// <summary>
        /// Clears the cell selection on the type1 grid once the form is visible, so no row appears
        /// selected at first.
        /// </summary>
        private void MediaDBForm_Shown(object sender, System.EventArgs e)
        {
            this.dataGridViewType1.CurrentCell = null;
        }

        /// <summary>
        /// Applies the configured font to the form and to every non-null control, logging each
        /// control through the debug helper. It then removes the type3 tab when the engine has
        /// none.
        /// </summary>
        private void MediaDBForm_Load(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();

            Font font = cf.getFormFont(Control.DefaultFont);
            Control[] controls = cf.GetAllControls(this);

            this.Font = font;

            CommonFunctionsDebug cfd = new CommonFunctionsDebug();
            cfd.OutputRyouikiListItemName(this);

            foreach (Control control in controls)
            {
                if (control != null)
                {
                    control.Font = font;

                    cfd.OutputRyouikiListItemData(control);
                }
            }

            this.dataGridViewType3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridViewType1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.informationButton.Visible = true;

            if (EngineInfo.HasType3() == false)
            {
                // type3がない機種なので、タブをremoveする。
                tabControl1.TabPages.Remove(tabPage2);
                // With the type3 page removed, type1 becomes page 0, so the ID must be set
                // explicitly rather than read from the tab index.
                this.selectedDataGridViewID = Type1_Selected;
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaDBForm_Load:End");
        }

        /// <summary>
        /// Double-clicking a header fits that column's width to all its cells.
        /// </summary>
        private void dataGridViewType1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.dataGridViewType1.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void dataGridViewType3_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
             this.dataGridViewType3.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void MediaDBForm_Closed(object sender, FormClosedEventArgs e)
        {

            Console.WriteLine("MediaDBFormの×ボタンが押された");
        }

        // データベースからデータを取得する。
        private void createMediaDataBaseInfo(string engineName, int mediaType, DataGridView datagridview, DataTable t, DataColumn[] mediaListDataTableColumn, DataGridViewTextBoxColumn[] dataGridViewTextBoxColumn)
        {
            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaDBForm createMediaDataBaseInfo");

            try
            {
                int colNum = MediaListDataTableManagement.GetDataGridViewColumnSize(engineName);
                // The new arrays are assigned only to the parameters, so the caller's fields keep
                // their value; because those fields stay null, each call allocates new arrays
                // here.
                if (mediaListDataTableColumn == null)
                {
                    mediaListDataTableColumn = new DataColumn[colNum];
                    dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn[colNum];
                    this.mediaListColFilterArray = new object[colNum];
                }

                mediaListDataTableManagement.CreateMediaListDataTableColumn(engineName, mediaListDataTableColumn);
                mediaListDataTableManagement.AddDataColumnsToDataGridView(datagridview, t, mediaListDataTableColumn, dataGridViewTextBoxColumn);
                mediaListDataTableManagement.CreateMediaListDataTable(t, engineName, mediaType);

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaDBForm createMediaDataBaseInfo fetch前");
                mediaListDataTableManagement.CreateDataGridViewDisplayOrder(datagridview, t, this.mediaListColFilterArray, "", this.SearchComboBox.Text, this.sortString, this.sortOrder);
                mediaListDataTableManagement.SetDataGridViewParamType1_3(datagridview);
                
                // Clears the selection left by rebinding so no row looks selected after a reload.
                datagridview.CurrentCell = null;

                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaDBForm createMediaDataBaseInfo：end");
            }
            catch(Exception e)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "MediaDBForm createMediaDataBaseInfo:" + e.Message);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG , e.StackTrace);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Console.WriteLine("MediaDBFormの閉じるボタンが押下された");
            this.Close();
        }
        /// <summary>
        /// Runs on every keystroke: it hides the placeholder, refilters the active grid with the
        /// current text and sort, and records the term in the history only when the text was typed
        /// rather than picked from the list.
        /// </summary>
        private void SearchComboBox_TextChanged(object sender, EventArgs e)
        {
             if (this.searchPaper.Visible == true)
            {
                placeHolderOff();
            }

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            
            if (this.selectedDataGridViewID == 0)
            {
                mediaListDataTableManagement.CreateDataGridViewDisplayOrder(this.dataGridViewType3, this.dataTableType3, this.mediaListColFilterArray, "", this.SearchComboBox.Text, this.sortString, sortOrder);
            }
            else
            {
                mediaListDataTableManagement.CreateDataGridViewDisplayOrder(this.dataGridViewType1, this.dataTableType1, this.mediaListColFilterArray, "", this.SearchComboBox.Text, this.sortString, sortOrder);
            }

            //項目が選択されていない場合、履歴データをアップデートする。
            if (SearchComboBox.SelectedIndex < 0)
            {
                updateHistroryData(SearchComboBox);
            }
        }

        /// <summary>
        /// Keeps the most recent term at index 0 and saves the list to the history file through
        /// MediaListViewModel. Empty text changes nothing. Because this is called per keystroke,
        /// the prefix rules merge partial input into one entry: typing "a", "ab", "abc" first
        /// inserts "a", then replaces it with "ab" and "abc". Backspacing to "ab" changes nothing,
        /// since "abc" starts with "ab".
        /// </summary>
        public void updateHistroryData(System.Windows.Forms.ComboBox historyCombobox)
        {
            MediaListViewModel x = new MediaListViewModel();

            int j = 0;
            if (historyCombobox.Text != "")
            {
                //最初はコンボボックスの中身が空、テキストのみ入っている場合は、用語の履歴を作って終わりにする。
                if (historyCombobox.Items.Count == 0)
                {
                    historyCombobox.Items.Insert(0, historyCombobox.Text);

                    searchHistoryData[0] = historyCombobox.Items[0].ToString();
                    x.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                }
                else
                {

                    // IndexOf returns -1 when the text is not an existing entry.
                    int historyTextIndex = historyCombobox.Items.IndexOf(historyCombobox.Text);

                    // 【パターン１】入力された用語が0番目にも入ってない中で入ってる場合、前方並び替えして終わりにする。
                    if (historyTextIndex != -1 && historyTextIndex != 0 && historyCombobox.SelectedIndex != -1)
                    {
                        // The copy goes in at 0, which shifts the old entry down by one; that is
                        // why the removal uses historyTextIndex + 1. This branch changes only the
                        // combo items, not searchHistoryData or the file.
                        historyCombobox.Items.Insert(0, historyCombobox.Items[historyTextIndex].ToString());
                        historyCombobox.Items.RemoveAt(historyTextIndex + 1);
                    }
                    else if (historyCombobox.Text.StartsWith(historyCombobox.Items[0].ToString()))
                    {
                        //入っている用語がコンボボックスの最初の用語の先頭であればテキストボックスの用語で追加して終わり
                        historyCombobox.Items[0] = historyCombobox.Text;
                        // Only the first Items.Count slots are rewritten; slots beyond that keep
                        // their earlier values.
                        j = 0;
                        for (; j < (historyCombobox.Items.Count); j++)
                        {
                            searchHistoryData[j] = historyCombobox.Items[j].ToString();

                        }
                        x.updateHistoryDataToSearchHistoryFile(searchHistoryData);

                    }
                    else if (!historyCombobox.Items[0].ToString().StartsWith(historyCombobox.Text))
                    {
                        // Example: with 10 entries, the 10th (index 9) is dropped before the
                        // insert, so the count stays at 10 and fits the 10-slot array copied
                        // below.
                        if (historyCombobox.Items.Count >= 10)
                        {
                            //10用語目を消して、新規の用語を追加
                            historyCombobox.Items.RemoveAt(9);
                        }
                        historyCombobox.Items.Insert(0, historyCombobox.Text);
                        j = 0;
                        for (; j < (historyCombobox.Items.Count); j++)
                        {
                            searchHistoryData[j] = historyCombobox.Items[j].ToString();
                        }
                        x.updateHistoryDataToSearchHistoryFile(searchHistoryData);

                    }
                }
            }
        }

        /// <summary>
        /// After a click inside a cell, moves the current cell to the clicked row while keeping the
        /// current column. Clicks on headers or empty space (index -1) are ignored.
        /// </summary>
        void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);

            if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
                return;

            if (this.selectedDataGridViewID == 0)
            {
                this.dataGridViewType3_selectedRowID = hit.RowIndex;
                this.dataGridViewType3.CurrentCell = this.dataGridViewType3[this.dataGridViewType3.CurrentCell.ColumnIndex, this.dataGridViewType3_selectedRowID];
            }
            else
            {
                this.dataGridViewType1_selectedRowID = hit.RowIndex;
                this.dataGridViewType1.CurrentCell = this.dataGridViewType1[this.dataGridViewType1.CurrentCell.ColumnIndex, this.dataGridViewType1_selectedRowID];
            }
        }
        /// <summary>
        /// Only records the pressed row; MouseUp does the actual cell move.
        /// </summary>
        void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            //セルがクリックされているか調べる
            DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);

            if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
                return;

            if (this.selectedDataGridViewID == 0)
            {
                this.dataGridViewType3_selectedRowID = hit.RowIndex;
            }
            else
            {
                this.dataGridViewType1_selectedRowID = hit.RowIndex;
            }
        }
        /// <summary>
        /// Mirrors Up/Down movement in the tracked row index, clamped to 0..RowCount-1. Example: on
        /// the last row of a 5-row grid, Down leaves the index at 4.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (selectedDataGridViewID == 0)
                {

                    if (e.KeyCode == Keys.Down)
                    {
                        if (dataGridViewType3_selectedRowID < dataGridViewType3.RowCount - 1)
                            dataGridViewType3_selectedRowID++;
                    }

                    if (e.KeyCode == Keys.Up)
                    {
                        if (dataGridViewType3_selectedRowID > 0)
                            dataGridViewType3_selectedRowID--;
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        if (dataGridViewType1_selectedRowID < dataGridViewType1.RowCount - 1)
                            dataGridViewType1_selectedRowID++;
                    }

                    if (e.KeyCode == Keys.Up)
                    {
                        if (dataGridViewType1_selectedRowID > 0)
                            dataGridViewType1_selectedRowID--;
                    }
                }
            }
        }

        /// <summary>
        /// Each click on the same header cycles None → Ascending → Descending → None. The grid is
        /// refiltered with the header text as the sort key. Example: three clicks on one column
        /// give ascending, then descending, then no sort (sortString cleared).
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv;
            DataTable t;
            if (selectedDataGridViewID == 0)
            {
                dgv = this.dataGridViewType3;
                t = this.dataTableType3;
            }
            else
            {
                dgv = this.dataGridViewType1;
                t = this.dataTableType1;
            }
            DataTable dataTable = (DataTable)dgv.DataSource;
            // Programmatic mode stops the grid sorting by itself, so ordering comes only from
            // CreateDataGridViewDisplayOrder and the glyph can be set by code.
            dgv.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;

            //ソートする列が切り替わったら、ソート方向を初期値に戻す
            if (this.lastSortColumn != e.ColumnIndex)
            {
                // Clicking a different column starts its cycle from None, so that first click
                // sorts ascending.
                this.sortOrder = (int)System.Windows.Forms.SortOrder.None;
                this.lastSortColumn = e.ColumnIndex;
            }

            this.sortString = dgv.Columns[e.ColumnIndex].HeaderText;
            switch (this.sortOrder)
            {
                case (int)System.Windows.Forms.SortOrder.None:
                    this.sortOrder = (int)System.Windows.Forms.SortOrder.Ascending;
                    break;
                case (int)System.Windows.Forms.SortOrder.Ascending:
                    this.sortOrder = (int)System.Windows.Forms.SortOrder.Descending;
                    break;
                case (int)System.Windows.Forms.SortOrder.Descending:
                    this.sortOrder = (int)System.Windows.Forms.SortOrder.None;
                    this.sortString = "";
                    break;
            }
            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.CreateDataGridViewDisplayOrder(dgv, t, this.mediaListColFilterArray, "", this.SearchComboBox.Text, this.sortString, this.sortOrder);

            //ソートされている列にグリフを表示する
            dgv.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = (System.Windows.Forms.SortOrder)sortOrder;
        }
        /// <summary>
        /// Colours a cell blue when its text contains any space-separated search word, ignoring
        /// case. Example: search "a4  plain" gives the words "a4", "" and "plain"; the empty word
        /// is skipped, and a cell "A4 Plain" matches on "a4".
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (this.SearchComboBox.Text == "")
            {
                return;
            }
            //入力チェック
            string[] data;
            if (e.Value == null)
            {
                return;
            }
            char[] delimiter = { ' ' };
            data = this.SearchComboBox.Text.Split(delimiter);

            foreach (string j in data)
            {
                if (j == "")
                {
                    continue;
                }
                if (e.Value.ToString().ToUpper().Contains(j.ToUpper()))
                {
                    e.CellStyle.ForeColor = Color.Blue;
                    break;
                }
            }
        }

        /// <summary>
        /// Loads the saved history into searchHistoryData and adds each non-null slot, up to ten,
        /// to the combo box.
        /// </summary>
        private void historyComboBoxValueInsert(System.Windows.Forms.ComboBox historyCombobox)
        {
            //Xmlファイルのデータを読み込む
            MediaListViewModel x = new MediaListViewModel();
            x.readHistoryDataFormSearchHistoryFile(searchHistoryData);

            //コンボボックスにデータを挿入する。
            for (int i = 0; i < 10; i++)
            {
                if (searchHistoryData[i] != null)
                {
                    historyCombobox.Items.Add(searchHistoryData[i]);
                }
            }
        }

        /// <summary>
        /// Rebuilds the drop-down list from the history each time it opens; Clear comes first so
        /// entries are not appended twice.
        /// </summary>
        private void SearchComboBox_DropDown(object sender, EventArgs e)
        {
            // ドロップダウンの時は、プレースホルダーを消す。
            placeHolderOff();

            //コンボボックス内のアイテムを初期化し、データを挿入する。
            SearchComboBox.Items.Clear();

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.historyComboBoxValueInsert(SearchComboBox, searchHistoryData);

        }

        /// <summary>
        /// Passes 2 as the open status for CreateNewMediaForm; button1_Click below passes 3.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //複製ボタン
            OpenCreateNewMediaForm(2);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            //詳細情報表示ボタン
            this.OpenCreateNewMediaForm(3);
        }

        /// <summary>
        /// Picks the active grid's row (CurrentRow if present, else the tracked index) and reads
        /// cells 0 and 1 as the local and original media IDs. It looks the media up in the type1
        /// catalog, then in the type3 catalog, and does nothing if neither has it. Otherwise it
        /// shows the media in a modal CreateNewMediaForm and closes this form when that dialog
        /// returns OK.
        /// </summary>
        private void OpenCreateNewMediaForm(int openStatus)
        {
            DataGridView dataGridView;
            DataTable table;
            int dataGridViewRowId = 0;
            if (selectedDataGridViewID == 0)
            {
                dataGridView = this.dataGridViewType3;
                table = this.dataTableType3;
                dataGridViewRowId = this.dataGridViewType3_selectedRowID;
            }
            else
            {
                dataGridView = this.dataGridViewType1;
                table = this.dataTableType1;
                dataGridViewRowId = this.dataGridViewType1_selectedRowID;
            }

            if (dataGridView.CurrentRow != null)
            {
                dataGridViewRowId = dataGridView.CurrentRow.Index;
            }
            // Guards an empty grid: with RowCount 0, even row 0 returns here.
            if (dataGridViewRowId >= dataGridView.RowCount)
            {
                return;
            }

            // Convert.ToUInt16 throws OverflowException for values outside 0–65535.
            selectedMediaLocalID = Convert.ToUInt16(dataGridView.Rows[dataGridViewRowId].Cells[0].Value);
            selectedMediaOriginalID = Convert.ToUInt16(dataGridView.Rows[dataGridViewRowId].Cells[1].Value);

            // mediaタイプ１とタイプ３の用紙定義情報を取ってくる
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            MediaCatalog mediaCatalogType1 = mediaListViewModel.getInstanceMediaCatalogType1();
            MediaCatalog mediaCatalogType3 = mediaListViewModel.getInstanceMediaCatalogType3();

            // 選択された用紙定義情報から用紙情報を取得
            selectedMedia = mediaCatalogType1.getMedia(selectedMediaLocalID, selectedMediaOriginalID);

            if (selectedMedia == null)
            {
                // 用紙定義情報がなかったら、type3を見に行ってみる。
                selectedMedia = mediaCatalogType3.getMedia(selectedMediaLocalID, selectedMediaOriginalID);
                if (selectedMedia == null)
                {
                    // どちらの用紙定義情報からも取得できなかったら、何もしない
                    return;
                }
            }

            // The dialog is disposed after each showing, so the IsDisposed check leads to a fresh
            // instance built with the newly selected media on the next call.
            if (createNewMediaForm == null || createNewMediaForm.IsDisposed == true)
            {
                createNewMediaForm = new CreateNewMediaForm(selectedMedia, openStatus, this);
            }

            if (createNewMediaForm.Visible == false)
            {
                // The using block and the explicit Dispose both release the dialog once ShowDialog
                // returns.
                using (this.createNewMediaForm)
                {
                    DialogResult ret = createNewMediaForm.ShowDialog(this);
                    createNewMediaForm.Dispose();

                    if (ret == DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }

        }
        /// <summary>
        /// Marks the wheel event as handled so the combo box doesn't scroll through its items; e
        /// must be a HandledMouseEventArgs for the cast to succeed.
        /// </summary>
        private void SearchComboBox_MouseWheel(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
        
        /// <summary>
        /// Uses the tab index as the grid ID, which matches the Type constants, and reloads that
        /// grid's data on every tab switch. The information button is shown only for type3.
        /// </summary>
        private void TabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            this.selectedDataGridViewID = this.tabControl1.SelectedIndex;

            // After the type3 page is removed, type1 sits at index 0, which would otherwise read
            // as Type3_Selected.
            if (EngineInfo.HasType3() == false)
            {
                // type3がない機種なら強制的に type1 に切り替え
                this.selectedDataGridViewID = Type1_Selected;
            }

            CommonFunctions cf = new CommonFunctions();
            string deviceName = cf.getDeviceName();

            switch (this.selectedDataGridViewID)
            {
                case Type3_Selected:
                    this.informationButton.Visible = true;

                    this.dataGridViewType3.CurrentCell = null;
                    this.createMediaDataBaseInfo(deviceName, 3, this.dataGridViewType3, this.dataTableType3, this.mediaListDataTableColumnType3, this.dataGridViewTextBoxColumnType3);
                    break;
                case Type1_Selected:
                default:
                    this.informationButton.Visible = false;

                    this.dataGridViewType1.CurrentCell = null;
                    this.createMediaDataBaseInfo(deviceName, 1, this.dataGridViewType1, this.dataTableType1, this.mediaListDataTableColumnType1, this.dataGridViewTextBoxColumnType1);
                    break;
            }

        }
        /// <summary>
        /// searchPaper is a grey text box placed at the same point as SearchComboBox and acts as
        /// its placeholder; hiding it and focusing the combo lets typing go to the combo box.
        /// </summary>
        private void placeHolderOff()
        {
            this.SearchComboBox.Focus();
            this.searchPaper.Visible = false;
        }
        private void placeHolderOn()
        {
            this.searchPaper.Visible = true;
        }

        private void searchPaper_TextClicked(object sender, EventArgs e)
        {
            placeHolderOff();
        }

        /// <summary>
        /// コントロールにそれぞれ、messageからテキストを取ってきてstampする。
        /// </summary>
        private void initContName()
        {
            CommonFunctions commonFunctions = new CommonFunctions();

            // The grids and tab control stretch with the form, the search controls stay top-left,
            // and the buttons stay on the bottom edge.
            this.dataGridViewType1.Anchor = //
                  AnchorStyles.Top //
                | AnchorStyles.Bottom
                |  AnchorStyles.Left
                | AnchorStyles.Right;

            this.dataGridViewType3.Anchor = //
                  AnchorStyles.Top //
                | AnchorStyles.Bottom
                | AnchorStyles.Left
                | AnchorStyles.Right;

            this.tabControl1.Anchor = //
                  AnchorStyles.Top //
                | AnchorStyles.Bottom
                | AnchorStyles.Left
                | AnchorStyles.Right;

            this.SearchComboBox.Anchor = //
                  AnchorStyles.Top //
                | AnchorStyles.Left
                ;
            this.searchPaper.Anchor = //
                  AnchorStyles.Top //
                | AnchorStyles.Left
                ;

            // tag属性の中身はmessage_id

            this.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_MDCONCPDB_WT");
            // Tag keeps the message ID next to the text looked up from it, as the comment above
            // says, for each captioned control below.
            this.Tag = "MCT_COM_MDCONCPDB_WT";

            // TabPageに対するメッセージを設定
            
            this.tabPage1.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_STDPALIST_TX");
            this.tabPage1.Tag = "MCT_COM_STDPALIST_TX";

            this.tabPage2.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADDPALIST_TX");
            this.tabPage2.Tag = "MCT_COM_ADDPALIST_TX";
            
            // ボタン
            this.informationButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PADETAIL_KT");
            this.informationButton.Tag = "MCT_COM_PADETAIL_KT";
            this.informationButton.Anchor = //
                AnchorStyles.Bottom //
                | AnchorStyles.Left
                ;

            this.duplicateButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_PALIST_DUPLICATE_KT");
            this.duplicateButton.Tag = "MCT_PALIST_DUPLICATE_KT";
            this.duplicateButton.Anchor = //
                 AnchorStyles.Bottom //
                | AnchorStyles.Right;

            this.closeButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            this.closeButton.Tag = "MCT_COM_CLOSE_KT";
            this.closeButton.Anchor = //
                AnchorStyles.Bottom //
                | AnchorStyles.Right;

            this.searchPaper.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_SEARCH_TX");
            this.searchPaper.Tag = "MCT_COM_SEARCH_TX";
        }

        

        /// <summary>
        /// Shows the placeholder again when focus leaves an empty search box.
        /// </summary>
        private void comboBox2_Leave(object sender, EventArgs e)
        {
            if (this.SearchComboBox.Text == "")
            {
                placeHolderOn();
            }
        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button informationButton;
        private System.Windows.Forms.Button duplicateButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.ComboBox SearchComboBox;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridViewType3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridViewType1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox searchPaper;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the Count passed to the constructor.
        /// </summary>
        int dataGridViewCount;

        /// <summary>
        /// Adds tabPage2 (type3) before tabPage1 (type1), which fixes the index order the Type
        /// constants rely on. It also wires the type1 and type3 grids to the same shared event
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MediaDBForm));
            this.informationButton = new System.Windows.Forms.Button();
            this.duplicateButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SearchComboBox = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridViewType3 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewType1 = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.searchPaper = new System.Windows.Forms.TextBox();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewType3)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewType1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // informationButton
            //           
            this.informationButton.Location = new System.Drawing.Point(15, 687);
            this.informationButton.Name = "informationButton";
            this.informationButton.Size = new System.Drawing.Size(190, 23);
            this.informationButton.TabIndex = 2;
            this.informationButton.Text = "詳細情報表示...";
            this.informationButton.UseVisualStyleBackColor = true;
            this.informationButton.Visible = false;
            this.informationButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // duplicateButton
            // 
            this.duplicateButton.Location = new System.Drawing.Point(642, 687);
            this.duplicateButton.Name = "duplicateButton";
            this.duplicateButton.Size = new System.Drawing.Size(120, 23);
            this.duplicateButton.TabIndex = 3;
            this.duplicateButton.Text = "複製";
            this.duplicateButton.UseVisualStyleBackColor = true;
            this.duplicateButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(768, 687);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(120, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // SearchComboBox
            // 
            this.SearchComboBox.FormattingEnabled = true;
            this.SearchComboBox.Location = new System.Drawing.Point(688, 7);
            this.SearchComboBox.MaxDropDownItems = 10;
            this.SearchComboBox.Name = "SearchComboBox";
            this.SearchComboBox.Size = new System.Drawing.Size(200, 20);
            this.SearchComboBox.TabIndex = 9;
            this.SearchComboBox.DropDown += new System.EventHandler(this.SearchComboBox_DropDown);
            this.SearchComboBox.TextChanged += new System.EventHandler(this.SearchComboBox_TextChanged);
            this.SearchComboBox.Leave += new System.EventHandler(this.comboBox2_Leave);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridViewType3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(872, 643);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "type3";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewType3
            // 
            this.dataGridViewType3.AllowUserToAddRows = false;
            this.dataGridViewType3.AllowUserToDeleteRows = false;
            this.dataGridViewType3.AllowUserToResizeRows = false;
            this.dataGridViewType3.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewType3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewType3.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewType3.MultiSelect = false;
            this.dataGridViewType3.Name = "dataGridViewType3";
            this.dataGridViewType3.ReadOnly = true;
            this.dataGridViewType3.RowHeadersVisible = false;
            this.dataGridViewType3.RowTemplate.Height = 21;
            this.dataGridViewType3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewType3.Size = new System.Drawing.Size(848, 619);
            this.dataGridViewType3.StandardTab = true;
            this.dataGridViewType3.TabIndex = 0;
            this.dataGridViewType3.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridViewType3.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridViewType3.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewType3_ColumnHeaderMouseDoubleClick);
            this.dataGridViewType3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridViewType3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridViewType3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridViewType1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(872, 643);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "type1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewType1
            // 
            this.dataGridViewType1.AllowUserToAddRows = false;
            this.dataGridViewType1.AllowUserToDeleteRows = false;
            this.dataGridViewType1.AllowUserToResizeRows = false;
            this.dataGridViewType1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewType1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewType1.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewType1.MultiSelect = false;
            this.dataGridViewType1.Name = "dataGridViewType1";
            this.dataGridViewType1.ReadOnly = true;
            this.dataGridViewType1.RowHeadersVisible = false;
            this.dataGridViewType1.RowTemplate.Height = 21;
            this.dataGridViewType1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewType1.Size = new System.Drawing.Size(848, 619);
            this.dataGridViewType1.StandardTab = true;
            this.dataGridViewType1.TabIndex = 1;
            this.dataGridViewType1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridViewType1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridViewType1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewType1_ColumnHeaderMouseDoubleClick);
            this.dataGridViewType1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridViewType1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridViewType1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(880, 669);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl1_Selecting);
            // 
            // searchPaper
            // 
            this.searchPaper.ForeColor = System.Drawing.Color.Silver;
            this.searchPaper.Location = new System.Drawing.Point(688, 7);
            this.searchPaper.Name = "searchPaper";
            this.searchPaper.Size = new System.Drawing.Size(182, 19);
            this.searchPaper.TabIndex = 1;
            this.searchPaper.Text = "用紙の検索";
            this.searchPaper.Click += new System.EventHandler(this.searchPaper_TextClicked);
            //
            // MediaDBForm
            //            
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(902, 722);
            this.Controls.Add(searchPaper);
            this.Controls.Add(this.SearchComboBox);
            this.Controls.Add(this.informationButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.duplicateButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "MediaDBForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MediaDBForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MediaDBForm_Closed);
            this.Load += new System.EventHandler(this.MediaDBForm_Load);
            this.Shown += new System.EventHandler(this.MediaDBForm_Shown);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewType3)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewType1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

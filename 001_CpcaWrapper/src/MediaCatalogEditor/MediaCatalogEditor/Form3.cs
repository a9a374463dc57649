/*
 * Shows the type-2 media catalog in a grid whose rows come from the DataTable `t`, and lets the
 * user filter the rows by favorite or usage log, search them with remembered search text, sort
 * them by clicking headers, and open create, duplicate, edit, adjust, register and delete actions,
 * most of them behind an administrator login. The field `dataGridView1_selectedRowID` tracks the
 * selected row, and handlers turn that row back into a Media by reading the ids in cells 1 and 2.
 * Because filtering, sorting and rebuilds move row indexes, handlers first note the selected Media
 * and then find its row again. Handlers registered with MainViewModel rebuild the grid on the UI
 * thread. Dragging a row or pressing the blink button starts a cancellable task on the owner form,
 * and most user actions cancel it first. Window size, position and column widths are restored from
 * settings when the form opens and written back when it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Reflection;

namespace MediaConcierge
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Sentinel for "no row" in `dataGridView1_selectedRowID` and the not-found result of
        /// searchMediaFromDataGridView. Some checks compare with -1 directly and some use `&lt; 0`.
        /// Both mean the same thing, because grid row indexes are never negative.
        /// </summary>
        private const int NotSelectedRowID = -1;

        /// <summary>
        /// Backing table for the grid. setMediaLibType2TabInfo fills it and
        /// CreateDataGridViewDisplayOrder re-filters and re-sorts it. ContextMenuStrip1_ItemClicked
        /// writes favorite values straight into its rows.
        /// </summary>
        private DataTable t = new DataTable("用紙リスト");

        /// <summary>
        /// Allocated only on the first setMediaLibType2TabInfo call, sized by
        /// GetDataGridViewColumnSize for the device name at that time. Later rebuilds reuse the
        /// same arrays, so the column count stays fixed. Its Length is also passed to MediaDBForm.
        /// </summary>
        private DataColumn[] mediaListDataTableColumn;
        private DataGridViewImageColumn mediaListDataTableImageColumn;

        /// <summary>
        /// Same length as mediaListDataTableColumn. It is filled by AddDataColumnsToDataGridView
        /// together with the DataTable columns.
        /// </summary>
        private DataGridViewTextBoxColumn[] dataGridViewTextBoxColumn;
        
        public MediaDBForm mediaDMForm;

        /// <summary>
        /// Ten search-history slots, filled in place from the history file at construction.
        /// updateHistroryData changes them when new text is typed, and the search drop-down is
        /// refilled from them each time it opens.
        /// </summary>
        private string[] searchHistoryData = new string[10];
        /// <summary>
        /// One entry per column, passed unchanged into every CreateDataGridViewDisplayOrder call so
        /// all re-filters use the same per-column filter state.
        /// </summary>
        private object[] mediaListColFilterArray;

        /// <summary>
        /// Pixel distance that StartDragDrop needs in either axis before a drag begins. For
        /// example, a move from (10,10) to (41,12) gives a width of 31 &gt; 30, so the drag starts.
        /// </summary>
        private const int thrAvailableDragMouseMoved = 30;
        /// <summary>
        /// Mouse-down point over a grid cell. Point.Empty means no drag is pending.
        /// dataGridView1_MouseMove only acts while this is set, and resets it after DoDragDrop
        /// returns.
        /// </summary>
        private Point dragStartPoint;
        private Point dragStartPosition = Point.Empty;
        /// <summary>
        /// Location captured at the end of Form3_Load. backupFormSizeAndPointData saves the window
        /// position only when the current Location differs from it.
        /// </summary>
        private Point initFormLocation;
        private bool isDraggable = false;

        // ContextMenuStrip of MCT version2
        private ToolStripMenuItem[] inputTrayItem = new ToolStripMenuItem[256];  // 入力デバイスの数（アイコンを表示する数）
        /// <summary>
        /// Static dialogs replaced by a new instance on each use: msg1 for single-OK warnings, msg2
        /// for the yes/no delete confirmation.
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1,msg2;

        /// <summary>
        /// The delegate instances are kept in fields so that the same objects can be passed to the
        /// delete* calls on close. Both wrap callbackUpdateViewInfoForm3, so either event type
        /// rebuilds this grid.
        /// </summary>
        private MainViewModel.UpdateViewInfoEventHandler updateViewEventHandler;
        private MainViewModel.UpdateForm3ViewInfoEventHandler updateForm3EventHandler;

        /// <summary>
        /// Reused while not disposed. ExecuteAdjust disposes it after each modal run, so the next
        /// run builds a new one for the row selected at that time.
        /// </summary>
        public AdjustmentEditForm adjustmentEditForm;
        public CreateNewMediaForm createNewMediaForm;

        /// <summary>
        /// Separate from `createNewMediaForm`. Only button5_Click uses it, to open the dialog with
        /// its parameterless constructor.
        /// </summary>
        private Form CreateNewMediaForm;
        /// <summary>
        /// Header text of the column being sorted. An empty string means no sort. It is passed with
        /// sortOrder into every display-order rebuild.
        /// </summary>
        private string sortString = "";
        /// <summary>
        /// Sort step cycled by header clicks: 0 → 1 → 2 → 0. Choosing the log filter forces it to
        /// 2.
        /// </summary>
        private int sortOrder = 0;
        /// <summary>
        /// Starts at 1000, which is never a real column index, so the first header click always
        /// counts as a new column and restarts the cycle at 0.
        /// </summary>
        private int lastSortColumn = 1000;
        /// <summary>
        /// Index into the grid rows as currently displayed, not a stable id. After any filter, sort
        /// or rebuild it must be recomputed, through mediaFocusing or SetForcusSelectedMediaRow, or
        /// reset to NotSelectedRowID.
        /// </summary>
        private int dataGridView1_selectedRowID = NotSelectedRowID;
        /// <summary>
        /// 1 while a blink task started from this form may be running on the owner, 0 otherwise.
        /// cancelBlinkForm1InputTrayAsync only acts when it is 1, and Form1BlinkButtonStatus
        /// exposes it.
        /// </summary>
        private int form1BlinkButtonStatus = 0;

        /// <summary>
        /// Token source of the most recently started blink task. It is handed to the owner's
        /// blinkCancel to stop that task.
        /// </summary>
        private CancellationTokenSource cancelTokenSourceGlobal;
        /// <summary>
        /// Static, and set only by button3_ClickAsync, which waits on it and clears it when the
        /// button is pressed again while the status is 1.
        /// </summary>
        private static Task blinkTask;
        /// <summary>
        /// Cell of the last right click, stored so that the context-menu ItemClicked handlers can
        /// find the same row after the menu closes.
        /// </summary>
        private int selectedRowIndexForContextMenuStirp = -1;
        private int selectedColumnIndexForContextMenuStrip = -1;

        private const int ButtonMargin = 27;
        /// <summary>
        /// Smallest client width at which Form3_Resize spreads the buttons across the bottom. Below
        /// it, the buttons are packed from the left. Computed once in initFormSize.
        /// </summary>
        private int FormWidthToFixButton;

        /// <summary>
        /// The order matters. Names and size come first, then the view-model handlers, and
        /// InitFilterCombobox must run before setMediaLibType2TabInfo, because that method calls
        /// FilterStringFromCombobox, which reads filterComboBox.SelectedItem. The column formats
        /// are set last, after the grid has columns.
        /// </summary>
        public Form3()
        {
            InitializeComponent();
            // フォームの表示項目の名前のMessageIDから多言語化された名称に置換
            initContName();

            // Applies the stored window size, or a default, before the grid is built.
            initFormSize();
            
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動処理");
            // Both registrations point at callbackUpdateViewInfoForm3, so updates from either
            // MainViewModel event rebuild this form's grid.
            MainViewModel mainVM = new MainViewModel();
            updateViewEventHandler = new MainViewModel.UpdateViewInfoEventHandler(callbackUpdateViewInfoForm3);  //イベントハンドラの設定
            mainVM.setUpdateViewInfoEventHandler(updateViewEventHandler);  // イベントのハンドラをセット

            updateForm3EventHandler = new MainViewModel.UpdateForm3ViewInfoEventHandler(callbackUpdateViewInfoForm3);  //イベントハンドラの設定
            mainVM.setUpdateForm3ViewInfoEventHandler(updateForm3EventHandler);  // イベントのハンドラをセット

            MediaListViewModel mediaListVM = new MediaListViewModel();
            CommonFunctions    common = new CommonFunctions();
            // Fills the filter list and selects an item, which the later FilterStringFromCombobox
            // call needs.
            InitFilterCombobox();
            // Marks wheel events over the filter combo as handled, so scrolling never changes the
            // active filter.
            filterComboBox.MouseWheel += new MouseEventHandler(filterComboBox_MouseWheel);
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動フィルタ");
            string deviceName = common.getDeviceName();
            // Builds the whole grid for the current device. This call sizes the column arrays for
            // the lifetime of the form.
            setMediaLibType2TabInfo(deviceName);
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動　setMediaLibType2TabInfo");
            // Fills searchHistoryData in place. The next call copies those entries into the search
            // combo.
            mediaListVM.readHistoryDataFormSearchHistoryFile(searchHistoryData);
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.historyComboBoxValueInsert(SearchComboBox, searchHistoryData);

            Setting setting = new Setting();
            CommonFunctions commonFunctions = new CommonFunctions();
            // setMediaLibType2TabInfo swallows its exceptions, so a failed build leaves a grid
            // without columns. Returning here avoids looking up width and height columns by name
            // when they are not there.
            if (dataGridView1.ColumnCount == 0)
            {
                return;
            }
            // The true branch is the one that passes "mm" to SetInchMmDecimalPoint. Width and
            // height then show one decimal (210 → "210.0"); otherwise they show two (8.5 →
            // "8.50"). dataGridView1_CellFormatting checks these same format strings.
            if (setting.getInchMmSetting() == true)
            {
                dataGridView1.Columns[commonFunctions.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].DefaultCellStyle.Format = "N1";
                dataGridView1.Columns[commonFunctions.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].DefaultCellStyle.Format = "N1";
            }
            else
            {
                dataGridView1.Columns[commonFunctions.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].DefaultCellStyle.Format = "N2";
                dataGridView1.Columns[commonFunctions.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].DefaultCellStyle.Format = "N2";
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動処理完了");
        }

        /// <summary>
        /// Runs when the form closes. It stops any blink, saves geometry and removes both
        /// view-model handlers, so later update events no longer reach this form. button8_Click
        /// performs the same steps before calling Close.
        /// </summary>
        private void Form3_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Console.WriteLine("Form3 Closedイベントが呼ばれました");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 Closedイベントが呼ばれました");
            cancelBlinkForm1InputTrayAsync();
            backupFormSizeAndPointData();
            MainViewModel mainVM = new MainViewModel();
            mainVM.deleteUpdateForm3ViewInfoEventHandler(updateForm3EventHandler);
            mainVM.deleteUpdateViewInfoEventHandler(updateViewEventHandler);  //イベントのハンドラを削除            
        }

        /// <summary>
        /// Full rebuild pipeline. It defines the columns, adds them to the grid and to `t`, fills
        /// `t` from the catalog (argument 2), applies the current filter, search and sort, adds the
        /// favorite icon column and grid parameters, sets decimal formats and draws the icons. Any
        /// exception is logged as CRITICAL and swallowed, leaving whatever had been built so far.
        /// </summary>
        private void setMediaLibType2TabInfo(string engineName)
        {
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 setMediaLibType2TabInfo");
            Setting setting = new Setting();
            
            try
            {
                Int32 iDataGridViewColumnSize = MediaListDataTableManagement.GetDataGridViewColumnSize(engineName);                
                // The arrays are created only once, and later calls rebuild into the existing
                // arrays.
                if (mediaListDataTableColumn == null)
                {
                    // 用紙リストのデータテーブルに登録するカラムをここで定義する。
                    mediaListDataTableColumn = new DataColumn[iDataGridViewColumnSize];
                    dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn[iDataGridViewColumnSize];
                    mediaListColFilterArray = new Object[iDataGridViewColumnSize];
                }
                mediaListDT.CreateMediaListDataTableColumn(engineName, mediaListDataTableColumn);
                mediaListDT.AddDataColumnsToDataGridView(dataGridView1, t, mediaListDataTableColumn, dataGridViewTextBoxColumn);
                mediaListDT.CreateMediaListDataTable(t, engineName, 2);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 setMediaLibType2TabInfo：Foreach後");                
                // Applies the current filter text, search text and sort settings. The same call
                // appears in every handler that changes one of them.
                mediaListDT.CreateDataGridViewDisplayOrder(dataGridView1, t, mediaListColFilterArray, FilterStringFromCombobox(), SearchComboBox.Text, sortString, sortOrder);
                mediaListDT.CreateDataGridVewFavoriteIconColumn(dataGridView1, mediaListDataTableImageColumn);
                mediaListDT.SetDataGridViewParamType2(dataGridView1);
                // True selects the "mm" decimal-point settings, false the "inch" ones, matching
                // the N1/N2 split in the constructor.
                if (setting.getInchMmSetting() == true)
                {
                    mediaListDT.SetInchMmDecimalPoint(dataGridView1, "mm");
                }
                else
                {
                    mediaListDT.SetInchMmDecimalPoint(dataGridView1, "inch");

                }
                mediaListDT.FavoriteIconSet(dataGridView1);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 setMediaLibType2TabInfo：end");
            }
            catch (Exception ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form3 setMediaLibType2TabInfo:" + ex.Message);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Starts dragging an InputTray from a DeckButton after the pointer has moved more than
        /// thrAvailableDragMouseMoved from dragStartPosition on either axis. DoDragDrop blocks
        /// until the drop ends, and then the drag state is cleared so the next move does not start
        /// another drag.
        /// </summary>
        private void StartDragDrop(object sender, MouseEventArgs e, byte inputTrayID)
        {
            if (isDraggable)
            {
                int dragWidth = Math.Abs(e.X - dragStartPosition.X);
                int dragHeight = Math.Abs(e.Y - dragStartPosition.Y);

                if (dragWidth > thrAvailableDragMouseMoved || dragHeight > thrAvailableDragMouseMoved)
                {
                    DeckButton deckbutton = (DeckButton)sender;
                    InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                    // The tray is looked up by the byte id passed in, and that InputTray object
                    // becomes the drag payload.
                    InputTray sourceInputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(inputTrayID);
                    deckbutton.DoDragDrop(sourceInputTray, DragDropEffects.All);

                    dragStartPosition = Point.Empty;
                    isDraggable = false;
                }
            }
        }
        /// <summary>
        /// Accepts only text payloads, as a copy. For any other format Effect is left unchanged, so
        /// the grid does not offer a drop for it.
        /// </summary>
        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Repeats the DragEnter rule on every move so the copy cursor stays while a text payload
        /// is over the grid.
        /// </summary>
        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// Media to bring into view after a dialog or a drag. The internal setter lets other
        /// classes in the assembly set it. updateForm3 focuses it once and then clears it.
        /// </summary>
        public Media updatedMedia 
        { 
            get;
            internal set;
        }
        /// <summary>
        /// Duplicate: needs a login and a selected row, then opens the media dialog with status 2.
        /// ShowEditForm uses status 1 for editing.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面:複製ボタン押下");
            cancelBlinkForm1InputTrayAsync();
            Administorator ad = Administorator.GetInstance;
            if (!ad.RequestLogin())
            {
                return;
            }
            if (dataGridView1_selectedRowID == -1)
            {
                return;
            }
            OpenCreateNewMediaForm(2);
        }
        private void ShowEditForm()
        {  
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面:編集ボタン押下");                  
           OpenCreateNewMediaForm(1);
        }

        /// <summary>
        /// Resolves the selected row to a type-2 Media through cells 1 and 2, then shows the dialog
        /// modally. Only a non-null updatedMedia after the dialog leads to a rebuild and refocus; a
        /// null one returns at once. Without a selected row, the method only redraws the favorite
        /// icons and refocuses.
        /// </summary>
        private void OpenCreateNewMediaForm(int openStatus)
        {
            cancelBlinkForm1InputTrayAsync();
            if (dataGridView1_selectedRowID >= 0)
            {
                UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
                UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
                MediaListViewModel mediaListVM = new MediaListViewModel();
                Media selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
                CommonFunctions common = new CommonFunctions();
                string deviceName = common.getDeviceName();
                // A new dialog is created whenever the previous one was disposed, so it always
                // opens with the media selected now and the given openStatus.
                if (createNewMediaForm == null || createNewMediaForm.IsDisposed)
                {
                    //以下で新規用紙入力画面を表示します
                    createNewMediaForm = new CreateNewMediaForm(selectedMedia, openStatus, null);
                    createNewMediaForm.Owner = this;
                }
                if (!createNewMediaForm.Visible)
                {
                    // The dialog is disposed after ShowDialog returns, so the next call sees
                    // IsDisposed and builds a fresh one.
                    using (createNewMediaForm)
                    {
                        createNewMediaForm.ShowDialog(this);
                        createNewMediaForm.Dispose();
                    }
                    if (updatedMedia == null)
                    {
                        return;
                    }
                    Console.WriteLine("Returned media: " + updatedMedia.Name);
                    // Rebuilds the grid so the saved changes appear, then locates the returned
                    // media by its ids, because its row index may have changed.
                    setMediaLibType2TabInfo(deviceName);
                    mediaFocusing(updatedMedia);
                }
                else
                {
                    createNewMediaForm.Activate();
                }
            }
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.FavoriteIconSet(dataGridView1);
            mediaFocusing(updatedMedia);
        }
        /// <summary>
        /// Linear scan that compares the string forms of both ids with cells 1 and 2. For example,
        /// LocalID 5 and OriginalID 12 match the first row whose cells read "5" and "12". Returns
        /// that index, or NotSelectedRowID when no row matches.
        /// </summary>
        private int searchMediaFromDataGridView(DataGridView searchDataGridView, UInt16 LocalID, UInt16 OriginalID)
        {
            //調べたいデータグリッドとリストの行数分検索する
            for (int i = 0; i < searchDataGridView.RowCount; i++)
            {
                //文字列として取得したローカルID、オリジナルIDから検索したいものがあるかいないか確認
                if (LocalID.ToString() == searchDataGridView.Rows[i].Cells[1].Value.ToString() &&
                    OriginalID.ToString() == searchDataGridView.Rows[i].Cells[2].Value.ToString())
                {
                    return i;
                }
            }
            return NotSelectedRowID;
        }
        private void Form3_Shown(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3_Shown");

        }
        /// <summary>
        /// Applies the resized font to the form and to every control, re-runs initContName, and
        /// then sets the starting selection. It then restores stored column widths, switches every
        /// column to programmatic sorting, records the start location and applies guest
        /// restrictions.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3_Load");
            CommonFunctions commonFunction = new CommonFunctions();
            Font ResizedFont = commonFunction.getFormFont(Control.DefaultFont);
            Control[] ctrls = commonFunction.GetAllControls(this);
            // フォームの表示項目の名前のMessageIDから多言語化された名称に置換
            initContName();

            this.Font = ResizedFont;
            CommonFunctionsDebug commonFunctionsDebug = new CommonFunctionsDebug();
            commonFunctionsDebug.OutputRyouikiListItemName(this);

            // 各コントロール（Box類や「機能」メニューなど）の設定
            foreach (Control ctrl in ctrls)
            {
                if (ctrl != null)
                {
                    ctrl.Font = ResizedFont;
                    commonFunctionsDebug.OutputRyouikiListItemData(ctrl);

                }
            }
            // A media set before the form loads is focused; otherwise the first row becomes
            // current.
            if (updatedMedia != null)
            {
                mediaFocusing(updatedMedia);
            }
            else
            {
                if (dataGridView1.RowCount == 0)
                {
                    return;
                }
                dataGridView1.CurrentCell = dataGridView1[0, 0];
                dataGridView1_selectedRowID = 0;
            }
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.FavoriteIconSet(dataGridView1);

            Setting setting = new Setting();
            // Widths are stored per column index under keys like "Form3DataGridVewColumn3" for
            // column 3. A stored 0 means no saved width, so the designer width stays.
            // backupFormSizeAndPointData writes the same keys.
            for (int num = 0; num < dataGridView1.ColumnCount; num++)
            {
                string COLUMNWIDTH = "Form3DataGridVewColumn" + num.ToString();
                int columnsWidth = setting.getForm3DataGridVieColumnsWidth(COLUMNWIDTH);
                if (columnsWidth != 0)
                {
                    dataGridView1.Columns[num].Width = columnsWidth;
                }
            }
            // Reference point for deciding on close whether the window was moved.
            initFormLocation = this.Location;

            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridView1.Columns[0].MinimumWidth = 32;

            // With Programmatic mode the grid never sorts itself on a header click.
            // dataGridView1_ColumnHeaderMouseClick computes the order and applies it through
            // CreateDataGridViewDisplayOrder.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            if (Setting.AuthMode == Administorator.AUTH_MODE.GUEST)
            {
                SetGuestMode();
            }
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3_Load:End");
        }

        /// <summary>
        /// Disables the six buttons that change the catalog. Adjust is also reachable by
        /// double-click, and ExecuteAdjust lets guest mode past its login check.
        /// </summary>
        private void SetGuestMode()
        {
            CreateNewButton.Enabled= false;
            DuplicateButton.Enabled= false;
            RegisterFromDBButton.Enabled= false;
            AdjButton.Enabled= false;
            EditButton.Enabled= false;
            DeleteButton.Enabled= false;
        }
        /// <summary>
        /// The drag box is SystemInformation.DragSize centred on the mouse-down point. With a 4×4
        /// size and a press at (100,50) the box covers x 98–101 and y 48–51, so moving to (102,50)
        /// leaves it. The drag uses the row under the pointer, not the stored selected row.
        /// </summary>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            //左クリックされてカーソルが移動しつつ、なおかつドラッグがスタートした場所があるなら（MouseDown時に）
            if (e.Button == MouseButtons.Left && dragStartPoint != Point.Empty)
            {
                //上か下か隣かにある程度カーソルZが移動したらドラッグ処理に入る
                Rectangle dragSize = new Rectangle(new Point(
                    dragStartPoint.X - SystemInformation.DragSize.Width / 2, 
                    dragStartPoint.Y - SystemInformation.DragSize.Height / 2), 
                    SystemInformation.DragSize);
                if (!dragSize.Contains(e.X, e.Y))
                {
                    DataGridView.HitTestInfo hitTest = ((DataGridView)sender).HitTest(e.X, e.Y);
                    if (hitTest.Type != System.Windows.Forms.DataGridViewHitTestType.Cell)
                    {
                        return;
                    }
                    //ドラッグ対象の用紙選択
                    MediaListViewModel mediaListVM = new MediaListViewModel();
                    MediaCatalog type2MediaCatalog = mediaListVM.getInstanceMediaCatalogType2();
                    Media MediaForDnD1 = type2MediaCatalog.getMedia(Convert.ToUInt16(dataGridView1.Rows[hitTest.RowIndex].Cells[1].Value), Convert.ToUInt16(dataGridView1.Rows[hitTest.RowIndex].Cells[2].Value));
                    // A media missing from the type-2 catalog is looked up in the type-1 catalog
                    // with the same ids.
                    if (MediaForDnD1 == null)
                    {
                        // 入力装置と優先給紙トレイは暫定的にType１用紙リストから検索する。
                        MediaCatalog type1MediaCatalog = mediaListVM.getInstanceMediaCatalogType1();
                        MediaForDnD1 = type1MediaCatalog.getMedia(Convert.ToUInt16(dataGridView1.Rows[hitTest.RowIndex].Cells[1].Value), Convert.ToUInt16(dataGridView1.Rows[hitTest.RowIndex].Cells[2].Value));
                    }
                    // Records the dragged media so later refreshes can focus it again.
                    updatedMedia = MediaForDnD1;
                    //blink処理
                    CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
                    CancellationToken cToken = cancelTokenSource.Token;
                    cancelTokenSourceGlobal = cancelTokenSource;
                    // One flag per possible tray id (0–255), filled for this media. The same array
                    // is handed to the owner before, during and after the drag so it can mark and
                    // then restore the buttons.
                    int[] feedCheckFlg = new int[256];
                    MediaForDnD1.confirmTrayStateSetMediaOrNot(feedCheckFlg);
                    (Owner as Form1).setDragDropInfoToButton(feedCheckFlg);
                    // Starts the blink on a thread-pool task, keeps its token source in
                    // cancelTokenSourceGlobal so other handlers can stop it, and sets the status
                    // to 1 for cancelBlinkForm1InputTrayAsync.
                    Task tmp = Task.Run(() => (Owner as Form1).blinkButtonAsync(MediaForDnD1, feedCheckFlg, cToken, cancelTokenSource,this.Name), cToken);
                    form1BlinkButtonStatus = 1;
                    //drag dropにて値をForm1に受け渡し
                    DragDropEffects result = DoDragDrop(MediaForDnD1, DragDropEffects.Copy);
                    //dnd終了後処理
                    if (result <= DragDropEffects.Copy)
                    {
                        cancelBlinkForm1InputTrayAsync();
                    }
                    (Owner as Form1).returnDragDropInfoToButton(feedCheckFlg);
                    //ドラッグ開始ポイントを空に
                    dragStartPoint = Point.Empty;
                }
            }
        }
        /// <summary>
        /// Every press cancels a running blink. Only left presses on a real cell (both indexes ≥ 0)
        /// update the selected row and arm a drag. Header presses return early and keep the
        /// previous selection.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            cancelBlinkForm1InputTrayAsync();
            if (e.Button == MouseButtons.Left)
            {
                //どこが選択されたか取得
                DataGridView.HitTestInfo hitTest = ((DataGridView)sender).HitTest(e.X, e.Y);

                //行やヘッダーのクリックは弾く
                if (hitTest.RowIndex < 0 || hitTest.ColumnIndex < 0)
                {
                    return;
                }
                dataGridView1_selectedRowID = hitTest.RowIndex;
                dragStartPoint = new Point(e.X, e.Y);

            }
        }

        /// <summary>
        /// Mirrors the grid's arrow-key movement in dataGridView1_selectedRowID, clamped to 0 …
        /// RowCount-1. For example, at row 9 of 10, Down leaves it at 9. From -1, Down moves to 0.
        /// Delete asks for a login and then runs the same deletion as the Delete button.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            cancelBlinkForm1InputTrayAsync();
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (e.KeyCode == Keys.Down && dataGridView1_selectedRowID < dataGridView1.RowCount - 1)
                {
                    dataGridView1_selectedRowID++;
                }
                if (e.KeyCode == Keys.Up && dataGridView1_selectedRowID > 0)
                {
                    dataGridView1_selectedRowID--;
                }
            }
            if (e.KeyCode == Keys.Delete)
            {
                Administorator ad = Administorator.GetInstance;
                if (!ad.RequestLogin())
                {
                    return;
                }
                deleteMediaFromML();
            }
        }

        /// <summary>
        /// Saves geometry, stops the blink and removes both handlers before Close. Form3_Closed
        /// then repeats these steps when the form closes.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面:閉じるボタン押下");
            backupFormSizeAndPointData();
            cancelBlinkForm1InputTrayAsync();
            Console.WriteLine("Form3 Closedイベントが呼ばれました");
            MainViewModel mainVM = new MainViewModel();
            mainVM.deleteUpdateForm3ViewInfoEventHandler(updateForm3EventHandler);
            mainVM.deleteUpdateViewInfoEventHandler(updateViewEventHandler);  //イベントのハンドラを削除
            this.Close();
        }

        /// <summary>
        /// Signature that lets this.Invoke call updateForm3 with the event arguments.
        /// </summary>
        private delegate void updateForm3Delegate(EventArgs e);

        /// <summary>
        /// The view model may raise this from another thread. When InvokeRequired is true,
        /// this.Invoke runs updateForm3 synchronously on the UI thread; otherwise it runs directly.
        /// ObjectDisposedException, raised when the form is already gone, is logged and dropped.
        /// </summary>
        private void callbackUpdateViewInfoForm3(object sender, EventArgs e)
        {
            Console.WriteLine("called updateViewInfoForm3");
            string name = System.Threading.Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + name + "]");

            updateForm3Delegate updateDelegate = new updateForm3Delegate(updateForm3);

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(updateDelegate, e);
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form InvokeRequired is false");
                    updateForm3(e);
                }
            }
            catch (ObjectDisposedException ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form3 callbackUpdateViewInfoForm3:" + ex.Message);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, ex.StackTrace);
            }
        }
        /// <summary>
        /// Rebuilds everything after an external change. It focuses updatedMedia once and clears
        /// it, or clears the selection. It re-selects the row if the index is still in range and
        /// rebuilds the filter combo so renamed or new favorites appear while the current choice is
        /// kept.
        /// </summary>
        private void updateForm3(EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:updated");
            Console.WriteLine("called updateForm3");
            string name = System.Threading.Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + name + "]");
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            setMediaLibType2TabInfo(deviceName);
            MediaListViewModel mediaListVM = new MediaListViewModel();
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.CreateDataGridViewDisplayOrder(dataGridView1, t, mediaListColFilterArray, FilterStringFromCombobox(), SearchComboBox.Text, sortString, sortOrder);
            mediaListDT.FavoriteIconSet(dataGridView1);
            if (updatedMedia != null)
            {
                mediaFocusing(updatedMedia);
                updatedMedia = null;
            }
            else
            {
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
            }
            // The bounds check keeps Rows[] from being indexed with -1 or with an index past the
            // rebuilt rows.
            if (dataGridView1_selectedRowID > NotSelectedRowID && dataGridView1_selectedRowID < dataGridView1.Rows.Count)
            {
                dataGridView1.Rows[dataGridView1_selectedRowID].Selected = true;
            }
            mediaListDT.FavoriteIconSet(dataGridView1);
            InitFilterCombobox();
        }

        /// <summary>
        /// Runs on every change to the search text. The selected Media is captured first, because
        /// re-filtering moves rows. History is updated only for typed text (SelectedIndex &lt; 0),
        /// not when an entry is picked from the list. Focus is then restored by paper name, or
        /// cleared when that media is gone or the grid is empty.
        /// </summary>
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox combobox = (System.Windows.Forms.ComboBox)sender;
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            // 検索文字列が空欄でない場合、プレースホルダを非表示
            if (searchPaper.Visible)
            {
                placeHolderOff();
            }

            Media selectedMedia = null;
            if ((dataGridView1.Rows.Count != 0) && (dataGridView1_selectedRowID > NotSelectedRowID))
            {
                UInt16 cellLocalID    = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
                UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
                selectedMedia = mediaListViewModel.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
            }
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.CreateDataGridViewDisplayOrder(dataGridView1, t, mediaListColFilterArray, FilterStringFromCombobox(), SearchComboBox.Text, sortString, sortOrder);
            if (SearchComboBox.SelectedIndex < 0)
            {
                mediaListDT.updateHistroryData(SearchComboBox, searchHistoryData);
            }
            mediaListDT.FavoriteIconSet(dataGridView1);

            if (dataGridView1.RowCount > 0)
            {
                if (selectedMedia != null)
                {
                    SetForcusSelectedMediaRow(selectedMedia.Name);
                }
                else
                {
                    dataGridView1.CurrentCell = null;
                    dataGridView1_selectedRowID = NotSelectedRowID;
                }
            }
            else
            {
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
            }
        }
        /// <summary>
        /// Turns a cell's text blue when it contains any space-separated search term, ignoring
        /// case. Empty terms from repeated spaces are skipped. The first matching term ends the
        /// loop.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView datagridview = (DataGridView)sender;
            if (SearchComboBox.Text == "")
            {
                return;
            }
            if (e.Value == null)
            {
                return;
            }
            char splitChar = ' ';
            foreach (string targetString in SearchComboBox.Text.Split(splitChar))
            {
                if (targetString == "")
                {
                    continue;
                }
                string cellValue = e.Value.ToString();
                // The raw value lacks the decimals that the N1/N2 format shows, so they are added
                // before matching. A value of 210 in an N1 column becomes "210.0", which then
                // matches the term "210.0".
                if (e.CellStyle.Format == "N1" && !cellValue.ToUpper().Contains('.'))
                {
                    cellValue = cellValue + ".0";
                }
                if (e.CellStyle.Format == "N2" && !cellValue.ToUpper().Contains('.'))
                {
                    cellValue = cellValue + ".00";
                }
                if (cellValue.ToUpper().Contains(targetString.ToUpper()))
                {
                    e.CellStyle.ForeColor = Color.Blue;
                    return;
                }
            }
        }

        /// <summary>
        /// Each opening clears the list and reloads it from searchHistoryData, so entries added by
        /// typing appear the next time the list opens.
        /// </summary>
        private void comboBox2_DropDown(object sender, EventArgs e)
        {
            placeHolderOff();
            cancelBlinkForm1InputTrayAsync();
            SearchComboBox.Items.Clear();
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.historyComboBoxValueInsert(SearchComboBox, searchHistoryData);
        }

        /// <summary>
        /// Opens the database register window modelessly, owned by this form and kept out of the
        /// taskbar. An open window is activated rather than duplicated. A disposed one is replaced,
        /// with the current column count passed in.
        /// </summary>
        private void ShowMediaDBListButton_Click(object sender, EventArgs e)
        {  
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面:新規追加ボタン押下");
            cancelBlinkForm1InputTrayAsync();
            // 新規ボタンの直前に認証済みであるかどうかを調べる
            Administorator ad = Administorator.GetInstance;
            if (!ad.RequestLogin())
            {
                return;
            }
            
            if (mediaDMForm == null || mediaDMForm.IsDisposed)
            {
                mediaDMForm = new MediaDBForm(this.mediaListDataTableColumn.Length);
                mediaDMForm.Owner = this;
                mediaDMForm.ShowInTaskbar = false;
            }
            if (!mediaDMForm.Visible)
            {
                mediaDMForm.Show();
            }
            else
            {
                mediaDMForm.Activate();
            }

            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.FavoriteIconSet(dataGridView1);
        }

        /// <summary>
        /// Edit: needs a login and a selected row, then passes through the printing check and the
        /// tray-lock check in ExcecuteEdit.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面:編集ボタン押下");
            cancelBlinkForm1InputTrayAsync();
            Administorator ad = Administorator.GetInstance;
            if (!ad.RequestLogin())
            {
                return;
            }
            if (dataGridView1_selectedRowID == -1)
            {
                return;
            }
            ExcecuteEdit();

        }
        /// <summary>
        /// The checks run in order and stop at the first refusal: first the printing state, then
        /// locked trays, and only then the edit dialog opens.
        /// </summary>
        private void ExcecuteEdit()
        {
            if (!ShowPrintingWarningMessage())
            {
                return;
            }
            if (!checkIsEditable())
            {
                return;
            }
            ShowEditForm();
        }
        /// <summary>
        /// Refuses editing when any tray holding this media is locked, and names those trays in a
        /// warning. The names follow a line break, each followed by a space; two locked trays A and
        /// B give the message text + "\nA B ". A media not found in the type-2 catalog counts as
        /// editable.
        /// </summary>
        private bool checkIsEditable()
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            MediaListViewModel mediaListVM = new MediaListViewModel();
            if (dataGridView1_selectedRowID == -1)
            {
                return false;
            }
            UInt16 LocalID    = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
            UInt16 OriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
            Media targetMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(LocalID, OriginalID);

            if (targetMedia == null)
            {
                return true;
            }
            List<InputTray> assignedInputTrayList = inputTrayListViewModel.getInstanceInputTrayList().getAssignedInputTrayList(targetMedia);
            CommonFunctions common = new CommonFunctions();
            bool isTrayLocked = false;
            string trayName = System.Environment.NewLine;
            foreach (InputTray inputTray in assignedInputTrayList)
            {
                if (inputTray.Locked)
                {
                    isTrayLocked = true;
                    trayName = trayName + inputTray.GetLocalizedDrawerName() + " ";
                }
            }
            if (isTrayLocked)
            {
                string warningMessage = common.GetMessageFromMessage_ID("MCT_ERR_TRAYLOCKED_MS");
                warningMessage = warningMessage + trayName;
                msg1 = new ButtonTextCustomizableMessageBox(common.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                msg1.Show(warningMessage, common.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Any data row, but not the header row (-1), opens the adjustment dialog.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != NotSelectedRowID)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面：セルダブルクリック");
                cancelBlinkForm1InputTrayAsync();

                ExecuteAdjust();
            }
        }
        /// <summary>
        /// The login check is skipped in guest mode, so guests can adjust even when RequestLogin
        /// returns false. The dialog is modal and disposed afterwards, so each opening builds it
        /// for the row selected at that time. With no row selected nothing opens.
        /// </summary>
        private void ExecuteAdjust()
        {
            Administorator ad = Administorator.GetInstance;
            if (!ad.RequestLogin() && Setting.AuthMode != Administorator.AUTH_MODE.GUEST)
            {
                return;
            }
            if (!ShowPrintingWarningMessage())
            {
                return;
            }

            if (adjustmentEditForm == null || adjustmentEditForm.IsDisposed)
            {
                if (dataGridView1_selectedRowID >= 0)
                {
                    UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
                    UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
                    MediaListViewModel mediaListVM = new MediaListViewModel();
                    Media selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
                    adjustmentEditForm = new AdjustmentEditForm(selectedMedia , 0, 6);
                }
                else
                {
                    return;
                }
            }
            if (!adjustmentEditForm.Visible)
            {
                using (adjustmentEditForm)
                {
                    adjustmentEditForm.ShowDialog(this);
                    adjustmentEditForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets dataGridView1_selectedRowID to the row holding the media, or to NotSelectedRowID,
        /// and scrolls that row to the top if it is visible but off screen. It does not set
        /// CurrentCell. A null media only clears CurrentCell and leaves the stored index as it is.
        /// </summary>
        private void mediaFocusing(Media selectedMedia)
        {
            if (selectedMedia == null)
            {
                if (dataGridView1.RowCount > 0)
                {
                    dataGridView1.CurrentCell = null;
                }
                
                return;
            }
            //ここでselectedMedia実体あり
            dataGridView1_selectedRowID = searchMediaFromDataGridView(dataGridView1, selectedMedia.LocalID, selectedMedia.OriginalID);

            if (dataGridView1_selectedRowID > NotSelectedRowID)
            {
                if (dataGridView1.Rows[dataGridView1_selectedRowID].Visible && !dataGridView1.Rows[dataGridView1_selectedRowID].Displayed)
                {
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1_selectedRowID;
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Delete button: needs a login and a selected row, then runs deleteMediaFromML.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3:用紙リスト画面:削除ボタン押下");
            cancelBlinkForm1InputTrayAsync();
            Administorator ad = Administorator.GetInstance;
            if (!ad.RequestLogin())
            {
                return;
            }
            if (dataGridView1_selectedRowID == NotSelectedRowID)
            {
                return;
            }
            deleteMediaFromML();
        }

        /// <summary>
        /// Works in two phases. First it refuses if any selected row's media is assigned to, or
        /// swapped into, any tray. Then it asks for a yes/no confirmation and removes every
        /// selected row, not only the tracked row. After removal it saves, rebuilds and clears the
        /// selection.
        /// </summary>
        public void deleteMediaFromML()
        {
            if (dataGridView1_selectedRowID < 0)
            {
                return;
            }
            string mediaNames     = "";  // 削除しようとしている用紙名を並べた文字列
            bool   existError     = false;
            bool   existValueBefor = false;  // 用紙名が1つ以上あるかどうか

            // 現在使用中の用紙かどうかをチェックする
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            List<InputTray> inputTrays = inputTrayList.getInputTrayList();
            // Every tray is checked against every selected row. Names are collected only during
            // the first tray's pass, because existValueBefor becomes true after it, so each name
            // appears once, e.g. "A,B". With no trays, no names are collected and the prompt shows
            // no names.
            foreach (InputTray inputTray in inputTrays)
            {
                if (existError)
                {
                    break;
                }
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    if (row.Index > NotSelectedRowID)
                    {
                        UInt16 LocalId    = Convert.ToUInt16(row.Cells[1].Value);
                        UInt16 OriginalId = Convert.ToUInt16(row.Cells[2].Value);
                        MediaListViewModel mediaListVM = new MediaListViewModel();
                        Media deleteMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(LocalId, OriginalId);

                        if (deleteMedia == inputTray.AssignedMedia || deleteMedia == inputTray.SwappedMedia)
                        {
                            existError = true;
                            break;
                        }
                        else
                        {
                            if (!existValueBefor)
                            {
                                if (mediaNames != "")
                                {
                                    mediaNames += ",";
                                }
                                mediaNames += deleteMedia.Name;

                            }
                        }
                    }
                }
                existValueBefor = true;
            }
            CommonFunctions common = new CommonFunctions();
            if (existError)
            {
                msg1 = new ButtonTextCustomizableMessageBox(common.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                msg1.Show(common.GetMessageFromMessage_ID("MCT_ERR_CANNOTREMOVEMEDIA_MS"), common.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            
            // Only the yes and no buttons are given text, matching MessageBoxButtons.YesNo.
            msg2 = new ButtonTextCustomizableMessageBox(null, null, common.GetMessageFromMessage_ID("MCT_COM_YES_KT"), common.GetMessageFromMessage_ID("MCT_COM_NO_KT"));
            DialogResult result = msg2.Show(common.GetMessageFromMessage_ID("MCT_WRN_CONFIRMREMOVE_MS") + "\n" + mediaNames, common.GetMessageFromMessage_ID("MCT_COM_PAPERDELETE_WT"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                Console.WriteLine("「OK」が選択されました");                
                // 「はい」が押されたときの処理
                Media.OPERATION_RESULT_FOR_MEDIALIB resultForMedialib;
                MediaListViewModel mediaListVM = new MediaListViewModel();
                MediaCatalog mediacatalogType2 = mediaListVM.getInstanceMediaCatalogType2();
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    UInt16 LocalId    = Convert.ToUInt16(row.Cells[1].Value);
                    UInt16 OriginalId = Convert.ToUInt16(row.Cells[2].Value);
                    Media deleteMedia = mediacatalogType2.getMedia(LocalId, OriginalId);
                    resultForMedialib = deleteMedia.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.REMOVE);
                    switch (resultForMedialib)
                    {
                        case Media.OPERATION_RESULT_FOR_MEDIALIB.SUCCESS:
                            Console.WriteLine("Delete SUCCESS");
                            Console.WriteLine("Media Name: " + deleteMedia.Name + "(Org #" + deleteMedia.OriginalID + ", Local #" + deleteMedia.LocalID + ")");
                            break;
                        case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_EXISTED:
                            break;
                        case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_UNKNOWN:
                            break;
                        default:
                            Console.WriteLine("Unknown error");
                            break;
                    }
                    // On one device generation, a successful removal is followed by polling the
                    // catalog every 10 ms, up to 1000 times (about 10 s at most), until the media
                    // is gone, so the rebuild below no longer shows it.
                    if ((common.GetDeviceGen() == CommonFunctions.Gen_XPT1) && (resultForMedialib == Media.OPERATION_RESULT_FOR_MEDIALIB.SUCCESS))
                    {
                        // 用紙の削除が反映されるまで待つ
                        for (int i = 0; i < 1000; i++)
                        {
                            Media tmpMedia = mediacatalogType2.getMedia(LocalId, OriginalId);
                            if (tmpMedia == null)
                            {
                                break;
                            }
                            Thread.Sleep(10);
                        }
                    }
                }
                // Saves the attribute file, then rebuilds the grid and clears the selection,
                // because the deleted rows' indexes no longer apply.
                mediaListVM.writeAttrInfoToFile();

                string deviceName = common.getDeviceName();
                setMediaLibType2TabInfo(deviceName);
                mediaFocusing(updatedMedia);
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
            }            
            else if (result == DialogResult.No)
            {
                Console.WriteLine("「Cancel」が選択されました");
            }
        }

        /// <summary>
        /// Forwards a tray id to the owner form's assignedButtonClickEventCreate when an owner is
        /// set.
        /// </summary>
        public void changeTrayAssignState(byte dkID)
        {
            if (Owner != null)
            {
                (Owner as Form1).assignedButtonClickEventCreate(dkID);
            }

        }

        /// <summary>
        /// Adds the media's tip text to the tooltip only when the mouse-over setting is on and the
        /// cell is a data cell. Rows whose ids are not in the type-2 catalog get no text.
        /// </summary>
        private void DataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            Setting setting = new Setting();
            if (!setting.getMouseOverFuncOnOffSetting())
            {
                return;
            }
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            UInt16 cellLocalID = Convert.ToUInt16(((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value);
            UInt16 cellOriginalID = Convert.ToUInt16(((DataGridView)sender).Rows[e.RowIndex].Cells[2].Value);
            MediaListViewModel mediaListVM = new MediaListViewModel();
            Media selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
            if (selectedMedia != null)
            {
                e.ToolTipText += selectedMedia.getTipToolString();
            }
        } 
        //フォームにマウスオーバーしてマウスホイール動かせなくする
        private void filterComboBox_MouseWheel(object sender, EventArgs e)
        {
            // Cancels the blink and marks the wheel event handled so the combo keeps its
            // selection.
            cancelBlinkForm1InputTrayAsync();
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Opens the create dialog through its parameterless constructor, modally, and disposes it.
        /// Unlike OpenCreateNewMediaForm, it does not rebuild the grid or refocus afterwards; it
        /// only redraws the favorite icons.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 CreateNewMediaForm 起動処理ボタン処理");
            cancelBlinkForm1InputTrayAsync();
            Administorator ad = Administorator.GetInstance;
            if (!ad.RequestLogin())
            {
                return;
            }
            if (this.CreateNewMediaForm == null || this.CreateNewMediaForm.IsDisposed)
            {
                this.CreateNewMediaForm = new CreateNewMediaForm();
            }

            if (!this.CreateNewMediaForm.Visible)
            {
                using (createNewMediaForm)
                {
                    this.CreateNewMediaForm.ShowDialog();
                    this.CreateNewMediaForm.Dispose();
                }
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 CreateNewMediaForm 起動処理ボタン処理Show");
            }
            else
            {
                this.CreateNewMediaForm.Activate();
            }
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.FavoriteIconSet(dataGridView1);
        }

        /// <summary>
        /// Captures the selected media, picks the sort column and advances the three-step order,
        /// then re-applies the display order and finds the media again by name. With nothing
        /// selected, a placeholder Media named "TEMP" stands in and the selection stays cleared.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            cancelBlinkForm1InputTrayAsync();
            if (dataGridView1.RowCount == 0)
            {
                return;
            }
            CommonFunctions common = new CommonFunctions();

            Media selectedMedia = new Media("TEMP");
            if (dataGridView1_selectedRowID > NotSelectedRowID)
            {
                UInt16 LocalID    = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
                UInt16 OriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
                MediaListViewModel mediaListVM = new MediaListViewModel();
                selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(LocalID, OriginalID);
            }
            // A click on a different column restarts that column's cycle at 0.
            if (lastSortColumn != e.ColumnIndex)
            {
                sortOrder = 0;
                lastSortColumn = e.ColumnIndex;
            }
            // A click on header 0 sorts by the favorite column's header text. Any other column
            // clears the sort glyph on column 0.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                sortString = dataGridView1.Columns[dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index].HeaderText;
            }
            else
            {
                dataGridView1.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
                sortString = dataGridView1.Columns[e.ColumnIndex].HeaderText;
            }
            // For example, three clicks on one column give 1, then 2, then 0 with an empty
            // sortString, which means unsorted. With the log filter active, the third click keeps
            // the log column sorted at step 2 instead.
            switch (sortOrder)
            {
                case 0:
                    sortOrder = 1;
                    break;
                case 1:
                    sortOrder = 2;
                    break;
                case 2:
                    if (filterComboBox.SelectedIndex != 0 && filterComboBox.SelectedItem.ToString() == dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText)
                    {
                        sortString = dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText;
                        sortOrder = 2;
                        lastSortColumn = dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].Index;
                    }
                    else
                    {
                        sortOrder = 0;
                        sortString = "";
                    }
                    break;
            }
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.CreateDataGridViewDisplayOrder(dataGridView1, t, mediaListColFilterArray, FilterStringFromCombobox(), SearchComboBox.Text, sortString, sortOrder);
            mediaListDT.FavoriteIconSet(dataGridView1);
            if (dataGridView1_selectedRowID == NotSelectedRowID)
            {
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
            }
            else
            {
                SetForcusSelectedMediaRow(selectedMedia.Name);
            }
        }


        /// <summary>
        /// Picks the first row whose paper-name cell equals the given name and makes column 3 of
        /// that row current. With no match, foundResult[0] throws IndexOutOfRangeException, which
        /// clears the selection. Any other exception is logged and also clears it.
        /// </summary>
        public void SetForcusSelectedMediaRow(string selectedAdjust)
        {
            CommonFunctions commonFunc = new CommonFunctions();
            try
            {
                DataGridViewRow[] foundResult = dataGridView1.Rows.Cast<DataGridViewRow>().Where(x => (String)x.Cells[commonFunc.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Value == selectedAdjust).ToArray();
                dataGridView1.CurrentCell = dataGridView1[3, foundResult[0].Index];
                dataGridView1_selectedRowID = foundResult[0].Index;
            }

            catch (IndexOutOfRangeException eio)
            {
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
                Console.WriteLine(eio.Message);
            }
            catch (Exception ex)
            {
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 SetForcusSelectedMediaRow Exception:" + ex.Message);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, ex.StackTrace);
                Console.WriteLine(ex.Message);                
            }
        }

        public int Form1BlinkButtonStatus { get => form1BlinkButtonStatus; set => form1BlinkButtonStatus = value; }

        /// <summary>
        /// Awaiting an already completed task continues on the same thread, so the rest runs on the
        /// UI thread. While the status is 1, the button stops the blink and waits for blinkTask,
        /// ignoring its exceptions. Otherwise it starts a blink for the selected row's media and
        /// sets the status to 1.
        /// </summary>
        private async void button3_ClickAsync(object sender, EventArgs e)
        {
            await Task.CompletedTask.ConfigureAwait(false);
            if (form1BlinkButtonStatus == 1)
            {
                cancelBlinkForm1InputTrayAsync();
                try
                {

                    if (blinkTask != null)
                    {
                        blinkTask.Wait();
                        blinkTask = null;
                    }
                }
                catch (Exception ex)
                {
                    string methodName = MethodBase.GetCurrentMethod().Name;
                    AggregateException exception = ex as AggregateException;
                }

                return;
            }

            if (dataGridView1_selectedRowID < 0)
            {
                return;
            }

            UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
            UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
            MediaListViewModel mediaListVM = new MediaListViewModel();
            MediaCatalog mediaCatalog = mediaListVM.getInstanceMediaCatalogType2();
            Media selectedMedia = mediaCatalog.getMedia(cellLocalID, cellOriginalID);
            CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
            CancellationToken cToken = cancelTokenSource.Token;
            cancelTokenSourceGlobal = cancelTokenSource;
            // Tray flags for the selected media. The owner's blink task receives the same array.
            int[] feedCheckFlg = new int[256];
            selectedMedia.confirmTrayStateSetMediaOrNot(feedCheckFlg);
            blinkTask = Task.Run(() => (Owner as Form1).blinkButtonAsync(selectedMedia, feedCheckFlg, cToken, cancelTokenSource, this.Name), cToken);
            form1BlinkButtonStatus = 1;

        }
        /// <summary>
        /// A click on the form always resets the status and passes the latest token source to the
        /// owner's blinkCancel, even when no blink was started.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            form1BlinkButtonStatus = 0;
            if (Owner != null)
            {
                (Owner as Form1).blinkCancel(cancelTokenSourceGlobal);
            }

        }

        /// <summary>
        /// Called at the start of most user actions. The status is reset before the owner is told,
        /// so repeated calls after the first do nothing until a new blink starts.
        /// </summary>
        private void cancelBlinkForm1InputTrayAsync()
        {
            if (form1BlinkButtonStatus == 1)
            {
                form1BlinkButtonStatus = 0;
                if (Owner != null)
                {
                    (Owner as Form1).blinkCancel(cancelTokenSourceGlobal);
                }
            }
        }
        /// <summary>
        /// Sets each control's Text from its message ID and keeps the ID in Tag. It is called from
        /// both the constructor and Form3_Load.
        /// </summary>
        private void initContName()
        {
            CommonFunctions common = new CommonFunctions();

            // 用紙を登録する項目
            RegisterFromDBButton.Text = common.GetMessageFromMessage_ID("MCT_PALIST_REGISTFROMDB_KT");
            RegisterFromDBButton.Tag = "MCT_PALIST_REGISTFROMDB_KT";

            // 調整…項目
            AdjButton.Text = common.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            AdjButton.Tag = "MCT_COM_ADJUST_KT";

            // 編集項目
            EditButton.Text = common.GetMessageFromMessage_ID("MCT_PALIST_EDIT_KT");
            EditButton.Tag = "MCT_PALIST_EDIT_KT";

            // 複製...項目
            DuplicateButton.Text = common.GetMessageFromMessage_ID("MCT_PALIST_DUPLICATE_KT");
            DuplicateButton.Tag = "MCT_PALIST_DUPLICATE_KT";


            // 新規追加...項目
            CreateNewButton.Text = common.GetMessageFromMessage_ID("MCT_PALIST_REGISTPAPER_KT");
            CreateNewButton.Tag = "MCT_PALIST_REGISTPAPER_KT";

            // 削除項目
            DeleteButton.Text = common.GetMessageFromMessage_ID("MCT_PALIST_DELETE_KT");
            DeleteButton.Tag = "MCT_PALIST_DELETE_KT";


            // 閉じる項目
            CloseButton.Text = common.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            CloseButton.Tag = "MCT_COM_CLOSE_KT";


            // プレースホルダー
            searchPaper.Text = common.GetMessageFromMessage_ID("MCT_COM_SEARCH_TX");
            searchPaper.Tag = "MCT_COM_SEARCH_TX";

            // タイトル名
            this.Text = common.GetMessageFromMessage_ID("MCT_COM_MDCONCPL_WT");
            this.Tag = "MCT_COM_MDCONCPL_WT";
        }
        /// <summary>
        /// Choosing the log filter (any index but 0) forces a sort on the log column at step 2.
        /// Leaving it while that sort is active clears the sort. The selected media is then found
        /// again by name after re-filtering, or the selection is cleared.
        /// </summary>
        private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            CommonFunctions common = new CommonFunctions();
            if (filterComboBox.SelectedIndex != 0 && filterComboBox.SelectedItem.ToString() == dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText)
            {
                sortString = dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText;
                sortOrder = 2;
            }
            if (filterComboBox.SelectedItem.ToString() != common.GetMessageFromMessage_ID("MCT_COM_LOG_TX") && sortString == common.GetMessageFromMessage_ID("MCT_COM_LOG_TX"))
            {
                sortString = "";
                sortOrder = 0;
            }
            Media selectedMedia = null;
            if ((dataGridView1.RowCount > 0) && (dataGridView1_selectedRowID != NotSelectedRowID))
            {
                UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
                UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                selectedMedia = mediaListViewModel.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
            }

            mediaListDT.CreateDataGridViewDisplayOrder(dataGridView1, t, mediaListColFilterArray, FilterStringFromCombobox(), SearchComboBox.Text, sortString, sortOrder);
            mediaListDT.FavoriteIconSet(dataGridView1);
            if (dataGridView1.RowCount > 0 && selectedMedia != null)
            {
                SetForcusSelectedMediaRow(selectedMedia.Name);
            }
            else
            {
                dataGridView1.CurrentCell = null;
                dataGridView1_selectedRowID = NotSelectedRowID;
            }
        }
        /// <summary>
        /// Right-clicks on data cells select only that cell and record its position. Column 0 opens
        /// the favorites menu; any other column opens the tray menu. Each menu is shown and then
        /// moved to the pointer.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }
            DataGridViewCell cell = dataGridView1[e.ColumnIndex, e.RowIndex];
            cell.Selected = true;
            dataGridView1.ClearSelection();
            cell.Selected = true;
            selectedRowIndexForContextMenuStirp = e.RowIndex;
            selectedColumnIndexForContextMenuStrip = e.ColumnIndex;

            if (e.ColumnIndex == 0)
            {
                //クリックされた行のオブジェクトを取り出す
                UInt16 cellLocalID = Convert.ToUInt16(((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value);
                UInt16 cellOriginalID = Convert.ToUInt16(((DataGridView)sender).Rows[e.RowIndex].Cells[2].Value);
                MediaListViewModel mediaListVM = new MediaListViewModel();
                Media selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
                ToolStripMenuItem[] favoritesItem = new ToolStripMenuItem[11];
                CommonFunctions common = new CommonFunctions();
                // The menu is rebuilt on every right-click. Item 0 stands for "no favorites", and
                // one item follows per favorite, in list order.
                contextMenuStrip1.Items.Clear();
                favoritesItem[0] = new ToolStripMenuItem();
                favoritesItem[0].Text = common.GetMessageFromMessage_ID("MCT_COM_NOSETTING_TX");
                contextMenuStrip1.Items.Add(favoritesItem[0]);
                FavoriteGroup favoriteGroup = new FavoriteGroup();
                int i = 1;
                foreach (Favorite favorite in favoriteGroup.getFavoriteList())
                {
                    favoritesItem[i] = new ToolStripMenuItem();
                    favoritesItem[i].Text = favorite.Name;
                    favoritesItem[i].Image = favoriteGroup.favoriteIconResource(favorite.IconID).ToBitmap();
                    // Favorite is a bit mask. With Favorite 5 (binary 101), the favorite with Id 4
                    // is checked because 5 & 4 = 4, while Id 2 is not.
                    if ((selectedMedia.Favorite & (uint)favorite.Id) != 0)
                    {
                        favoritesItem[i].Checked = true;
                    }
                    contextMenuStrip1.Items.Add(favoritesItem[i]);
                    i++;
                }
                contextMenuStrip1.Show();
                contextMenuStrip1.Top = Control.MousePosition.Y;//Y座標の指定
                contextMenuStrip1.Left = Control.MousePosition.X;//X座標の指定
            }
            else  //InputTray選択画面を開く。
            {
                CreateInputTrayContextMenu();
                contextMenuStrip2.Show();
                contextMenuStrip2.Top = Control.MousePosition.Y;//Y座標の指定
                contextMenuStrip2.Left = Control.MousePosition.X;//X座標の指定
            }
        }
        /// <summary>
        /// Rebuilds the tray menu for the right-clicked media. It creates fresh items for all 256
        /// ids, names the items of known trays, and then walks the TrayIdList values in enum order,
        /// adding each tray whose flag shows the media is set. If none is set, a single message
        /// item is added.
        /// </summary>
        private void CreateInputTrayContextMenu()
        {
            // 選択された用紙から対象となる用紙インスタンスの取得
            UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[1].Value);
            UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[2].Value);
            MediaListViewModel mediaListVM = new MediaListViewModel();
            Media selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);

            // 定義されているトレイ名を表示して選択させたい。
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();

            // 以前からメニューに登録されていた内容を消す。
            contextMenuStrip2.Items.Clear();

            // inputTrayItemのインスタンスを生成する。
            for (int i = 0; i < 256; i++)
            {
                inputTrayItem[i] = new ToolStripMenuItem();
            }
            // 入力装置名とアイコンを登録する
            CommonFunctions common = new CommonFunctions();
            foreach (InputTray inputTray in inputTrayList.getInputTrayList())
            {
                inputTrayItem[inputTray.TrayID].Text = inputTray.GetLocalizedDrawerName();
                inputTrayItem[inputTray.TrayID].Image = inputTray.GetDrawerImageIcon();
            }

            // 各トレイにinputTrayItemが登録されていれば、その入力装置名をメニューに登録する

            int[] checkFlg = new int[256];
            int flg = 0;    // 選択した用紙が登録されている入力装置の数を初期化
            selectedMedia.confirmTrayStateSetMediaOrNot(checkFlg); // 選択した用紙が登録されている入力装置の数を調べる
            foreach (int i in Enum.GetValues(typeof(Constants.TrayIdList)))
            {
                int checkindex = i;
                // For this one device name, the walk swaps 101 with 141 and 102 with 142. At the
                // enum position of 141 it checks and adds tray 101, and the reverse, which
                // exchanges their places in the menu.
                if(common.getDeviceName() == "iPC270")
                {
                    if (checkindex == 141)
                    {
                        checkindex = 101;
                    }
                    else if (checkindex == 142)
                    {
                        checkindex = 102;
                    }
                    else if (checkindex == 101)
                    {
                        checkindex = 141;
                    }
                    else if (checkindex == 102)
                    {
                        checkindex = 142;
                    }
                }
                if (checkFlg[checkindex] == 1)
                {
                    contextMenuStrip2.Items.Add(inputTrayItem[checkindex]);
                    flg = 1;
                }
            }
            if (flg == 0)
            {
                contextMenuStrip2.Items.Add(common.GetMessageFromMessage_ID("MCT_COM_CNNTSET_TX"));
            }
        }

        /// <summary>
        /// Maps the clicked text to a favorite Id, where the "no setting" item matches none and
        /// gives 0. It then toggles that bit, saves, copies the new mask into the matching row of
        /// `t`, re-filters and notifies MainViewModel listeners.
        /// </summary>
        private void ContextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[1].Value);
            UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[2].Value);
            MediaListViewModel mediaListVM = new MediaListViewModel();
            Media selectedMedia = mediaListVM.getInstanceMediaCatalogType2().getMedia(cellLocalID, cellOriginalID);
            uint selectFavoriteID = 0;
            FavoriteGroup favoriteGroup = new FavoriteGroup();
            foreach (Favorite favorite in favoriteGroup.getFavoriteList())
            {
                if (favorite.Name == e.ClickedItem.Text)
                {
                    selectFavoriteID = (uint)favorite.Id;
                    break;
                }
            }
            CommonFunctions common = new CommonFunctions();
            // With Id 0 this test is always true, so the call below replaces the mask with 0 and
            // clears every favorite.
            if ((selectedMedia.Favorite & selectFavoriteID) == 0)
            {
                if (selectFavoriteID == 0)
                {
                    mediaListVM.updateFavoriteMedia(selectedMedia, selectFavoriteID);
                }
                else
                {
                    mediaListVM.updateAddFavoriteMedia(selectedMedia, selectFavoriteID);
                }
            }
            else
            {
                // Clears only the clicked bit. For example, Favorite 5 with Id 4 gives 5 & ~4 = 1.
                uint dataID = selectedMedia.Favorite & ~selectFavoriteID;
                mediaListVM.updateFavoriteMedia(selectedMedia, dataID);
            }

            mediaListVM.writeAttrInfoToFile();

            // The grid has one extra leading column compared with `t`, whose columns 0 and 1 hold
            // the ids shown in grid cells 1 and 2. The favorite column's index is therefore one
            // less in the table; for example, grid column 4 becomes table column 3.
            int intTemp = dataGridView1.Columns[common.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index - 1;
            foreach (DataRow dr in t.Rows)
            {
                if ((Convert.ToUInt16(dr[0]) == selectedMedia.LocalID) && (Convert.ToUInt16(dr[1]) == selectedMedia.OriginalID))
                {
                    dr[intTemp] = selectedMedia.Favorite;
                    break;
                }
            }
            MediaListDataTableManagement mediaListDT = new MediaListDataTableManagement();
            mediaListDT.CreateDataGridViewDisplayOrder(dataGridView1, t, mediaListColFilterArray, FilterStringFromCombobox(), SearchComboBox.Text, sortString, sortOrder);
            mediaListDT.FavoriteIconSet(dataGridView1);
            dataGridView1.ClearSelection();
            dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[intTemp].Selected = true;
            MainViewModel mainVM = new MainViewModel();
            mainVM.SendEventForUpdateViewInfo(null);
        }

        /// <summary>
        /// Assigns the right-clicked media to every tray whose localized name equals the clicked
        /// text. It then records use counts and history, saves, and notifies MainViewModel
        /// listeners. Finally it makes column 3 of the right-clicked row current.
        /// </summary>
        private void ContextMenuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // 現在選択されている用紙を特定する
            UInt16 cellLocalID = Convert.ToUInt16(dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[1].Value);
            UInt16 cellOriginalID = Convert.ToUInt16(dataGridView1.Rows[selectedRowIndexForContextMenuStirp].Cells[2].Value);
            MediaListViewModel mediaListVM = new MediaListViewModel();
            MediaCatalog mediaCatalog = mediaListVM.getInstanceMediaCatalogType2();
            Media selectedMedia = mediaCatalog.getMedia(cellLocalID, cellOriginalID);
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();

            //定義されているトレイ名を探す
            foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                if (inputTray.GetLocalizedDrawerName() == e.ClickedItem.Text)
                {
                    // Tray 212 takes another path. The media becomes the tray's SwappedMedia,
                    // AssignedTray is cleared, and the tray is assigned the catalog's not-assigned
                    // media.
                    if (inputTray.TrayID == 212)
                    {
                        //EJEDrawerの差し込まれてしまった用紙を登録（差し込まれてしまった用紙を解除する機能はメディアマネージャーには存在しない）
                        inputTray.AssignedTray = false;
                        inputTray.SwappedMedia = selectedMedia;
                        //InputTray登録削除
                        inputTray.assignToInputTray(mediaCatalog.getNotAssignedMedia());
                    }
                    else
                    {
                        //指定のトレイに用紙を登録する
                        inputTray.assignToInputTray(selectedMedia);
                    }
                    mediaListVM.countUpUseHistory(selectedMedia);
                    mediaListVM.updateUseHistory(selectedMedia);
                    mediaListVM.writeAttrInfoToFile();
                    MainViewModel mainVM = new MainViewModel();
                    mainVM.SendEventForUpdateViewInfo(null);
                }
            }
            dataGridView1.CurrentCell = dataGridView1[3, selectedRowIndexForContextMenuStirp];
            dataGridView1_selectedRowID = selectedRowIndexForContextMenuStirp;
        }


        /// <summary>
        /// Anchors the grid to all sides and the buttons to the bottom. It computes the width
        /// threshold for Form3_Resize and restores the last saved size, or 450×598 when either
        /// dimension is stored as 0.
        /// </summary>
        private void initFormSize()
        {
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            RegisterFromDBButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            EditButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            AdjButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            DuplicateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CreateNewButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            DeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // A sum of button edges, widths and gaps. For example, RegisterFromDB ending at 100,
            // three gaps of 27, four 75-px buttons and a grid right margin of 3 give 100 + 81 +
            // 300 + 3 = 484.
            FormWidthToFixButton = RegisterFromDBButton.Right + ButtonMargin + AdjButton.Size.Width + EditButton.Size.Width + DeleteButton.Size.Width + ButtonMargin + CloseButton.Size.Width + ButtonMargin + dataGridView1.Margin.Right; //この値以下にならない

            Setting setting = new Setting();
            int lastWidth = setting.getlastTimeFormWidth();
            int lastHeight = setting.getlastTimeFormHeight();
            if (lastWidth != 0 && lastHeight != 0)
            {
                this.Size = new Size(lastWidth,lastHeight);
            }
            else
            {
                this.Size = new Size(450, 598);
            }
        }

        /// <summary>
        /// Saves only in the Normal window state, so a maximized or minimized size is never stored.
        /// Position keys are written only after a move. Size and every column width are written on
        /// each save.
        /// </summary>
        private void backupFormSizeAndPointData()
        {

            if(WindowState == FormWindowState.Normal)
            {
                Setting setting = new Setting();
                if (initFormLocation != this.Location)
                {
                    setting.updateSettingFile("lastTimeFormDisplayPointX", this.Location.X.ToString(), "Setting.csv");
                    setting.updateSettingFile("lastTimeFormDisplayPointY", this.Location.Y.ToString(), "Setting.csv");
                }
                setting.updateSettingFile("lastTimeFormWidth", this.Width.ToString(), "Setting.csv");
                setting.updateSettingFile("lastTimeFormHeight", this.Height.ToString(), "Setting.csv");

                for (int num = 0; num < dataGridView1.ColumnCount; num++)
                {
                    string COLUMNWIDTH = "Form3DataGridVewColumn" + num.ToString();
                    setting.updateSettingFile(COLUMNWIDTH, this.dataGridView1.Columns[num].Width.ToString(), "Setting.csv");
                }
            }
        }
        /// <summary>
        /// Returns true, allowing the change, when no row is selected. It returns false with a
        /// warning when a tray holding the selected media reports state 13. ExecuteAdjust and
        /// ExcecuteEdit stop on false.
        /// </summary>
        private bool ShowPrintingWarningMessage()
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();

            if (dataGridView1_selectedRowID == -1)
            {
                return true;
            }

            if (dataGridView1.RowCount < dataGridView1_selectedRowID)
            {
                return true;
            }

            UInt16 LocalId = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
            UInt16 OriginalId = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
            
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            MediaCatalog mediaCatalog = mediaListViewModel.getInstanceMediaCatalogType2();
            Media selectedMedia = mediaCatalog.getMedia(LocalId, OriginalId);

            foreach (InputTray inputTray in inputTrayList.getInputTrayList())
            {
                if ((inputTray.AssignedMedia == selectedMedia) && (inputTray.GetTrayState() == 13))
                {
                    msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                    msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_CANNOTCHANGEMEDIA_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// placeHolderを非表示にして検索文字列のTextBoxにフォーカスを合わせる
        /// </summary>
        private void placeHolderOff()
        {
            // Focus moves first so that typing goes straight to the search box once the
            // placeholder is hidden.
            SearchComboBox.Focus();
            searchPaper.Visible = false;

        }

        /// <summary>
        /// placeHolderを表示する
        /// </summary>
        private void placeHolderOn()
        {
            searchPaper.Visible = true;
        }

        /// <summary>
        /// placeHolderをクリックしたとき実行する
        /// </summary>
        private void searchPaper_TextClicked(object sender, System.EventArgs e)
        {
            placeHolderOff();
        }

        /// <summary>
        /// フィルター条件のコンボボックス設定に応じて、用紙リストの表示の条件を出力します。
        /// </summary>
        /// <returns> "ALL","LOG"または、個別のお気に入番号を返す</returns>
        public string FilterStringFromCombobox()
        {
            string FilterString = "";
            CommonFunctions common = new CommonFunctions();
            if (filterComboBox.SelectedItem.ToString() == common.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX"))
            {
                FilterString = common.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX");
            }
            else if (filterComboBox.SelectedItem.ToString() == common.GetMessageFromMessage_ID("MCT_COM_LOG_TX"))
            {
                FilterString = common.GetMessageFromMessage_ID("MCT_COM_LOG_TX");
            }
            else
            {
                FavoriteGroup favoriteGroup = new FavoriteGroup();
                foreach (Favorite favorite in favoriteGroup.getFavoriteList())
                {
                    if (filterComboBox.SelectedItem.ToString() == favorite.Name)
                    {
                        FilterString = favorite.Id.ToString();
                        break;
                    }
                }
            }
            return FilterString;
        }

        /// <summary>
        /// Comboboxの中身をリセットして、再度表示させる。
        /// </summary>
        public void InitFilterCombobox()
        {
            CommonFunctions common = new CommonFunctions();
            string filterComboBoxSelectedItem = "";
            if (filterComboBox.Items.Count != 0)
            {
                filterComboBoxSelectedItem = filterComboBox.SelectedItem.ToString();
            }
            filterComboBox.Items.Clear();

            filterComboBox.Items.Add(common.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX"));
            FavoriteGroup favoriteGroup = new FavoriteGroup();
            foreach (Favorite favorite in favoriteGroup.getFavoriteList())
            {
                filterComboBox.Items.Add(favorite.Name);
            }
            filterComboBox.Items.Add(common.GetMessageFromMessage_ID("MCT_COM_LOG_TX"));
            if (filterComboBoxSelectedItem == "")
            {
                filterComboBox.SelectedIndex = 0;
            }
            else
            {
                filterComboBox.SelectedItem = filterComboBoxSelectedItem;
            }
        }
        private void comboBox2_Leave(object sender, EventArgs e)
        {
            // The placeholder comes back only when the search box is left empty.
            if (SearchComboBox.Text == "")
            {
                placeHolderOn();
            }
        }

        /// <summary>
        /// Limits column 3 so it cannot push past the grid. With a 450-px grid and a 32-px column
        /// 0, its width is capped at 450 − 32 − 16 = 402.
        /// </summary>
        private void dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (dataGridView1.Columns.Count > 3)
            {
                if (dataGridView1.Columns[3].Width >= dataGridView1.Width - dataGridView1.Columns[0].Width - 16)
                {
                    dataGridView1.Columns[3].Width = dataGridView1.Width - dataGridView1.Columns[0].Width - 16;
                }
            }
        }

        /// <summary>
        /// Applies the same column-3 cap when the grid itself is resized.
        /// </summary>
        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            if (dataGridView1.Columns.Count > 3)
            {
                if (dataGridView1.Columns[3].Width >= dataGridView1.Width - dataGridView1.Columns[0].Width - 16)
                {
                    dataGridView1.Columns[3].Width = dataGridView1.Width - dataGridView1.Columns[0].Width - 16;
                }
            }
        }

        /// <summary>
        /// Above the threshold, Close moves to the grid's right edge, and the Adjust, Edit and
        /// Delete buttons are centred in the gap after RegisterFromDB, anchored right. Below it,
        /// they are packed from the left with ButtonMargin gaps and anchored left. Only these four
        /// buttons are moved.
        /// </summary>
        private void Form3_Resize(object sender, EventArgs e)
        {
            Size clientSize = this.ClientSize;
            if (clientSize.Width > FormWidthToFixButton)
            {
                int originalButtonPoint = this.dataGridView1.Right - this.CloseButton.Size.Width;
                this.CloseButton.Location = new Point(originalButtonPoint, this.CloseButton.Location.Y);
                int moveButtonPoint = this.CloseButton.Left - this.CloseButton.Margin.Left;
                int judgeMargin = this.RegisterFromDBButton.Right + this.RegisterFromDBButton.Margin.Right;
                int canUseWidth = moveButtonPoint - judgeMargin;
                int haveWidth = this.AdjButton.Size.Width + this.AdjButton.Margin.Left + this.AdjButton.Margin.Right
                        + this.EditButton.Size.Width + this.EditButton.Margin.Left + this.EditButton.Margin.Right
                        + this.DeleteButton.Size.Width + this.DeleteButton.Margin.Left + this.DeleteButton.Margin.Right;
                // Half of the spare width goes before the group. For example, a usable width of
                // 290 and buttons plus margins of 243 give (290 − 243) / 2 = 23.
                int margin = (canUseWidth - haveWidth) / 2;

                int fixPointForSecondButton = this.RegisterFromDBButton.Right + this.RegisterFromDBButton.Margin.Right + margin;
                this.AdjButton.Location = new Point(fixPointForSecondButton + this.AdjButton.Margin.Left, this.AdjButton.Location.Y);
                int fixPointForThirdButton = this.AdjButton.Right + this.AdjButton.Margin.Right + this.EditButton.Margin.Left;
                this.EditButton.Location = new Point(fixPointForThirdButton, this.AdjButton.Location.Y);
                int fixPointForFourthButton = this.EditButton.Right + this.EditButton.Margin.Right + this.DeleteButton.Margin.Left;
                this.DeleteButton.Location = new Point(fixPointForFourthButton, this.AdjButton.Location.Y);
                this.AdjButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.EditButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.DeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
            else
            {
                int fixCheckPointForSecondButton = this.RegisterFromDBButton.Right + ButtonMargin;
                int fixPointForSecondButton = fixCheckPointForSecondButton + this.AdjButton.Margin.Left;
                this.AdjButton.Location = new Point(fixPointForSecondButton, this.AdjButton.Location.Y);
                int fixPointForThirdButton = this.AdjButton.Right + this.AdjButton.Margin.Right + this.EditButton.Margin.Left;
                this.EditButton.Location = new Point(fixPointForThirdButton, this.AdjButton.Location.Y);
                int fixPointForFourthButton = this.EditButton.Right + this.EditButton.Margin.Right + this.DeleteButton.Margin.Left;
                this.DeleteButton.Location = new Point(fixPointForFourthButton, this.AdjButton.Location.Y);
                int fixCheckPointForFifthButton = this.DeleteButton.Right + this.DeleteButton.Margin.Right + ButtonMargin;
                this.CloseButton.Location = new Point(fixCheckPointForFifthButton, this.DeleteButton.Location.Y);
                this.AdjButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.EditButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.DeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
        }

        /// <summary>
        /// Runs the same adjust path as a double-click, without the double-click's header-row check
        /// or blink cancel.
        /// </summary>
        private void adjButton_Click(object sender, EventArgs e)
        {
            ExecuteAdjust();
        }
    }
}

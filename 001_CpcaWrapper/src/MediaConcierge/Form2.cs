/*
 * Shows the registered media list for one input tray and lets the user inspect a medium's
 * adjustment state, open the adjustment dialogs and assign the medium to the tray. The constructor
 * stores the deck ID in the static dkID, picks the initial medium from the tray and calls
 * updateForm2, which builds DataTable t through setMediaLibInfo, filters and sorts it into
 * dataGridView1, and tags each row as registerable or not. Mouse and arrow-key handlers move
 * dataGridView1_selectedRowID over registerable rows only. mediaInfoUpdate then copies that row's
 * IDs into selectedMediaLocalID/OriginalID, and SetParamValueForEachLabel reloads selectedMedia
 * and the status labels. Filter text, search text, sortString and sortOrder are shared by every
 * grid rebuild. A MainViewModel callback, marshalled to the UI thread, reruns updateForm2 until
 * the handler is removed on OK, Cancel or close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Diagnostics;

using MediaConcierge.Properties;

namespace MediaConcierge
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// The static constructor is empty, so the static dkID starts at 0 until an instance
        /// constructor that takes a deck ID assigns it.
        /// </summary>
        static Form2()
        {
        }
        /// <summary>
        /// Returned by searchMediaFromDataGridView when no row matches. Callers test it with
        /// "greater than", so every real row index of 0 or more counts as found.
        /// </summary>
        private const int NotSelectedRowID = -1;

        // 用紙リスト行の登録可否
        private const int CanRegister = 1;
        /// <summary>
        /// confirmTrayStateSetMediaOrNot writes CanRegister or CantRegister into a per-deck array,
        /// and setDetaGridViewInvalidPaperColor copies the result into each row's Tag. That method
        /// stores CanRegister as the int 1 but CantRegister as the string "2". Every check
        /// therefore compares Tag.ToString() with CanRegister.ToString() or
        /// CantRegister.ToString(), so either stored form matches.
        /// </summary>
        private const int CantRegister = 2;

        /// <summary>
        /// Compared with InputTray.TrayID in button4_Click. A tray with this ID is unassigned and
        /// keeps the chosen medium as SwappedMedia instead of getting it assigned directly.
        /// </summary>
        private const int AdfTrayID = 212;
        /// <summary>
        /// Value of InputTray.GetTrayState() that blocks both assignment and editing. It is checked
        /// in button4_Click and ShowPrintingWarningMessage.
        /// </summary>
        private const byte TrayStatePrinting = 13;
        /// <summary>
        /// Compared with Setting.AuthMode. When they match, checkIsEditable leaves only
        /// otherSettingButton enabled, and otherSettingButton_Click continues even if the login
        /// request is refused.
        /// </summary>
        private const int AuthModeOff = 3;
        /// <summary>
        /// Mode argument passed to the adjustment dialogs that take one: the auto and manual
        /// image-position and transfer-voltage forms and AdjustmentEditForm.
        /// </summary>
        private const int DispMode = 4;
        /// <summary>
        /// Mode argument passed to CreateMediaListDataTable when setMediaLibInfo fills DataTable t.
        /// </summary>
        private const int AppMode = 2;

        // ソート順
        private const int SortNone = 0;
        /// <summary>
        /// Column header clicks step sortOrder through SortNone, SortAsc, SortDesc and back to
        /// SortNone. The log filter is the exception: it pins the order at SortDesc.
        /// </summary>
        private const int SortAsc = 1;
        private const int SortDesc = 2;

        /// <summary>
        /// Column definitions for DataTable t. This array, dataGridViewTextBoxColumn and
        /// mediaListColFilterArray are allocated together the first time setMediaLibInfo runs,
        /// sized by the engine's column count, and reused afterwards.
        /// </summary>
        private System.Data.DataColumn[] mediaListDataTableColumn;
        private DataGridViewImageColumn mediaListDataTableImageColumn;
        private DataGridViewTextBoxColumn[] dataGridViewTextBoxColumn;
        /// <summary>
        /// Stays null until the first setMediaLibInfo call. The combo-box handlers check it so they
        /// do nothing while the constructor is still filling the combo boxes.
        /// </summary>
        private object[] mediaListColFilterArray;

        /// <summary>
        /// オーバーロード用のメッセージボックス
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1;

        // GUI
        public FrmAdjHint frmAdjHint;

        /// <summary>
        /// Each adjustment dialog field is reused only while it is not disposed. Its click handler
        /// disposes it after ShowDialog returns, so the next click builds a new dialog for whatever
        /// medium is selected then.
        /// </summary>
        public  FrmAdjGross frmAdjGross;
        public FrmAdjCurl frmAdjCurl;
        public FrmAdj2ndTransV frmAdj2ndTransV;
        public FrmAdjAuto2ndTransV FrmAdjAuto2ndTransV;
        public FrmAdjFoldPosition frmAdjFoldPosition;
        public FrmAdjPickUpAir frmAdjPickUpAir;
        public FrmAdjEndToner frmAdjEndToner;
        public AdjustmentEditForm adjustmentEditForm;
        public FrmAdjImgPosition frmAdjImgPosition;
        public FrmAdjAutoImgPosition frmAdjAutoImgPosition;

        /// <summary>
        /// Static, so every Form2 instance shares it. Constructing a second form with another deck
        /// ID changes the deck the first form reads in every later lookup.
        /// </summary>
        public static byte dkID;
        /// <summary>
        /// IDs of the medium the tray had when the form opened. The constructor copies them into
        /// the selected-ID pair before any drag-and-drop override.
        /// </summary>
        public ushort trayAssignedMediaLocalID;
        public ushort trayAssignedMediaOriginalID;
        /// <summary>
        /// Local and original ID of the medium in the detail panel. SetParamValueForEachLabel and
        /// checkIsEditable look the medium up in the catalogs by this pair.
        /// </summary>
        public ushort selectedMediaLocalID;
        public ushort selectedMediaOriginalID;
        /// <summary>
        /// Reloaded from the catalogs by every SetParamValueForEachLabel call. It is the medium
        /// that OK assigns and that the adjustment dialogs receive.
        /// </summary>
        private Media selectedMedia;
        /// <summary>
        /// Grid row index of the selected medium, or -1 for none. It starts at 0 as an int field
        /// default, which lets the constructor's mediaInfoUpdate(1) call pass its guard before any
        /// row exists.
        /// </summary>
        private int dataGridView1_selectedRowID;

        /// <summary>
        /// Holds SortNone, SortAsc or SortDesc. Some handlers assign the literal values 0 and 2
        /// instead of the named constants.
        /// </summary>
        private int sortOrder = 0;
        /// <summary>
        /// Ten search-history slots, filled from the history file by
        /// readHistoryDataFormSearchHistoryFile. They feed the search combo's drop-down and are
        /// updated by updateHistroryData.
        /// </summary>
        private string[] searchHistoryData = new string[10];
        /// <summary>
        /// Header text of the column the list is sorted by. The empty string means no sort column.
        /// </summary>
        private string sortString = "";

        /// <summary>
        /// Starts at a value that matches no column index, so the first header click always counts
        /// as a new column and starts from SortNone.
        /// </summary>
        private int lastSortColumn = 1000;

        // Viewへの情報更新のコールバック
        private MainViewModel.UpdateViewInfoEventHandler updateViewEventHandler;

        /// <summary>
        /// Signature used with Control.Invoke to run updateForm2 on the UI thread.
        /// </summary>
        private delegate void updateForm2Delegate(System.EventArgs e);
        /// <summary>
        /// Backing table for the media list. setMediaLibInfo rebuilds it, and each
        /// CreateDataGridViewDisplayOrder call filters and sorts it into dataGridView1.
        /// </summary>
        System.Data.DataTable t = new System.Data.DataTable("用紙リスト");

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Form2()
        {
            // Registers the view-update callback but sets up no deck. dkID keeps whatever value
            // the static field already holds.
            MainViewModel mainViewModel = new MainViewModel();
            updateViewEventHandler = new MainViewModel.UpdateViewInfoEventHandler(callbackUpdateViewInfoForm2);
            mainViewModel.setUpdateViewInfoEventHandler(updateViewEventHandler);

            // InitializeComponent must run before initContName, because initContName writes Text
            // and Tag on the controls it creates.
            InitializeComponent();
            initContName();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form2(byte MediaDeckID)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2:用紙編集画面:表示");

            MainViewModel mainViewModel = new MainViewModel();
            updateViewEventHandler = new MainViewModel.UpdateViewInfoEventHandler(callbackUpdateViewInfoForm2);
            mainViewModel.setUpdateViewInfoEventHandler(updateViewEventHandler);

            InitializeComponent();
            initContName();

            // Set before any tray lookup, because every later method finds its tray and
            // registration slot through this static.
            dkID = MediaDeckID;

            InputTrayList inputTrayListAccessor = new InputTrayListViewModel().getInstanceInputTrayList();
            InputTray inputTray = inputTrayListAccessor.getInputTray(dkID);

            // Without a tray the constructor returns before the filter combo is filled and the
            // grid is built. Form2_Load then finds zero rows and skips the column setup.
            if (inputTray == null)
            {
                return;
            }
            else
            {
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                CommonFunctions comFunc = new CommonFunctions();

                // wheelで回る項目を変更してしまわないように
                InitFilterCombobox();

                // Marks wheel events over the filter combo as handled, so scrolling cannot change
                // its selection and trigger a list rebuild.
                filterComboBox.MouseWheel += new MouseEventHandler(this.comboBox1_MouseWheel);
                // Fills searchHistoryData in place; the next call copies those entries into the
                // search combo.
                mediaListViewModel.readHistoryDataFormSearchHistoryFile(searchHistoryData);

                MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
                mediaListDataTableManagement.historyComboBoxValueInsert(SearchComboBox, searchHistoryData);

                // Picks the initial medium. An assigned tray gives its assigned medium. An
                // unassigned tray gives its SwappedMedia, which button4_Click stores for the tray
                // with AdfTrayID, or the catalog's not-assigned placeholder when there is none.
                if (inputTray.AssignedMedia != null)
                {
                    if (inputTray.AssignedTray == true)
                    {
                        selectedMedia = inputTray.AssignedMedia;
                    }
                    else
                    {
                        if (inputTray.SwappedMedia == null)
                        {
                            // 割り当て解除
                            MediaCatalog mediaCatalogType2 = mediaListViewModel.getInstanceMediaCatalogType2();
                            selectedMedia = mediaCatalogType2.getNotAssignedMedia();
                        }
                        else
                        {
                            selectedMedia = inputTray.SwappedMedia;
                        }
                    }

                    // The window title becomes the tray's localized drawer name.
                    this.Text = inputTray.GetLocalizedDrawerName();

                    // With no medium the constructor returns before updateForm2, so the list stays
                    // empty.
                    if (selectedMedia == null)
                    {
                        return;
                    }

                    // Both ID pairs start equal. Only the selected pair changes afterwards, from
                    // grid selection or a dropped medium.
                    trayAssignedMediaLocalID = selectedMedia.LocalID;
                    trayAssignedMediaOriginalID = selectedMedia.OriginalID;
                    selectedMediaLocalID = trayAssignedMediaLocalID;
                    selectedMediaOriginalID = trayAssignedMediaOriginalID;

                    // Loads selectedMedia from the catalogs and fills the adjusted/not-adjusted
                    // labels for the tray's medium.
                    SetParamValueForEachLabel();

                    // DnD対応
                    if (inputTray.DroppedMedia != null)
                    {
                        // A medium dropped onto the tray replaces the selection.
                        // mediaInfoUpdate(1) keeps these IDs instead of reading them from the grid
                        // row, then refreshes the labels.
                        selectedMediaLocalID = inputTray.DroppedMedia.LocalID;
                        selectedMediaOriginalID = inputTray.DroppedMedia.OriginalID;

                        mediaInfoUpdate(1); // Updateにしない仕様になった。
                        // Cleared so the drop is applied only by this one form opening.
                        inputTray.DroppedMedia = null;
                    }
                    
                }
                else
                {
                    /// 未割在紙選択（空トレイでOkボタン押下）はさせないのでここのelseはパスされます。

                    adjCurlButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
                    // The existing comment says this branch is not reached. If it were, all three
                    // buttons would show the not-adjusted text in place of their button captions.
                    adjGlossButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
                    adjCocrtendTnrButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
                }

                // Builds the table and grid, tags the rows, refreshes the labels and focuses the
                // selected row. Every constructor path that found a tray and did not return early
                // reaches this call.
                updateForm2(null);  // 内部でUpdateするから削除できないとおもう。
            }
        }

        /// <summary>
        /// Linear scan that compares column 1 with the local ID and column 2 with the original ID
        /// as strings, and returns the first matching row. For example, LocalID 5 and OriginalID 0
        /// match a row whose cells read "5" and "0". Rows before the match are skipped.
        /// </summary>
        private int searchMediaFromDataGridView(DataGridView searchDataGridView, ushort LocalID, ushort OriginalID)
        {
            for (int i = 0; i < searchDataGridView.RowCount; i++)
            {
                if (LocalID.ToString() == searchDataGridView.Rows[i].Cells[1].Value.ToString() &&
                     OriginalID.ToString() == searchDataGridView.Rows[i].Cells[2].Value.ToString())
                {
                    return i;
                }
            }

            return NotSelectedRowID;
        }

        /// <summary>
        /// Form2_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form2_Load(object sender, EventArgs e)
        {
            // まずキーボードでの操作時のタブ移動対象を明確化する
            dataGridView1.CurrentCell = null;

            // Delegates compare equal by target and method, so this new instance still matches the
            // one registered in the constructor when it is later passed to
            // deleteUpdateViewInfoEventHandler.
            MainViewModel mainViewModel = new MainViewModel();
            updateViewEventHandler = new MainViewModel.UpdateViewInfoEventHandler(callbackUpdateViewInfoForm2);
            
            // 選択した用紙が編集中の用紙と同じトレイに割り当てられている場合
            // もしくはウィンドウを開いたメインが認証OFFのMain画面の場合
            // 用紙を編集できないように、入力を無効にする
            checkIsEditable();

            CommonFunctions comFunc = new CommonFunctions();

            // 画面に表示する文字のFontを確認する
            System.Drawing.Font form2Font = comFunc.getFormFont(Control.DefaultFont);

            // Collected before the form font changes. Each control gets the font explicitly
            // instead of relying on inheritance from the form.
            Control[] commonControlSet = comFunc.GetAllControls(this);
            this.Font = form2Font;

            // Debug
            CommonFunctionsDebug comFDebug = new CommonFunctionsDebug();
            comFDebug.OutputRyouikiListItemName(this);

            foreach (Control tmpControl in commonControlSet)
            {
                if (tmpControl != null)
                {
                    tmpControl.Font = form2Font;
                    comFDebug.OutputRyouikiListItemData(tmpControl);    // Debug
                }
            }

            Setting set = new Setting();

            // Column formats are looked up by localized header names, which exist only once the
            // grid has been built. An empty grid stops here, before the placeholder fallback and
            // the icon checks.
            if(dataGridView1.RowCount == 0)
            {
                return ;
            }

            // getInchMmSetting false gives two decimals (N2), true gives one (N1).
            // dataGridView1_CellFormatting pads unpadded values to match these formats before
            // comparing search words.
            if (set.getInchMmSetting() == false)
            {
                dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].DefaultCellStyle.Format = "N2";
                dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].DefaultCellStyle.Format = "N2";
            }
            else
            {
                dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_WIDTH_TX")].DefaultCellStyle.Format = "N1";
                dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_HEIGHT_TX")].DefaultCellStyle.Format = "N1";
            }

            // Sets every row's Tag and greys unregisterable rows. It also calls mediaFocusing
            // itself.
            setDetaGridViewInvalidPaperColor();

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.FavoriteIconSet(dataGridView1);

            mediaFocusing();

            // Category カラムのサイズが AutoSize だった状態に戻ってしまうので、
            // 以下のコードを追加。やることは同じ。
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            // Keeps the favourite icon column from shrinking below 32 pixels once the row header
            // sizing mode is reapplied.
            dataGridView1.Columns[0].MinimumWidth = 32;

            // When no medium was chosen, the not-assigned placeholder is used, so the ID and icon
            // checks below have an object to read.
            if (selectedMedia == null)
            {
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                MediaCatalog mediaCatalogType2 = mediaListViewModel.getInstanceMediaCatalogType2();
                selectedMedia = mediaCatalogType2.getNotAssignedMedia();
            }

            // IDs 0/0 identify the not-assigned placeholder. It cannot be edited or assigned, so
            // the edit buttons and OK are disabled.
            if (selectedMedia.LocalID == 0 && selectedMedia.OriginalID == 0)
            {
                setAllMediaPrmributeEditable(false);
                this.okButton.Enabled = false;
            }

            // Broadcasts a view update. This form's own handler is still registered, so
            // callbackUpdateViewInfoForm2 can run updateForm2 here as well.
            mainViewModel.SendEventForUpdateViewInfo(null);

            // Builds a medium combining the selected medium with this deck's tray size, and the
            // auto-adjustment checks below judge that medium.
            Media media = (new CommonFunctions()).MakeMediaFromMediaAndInputTraySize(this.selectedMedia, dkID);

            // 快適モード設定に依存
            if (comFunc.CanExecuteAutoAdjImagePosition(media) == CommonFunctions.CE_NG)
            {
                // The first failing check picks the tooltip. If auto image-position adjustment is
                // refused, that message is shown. Otherwise, if the medium cannot go to the
                // sensing unit tray, that message is shown. The icon stays hidden only when both
                // checks pass. The same three-way choice is repeated in deckDisabled,
                // mediaFocusing and mediaInfoUpdate.
                toolTip1.SetToolTip(this.iiconBox1, comFunc.GetMessageFromMessage_ID("MCT_COM_SENCADJNOT_TC"));
                this.iiconBox1.Visible = true;
            }
            else if (!EngineInfo.CanOutputToSensingUnitTray(media))
            {
                toolTip1.SetToolTip(this.iiconBox1, comFunc.GetMessageFromMessage_ID("MCT_COM_SENCTSTPTRY_TC"));
                this.iiconBox1.Visible = true;
            }
            else
                this.iiconBox1.Visible = false;

            // iiconBox2 keeps the tooltip initContName gave it and is shown only when automatic
            // transfer-voltage adjustment is refused.
            if (comFunc.CanExecuteAutoAdj2ndTransV(media) == CommonFunctions.CE_NG)
                this.iiconBox2.Visible = true;
            else
                this.iiconBox2.Visible = false;

            // ヒントボタンは対応機種以外には表示しない
            string deviceName = comFunc.getDeviceName();
            // The hint button stays hidden, as InitializeComponent left it, unless the device name
            // equals one of these two exact strings.
            if (deviceName.Equals("iPC10K") || deviceName.Equals("iPC10010"))
                this.hintButton.Visible = true;

            // 検索combobox選択しない
            filterComboBox.Select();
        }

        /// <summary>
        /// Form2_Closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form2_Closed(object sender, FormClosedEventArgs e)
        {
            Console.WriteLine("Form2 Closedイベントが呼ばれました");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2 Closedイベントが呼ばれました");
            // Removes the view-update handler so later broadcasts no longer reach this closed
            // form.
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.deleteUpdateViewInfoEventHandler(updateViewEventHandler);
        }

        /// <summary>
        /// Formを非活性にする。
        /// </summary>
        public void deckDisabled()
        {
            // Locks the whole form. otherSettingButton is re-enabled for any medium whose LocalID
            // is nonzero, so those settings stay reachable. selectedMedia must be set before this
            // is called.
            setAllMediaPrmributeEditable(false);
            if (selectedMedia.LocalID == 0)
            {
                otherSettingButton.Enabled = false;
            }
            else
            {
                otherSettingButton.Enabled = true;
            }
            okButton.Enabled = false;
            filterComboBox.Enabled = false;
            SearchComboBox.Enabled = false;
            dataGridView1.Enabled = false;

            Media selectedMediaForButtonText = (new CommonFunctions()).MakeMediaFromMediaAndInputTraySize(this.selectedMedia, dkID);

            // 快適モード設定に依存
            if ((new CommonFunctions()).CanExecuteAutoAdjImagePosition(selectedMediaForButtonText) == CommonFunctions.CE_NG)
            {
                toolTip1.SetToolTip(this.iiconBox1, (new CommonFunctions()).GetMessageFromMessage_ID("MCT_COM_SENCADJNOT_TC"));
                this.iiconBox1.Visible = true;
            }
            else if (!EngineInfo.CanOutputToSensingUnitTray(selectedMediaForButtonText))
            {
                toolTip1.SetToolTip(this.iiconBox1, (new CommonFunctions()).GetMessageFromMessage_ID("MCT_COM_SENCTSTPTRY_TC"));
                this.iiconBox1.Visible = true;
            }
            else
                this.iiconBox1.Visible = false;

            if ((new CommonFunctions()).CanExecuteAutoAdj2ndTransV(selectedMediaForButtonText) == CommonFunctions.CE_NG)
                this.iiconBox2.Visible = true;
            else
                this.iiconBox2.Visible = false;
        }

        #region 割り当てボタン
        /// <summary>
        /// 割り当てボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2:用紙編集画面:割り当てボタン押下");

            try
            {
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                MediaCatalog mediaCatalogType2 = mediaListViewModel.getInstanceMediaCatalogType2();

                InputTrayList inputTrayListAccessor = new InputTrayListViewModel().getInstanceInputTrayList();
                InputTray inputTray = inputTrayListAccessor.getInputTray(dkID);
                byte inputTrayState = inputTray.GetTrayState();
                CommonFunctions commonFunc = new CommonFunctions();
                
                // While the tray is printing, a warning is shown and the form stays open with
                // nothing changed.
                if (inputTrayState == TrayStatePrinting)
                {
                    msg1 = new ButtonTextCustomizableMessageBox(
                                        commonFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT"),
                                        null,
                                        null,
                                        null);

                    msg1.Show(commonFunc.GetMessageFromMessage_ID("MCT_ERR_CANTTRAYPACHANGE_MS"),
                                commonFunc.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                // Indexed by deck ID, and a byte dkID always falls within 0 to 255.
                // setRegisterableInputTray runs first, then confirmTrayStateSetMediaOrNot fills
                // the array for the selected medium.
                int[] setOrNot = new int[256];
                this.selectedMedia.setRegisterableInputTray();
                this.selectedMedia.confirmTrayStateSetMediaOrNot(setOrNot);

                // A medium that cannot be registered on this deck closes the form with no
                // assignment and no history update.
                if (setOrNot[dkID] != CanRegister)
                {
                    Close();
                    return;
                }

                // トレイ割り当て解除の場合は用紙IDが0なのでID取得してセットする。
                if (inputTray.TrayID == AdfTrayID)
                {
                    // For this tray the chosen medium is stored as SwappedMedia while the
                    // placeholder is assigned. The next constructor run reads SwappedMedia back
                    // because AssignedTray is false.
                    inputTray.AssignedTray = false;
                    inputTray.SwappedMedia = this.selectedMedia;
                    inputTray.assignToInputTray(mediaCatalogType2.getNotAssignedMedia());
                }
                else if (inputTray.assignToInputTray(this.selectedMedia) == false)
                {
                    // If the assignment fails the form stays open, and use history is not counted.
                    return;
                }

                // ユーザー利用履歴を作成する
                mediaListViewModel.countUpUseHistory(this.selectedMedia);

                // 更新
                mediaListViewModel.updateUseHistory(this.selectedMedia);
                mediaListViewModel.writeAttrInfoToFile();
                
                // 用紙一覧画面の割当ボタンの状態を更新
                MainViewModel mainViewModel = new MainViewModel();
                // Tells the main list to refresh its assign buttons. This form is still registered
                // at this point, so its own updateForm2 may also run.
                mainViewModel.SendEventForUpdateViewInfo(null);

                mediaFocusing();    // dataGridView1 のハイライト更新
                setDetaGridViewInvalidPaperColor();

                // Removes the handler before Close so no update arrives while the form is closing.
                mainViewModel.deleteUpdateViewInfoEventHandler(updateViewEventHandler);
                Close();
            }
            catch (Exception ex)
            {
                #region Exception handling
                // Argument errors are logged at normal level and anything else as critical. Either
                // way the form is closed unless it is already disposed.
                if (ex is ArgumentException)
                {
                    Console.WriteLine("Form2 入力パラメータエラー " + ex.Message);
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2 入力パラメータエラー " + ex.Message);
                }
                else
                {
                    Console.WriteLine("Form2 " + ex.ToString());
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, ex.ToString());
                }

                // close時にexception発生したら表示する。閉じる
                if (this.IsDisposed)
                {
                    return;
                }
                Close();
                #endregion
            }
        }

        #endregion

        #region 初期フォーカス関係
        /// <summary>
        /// Selects the grid row that holds selectedMedia, scrolls it to the top and keeps the
        /// current column when one exists. If the medium is not in the filtered list, no cell is
        /// selected. The icon state is recomputed at the end.
        /// </summary>
        private void mediaFocusing()
        {
            if (this.selectedMedia != null)
            {
                dataGridView1_selectedRowID = searchMediaFromDataGridView(this.dataGridView1,
                                                                            this.selectedMedia.LocalID,
                                                                            this.selectedMedia.OriginalID);

                if (dataGridView1_selectedRowID > NotSelectedRowID)
                {
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1_selectedRowID;

                    if (dataGridView1.CurrentCell != null)
                        dataGridView1.CurrentCell = dataGridView1[dataGridView1.CurrentCell.ColumnIndex, dataGridView1_selectedRowID];
                    else
                        dataGridView1.CurrentCell = dataGridView1[0, dataGridView1_selectedRowID];
                }
                else
                {
                    //見つからなかったら未選択に変更
                    dataGridView1.CurrentCell = null;
                }
            }
            else
            {
                dataGridView1.CurrentCell = null;
            }

            // The icon checks repeat on every focus change, so they follow each new selection and
            // list rebuild.
            Media selectedMediaForButtonText = (new CommonFunctions()).MakeMediaFromMediaAndInputTraySize(this.selectedMedia, dkID);

            // 快適モード設定に依存
            if ((new CommonFunctions()).CanExecuteAutoAdjImagePosition(selectedMediaForButtonText) == CommonFunctions.CE_NG)
            {
                toolTip1.SetToolTip(this.iiconBox1, (new CommonFunctions()).GetMessageFromMessage_ID("MCT_COM_SENCADJNOT_TC"));
                this.iiconBox1.Visible = true;
            }
            else if (!EngineInfo.CanOutputToSensingUnitTray(selectedMediaForButtonText))
            {
                toolTip1.SetToolTip(this.iiconBox1, (new CommonFunctions()).GetMessageFromMessage_ID("MCT_COM_SENCTSTPTRY_TC"));
                this.iiconBox1.Visible = true;
            }
            else
                this.iiconBox1.Visible = false;

            if ((new CommonFunctions()).CanExecuteAutoAdj2ndTransV(selectedMediaForButtonText) == CommonFunctions.CE_NG)
                this.iiconBox2.Visible = true;
            else
                this.iiconBox2.Visible = false;
        }
        #endregion

        #region 用紙リスト初期化
        private void setMediaLibInfo(string engineName)
        {
            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2 setMediaLibInfo");
            try
            {
                // The engine name decides how many columns the list has. The arrays are sized only
                // on the first call, so later calls assume the same count.
                int DataGridViewColumnSize = MediaListDataTableManagement.GetDataGridViewColumnSize(engineName);
                
                if (mediaListDataTableColumn == null)
                {
                    mediaListDataTableColumn = new System.Data.DataColumn[DataGridViewColumnSize];
                    dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn[DataGridViewColumnSize];
                    mediaListColFilterArray = new object[DataGridViewColumnSize];
                }

                // Defines the columns, attaches them to the grid and table t, then fills t for the
                // engine.
                mediaListDataTableManagement.CreateMediaListDataTableColumn(engineName, mediaListDataTableColumn);

                mediaListDataTableManagement.AddDataColumnsToDataGridView(this.dataGridView1,
                                                               this.t,
                                                               mediaListDataTableColumn,
                                                               dataGridViewTextBoxColumn);

                mediaListDataTableManagement.CreateMediaListDataTable(this.t, engineName, AppMode);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2 setMediaLibType2TabInfo：Foreach後");

                // dataGirdViewにデータを設定
                mediaListDataTableManagement.CreateDataGridViewDisplayOrder(this.dataGridView1,
                                                                            this.t,
                                                                            mediaListColFilterArray,
                                                                            FilterStringFromCombobox(),
                                                                            this.SearchComboBox.Text,
                                                                            sortString,
                                                                            sortOrder);

                mediaListDataTableManagement.CreateDataGridVewFavoriteIconColumn(this.dataGridView1,
                                                                                mediaListDataTableImageColumn);

                mediaListDataTableManagement.SetDataGridViewParamType2(this.dataGridView1);

                setDetaGridViewInvalidPaperColor();
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2 setMediaLibType2TabInfo：end");
            }
            catch (Exception ex)
            {
                // Any failure is logged with only its message, and the grid keeps whatever was
                // built before the exception.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form2:" + ex.Message);
            }
        }
        #endregion

        #region dataGridView用イベント
        /// <summary>
        /// Runs after the grid has moved its selection on a click. If the clicked row is
        /// unregisterable, or has no Tag, the current cell goes back to the previously selected
        /// row, or is cleared when there is none.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = ((DataGridView)sender).HitTest(e.X, e.Y);
            //不正RowIndex
            if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
            {
                return;
            }
            //選択不可なセルがクリックされた場合
            if (dataGridView1.Rows[hit.RowIndex].Tag == null
                || dataGridView1.Rows[hit.RowIndex].Tag.ToString() == CantRegister.ToString())
            {
                if (dataGridView1_selectedRowID == -1)
                {
                    dataGridView1.CurrentCell = null;
                }
                else
                {
                    dataGridView1.CurrentCell = dataGridView1[dataGridView1.CurrentCell.ColumnIndex, dataGridView1_selectedRowID];
                }
                return;
            }
        }

        //クリック時に当該用紙の情報を表示するためのメソッド
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only registerable rows are accepted. Their index becomes the selection, OK is
            // enabled and the detail panel is refreshed from the row's IDs.
            DataGridView.HitTestInfo hit = ((DataGridView)sender).HitTest(e.X, e.Y);
            //不正RowIndex
            if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
            {
                return;
            }
            //選択不可なセルがクリックされた場合
            if (dataGridView1.Rows[hit.RowIndex].Tag == null
                || dataGridView1.Rows[hit.RowIndex].Tag.ToString() == CantRegister.ToString())
            {
                return;
            }
            dataGridView1_selectedRowID = hit.RowIndex;

            okButton.Enabled = true;
            mediaInfoUpdate(0);
        }

        //カーソルキーで移動した時に当該用紙の情報を表示するためのメソッド
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow-key selection that skips unregisterable rows. The grid's own arrow handling
            // runs after this handler unless e.Handled is set, and moves one row further. So the
            // current cell is placed one row short of the target. For example, with row 3
            // selected, rows 4 and 5 unregisterable and row 6 registerable, pressing Down gives
            // skipRow 3 and selectedRowID 6. The current cell goes to row 5, and the grid then
            // moves it to row 6.
            DataGridView dgv = (DataGridView)sender;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int skipRow = 0;   //選択から除外する行数
                if (dataGridView1_selectedRowID > -1)
                {
                    //次行 ↓ 
                    if (e.KeyCode == Keys.Down && dataGridView1_selectedRowID < dataGridView1.RowCount - 1)
                    {
                        skipRow = 1;
                        while (dataGridView1_selectedRowID + skipRow <= dataGridView1.RowCount - 1)
                        {
                            // Each Tag is compared as a string, which covers both the int and
                            // string forms stored for the two states.
                            if (dataGridView1.Rows[dataGridView1_selectedRowID + skipRow].Tag.ToString() == CanRegister.ToString())
                            {
                                break;
                            }
                            skipRow++;
                        }
                        //最終行までNG
                        if (dataGridView1_selectedRowID + skipRow == dataGridView1.RowCount)
                        {
                            // Every row below is unregisterable, so the selection stays put. The
                            // key is marked handled so the grid does not move onto a greyed row.
                            dataGridView1.CurrentCell = dataGridView1[dgv.CurrentCell.ColumnIndex, dataGridView1_selectedRowID];
                            e.Handled = true;
                            return;
                        }
                    }
                    //前行 ↑ 
                    if (e.KeyCode == Keys.Up && dataGridView1_selectedRowID > 0)
                    {
                        skipRow = 1;
                        while (dataGridView1_selectedRowID - skipRow >= 0)
                        {
                            if (dataGridView1.Rows[dataGridView1_selectedRowID - skipRow].Tag.ToString() == CanRegister.ToString())
                            {
                                break;
                            }
                            skipRow++;
                        }
                        //最終行までNG
                        if (dataGridView1_selectedRowID - skipRow == -1)
                        {
                            // Every row above is unregisterable, so the method returns without
                            // updating the index or the detail panel.
                            return;
                        }
                    }
                    if (e.KeyCode == Keys.Down && dataGridView1_selectedRowID < dataGridView1.RowCount - 1)
                    {
                        dataGridView1_selectedRowID = dataGridView1_selectedRowID + skipRow;
                        dataGridView1.CurrentCell = dataGridView1[dgv.CurrentCell.ColumnIndex, dataGridView1_selectedRowID - 1];
                    }
                    if (e.KeyCode == Keys.Up && dataGridView1_selectedRowID > NotSelectedRowID)
                    {
                        dataGridView1_selectedRowID = dataGridView1_selectedRowID - skipRow;
                        dataGridView1.CurrentCell = dataGridView1[dgv.CurrentCell.ColumnIndex, dataGridView1_selectedRowID + 1];
                    }
                }
                // Reads the IDs of the newly selected row and refreshes the detail panel and
                // icons.
                mediaInfoUpdate(0);
            }
        }
        #endregion

        /// <summary>
        /// 用紙リスト選択時に、用紙情報表示部の情報を更新する
        /// ※有効な情報だった場合）
        /// </summary>
        /// <param name="updatestate"></param>
        private void mediaInfoUpdate(int updatestate)
        {
            // With no selected row nothing is updated.
            if (dataGridView1_selectedRowID < 0)
            {
                return;
            }

            // Mode 0 reads the IDs from the selected grid row and rechecks editability. Any other
            // mode keeps the IDs already set, as the constructor does after a drag-and-drop.
            if (updatestate == 0)
            {
                selectedMediaLocalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[1].Value);
                selectedMediaOriginalID = Convert.ToUInt16(dataGridView1.Rows[dataGridView1_selectedRowID].Cells[2].Value);
                // Runs before the label refresh, because SetParamValueForEachLabel can disable the
                // buttons again for placeholder or Type1-only media.
                checkIsEditable();
            }
            SetParamValueForEachLabel();

            // Unlike the other icon checks, this one builds the tray-size medium with
            // MakeMediaFromMediaAndInputTraySizeOnly.
            Media selectedMediaForButtonText = (new CommonFunctions()).MakeMediaFromMediaAndInputTraySizeOnly(this.selectedMedia, dkID);

            // 快適モード設定に依存
            if ((new CommonFunctions()).CanExecuteAutoAdjImagePosition(selectedMediaForButtonText) == CommonFunctions.CE_NG)
            {
                toolTip1.SetToolTip(this.iiconBox1, (new CommonFunctions()).GetMessageFromMessage_ID("MCT_COM_SENCADJNOT_TC"));
                this.iiconBox1.Visible = true;
            }
            else if (!EngineInfo.CanOutputToSensingUnitTray(selectedMediaForButtonText))
            {
                toolTip1.SetToolTip(this.iiconBox1, (new CommonFunctions()).GetMessageFromMessage_ID("MCT_COM_SENCTSTPTRY_TC"));
                this.iiconBox1.Visible = true;
            }
            else
                this.iiconBox1.Visible = false;

            if ((new CommonFunctions()).CanExecuteAutoAdj2ndTransV(selectedMediaForButtonText) == CommonFunctions.CE_NG)
                this.iiconBox2.Visible = true;
            else
                this.iiconBox2.Visible = false;
        }

        /// <summary>
        /// ラベルの調整済・未調整情報を（再）表示する
        /// </summary>
        private void SetParamValueForEachLabel()
        {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            MediaCatalog mediaCatalogType2 = mediaListViewModel.getInstanceMediaCatalogType2();

            // The Type2 catalog is searched first. A medium found only in the Type1 catalog is
            // still shown, but with editing and OK disabled. If neither catalog has it, every
            // value label is blanked and the form is locked.
            selectedMedia = mediaCatalogType2.getMedia(selectedMediaLocalID, selectedMediaOriginalID);

            if (selectedMedia == null)
            {
                MediaCatalog mediaCatalogType1 = mediaListViewModel.getInstanceMediaCatalogType1();
                this.selectedMedia = mediaCatalogType1.getMedia(selectedMediaLocalID, selectedMediaOriginalID);

                if (selectedMedia == null)
                {
                    //ほんとは開けないようにしたいが無理っぽ。Type2でエラー処理しなくてもいいように選択無しの場合はフィールドやlabelを空白に
                    paperNameValueLabel.Text = "";
                    adjCurlAdjustedLabel.Text = "";
                    adjGlossBlackAdjustedLabel.Text = "";
                    adjCocrtendTnrAdjustedLabel.Text = "";
                    adjImgPosAdjustedLabel.Text = "";
                    adjCarrierAirAdjustedLabel.Text = "";
                    adjTpBiasAdjustedLabel.Text = "";
                    adjFldAdustedLabel.Text = "";
                    setAllMediaPrmributeEditable(false);
                    this.okButton.Enabled = false;
                    return;
                }

                setAllMediaPrmributeEditable(false);
                this.okButton.Enabled = false;
            }

            CommonFunctions comFunc = new CommonFunctions();

            // The placeholder's stored name is replaced by its localized text. Other names are
            // shown unchanged.
            if (this.selectedMedia.Name == "Not Assigned")
            {
                paperNameValueLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOASSIGN_TX");
            }
            else
                paperNameValueLabel.Text = this.selectedMedia.Name;

            String notAjusted = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            String ajusted = comFunc.GetMessageFromMessage_ID("MCT_COM_AJUSTED_TX");

            // Each label shows GetAjustedNotajustedString applied to whether that parameter group
            // still has its default values.
            adjCurlAdjustedLabel.Text = mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CURL_CORRECT_LEVEL));
            adjGlossBlackAdjustedLabel.Text = mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_GROSS));
            adjCocrtendTnrAdjustedLabel.Text = mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_END_TONNER));

            // 画像位置調整
            adjImgPosAdjustedLabel.Text = mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION));

            // 用紙ファンの風量調整
            adjCarrierAirAdjustedLabel.Text = mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_PICKUP_AIR));

            // 二次転写電圧調整
            adjTpBiasAdjustedLabel.Text = mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_2ND_TRANS_VOLT));

            // 中綴じ関連設定
            if ((mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FOLD)) == ajusted) ||
                (mediaListViewModel.GetAjustedNotajustedString(this.selectedMedia.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_SADDLE)) == ajusted))
            {
                adjFldAdustedLabel.Text = ajusted;
            }
            else
            {
                adjFldAdustedLabel.Text = notAjusted;
            }

            // 用紙編集ボタンはnot assignedの時は編集不可にする。
            if (this.selectedMedia.LocalID == 0 && this.selectedMedia.OriginalID == 0)
            {
                setAllMediaPrmributeEditable(false);
            }
        }

        #region 内部で使用するメソッド

        /// <summary>
        /// 用紙リスト情報更新のコールバック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void callbackUpdateViewInfoForm2(object sender, System.EventArgs e)
        {
            // Can be called from a non-UI thread. Invoke runs updateForm2 on the UI thread and
            // waits for it to finish. If the form is already disposed, the ObjectDisposedException
            // is logged and the update is dropped.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2:callback is called");
            Console.WriteLine("called updateViewInfoForm2");
            string threadName = System.Threading.Thread.CurrentThread.Name;

            Console.WriteLine("現在のスレッドは[" + threadName + "]");

            updateForm2Delegate myUpdateForm2 = new updateForm2Delegate(updateForm2);
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(myUpdateForm2, new object[] { e });
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2 InvokeRequired is false");
                    updateForm2(e);
                }
            }
            catch (ObjectDisposedException ode)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form2:" + ode.Message);
            }
        }

        /// <summary>
        /// Form2（編集用紙選択画面）情報更新用メソッド
        /// </summary>
        /// <param name="e"></param>
        private void updateForm2(EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form2:updated");
            Console.WriteLine("called updateForm2");
            string threadName = System.Threading.Thread.CurrentThread.Name;

            Console.WriteLine("現在のスレッドは[" + threadName + "]");
            // A disposed form is skipped, because the rebuild touches its controls.
            if (this.IsDisposed)
            {
                return;
            }
            CommonFunctions comFunc = new CommonFunctions();
            string engineName = comFunc.getDeviceName();
            // Rebuilds table t from the catalog, then refilters it into the grid with the current
            // filter, search text and sort.
            setMediaLibInfo(engineName);
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.CreateDataGridViewDisplayOrder(this.dataGridView1, this.t, mediaListColFilterArray, FilterStringFromCombobox(), this.SearchComboBox.Text, sortString, sortOrder);

            setDetaGridViewInvalidPaperColor();

            mediaListDataTableManagement.FavoriteIconSet(dataGridView1);

            // Owner must be null or a Form1, because any other owner type makes this cast throw.
            Form1 form1 = (Form1)Owner;
            if (form1 != null)
            {
                setDetaGridViewInvalidPaperColor();
            }

            // Reloads selectedMedia and the labels, so changes made elsewhere while the form is
            // open are shown.
            SetParamValueForEachLabel();

            // Form2を開いているときに背面でやり直し登録が行われた場合
            // 変更後の用紙にfocusが当たるようにする
            mediaFocusing();

            // Repopulates the filter combo and keeps its selection. Setting the selection raises
            // comboBox1_SelectedIndexChanged, which rebuilds the grid once more once
            // mediaListColFilterArray exists.
            InitFilterCombobox();
        }

        /// <summary>
        /// 用紙更新情報をFormに反映する
        /// </summary>
        /// <param name="editedMedia">update media</param>
        private void updateEditedMediaToMediaLib(Media editedMedia)
        {
            InputTrayList inputTrayListAccessor = new InputTrayListViewModel().getInstanceInputTrayList();
            InputTray d2kDspInputTray = inputTrayListAccessor.getInputTray(dkID); // 表示対象デッキのinputtray
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            MediaCatalog mediaCatalogType2 = mediaListViewModel.getInstanceMediaCatalogType2();

            // 現在割当られているメディアがよばれることがあるので別途Notの紙を取得しておく。
            if (mediaCatalogType2.getNotAssignedMedia() == null)
            {
                Console.WriteLine("updateEditedMediaToMediaLib: mediaForNotAssign is null");
                throw new FormatException();
            }

            // 更新前に変更対象のメディアに割り当られているトレイをlistにダンプしておく
            List<InputTray> inputTray = inputTrayListAccessor.getAssignedInputTrayList(editedMedia);
            if ((int)editedMedia.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE) == 0)
                Console.WriteLine("updated MediaLib({0})", editedMedia.Name);
            else
                Console.WriteLine("fail to update MediaLib({0})", editedMedia.Name);

            // dumpしておいたトレイに編集後の情報を再アサイン
            foreach (InputTray tmp in inputTray)
            {
                tmp.assignToInputTray(editedMedia);
            }
        }

        /// <summary>
        /// 用紙編集ボタンの有効無効を設定する。
        /// </summary>
        /// <param name="value">有効無効するboolean</param>
        private void setAllMediaPrmributeEditable(Boolean value)
        {
            // Enables or disables all nine edit buttons, including the hint and other-settings
            // buttons. Callers that want otherSettingButton to stay usable enable it again
            // afterwards.
            this.adjCurlButton.Enabled = value;
            this.adjCocrtendTnrButton.Enabled = value;
            this.adjGlossButton.Enabled = value;
            this.adjTpBiasButton.Enabled = value;
            this.otherSettingButton.Enabled = value;
            this.adjFldButton.Enabled = value;
            this.adjCarrierAirButton.Enabled = value;
            this.adjImgPosButton.Enabled = value;
            this.hintButton.Enabled = value;
        }

        /// <summary>
        /// 用紙情報が編集可能かチェックする
        /// True : 編集可能
        /// False : 編集不可
        /// </summary>
        /// <return></return>
        private Boolean checkIsEditable()
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            // Only the Type2 catalog is consulted. A medium that is not there, such as a deleted
            // one, makes the method return false, without touching the buttons, after warning if
            // this deck's tray is locked.
            Media selectedMediaForIsEditableCheck = mediaListViewModel.getInstanceMediaCatalogType2().getMedia(selectedMediaLocalID, selectedMediaOriginalID);
            String selectedMediaTrayList = "";
            Boolean selectedMediaTrayLocked;

            // 削除めた用紙を編集画面で選択した場合
            if (selectedMediaForIsEditableCheck == null)
            {
                // deckHasBeenLockedSettingで作られるメッセージ文章と合わせている
                InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(Form2.dkID); // 表示対象デッキのinputtray

                if (inputTray.Locked == true)
                {
                    ShowTrayLockedMessage( inputTray.GetLocalizedDrawerName() );
                }

                return false;
            }
            
            // 選択した用紙が編集中の用紙を割り当てるトレイも割り当てていた場合
            List<InputTray> selectedMediaTray = inputTrayListViewModel.getInstanceInputTrayList().getAssignedInputTrayList(selectedMediaForIsEditableCheck);
            CommonFunctions comFunc = new CommonFunctions();
            selectedMediaTrayLocked = false;

            // Every locked tray that holds the medium adds its drawer name and a space. With two
            // locked drawers, the message lists both names on one line.
            foreach (InputTray tmpInputTray in selectedMediaTray)
            {
                if (tmpInputTray.Locked == true)
                {
                    selectedMediaTrayLocked = true;
                    selectedMediaTrayList = selectedMediaTrayList + tmpInputTray.GetLocalizedDrawerName() + " ";
                }
            }

            if (selectedMediaTrayLocked == true)
            {
                setAllMediaPrmributeEditable(false);
                // Even on a locked tray, the other-settings button stays available.
                this.otherSettingButton.Enabled = true;    // マルチトレイデッキロック

                ShowTrayLockedMessage(selectedMediaTrayList);

                return false;
            }

            // 認証がOffでMain画面から表示してる場合
            if (Setting.AuthMode == AuthModeOff)
            {
                setAllMediaPrmributeEditable(false);
                this.otherSettingButton.Enabled = true;    
                return false;
            }

            setAllMediaPrmributeEditable(true);

            return true;
        }

        /// <summary>
        /// トレイ異常メッセージを出すようにする。
        /// </summary>
        /// <param name = "lockedTrayList">トレイを指定した文字列</param>
        private void ShowTrayLockedMessage(String lockedTrayList)
        {
            string DeckHasBeenLockedMessage = "";
            CommonFunctions comFunc = new CommonFunctions();

            DeckHasBeenLockedMessage += comFunc.GetMessageFromMessage_ID("MCT_ERR_TRAYLOCKED_MS");
            // The locked-tray message text is followed by a newline and the drawer list.
            DeckHasBeenLockedMessage += "\n" + lockedTrayList;

            msg1 = new ButtonTextCustomizableMessageBox(
                        comFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT"),
                                                                        null,
                                                                        null,
                                                                        null);
            msg1.Show(DeckHasBeenLockedMessage,
                                        comFunc.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
        }
        #endregion

        #region comboBox,DataGridView周り

        // 検索方法をコンボボックスから選択に変えたら呼ばれるやつ
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until the first grid build has created the filter array. This covers
            // selection changes while the constructor fills the combo.
            if (mediaListColFilterArray == null)
            {
                return;
            }
            CommonFunctions comFunc = new CommonFunctions();

            // Choosing the log item forces a descending sort on the log column. This relies on
            // that column's header text equalling the localized log message.
            if (filterComboBox.SelectedIndex != 0
                    && filterComboBox.SelectedItem.ToString() == dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText)
            {
                sortString = dataGridView1.Columns[comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText;
                sortOrder = 2;
            }

            // Leaving the log item clears the sort only if it was the log sort. A user-chosen sort
            // on another column is kept.
            if (filterComboBox.SelectedItem.ToString() != comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")
                    && sortString == comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX"))
            {
                sortString = "";
                sortOrder = 0;
            }

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.CreateDataGridViewDisplayOrder(this.dataGridView1,
                                                                        this.t,
                                                                        mediaListColFilterArray,
                                                                        FilterStringFromCombobox(),
                                                                        this.SearchComboBox.Text,
                                                                        sortString,
                                                                        sortOrder);

            setDetaGridViewInvalidPaperColor();

            mediaListDataTableManagement.FavoriteIconSet(dataGridView1);
        }
        
        //コンボボックスにセットされた検索文字列により条件の入ったdataviewを再生成する
        private void SearchComboBox_TextChanged(object sender, EventArgs e)
        {
            if (mediaListColFilterArray == null)
            {
                return;
            }
            var cb = (ComboBox)sender;
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            // プレースホルダ -> 用紙検索の状態に切り替え
            if (this.searchPaper.Visible == true)
            {
                placeHolderOff();
            }

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.CreateDataGridViewDisplayOrder(
                                                                        this.dataGridView1,
                                                                        this.t,
                                                                        mediaListColFilterArray,
                                                                        FilterStringFromCombobox(),
                                                                        this.SearchComboBox.Text,
                                                                        sortString,
                                                                        sortOrder);

            setDetaGridViewInvalidPaperColor();

            // SelectedIndex below zero means free-typed text rather than a history item, so
            // updateHistroryData receives it for the search history.
            if (SearchComboBox.SelectedIndex < 0)
            {
                mediaListDataTableManagement.updateHistroryData(this.SearchComboBox, searchHistoryData);
            }
            setDetaGridViewInvalidPaperColor();

            mediaListDataTableManagement.FavoriteIconSet(dataGridView1);
        }
        
        //searchComboboxで指定した文字列色をつける
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var cb = (DataGridView)sender;
            // With no search text, or an empty cell, the normal colour is kept.
            if (SearchComboBox.Text == "")
            {
                return;
            }
            if (e.Value == null)
            {
                return;
            }
            string str = e.Value.ToString();
            char[] delimiterChars = { ' ' };
            // The search text is split on spaces, and empty words from repeated spaces are
            // skipped. A cell turns blue if any word appears in it, ignoring case.
            string[] searchWords = SearchComboBox.Text.Split(delimiterChars);
            foreach (string searchWorkd in searchWords)
            {
                if (searchWorkd == "")
                {
                    continue;
                }

                var buffer = e.Value.ToString();
                // .0か.00を末尾につけるようにしてから検索比較、じゃないと描写内容と違うもん
                if ((e.CellStyle.Format.Equals("N1") == true) && (!buffer.ToUpper().Contains('.')))
                {
                    // Integer values are padded to match the N1 or N2 display format before
                    // comparing. Under N2 the value 210 becomes "210.00", so the search word
                    // "210.0" matches what the user sees.
                    buffer = buffer + ".0";
                }
                else if ((e.CellStyle.Format.Equals("N2") == true) && (!buffer.ToUpper().Contains('.')))
                {
                    buffer = buffer + ".00";
                }

                if (buffer.ToUpper().Contains(searchWorkd.ToUpper()))
                {
                    e.CellStyle.ForeColor = Color.Blue;
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// キャンセルボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes the form, then removes the view-update handler, just as Form2_Closed does.
            Close();
            Console.WriteLine("Form2 Closedイベントが呼ばれました");
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.deleteUpdateViewInfoEventHandler(updateViewEventHandler);
        }

        /// <summary>
        /// 用紙リストソートイベント
        /// (Form1と似たような処理なのでForm1修正の場合も確認要)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var dt = (System.Data.DataTable)dataGridView1.DataSource;
            // Programmatic mode stops the grid from sorting by itself. The order comes only from
            // CreateDataGridViewDisplayOrder with sortString and sortOrder.
            dataGridView1.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;

            CommonFunctions commonFunc = new CommonFunctions();

            // 前回クリックしたカラム番号と異なる場合はそのカラムで初回ソートを適用する(Form1 と同じ)
            if (lastSortColumn != e.ColumnIndex)
            {
                sortOrder = SortNone;
                lastSortColumn = e.ColumnIndex;
            }

            //お気に入り列の見出しがクリックされたとき（Form1から移植 fav）
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                sortString = dataGridView1.Columns[dataGridView1.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT")].Index].HeaderText;
            }
            else
            {
                // 0列目以外をクリックした時、お気に入りの0列目についたアイコンを削除する
                dataGridView1.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.None;
                sortString = dataGridView1.Columns[e.ColumnIndex].HeaderText;
            }

            switch (sortOrder)
            {
                case SortNone:
                    sortOrder = SortAsc;
                    break;
                case SortAsc:
                    sortOrder = SortDesc;
                    break;
                case SortDesc:
                    // When the log filter is active, the third click does not clear the sort. It
                    // returns to a descending log sort and makes the log column the last sorted
                    // column.
                    if (filterComboBox.SelectedIndex != 0
                            && filterComboBox.SelectedItem.ToString() == dataGridView1.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText)
                    {
                        sortString = dataGridView1.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].HeaderText;
                        sortOrder = SortDesc;
                        lastSortColumn = dataGridView1.Columns[commonFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")].Index;
                    }
                    else
                    {
                        sortOrder = SortNone;
                        sortString = "";
                    }
                    break;
            }

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.CreateDataGridViewDisplayOrder(this.dataGridView1,
                                                                        this.t,
                                                                        mediaListColFilterArray,
                                                                        FilterStringFromCombobox(),
                                                                        this.SearchComboBox.Text,
                                                                        sortString,
                                                                        sortOrder);

            mediaListDataTableManagement.FavoriteIconSet(dataGridView1);

            setDetaGridViewInvalidPaperColor();

            // After sorting, the selected medium is found again by paper name, and the first row
            // with that name is selected. If there is no match, indexing the empty array throws,
            // and the catch clears the current cell.
            if (dataGridView1_selectedRowID == -1)
            {
                dataGridView1.CurrentCell = null;
            }
            else
            {
                try
                {
                    DataGridViewRow[] selectecRowArray = dataGridView1.Rows.Cast<DataGridViewRow>().Where(x => (string)x.Cells[commonFunc.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Value == this.selectedMedia.Name).ToArray();
                    dataGridView1.CurrentCell = dataGridView1[0, selectecRowArray[0].Index];
                    dataGridView1_selectedRowID = selectecRowArray[0].Index;
                }
                catch (Exception ex)
                {
                    dataGridView1.CurrentCell = null;
                    Console.WriteLine(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// 用紙情報表示部の情報を更新する
        /// ※有効な情報以外の場合
        /// </summary>
        private void setDetaGridViewInvalidPaperColor()
        {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            MediaCatalog mediaCatalogType2 = mediaListViewModel.getInstanceMediaCatalogType2();
            // One array is reused for every row, and each confirmTrayStateSetMediaOrNot call
            // overwrites the slot for this deck.
            int[] setOrNot = new int[256]; // 取得結果を格納する配列
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                ushort LocalID = Convert.ToUInt16(dataGridView1.Rows[i].Cells[1].Value);
                ushort OriginalID = Convert.ToUInt16(dataGridView1.Rows[i].Cells[2].Value);
                mediaCatalogType2.getMedia(LocalID, OriginalID).confirmTrayStateSetMediaOrNot(setOrNot);

                // Unregisterable rows turn light grey and get the string Tag the click and key
                // handlers reject. Every other row gets the int CanRegister Tag.
                if (setOrNot[dkID] == CantRegister)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.LightGray;
                    dataGridView1.Rows[i].Tag = CantRegister.ToString();
                }
                else
                {
                    dataGridView1.Rows[i].Tag = CanRegister;
                }
            }
            // Every recolouring ends by refocusing the selected medium and recomputing the icons.
            mediaFocusing();
        }
        #endregion
        #region 各編集ボタン
        private void HintButton_Click(object sender, EventArgs e)
        {
            // Each edit button requires a login first, then refuses while a tray holding this
            // medium is printing. The hint dialog then opens modally for the current deck and
            // medium.
            if (!Administorator.GetInstance.RequestLogin())
                return;

            if (!ShowPrintingWarningMessage())
                return;

            if (frmAdjHint == null || frmAdjHint.IsDisposed)
                this.frmAdjHint = new FrmAdjHint(dkID, selectedMedia);

            if (!frmAdjHint.Visible)
            {
                // The using block and the explicit Dispose both release the dialog, so the next
                // click creates a new one bound to the selection at that time.
                using (frmAdjHint)
                {
                    frmAdjHint.ShowDialog(this);

                    frmAdjHint.Dispose();
                }
            }
            // The dialog may have changed data shown in the list, so the selected row is focused
            // again and the icons recomputed.
            mediaFocusing();
        }

        private void button21_Click(object sender, EventArgs e)
        {
            if (!Administorator.GetInstance.RequestLogin())
                return;

            if (!ShowPrintingWarningMessage())
                return;

            // Same flow for the gloss/black dialog: login, printing check, then a new modal dialog
            // for the current medium.
            if (frmAdjGross == null || frmAdjGross.IsDisposed)
                this.frmAdjGross = new FrmAdjGross(dkID, selectedMedia);

            if (!frmAdjGross.Visible)
            {
                using (frmAdjGross)
                {
                    frmAdjGross.ShowDialog(this);

                    frmAdjGross.Dispose();
                }
            }
            mediaFocusing();

        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (!Administorator.GetInstance.RequestLogin())
                return;

            if (!ShowPrintingWarningMessage())
                return;

            // Same flow for the curl correction dialog.
            if (frmAdjCurl == null || frmAdjCurl.IsDisposed)
                this.frmAdjCurl = new FrmAdjCurl(dkID, selectedMedia);

            if (!frmAdjCurl.Visible)
            {
                using (frmAdjCurl)
                {
                    frmAdjCurl.ShowDialog(this);

                    frmAdjCurl.Dispose();
                }
            }
            mediaFocusing();
        }


        private void tpBiasButton_Click(object sender, EventArgs e)
        {
            // 認証ONにして
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);

            CommonFunctions comFunc = new CommonFunctions();

            if (!ShowPrintingWarningMessage())
                return;

            Media selectedMediaForButtonText = (new CommonFunctions()).MakeMediaFromMediaAndInputTraySize(this.selectedMedia, dkID); 
            
            // The automatic transfer-voltage dialog is used when the tray-size medium passes the
            // auto check and the deck can print. It needs no login. The manual dialog is used
            // otherwise and requires a login.
            if (comFunc.CanExecuteAutoAdj2ndTransV(selectedMediaForButtonText) == CommonFunctions.CE_OK && comFunc.CanPrintFromTheDeck(dkID))
            {
                if (FrmAdjAuto2ndTransV == null || FrmAdjAuto2ndTransV.IsDisposed)
                    this.FrmAdjAuto2ndTransV = new FrmAdjAuto2ndTransV(selectedMedia, dkID, DispMode);

                if (!FrmAdjAuto2ndTransV.Visible)
                {
                    using (FrmAdjAuto2ndTransV)
                    {
                        FrmAdjAuto2ndTransV.ShowDialog(this);

                        FrmAdjAuto2ndTransV.Dispose();
                    }
                }

            }
            else
            {
                if (!Administorator.GetInstance.RequestLogin())
                    return;

                if (frmAdj2ndTransV == null || frmAdj2ndTransV.IsDisposed)
                    this.frmAdj2ndTransV = new FrmAdj2ndTransV(selectedMedia, dkID, DispMode);

                if (!frmAdj2ndTransV.Visible)
                {
                    using (frmAdj2ndTransV)
                    {
                        frmAdj2ndTransV.ShowDialog(this);

                        frmAdj2ndTransV.Dispose();
                    }
                }
            }

            mediaFocusing();
        }

        private void FldButton_Click(object sender, EventArgs e)
        {
            if (!Administorator.GetInstance.RequestLogin())
                return;

            if (!ShowPrintingWarningMessage())
                return;

            // Same flow for the fold and saddle settings dialog.
            if (frmAdjFoldPosition == null || frmAdjFoldPosition.IsDisposed)
                this.frmAdjFoldPosition = new FrmAdjFoldPosition(dkID, selectedMedia);

            if (!frmAdjFoldPosition.Visible)
            {
                using (frmAdjFoldPosition)
                {
                    frmAdjFoldPosition.ShowDialog(this);

                    frmAdjFoldPosition.Dispose();
                }
            }
            mediaFocusing();
        }

        private void adjCarrierAirButton_Click(object sender, EventArgs e)
        {
            if (!Administorator.GetInstance.RequestLogin())
                return;

            if (!ShowPrintingWarningMessage())
                return;

            // Same flow for the paper fan air dialog.
            if (frmAdjPickUpAir == null || frmAdjPickUpAir.IsDisposed)
                this.frmAdjPickUpAir = new FrmAdjPickUpAir(dkID, selectedMedia);

            if (!frmAdjPickUpAir.Visible)
            {
                using (frmAdjPickUpAir)
                {
                    frmAdjPickUpAir.ShowDialog(this);

                    frmAdjPickUpAir.Dispose();
                }
            }
            mediaFocusing();
        }

        /// <summary>
        /// Closeボタンが押されたときに、実行中にトレイの割り当ての状態が変わっていたら更新する。
        /// </summary>
        /// <param name="dkID">デッキID</param>
        public void changeTrayAssignState(Byte dkID)
        {
            // Requires Owner to be a Form1, because a null or different owner makes this call
            // fail. Form1 then rebuilds the assign-button state for this deck.
            Form1 form1 = (Form1)Owner;
            form1.assignedButtonClickEventCreate(dkID);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            if (!Administorator.GetInstance.RequestLogin())
                return;

            if (!ShowPrintingWarningMessage())
                return;

            // Same login and printing checks, then the end-toner correction dialog for the current
            // medium.
            if (frmAdjEndToner == null || frmAdjEndToner.IsDisposed)
                this.frmAdjEndToner = new FrmAdjEndToner(dkID, selectedMedia);

            if (!frmAdjEndToner.Visible)
            {
                using (frmAdjEndToner)
                {
                    frmAdjEndToner.ShowDialog(this);

                    frmAdjEndToner.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// オブジェクトの中にマウスカーソルがある時にMouseWheelイベントが呼び出されないように制御メッセージを設定してメソッドをコールする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベント情報</param>
        private void comboBox3_MouseWheel(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// formに使用する文字列初期化処理
        /// </summary>
        private void initContName()
        {
            CommonFunctions comFunc = new CommonFunctions();
            // Each control's Tag keeps the message ID its localized Text came from.
            this.Tag = "MCT_COM_CSTSET_DM";

            // 用紙名 :
            this.paperNameLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NAME_IT");
            this.paperNameLabel.Tag = "MCT_COM_NAME_IT";

            // ラベルの内容表示は別の処理で変更しているためFormコンストラクタではしない
            this.paperNameValueLabel.Text = "";

            // 登録済み用紙リスト
            this.MediaListLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_REGISTPALIST_IT");
            this.MediaListLabel.Tag = "MCT_COM_REGISTPALIST_IT";
        
            // キャンセル
            this.cancelButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            this.cancelButton.Tag = "MCT_COM_CANCEL_KT";

            // OK
            this.okButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT");
            this.okButton.Tag = "MCT_COM_OK_KT";

            // その他の設定...ボタン                      
            this.otherSettingButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJOTHSET_KT");
            this.otherSettingButton.Tag = "MCT_COM_ADJOTHSET_KT";

            // 用紙情報
            this.groupBox1.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_MEDIAINF_IT");
            this.groupBox1.Tag = "MCT_COM_MEDIAINF_IT";

            // 後端部白抜け補正
            this.adjCocrtendTnrLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_CRRTLENDTA_IT");
            this.adjCocrtendTnrLabel.Tag = "MCT_COM_CRRTLENDTA_IT";

            // 調整...ボタン
            this.adjCocrtendTnrButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjCocrtendTnrButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjCocrtendTnrAdjustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjCocrtendTnrAdjustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // カール補正量
            this.adjCurlLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_CURLCRRLV_IT");
            this.adjCurlLabel.Tag = "MCT_COM_CURLCRRLV_IT";

            // 調整...ボタン
            this.adjCurlButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjCurlButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjCurlAdjustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjCurlAdjustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // 光沢性/黒品位の調整
            if (MediaParamConst.CanAdjFineBlack())
            {
                adjGlossBlackLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJGLOSFB_IT");
                adjGlossBlackLabel.Tag = "MCT_COM_ADJGLOSFB_IT";
            }
            else
            {
                adjGlossBlackLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_PAPGROSS_IT");
                adjGlossBlackLabel.Tag = "MCT_COM_PAPGROSS_IT";
            }

            // 調整...ボタン
            this.adjGlossButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjGlossButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjGlossBlackAdjustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjGlossBlackAdjustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // 中綴じ関連設定
            this.adjFldLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJSDSTSET_IT");
            this.adjFldLabel.Tag = "MCT_COM_ADJSDSTSET_IT";

            // 調整...ボタン
            this.adjFldButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjFldButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjFldAdustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjFldAdustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // 画像位置調整
            this.adjImgPosLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJIMG_IT");
            this.adjImgPosLabel.Tag = "MCT_COM_ADJIMG_IT";

            // 調整...ボタン
            this.adjImgPosButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjImgPosButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjImgPosAdjustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjImgPosAdjustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // 二次転写電圧調整
            this.adjTpBiasLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJSECTRVL_IT");
            this.adjTpBiasLabel.Tag = "MCT_COM_ADJSECTRVL_IT";

            // 調整...ボタン
            this.adjTpBiasButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjTpBiasButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjTpBiasAdjustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjTpBiasAdjustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // 用紙ファンの風量調整
            this.adjCarrierAirLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJFANLV_IT");
            this.adjCarrierAirLabel.Tag = "MCT_COM_ADJFANLV_IT";

            // 調整...ボタン
            this.adjCarrierAirButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJUST_KT");
            this.adjCarrierAirButton.Tag = "MCT_COM_ADJUST_KT";

            // （未）調整ラベル
            this.adjCarrierAirAdjustedLabel.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_NOTAJUSTED_TX");
            this.adjCarrierAirAdjustedLabel.Tag = "MCT_COM_NOTAJUSTED_TX";

            // 用紙検索コンボ仕様  
            this.searchPaper.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_SEARCH_TX");
            this.searchPaper.Tag = "MCT_COM_SEARCH_TX";

            // ヒントボタン
            this.hintButton.Text = comFunc.GetMessageFromMessage_ID("MCT_COM_ADJHINT_KT");
            this.hintButton.Tag = "MCT_COM_ADJHINT_KT";

            // Both icons start with the same tooltip. The icon checks later switch iiconBox1's
            // tooltip when the sensing-tray check is the one that fails.
            toolTip1.SetToolTip(this.iiconBox1, comFunc.GetMessageFromMessage_ID("MCT_COM_SENCADJNOT_TC"));
            toolTip1.SetToolTip(this.iiconBox2, comFunc.GetMessageFromMessage_ID("MCT_COM_SENCADJNOT_TC"));
        }

        /// <summary>
        /// Attached to filterComboBox's MouseWheel in the constructor. WinForms passes
        /// HandledMouseEventArgs for wheel events, so the cast holds, and setting Handled stops the
        /// wheel from changing the selection.
        /// </summary>
        private void comboBox1_MouseWheel(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// その他の設定ボタン押下でAdjustmentEditFormを表示を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void otherSettingButton_Click(object sender, EventArgs e)
        {
            // A refused login ends the click only while authentication is on. With AuthModeOff the
            // dialog opens anyway, which matches checkIsEditable leaving this button enabled in
            // that mode.
            if (!Administorator.GetInstance.RequestLogin())
            {
                if(Setting.AuthMode != AuthModeOff)
                    return;
            }

            if (!ShowPrintingWarningMessage())
                return;

            // The other-settings dialog follows the same create-if-disposed, show-modally, dispose
            // pattern as the other edit buttons.
            if (adjustmentEditForm == null || adjustmentEditForm.IsDisposed)
                this.adjustmentEditForm = new AdjustmentEditForm(this.selectedMedia, dkID, DispMode);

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
        /// 印刷中であることをワーニングするダイアログ表示
        /// </summary>
        private Boolean ShowPrintingWarningMessage()
        {
            CommonFunctions comFunc = new CommonFunctions();
            InputTrayList inputTrayListAccessor = new InputTrayListViewModel().getInstanceInputTrayList();

            // Returns false after one warning for the first tray that is printing and whose
            // assigned medium is the same object as selectedMedia. Trays holding an equal but
            // separate Media object do not block.
            foreach (InputTray tmpInputTray in inputTrayListAccessor.getInputTrayList())
            {
                if (tmpInputTray.AssignedMedia == this.selectedMedia && tmpInputTray.GetTrayState() == TrayStatePrinting)
                {
                    msg1 = new ButtonTextCustomizableMessageBox(
                                        comFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT"),
                                        null,
                                        null,
                                        null);

                    // 印刷中の為変更できません。
                    msg1.Show(comFunc.GetMessageFromMessage_ID("MCT_ERR_CANNOTCHANGEMEDIA_MS"),
                                comFunc.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// プレースホルダを消去して用紙検索の表示にする
        /// </summary>
        private void placeHolderOff()
        {
            // Focus moves to the combo before the overlay text box is hidden, so typing continues
            // in the search combo.
            this.SearchComboBox.Focus();
            this.searchPaper.Visible = false;
        }

        /// <summary>
        /// 用紙検索を消去してプレースホルダの表示にする
        /// </summary>
        private void placeHolderOn()
        {
            // Shows the overlay text box again; comboBox2_Leave calls this when the search text is
            // empty.
            this.searchPaper.Visible = true;
        }

        /// <summary>
        /// 用紙検索コンボプレースホルダクリック
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベント情報</param>
        private void searchPaper_TextClicked(object sender, EventArgs e)
        {
            placeHolderOff();
        }

        /// <summary>
        /// 用紙検索コンボを押したときの動作
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベント情報</param>
        private void SearchComboBox_DropDown(object sender, EventArgs e)
        {
            placeHolderOff();
            // The drop-down items are rebuilt from the history array each time the list opens, so
            // they show the latest history.
            this.SearchComboBox.Items.Clear();

            MediaListDataTableManagement mediaListDataTableManagement = new MediaListDataTableManagement();
            mediaListDataTableManagement.historyComboBoxValueInsert(this.SearchComboBox, searchHistoryData);
        }

        /// <summary>
        /// コンボボックスの選択内容からフィルタ条件を求めて返す
        /// </summary>
        /// <returns> フィルタ条件文字列(使用者宛て名称文字列/数値文字列) </returns>
        public string FilterStringFromCombobox()
        {
            string FilterString = "";

            //フィルタコンボボックス用
            CommonFunctions comFunc = new CommonFunctions();
            // SelectedItem must not be null; InitFilterCombobox ensures this by falling back to
            // index 0. The result is the show-all text, the log text or a favourite's Id as a
            // string. A name matching no favourite gives the empty string.
            if (filterComboBox.SelectedItem.ToString() == comFunc.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX"))
            {
                //全件表示
                FilterString = comFunc.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX");
            }
            else if (filterComboBox.SelectedItem.ToString() == comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX"))
            {
                //ログ表示
                FilterString = comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX");
            }
            else
            {
                FavoriteGroup favoriteGroup = new FavoriteGroup();
                // The loop does not stop at a match, so with duplicate favourite names the last
                // matching Id wins.
                foreach (Favorite tmpFavorite in favoriteGroup.getFavoriteList())
                {
                    //各適用者数追加
                    if (filterComboBox.SelectedItem.ToString() == tmpFavorite.Name)
                    {
                        //使用者名称を全角で表示してるのでCutしない
                        FilterString = tmpFavorite.Id.ToString();
                    }
                }
            }
            return (FilterString);
        }

        /// <summary>
        /// フィルタ条件のcomboboxを初期化 事前選択されていた項目も保持する
        /// </summary>
        public void InitFilterCombobox()
        {
            CommonFunctions comFunc = new CommonFunctions();
            string filterbefore = "";

            // 先に保存しておく
            if (this.filterComboBox.Items.Count != 0)
            {
                filterbefore = this.filterComboBox.SelectedItem.ToString();
            }

            // リストボックスの表示内容を作成しなおす
            this.filterComboBox.Items.Clear();//リストボックス消す
            filterComboBox.Items.Add(comFunc.GetMessageFromMessage_ID("MCT_COM_DISPALL_TX")); //全件表示

            FavoriteGroup favoriteGroup = new FavoriteGroup();
            foreach (Favorite tmpFavorite in favoriteGroup.getFavoriteList())
            {
                //各適用者数追加
                this.filterComboBox.Items.Add(tmpFavorite.Name);
            }
            filterComboBox.Items.Add(comFunc.GetMessageFromMessage_ID("MCT_COM_LOG_TX")); //ログ表示

            //事前選択されていたものをももどす

            if (filterbefore == "")
            {
                this.filterComboBox.SelectedIndex = 0;
            }
            else
            {
                this.filterComboBox.SelectedItem = filterbefore;
                // If the saved item is gone, for example after a favourite is renamed, assigning
                // SelectedItem leaves the index at -1, and the first entry is selected instead.
                if (this.filterComboBox.SelectedIndex < 0)
                {
                    this.filterComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 用紙リストのセルにツールチップテキストを設定する。
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベント情報(ツールチップテキストを追加するように使います)</param>
        private void DataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            Setting set = new Setting();
            // Tooltips appear only when the mouse-over setting is on and the pointer is over a
            // data cell. The medium's tip string is appended to any existing text.
            if (set.getMouseOverFuncOnOffSetting() == false)
            {
                return;
            }
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            DataGridView dbView = (DataGridView)sender;
            ushort localID = Convert.ToUInt16(dbView.Rows[e.RowIndex].Cells[1].Value);
            ushort originalID = Convert.ToUInt16(dbView.Rows[e.RowIndex].Cells[2].Value);

            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            Media tmpMedia = mediaListViewModel.getInstanceMediaCatalogType2().getMedia(localID, originalID);
            if (tmpMedia != null)
            {
                e.ToolTipText += tmpMedia.getTipToolString();
            }
        }

        /// <summary>
        /// 検索コンボ文字列が空の場合は透かし文字を表示する
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベント情報</param>
        private void comboBox2_Leave(object sender, EventArgs e)
        {
            // Leaving an empty search combo brings back the placeholder overlay.
            if (this.SearchComboBox.Text == "")
            {
                placeHolderOn();
            }
        }

        private void adjImgPosButton_Click(object sender, EventArgs e)
        {
            CommonFunctions comFunc = new CommonFunctions();

            if (!ShowPrintingWarningMessage())
                return;

            // The auto image-position check reads selectedMedia directly, not the tray-size medium
            // used for the icons. The automatic dialog needs no login, and the manual dialog
            // requires one.
            if (comFunc.CanExecuteAutoAdjImagePosition(selectedMedia) == CommonFunctions.CE_OK && comFunc.CanPrintFromTheDeck(dkID))
            {
                if (frmAdjAutoImgPosition == null || frmAdjAutoImgPosition.IsDisposed)
                    this.frmAdjAutoImgPosition = new FrmAdjAutoImgPosition(selectedMedia, dkID, DispMode);

                if (!frmAdjAutoImgPosition.Visible)
                {
                    using (frmAdjAutoImgPosition)
                    {
                        frmAdjAutoImgPosition.ShowDialog(this);

                        frmAdjAutoImgPosition.Dispose();
                    }
                }
            }
            else
            {
                if (!Administorator.GetInstance.RequestLogin())
                    return;

                if (frmAdjImgPosition == null || frmAdjImgPosition.IsDisposed)
                    this.frmAdjImgPosition = new FrmAdjImgPosition(selectedMedia, dkID, DispMode);

                if (!frmAdjImgPosition.Visible)
                {
                    using (frmAdjImgPosition)
                    {
                        frmAdjImgPosition.ShowDialog(this);
                        frmAdjImgPosition.Dispose();
                    }
                }
            }
            
            mediaFocusing();
        }

        private void dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Keeps column 3 no wider than the grid width minus column 0 and 16 pixels. With the
            // designer grid width of 526 and a 32-pixel column 0, column 3 is capped at 478.
            if ((this.dataGridView1.Columns.Count > 3) && (this.dataGridView1.Columns[3].Width >= this.dataGridView1.Width - this.dataGridView1.Columns[0].Width - 16))
            {
                this.dataGridView1.Columns[3].Width = this.dataGridView1.Width - this.dataGridView1.Columns[0].Width - 16;
            }
        }
    }
}

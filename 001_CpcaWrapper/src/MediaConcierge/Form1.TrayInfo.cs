/*
 * Builds Form1's input-tray panel and runs the drag-and-drop flow that assigns media to trays. On
 * load it registers view-model callbacks, starts a background warning task, and places one deck
 * button per tray in the shared tray list, marking each tray as holding media or not. Dragging a
 * deck past a movement threshold does three things: it computes a per-tray flag array, starts a
 * blink task that posts highlight and revert work back to the UI thread through _form1Context, and
 * runs DoDragDrop. Both the load path and drop handling call assignMediaToInputTray, which treats
 * linger-checked trays and the stacker differently from other trays.
 */
using MessageManager;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MediaConcierge
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once when the form loads. The tag updates run before setTrayInfo, which adds the
        /// tray buttons to tabPage1, and the font pass runs after the context-menu items exist, so
        /// those items are present when SetFontToAllControlls runs.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Prepares the tags of the not-assigned buttons before any tray is laid out.
            updateNotAssignedButtonTag();

            // Prepares the tags of the lock buttons in the same way, before setTrayInfo places
            // them inside their deck buttons.
            updateLockedButtonTag();

            // Lays out all tray buttons from the current tray list and gives every tray without
            // media the catalog's not-assigned media.
            setTrayInfo();
            
            // Sets up favorites after the tray buttons exist in tabPage1.
            InitFavorite();

            // Sets the initial state of the opened buttons, which setTrayInfo has just placed
            // inside the tray deck buttons that have them.
            initOpenButtonState();

            // Setup View model for Update View infomation
            MainViewModel mainViewModelObj = new MainViewModel();
            // The delegate is kept in a field as well as passed to the view model, so the form
            // holds a reference to the callback it registered.
            updateViewEventHandler = new MainViewModel.UpdateViewInfoEventHandler(callbackUpdateViewInfoForm1);
            // Registers the form callback for view updates on the local MainViewModel instance;
            // later registrations in this method use the same instance.
            mainViewModelObj.setUpdateViewInfoEventHandler(updateViewEventHandler);

            // A separate view model carries input-tray updates; its update and linger callbacks
            // are both registered on this one instance.
            InputTrayListViewModel inputTrayListViewModelObj = new InputTrayListViewModel();
            // Input-tray change notifications reach the form through
            // callbackUpdateInputTrayInfoForm1.
            updateInputTrayEventHandler = new InputTrayListViewModel.UpdateInputTrayInfoEventHandler(callbackUpdateInputTrayInfoForm1);
            // The tray callback is registered here, before the linger callback further down.
            inputTrayListViewModelObj.setUpdateViewInfoEventHandler(updateInputTrayEventHandler);

            // Setup View model for Change MessageBox infomation
            changeMessageBoxEventHandler = new MainViewModel.ChangeMessageBoxEventHandler(callbackChangeMessageBox);
            // Message-box change requests from the view model arrive through
            // callbackChangeMessageBox.
            mainViewModelObj.setChangeMessageBoxEventHandler(changeMessageBoxEventHandler);

            // MultiAccessWarningDisplayTask
            // キャンセルトークン作成
            cTokenMultiAccessWrn = cancelTokenSourceMultiAccessWrn.Token;
            // 監視スレッド生成
            multiAccessWrnTask = Task.Run(() => startTimerTaskForMultiAccessWarning(cTokenMultiAccessWrn), cTokenMultiAccessWrn);

            // Setup View model for Update Input Tray Linger infomation
            updateInputTrayLingerEventHandler = new InputTrayListViewModel.UpdateInputTrayLingerEventHandler(callbackUpdateInputTrayLinger);
            // Linger updates for input trays arrive through callbackUpdateInputTrayLinger,
            // registered on the same tray view model as the tray-info callback.
            inputTrayListViewModelObj.setUpdateLingerEventHandler(updateInputTrayLingerEventHandler);

            // Multi-access notifications open a dialog through callbackShowMultiAccessDialog.
            multiAccessNotifyEventHandler = new MainViewModel.MultiAccessNotifyEventHandler(callbackShowMultiAccessDialog);
            // This registration, like the other MainViewModel ones, goes through the single local
            // instance created above.
            mainViewModelObj.setMultiAccessNotifyEventHandler(multiAccessNotifyEventHandler);

            // Sensor error notifications are routed to CallbackSensorErrorDialog.
            sensorErrorNotifyEventHandler = new MainViewModel.SensorErrorNotifyEventHandler(CallbackSensorErrorDialog);
            // Registered last among the view-model callbacks.
            mainViewModelObj.setSensorErrorNotifyEventHandler(sensorErrorNotifyEventHandler);

            // CommonFunctions provides the message lookups and the font used for the context menu
            // below.
            CommonFunctions cmn = new CommonFunctions();

            // Both auto-adjust menu items are created in code rather than in the designer, so they
            // exist only after this handler has run.
            autoAdjContextMenu2ndTransVItem = new System.Windows.Forms.ToolStripMenuItem();

            // Created second but added to the menu first, so it appears above the second-transfer
            // item.
            autoAdjContextMenuImagePositionItem = new System.Windows.Forms.ToolStripMenuItem();
            // Menu text comes from a message-ID lookup rather than a literal, so the displayed
            // wording depends on the loaded messages.
            autoAdjContextMenuImagePositionItem.Text = cmn.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX");
            // Text for the second-transfer item uses the same message-ID lookup.
            autoAdjContextMenu2ndTransVItem.Text = cmn.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX");
            // The order of Items.Add sets the menu order: the image-position item comes first.
            this.autoAdjContextMenu.Items.Add(autoAdjContextMenuImagePositionItem);
            // The second-transfer item is added last and is shown at the bottom of the menu.
            this.autoAdjContextMenu.Items.Add(autoAdjContextMenu2ndTransVItem);
            // The context menu font is derived from the default control font through getFormFont
            // and set directly on the menu.
            this.autoAdjContextMenu.Font = cmn.getFormFont(Control.DefaultFont);
            // The font pass runs after the menu items exist, so they are present when it runs.
            SetFontToAllControlls();
            // Brings the form to the foreground once its controls are built.
            Activate();
            // A fresh Setting object is read for the media-list start option.
            Setting setting = new Setting();
            // The media list opens at startup only when the stored value is exactly the string
            // "1"; any other value, including an empty one, leaves it closed.
            if (setting.getMediaListFormStartStatus() == "1")
            {
                // PerformClick runs the button's own click handler, so opening at startup takes
                // the same path as a user click.
                mediaListButton.PerformClick();

            }

        }

        /// <summary>
        /// 呼び出しスレッドにて入力トレイ情報更新(Formの初期化でのお知らせ)
        /// </summary>
        public void setTrayInfo()
        {
            // Fetches the shared tray list whose content depends on the device; every branch below
            // reads and updates trays from it.
            InputTrayListViewModel inputTrayListViewModelObj = new InputTrayListViewModel();

            // Filled on the next call; the method dereferences it without a null check, so a null
            // list would throw here.
            InputTrayList inputTrayObjLists = null;
            // 装置IDに応じた入力トレイリストオブジェクトの取得
            inputTrayObjLists = inputTrayListViewModelObj.getInstanceInputTrayList();

            // Fetches the media catalog used for the not-assigned media and, further down, for
            // restoring swapped media.
            MediaListViewModel MediaListViewModelObj = new MediaListViewModel();
            //// 読み込んだ"紙なし"用紙の取得
            Media media = MediaListViewModelObj.getInstanceMediaCatalogType2().getNotAssignedMedia();

            // 入力トレイ情報表示
            toolTip_InputTrayButton = new ToolTip[inputTrayObjLists.Count()];

            // Creates one ToolTip per tray, indexed by position in the list rather than by tray
            // ID; with an empty list the array is empty and the loop below does nothing.
            for (int i = 0; i < inputTrayObjLists.Count(); i++)
            {
                // Each slot gets a new, empty ToolTip.
                toolTip_InputTrayButton[i] = new ToolTip();

            }

            // Each tray is matched by TrayID to a fixed set of controls; unmatched IDs are only
            // logged, but still go through the lock-state and swapped-media checks after the if
            // chain.
            foreach (InputTray trayObj in inputTrayObjLists.getInputTrayList())
            {
                // For this tray and for GateFold, SADDLE and POSTINSERTER, an assigned tray with
                // Linger 0 gets the not-assigned icon and its AssignedTray flag is cleared. The
                // next if is not an else, so that cleared flag sends the tray into the
                // not-assigned block as well. Example: AssignedTray true and Linger 0 gives
                // setNotAssignedIconToBottun, AssignedTray false, and then assignMediaToInputTray
                // with the not-assigned media.
                if (7 == trayObj.TrayID)
                {
                    // The deck button takes the tray object itself, so later changes to trayObj in
                    // this loop are made on the same object.
                    inputTrayButton7.setInputTray(trayObj);
                    // The deck button is added to tabPage1 before its child buttons are attached.
                    this.tabPage1.Controls.Add(inputTrayButton7);
                    // An assigned tray shows the assigned icon only when Linger is non-zero.
                    if (trayObj.AssignedTray)
                    {
                        // Linger値で振り分けトレイと分かるため
                        if (trayObj.Linger != 0)
                        {
                            // 紙ありボタンの設定
                            setAssignedIconToBottun(trayObj, assignedButton7);
                        }
                        else
                        {
                            // 紙なしボタンの設定
                            setNotAssignedIconToBottun(trayObj, assignedButton7);

                            // 見た目用
                            trayObj.AssignedTray = false;
                        }
                    }

                    // Runs for trays that were never assigned and for those cleared just above.
                    // Both paths end with the not-assigned media assigned to the tray.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton7);
                        // assignMediaToInputTray looks the tray up again by ID in the shared list;
                        // because Linger is 0 here for the linger-checked cases, the media is set
                        // directly on the tray.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }

                    // The assigned and lock buttons become children of the deck button, so they
                    // are positioned relative to it.
                    this.inputTrayButton7.Controls.Add(this.assignedButton7);
                    // The lock button is added after the assigned button.
                    this.inputTrayButton7.Controls.Add(this.lockedButton7);
                    // Called in this order, the lock button ends up topmost and the assigned
                    // button sits just under it.
                    assignedButton7.BringToFront();
                    // The lock button is raised last, so it draws above the assigned button.
                    lockedButton7.BringToFront();

                    if (trayObj.Locked == true)
                    {
                        // The locked image is set only when Locked is true; no other image is set
                        // here when it is false.
                        lockedButton7.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }

                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.DESK == trayObj.TrayID)
                {
                    // Unlike the linger-checked trays, this tray shows the assigned icon whenever
                    // AssignedTray is true, and it also gets two opened overlays.
                    inputTrayButton141.setInputTray(trayObj);
                    // The desk deck button is added to tabPage1 before its children.
                    this.tabPage1.Controls.Add(this.inputTrayButton141);
                    // No Linger check here, so AssignedTray alone picks the icon.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton141);
                    }
                    // Only unassigned desk trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton141);
                        // The media is assigned by tray ID, and for this tray
                        // assignMediaToInputTray goes through assignToInputTray.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Four children are attached: the assigned, lock, opened-shitajiki and opened
                    // buttons.
                    inputTrayButton141.Controls.Add(assignedButton141);
                    inputTrayButton141.Controls.Add(lockedButton141);
                    // The shitajiki overlay is added before the opened button.
                    inputTrayButton141.Controls.Add(openedButtonShitajiki141);
                    inputTrayButton141.Controls.Add(openedButton141);
                    // The BringToFront calls run in this order, so the final stacking from bottom
                    // to top is assigned, locked, openedButtonShitajiki, openedButton.
                    assignedButton141.BringToFront();
                    lockedButton141.BringToFront();
                    openedButtonShitajiki141.BringToFront();
                    // The opened button is raised last and so draws above the other three.
                    openedButton141.BringToFront();


                    // Only a locked tray gets the Locked2 background on its lock button.
                    if (trayObj.Locked == true)
                    {
                        // Sets the lock image from the project resources.
                        lockedButton141.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.MPFFEEDER == trayObj.TrayID)
                {
                    // Same layout as the DESK branch, applied to the MPF feeder's controls with
                    // suffix 142.
                    inputTrayButton142.setInputTray(trayObj);
                    // Added to tabPage1 before its children are attached.
                    this.tabPage1.Controls.Add(this.inputTrayButton142);
                    // No Linger check for this tray.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton142);
                    }

                    // Not-assigned handling matches the DESK branch.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton142);
                        // Assigns the not-assigned media through assignToInputTray.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Four children are attached, with the same stacking order as the DESK branch.
                    inputTrayButton142.Controls.Add(assignedButton142);
                    inputTrayButton142.Controls.Add(lockedButton142);
                    inputTrayButton142.Controls.Add(openedButtonShitajiki142);
                    inputTrayButton142.Controls.Add(openedButton142);
                    // The raising order puts openedButton142 on top.
                    assignedButton142.BringToFront();
                    lockedButton142.BringToFront();
                    openedButtonShitajiki142.BringToFront();
                    openedButton142.BringToFront();

                    // The lock image is applied only when Locked is true.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton142.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.TandemFeeder11 == trayObj.TrayID)
                {
                    // TandemFeeder11 uses the controls with suffix 161, laid out like the DESK
                    // branch.
                    inputTrayButton161.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton161);
                    // No Linger check: AssignedTray alone picks the icon.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton161);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton161);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Attaches the four children in the same order as the other feeder branches.
                    inputTrayButton161.Controls.Add(assignedButton161);
                    inputTrayButton161.Controls.Add(lockedButton161);
                    inputTrayButton161.Controls.Add(openedButtonShitajiki161);
                    inputTrayButton161.Controls.Add(openedButton161);
                    // The stacking leaves openedButton161 on top.
                    assignedButton161.BringToFront();
                    lockedButton161.BringToFront();
                    openedButtonShitajiki161.BringToFront();
                    openedButton161.BringToFront();

                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton161.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.TandemFeeder12 == trayObj.TrayID)
                {
                    // TandemFeeder12 uses the controls with suffix 162 and the same layout.
                    inputTrayButton162.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton162);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton162);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton162);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Attaches the four children.
                    inputTrayButton162.Controls.Add(assignedButton162);
                    inputTrayButton162.Controls.Add(lockedButton162);
                    inputTrayButton162.Controls.Add(openedButtonShitajiki162);
                    inputTrayButton162.Controls.Add(openedButton162);
                    // The stacking leaves openedButton162 on top.
                    assignedButton162.BringToFront();
                    lockedButton162.BringToFront();
                    openedButtonShitajiki162.BringToFront();
                    openedButton162.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton162.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.TandemFeeder13 == trayObj.TrayID)
                {
                    // TandemFeeder13 uses the controls with suffix 163 and the same layout.
                    inputTrayButton163.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton163);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton163);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton163);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Attaches the four children.
                    inputTrayButton163.Controls.Add(assignedButton163);
                    inputTrayButton163.Controls.Add(lockedButton163);
                    inputTrayButton163.Controls.Add(openedButtonShitajiki163);
                    inputTrayButton163.Controls.Add(openedButton163);
                    // The stacking leaves openedButton163 on top.
                    assignedButton163.BringToFront();
                    lockedButton163.BringToFront();
                    openedButtonShitajiki163.BringToFront();
                    openedButton163.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton163.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.TandemFeeder14 == trayObj.TrayID)
                {
                    // TandemFeeder14 uses the controls with suffix 164 and the same layout.
                    inputTrayButton164.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton164);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton164);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton164);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Attaches the four children.
                    inputTrayButton164.Controls.Add(assignedButton164);
                    inputTrayButton164.Controls.Add(lockedButton164);
                    inputTrayButton164.Controls.Add(openedButtonShitajiki164);
                    inputTrayButton164.Controls.Add(openedButton164);
                    // The stacking leaves openedButton164 on top.
                    assignedButton164.BringToFront();
                    lockedButton164.BringToFront();
                    openedButtonShitajiki164.BringToFront();
                    openedButton164.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton164.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.TandemFeeder21 == trayObj.TrayID)
                {
                    // TandemFeeder21 uses the controls with suffix 165 and the same layout.
                    inputTrayButton165.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton165);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton165);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton165);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Attaches the four children.
                    inputTrayButton165.Controls.Add(assignedButton165);
                    inputTrayButton165.Controls.Add(lockedButton165);
                    inputTrayButton165.Controls.Add(openedButtonShitajiki165);
                    inputTrayButton165.Controls.Add(openedButton165);
                    // The stacking leaves openedButton165 on top.
                    assignedButton165.BringToFront();
                    lockedButton165.BringToFront();
                    openedButtonShitajiki165.BringToFront();
                    openedButton165.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton165.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.TandemFeeder22 == trayObj.TrayID)
                {
                    // TandemFeeder22 uses the controls with suffix 166 and the same layout.
                    inputTrayButton166.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton166);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton166);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton166);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Attaches the four children.
                    inputTrayButton166.Controls.Add(assignedButton166);
                    inputTrayButton166.Controls.Add(lockedButton166);
                    inputTrayButton166.Controls.Add(openedButtonShitajiki166);
                    inputTrayButton166.Controls.Add(openedButton166);
                    // The stacking leaves openedButton166 on top.
                    assignedButton166.BringToFront();
                    lockedButton166.BringToFront();
                    openedButtonShitajiki166.BringToFront();
                    openedButton166.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton166.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.GateFold == trayObj.TrayID)
                {
                    // GateFold follows the same Linger rule as the tray-7 branch, but has only the
                    // assigned and lock children.
                    inputTrayButton196.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton196);
                    // A Linger of 0 turns an assigned GateFold tray into a not-assigned one for
                    // display.
                    if (trayObj.AssignedTray)
                    {
                        // Linger値で振り分けトレイと分かるため
                        if (trayObj.Linger != 0)
                        {
                            // 紙ありボタンの設定
                            setAssignedIconToBottun(trayObj, assignedButton196);
                        }
                        else
                        {
                            // 紙なしボタンの設定
                            setNotAssignedIconToBottun(trayObj, assignedButton196);
                            // 見た目用
                            trayObj.AssignedTray = false;
                        }
                    }

                    // Also reached when the flag was cleared just above.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton196);
                        // With Linger 0, assignMediaToInputTray sets the media directly on the
                        // tray and does not call assignToInputTray.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Only two children are attached for this tray.
                    inputTrayButton196.Controls.Add(assignedButton196);
                    inputTrayButton196.Controls.Add(lockedButton196);
                    // The lock button ends up above the assigned button.
                    assignedButton196.BringToFront();
                    lockedButton196.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton196.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.SADDLE == trayObj.TrayID)
                {
                    // SADDLE uses the same Linger rule and two-child layout as GateFold.
                    inputTrayButton197.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton197);
                    // A Linger of 0 clears AssignedTray, so the next block runs as well.
                    if (trayObj.AssignedTray)
                    {
                        // Linger値で振り分けトレイと分かるため
                        if (trayObj.Linger != 0)
                        {
                            // 紙ありボタンの設定
                            setAssignedIconToBottun(trayObj, assignedButton197);
                        }
                        else
                        {
                            // 紙なしボタンの設定
                            setNotAssignedIconToBottun(trayObj, assignedButton197);
                            // 見た目用
                            trayObj.AssignedTray = false;
                        }
                    }

                    // Unassigned trays, including those cleared just above, receive the
                    // not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton197);
                        // The media is set directly on the tray when Linger is 0.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Two children are attached.
                    inputTrayButton197.Controls.Add(assignedButton197);
                    inputTrayButton197.Controls.Add(lockedButton197);
                    // The lock button ends up on top.
                    assignedButton197.BringToFront();
                    lockedButton197.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton197.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.POSTINSERTER == trayObj.TrayID)
                {
                    // POSTINSERTER also uses the Linger rule and has two children.
                    inputTrayButton194.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton194);
                    // A Linger of 0 clears AssignedTray.
                    if (trayObj.AssignedTray)
                    {
                        // Linger値で振り分けトレイと分かるため
                        if (trayObj.Linger != 0)
                        {
                            // 紙ありボタンの設定
                            setAssignedIconToBottun(trayObj, assignedButton194);
                        }
                        else
                        {
                            // 紙なしボタンの設定
                            setNotAssignedIconToBottun(trayObj, assignedButton194);
                            // 見た目用
                            trayObj.AssignedTray = false;
                        }
                    }
                    // The cleared or never-assigned tray receives the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton194);
                        // The media is set directly on the tray when Linger is 0.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Two children are attached.
                    inputTrayButton194.Controls.Add(assignedButton194);
                    inputTrayButton194.Controls.Add(lockedButton194);
                    // The lock button ends up on top.
                    assignedButton194.BringToFront();
                    lockedButton194.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton194.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.POSTINSERTERTRAY1 == trayObj.TrayID)
                {
                    // The post-inserter sub-trays (controls 101 to 103) have no Linger check and
                    // no opened overlays.
                    inputTrayButton101.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton101);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton101);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton101);
                        // Assigns the media through assignToInputTray.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Two children are attached.
                    inputTrayButton101.Controls.Add(assignedButton101);
                    inputTrayButton101.Controls.Add(lockedButton101);
                    // The lock button ends up on top.
                    assignedButton101.BringToFront();
                    lockedButton101.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton101.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.POSTINSERTERTRAY2 == trayObj.TrayID)
                {
                    // The second sub-tray uses the same layout with suffix 102.
                    inputTrayButton102.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton102);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton102);

                    }
                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton102);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Two children are attached.
                    inputTrayButton102.Controls.Add(assignedButton102);
                    inputTrayButton102.Controls.Add(lockedButton102);
                    // The lock button ends up on top.
                    assignedButton102.BringToFront();
                    lockedButton102.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton102.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.POSTINSERTERTRAY3 == trayObj.TrayID)
                {
                    // The third sub-tray uses the same layout with suffix 103.
                    inputTrayButton103.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton103);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton103);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton103);
                        // Assigns the media by tray ID.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }

                    // Two children are attached.
                    inputTrayButton103.Controls.Add(assignedButton103);
                    inputTrayButton103.Controls.Add(lockedButton103);
                    // The lock button ends up on top.
                    assignedButton103.BringToFront();
                    lockedButton103.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton103.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;

                    }

                }
                else if ((int)InputTrayIdMessageIdDefine.InputTrayID.STACKER == trayObj.TrayID)
                {
                    // At load the stacker is laid out like a plain tray; the special stacker
                    // handling exists only in assignMediaByDragDrop.
                    inputTrayButton212.setInputTray(trayObj);
                    // Added to tabPage1 first.
                    this.tabPage1.Controls.Add(this.inputTrayButton212);
                    // The icon is chosen from AssignedTray only.
                    if (trayObj.AssignedTray)
                    {
                        // 紙ありボタンの設定
                        setAssignedIconToBottun(trayObj, assignedButton212);
                    }

                    // Unassigned trays receive the not-assigned media.
                    if (!trayObj.AssignedTray)
                    {
                        // 紙なしボタンの設定
                        setNotAssignedIconToBottun(trayObj, assignedButton212);
                        // Assigns the not-assigned media to the stacker at startup.
                        assignMediaToInputTray(media, trayObj.TrayID);
                    }
                    // Two children are attached.
                    inputTrayButton212.Controls.Add(assignedButton212);
                    inputTrayButton212.Controls.Add(lockedButton212);
                    // The lock button ends up on top.
                    assignedButton212.BringToFront();
                    lockedButton212.BringToFront();
                    // The lock image is set only for locked trays.
                    if (trayObj.Locked == true)
                    {
                        // Sets the Locked2 resource.
                        lockedButton212.BackgroundImage = global::MediaConcierge.Properties.Resources.Locked2;
                    }
                }
                else
                {
                    // An unmatched tray ID is written only to the console; no button is added for
                    // it.
                    Console.WriteLine("Not support input TrayID={0}.", (trayObj).TrayID);
                }

                // initial tray state is locked.
                // Trayカラーの変更
                if (trayObj.GetTrayState() == 13)
                {
                    // A tray whose state value is 13 gets a LOCKED InputTrayState built here and
                    // passed to changePrintStateToInputTrayButton, which changes the tray's color.
                    // This runs for every tray in the list, matched or not.
                    InputTrayState inputTrayState = new InputTrayState(trayObj.TrayID, InputTrayState.INPUT_TRAY_STATE.LOCKED, "InputTrayState is changed");
                    // Passes the state object on for the color change.
                    changePrintStateToInputTrayButton(inputTrayState);
                }

                // Each row reads [0] as the tray ID, [1] as a flag string, and [2] and [3] as size
                // and direction. For the matching tray, a flag other than exactly "False" stops
                // the scan for this tray, so later rows are not checked.
                foreach (string[] stringArray in CheckIfNotAssignedList)
                {

                    // Convert.ToByte throws on text that is not a number or is outside 0 to 255,
                    // and nothing here catches the exception, so it leaves setTrayInfo.
                    if (Convert.ToByte(stringArray[0]) == trayObj.TrayID)
                    {
                        // The comparison is case-sensitive: "false" does not match and breaks out
                        // of the scan.
                        if (!stringArray[1].Equals("False"))
                        {
                            // Only the inner foreach ends; the outer loop moves on to the next
                            // tray.
                            break;
                        }
                        // The value is parsed as UInt32 and then narrowed. For example, "70000"
                        // parses but throws OverflowException in ToUInt16, while "210" becomes
                        // 210.
                        ushort size = Convert.ToUInt16(Convert.ToUInt32(stringArray[2]));
                        // Direction is parsed the same way, with the same overflow behavior.
                        ushort direction = Convert.ToUInt16(Convert.ToUInt32(stringArray[3]));
                        // Looks up the catalog media by size and direction.
                        Media medi = MediaListViewModelObj.getInstanceMediaCatalogType2().getMedia(size, direction);
                        // The media found is kept as SwappedMedia, which leaves AssignedMedia and
                        // the button icons unchanged.
                        trayObj.SwappedMedia = medi;
                    }
                }
            }
        }

        /// <summary>
        /// Trayボタンにマウスオーバードラッグ動作をさせるメソッド
        /// 動作条件：（紙あり状態）＋（ロック状態）
        /// 動作：●通常クリックと区別
        ///       ・カーソルの形状を矢印(紙あり＋ロック)と◇（紙なしorロック未解除)で変化
        ///       ●ドラッグ含むクリック動作開始
        ///       ・マウスのクリック座標を保持
        ///       ●ドラッグ動作
        ///       ・ドラッグ先のボタン名をdeckButtonObjectに格納
        ///       ・deckButtonObjectに格納されているボタンが規定の座標移動量に達した場合に、Trayボタンにマウスによる操作が可能であること(isDraggable = true)をformに保持
        ///       ・ドラッグ中は、通常ボタンをCAPTUREした状態にしTrayより先にformを触るというイベントを発生させない 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="inputTrayID"></param>
        private void StartDragDrop(object sender, MouseEventArgs e, byte inputTrayID)
        {
            // Resolves the deck button for this event from the sender before any threshold check,
            // so it is updated on every call.
            GetDeckButtonInInputTrayEvent(sender);

            // Does nothing until isDraggable has been set to true elsewhere.
            if (isDraggable == true)
            {
                // Distances are measured per axis from the stored start point.
                int distanceX = Math.Abs(e.X - dragStartPosition.X);
                int distanceY = Math.Abs(e.Y - dragStartPosition.Y);

                // A drag starts when either axis strictly exceeds the threshold. Example:
                // threshold 5 and start (10,10); a move to (15,12) gives 5 and 2, so no drag,
                // while (16,10) gives 6 and starts one.
                if ((distanceX > thrAvailableDragMouseMoved) || (distanceY > thrAvailableDragMouseMoved))
                {
                    // The dragged tray comes from the shared list by the inputTrayID argument, not
                    // from sender.
                    InputTrayListViewModel inputTrayObjList = new InputTrayListViewModel();
                    InputTrayList inputTrayObjLists = inputTrayObjList.getInstanceInputTrayList();
                    // The tray is passed through DoDragDrop as the drag data.
                    InputTray draggedDeck = inputTrayObjLists.getInputTray(inputTrayID);

                    // Taskキャンセル用トークン作成
                    CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
                    // Each drag gets its own token source, which the blink task receives and the
                    // code below may cancel.
                    CancellationToken cToken = cancelTokenSource.Token;

                    //storing state of whether to highlight
                    int[] feedCheckFlg = new int[256];

                    // なし紙の場合はfeedable情報がないため処理を回避（なし紙はfeedable情報をもたない）
                    if (draggedDeck.AssignedMedia.FeedableInfo == 0)
                    {
                        // A tray whose AssignedMedia has FeedableInfo 0 gets the value 2 in all
                        // 256 slots, so every tray ID shares one highlight result. The array is
                        // indexed by tray ID, and 256 slots cover every byte value.
                        for (int i = 0; i < feedCheckFlg.Count(); i++)
                        {
                            // Every slot gets the value 2, which highlightTraColors and
                            // revertTrayColor compare with ReturnFeedableHighLightResult.VALID.
                            feedCheckFlg[i] = 2;
                        }
                    }
                    else
                    {
                        //deeckVieModelから呼び出してMediaクラスの中の情報から解釈をする
                        //in mediaClass, i define a function to fetch this info
                        //feedable out of 256 entireties as (int) is determined in the function here 
                        draggedDeck.AssignedMedia.confirmTrayStateSetMediaOrNot(feedCheckFlg);
                    }

                    // setDragDropInfoToButton and returnDragDropInfoToButton take the same flags
                    // and wrap the blocking DoDragDrop call.
                    setDragDropInfoToButton(feedCheckFlg);

                    //monitoring state of whether to highlight or not
                    Task.Run(() => blinkButtonAsync(draggedDeck.AssignedMedia, feedCheckFlg, cToken, cancelTokenSource,this.Name), cToken);

                    // Disable通常図形、Enable四角、無効ならすぐ戻る                      
                    DragDropEffects result = this.DoDragDrop(draggedDeck, DragDropEffects.All);

                    // 汎用ボタンドラッグドロップのリザルトにより汎用ボタン変化キャンセル
                    if ((result == DragDropEffects.None) || (result == DragDropEffects.Move))
                    {
                        // DoDragDrop blocks until the drop ends. Only a result of None or Move
                        // cancels the blink here; with any other result the blink task keeps
                        // running until its token is cancelled elsewhere.
                        cancelTokenSource.Cancel();
                    }

                    // Puts the buttons back using the same flag array.
                    returnDragDropInfoToButton(feedCheckFlg);

                    // Clearing the start point and the flag means the next mouse move cannot start
                    // another drag unless isDraggable is set again.
                    dragStartPosition = Point.Empty;
                    isDraggable = false;
                }
            }
        }

        /// <summary>
        /// Assigns the media carried by a drag source to the tray with assignInputTrayID and
        /// refreshes updateButton. A dragdroptype of "tray" means a tray was dragged, and its media
        /// is cloned first. For any other type, the source's AssignedMedia object is passed on
        /// unchanged.
        /// </summary>
        private void assignMediaByDragDrop(InputTray dragdropInputTray, byte assignInputTrayID, DeckButton updateButton, string dragdroptype)
        {
            // The target tray comes from the shared list by ID.
            InputTrayListViewModel inputTrayObjList = new InputTrayListViewModel();
            InputTray inputTray = inputTrayObjList.getInstanceInputTrayList().getInputTray(assignInputTrayID);

            MediaListViewModel MediaCatalogViewModelObj = new MediaListViewModel();
            // The catalog supplies the not-assigned media for stacker drops.
            MediaCatalog MediaCatalogObj = MediaCatalogViewModelObj.getInstanceMediaCatalogType2();

            // Set on every path below before it is read.
            bool result;
            // A "tray" drag works on a clone of the source media; any other drag type passes the
            // source's media object directly.
            if (dragdroptype == "tray")
            {
                // clone prevents dragdropped tray from becomming "not assigned"
                Media clonedAssignedMedia = dragdropInputTray.AssignedMedia.Clone();

                // When the clone has Size 0, it takes Size, Length, Width and Direction from the
                // source tray's paper fields, so the target receives concrete dimensions.
                if (clonedAssignedMedia.Size == 0)
                {
                    clonedAssignedMedia.Size = dragdropInputTray.InputtrayPaperSize;
                    clonedAssignedMedia.Length = dragdropInputTray.InputtrayPaperLength;
                    clonedAssignedMedia.Width = dragdropInputTray.InputtrayPaperWidth;
                    clonedAssignedMedia.Direction = dragdropInputTray.InputtrayPaperDirection;
                }

                // A stacker target keeps the dragged media as SwappedMedia, sets AssignedTray to
                // false, and is actually assigned the not-assigned media.
                if (inputTray.TrayID == (int)InputTrayIdMessageIdDefine.InputTrayID.STACKER)
                {
                    inputTray.AssignedTray = false;
                    inputTray.SwappedMedia = clonedAssignedMedia;
                    // These stacker fields are set before the assignment, so they stay changed
                    // even when the call returns false.
                    result = assignMediaToInputTray(MediaCatalogObj.getNotAssignedMedia(), inputTray.TrayID);
                }
                else
                {
                    // Other targets receive the clone itself.
                    result = assignMediaToInputTray(clonedAssignedMedia, inputTray.TrayID);
                }

            }
            else
            {
                // Media-list drops to the stacker follow the same pattern, but without cloning.
                if (inputTray.TrayID == (int)InputTrayIdMessageIdDefine.InputTrayID.STACKER)
                {
                    inputTray.AssignedTray = false;
                    inputTray.SwappedMedia = dragdropInputTray.AssignedMedia;
                    result = assignMediaToInputTray(MediaCatalogObj.getNotAssignedMedia(), inputTray.TrayID);
                }
                else
                {
                    // Non-stacker targets receive the source media object itself.
                    result = assignMediaToInputTray(dragdropInputTray.AssignedMedia, inputTray.TrayID);
                }

            }

            // Nothing below runs when the assignment fails.
            if (result)
            {
                // After success, AssignedMedia is set to the source's own media object. This
                // replaces whatever assignMediaToInputTray stored, including the stacker's
                // not-assigned media.
                inputTray.AssignedMedia = dragdropInputTray.AssignedMedia;
                // When the media has Size 0 or the drag came from a tray, the source tray's paper
                // fields are copied, but only when the source's DroppedMedia is null. Otherwise
                // the media's own Size, Length, Width and Direction are copied.
                if (inputTray.AssignedMedia.Size == 0 || dragdroptype == "tray")
                {
                    // send the dragged tray's size information
                    if (dragdropInputTray.DroppedMedia == null)
                    {
                        // Copies all four paper fields together from the source tray.
                        inputTray.InputtrayPaperSize = dragdropInputTray.InputtrayPaperSize;
                        inputTray.InputtrayPaperLength = dragdropInputTray.InputtrayPaperLength;
                        inputTray.InputtrayPaperWidth = dragdropInputTray.InputtrayPaperWidth;
                        inputTray.InputtrayPaperDirection = dragdropInputTray.InputtrayPaperDirection;
                    }
                }
                else
                {
                    // send dropped media's size information
                    inputTray.InputtrayPaperSize = dragdropInputTray.AssignedMedia.Size;
                    // In this branch the media, not the tray, supplies the dimensions.
                    inputTray.InputtrayPaperLength = dragdropInputTray.AssignedMedia.Length;
                    inputTray.InputtrayPaperWidth = dragdropInputTray.AssignedMedia.Width;
                    inputTray.InputtrayPaperDirection = dragdropInputTray.AssignedMedia.Direction;
                }

                // The icon button is found by name, so tray ID 212 looks for "assignedButton212"
                // anywhere in the nested controls. An empty result makes objects[0] throw
                // IndexOutOfRangeException.
                if (inputTray.TrayID == (int)InputTrayIdMessageIdDefine.InputTrayID.STACKER)
                {
                    // Display NotAssignedButton  
                    Control[] objects = this.Controls.Find("assignedButton" + inputTray.TrayID, true);
                    // The stacker keeps the not-assigned icon even after a successful drop.
                    setNotAssignedIconToBottun(inputTray, (Button)objects[0]);

                }
                else if (inputTray.AssignedTray == false)
                {
                    // Pair tayButton and AssignedButton
                    Control[] objects = this.Controls.Find("assignedButton" + inputTray.TrayID, true);
                    // A target that had no media switches to the assigned icon.
                    setAssignedIconToBottun(inputTray, (Button)objects[0]);
                    // The flag is updated after the icon is set.
                    inputTray.AssignedTray = true;
                    // Clearing SwappedMedia ends any media kept aside for this tray.
                    inputTray.SwappedMedia = null;
                }
                // Refreshes the target's deck button with the updated tray.
                updateButton.setInputTray(inputTray);
            }
        }

        /// <summary>
        /// Returns whether the media was assigned to the tray with the given ID. Any exception is
        /// logged to SystemLog and the console and produces false, so callers see only a bool.
        /// </summary>
        private bool assignMediaToInputTray(Media media, byte InputTrayID)
        {
            // The tray lookup and the assignment both run inside the try, so a failed lookup also
            // returns false.
            try
            {
                InputTrayListViewModel inputTrayObjList = new InputTrayListViewModel();
                // Each call fetches the tray from the shared list again.
                InputTray inputTray = inputTrayObjList.getInstanceInputTrayList().getInputTray(InputTrayID);

                // Tray 7, GateFold, SADDLE and POSTINSERTER depend on Linger; all other IDs always
                // go through assignToInputTray.
                if (inputTray.TrayID == 7 || inputTray.TrayID == (int)InputTrayIdMessageIdDefine.InputTrayID.GateFold || inputTray.TrayID == (int)InputTrayIdMessageIdDefine.InputTrayID.SADDLE || inputTray.TrayID == (int)InputTrayIdMessageIdDefine.InputTrayID.POSTINSERTER)
                {
                    // A non-zero Linger sends the media through assignToInputTray, whose result is
                    // returned.
                    if (inputTray.Linger != 0)
                    {
                        
                            // assignToInputTray decides acceptance, and false is passed back to
                            // the caller.
                            if (inputTray.assignToInputTray(media))
                            {
                                // Success.
                                return true;
                            }
                            else
                            {
                                // A refusal is written only to the console.
                                Console.WriteLine("Media assign is falied");
                                // The caller decides what to do with false.
                                return false;
                            }
                    }
                    else
                    {
                        // 紙なしボタンの場合は
                        inputTray.AssignedMedia = media;
                        // With Linger 0, the media is stored directly on the tray with no
                        // acceptance check, and the call always succeeds.
                        return true;
                    }
                }
                else
                {
                    // The general path for every other tray ID.
                    if (inputTray.assignToInputTray(media))
                    {
                        // Success.
                        return true;
                    }
                    else
                    {
                        // A refusal is written only to the console.
                        Console.WriteLine("Media assign is falied");
                        // Returns false to the caller.
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception message goes to the system log at LOG level.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Exception:assignMediaToInputTray:" + e.Message);
                // The console line carries no exception detail.
                Console.WriteLine("Exception:assignMediaToInputTray");
                // An exception produces false, just like a refused assignment.
                return false;
            }

        }

        /// <summary>
        /// ブリンクする処理（ドラッグ対象確定後、マウスオーバーしたら祖先する）
        /// </summary>
        public async Task blinkButtonAsync(Media media, int[] feedCheckFlg, CancellationToken token, CancellationTokenSource cancelTokenSource, string className)
        {
            // Only when the caller passes "Form3" are the media and the token source stored in
            // fields, which lets Form_MouseDown cancel this blink. StartDragDrop passes this.Name.
            if (className == "Form3")
            {
                // Keeps the media from the media-list drag.
                mediaFromMediaList = media;
                // Form_MouseDown uses this source to stop the blink.
                cancelTokenSourceFromMediaList = cancelTokenSource;
            }


            // Counts the short delays within each cycle.
            int icount = 0;

            // Each cycle posts a highlight and then waits 100 delays of 3 ms, so at least 300 ms.
            // The token is checked before each delay, so cancellation stops the loop within about
            // one short delay.
            while (true)
            {
                // The flag is raised on every cycle, including the one that then breaks.
                buttonBlinking = true;
                // The token is checked at the top of every cycle before any highlight is posted.
                if (token.IsCancellationRequested)
                {
                    // Logs the cancellation to the console.
                    Console.WriteLine("blinkButtonAsyncの中で光らせる処理をキャンセルします");
                    // Breaking out leads to the single revert post after the loop.
                    break;
                }

                // The task runs on the thread pool, so color changes are posted to the UI context.
                // The same highlight is applied again each cycle; the loop itself does no
                // toggling.
                _form1Context.Post(_ => { highlightTraColors(feedCheckFlg); }, null);

                // The counter is reset for each cycle.
                icount = 0;
                // Waits in 3 ms steps so cancellation can be checked often.
                while (icount < 100)
                {
                    // Exits the wait early when cancellation is requested.
                    if (token.IsCancellationRequested)
                    {
                        // The outer loop then sees the same token and ends.
                        break;
                    }
                    // Each step awaits a 3 ms delay.
                    await Task.Delay(3);
                    // Advances the wait counter.
                    icount += 1;
                }
            }
            // Reverting is posted once, after cancellation, with the same flags used for
            // highlighting.
            _form1Context.Post(_ => { revertTrayColor(feedCheckFlg); }, null);
        }

        /// <summary>
        /// Undoes highlightTraColors for every tray ID in Constants.TrayIdList whose flag is VALID.
        /// Each enum value is used as an index into feedCheckFlg, so values must stay below 256.
        /// </summary>
        private void revertTrayColor(int[] feedCheckFlg)
        {
            // Walks every value defined in Constants.TrayIdList.
            foreach (int i in Enum.GetValues(typeof(Constants.TrayIdList)))
            {
                // Validマスを黄色に変更
                if (feedCheckFlg[i] == (int)ReturnFeedableHighLightResult.VALID)
                {

                    // The button is found by name, for example "inputTrayButton141", and the first
                    // match is assumed to be a DeckButton. A missing control makes the index
                    // throw.
                    Control[] btnObjects = this.Controls.Find("inputTrayButton" + i, true);

                    // Removes the selectable color from that button.
                    UnsetSelectableColorToButton((DeckButton)btnObjects[0]);
                }
                // Cleared on each pass, so the flag ends false whenever the enum has at least one
                // value.
                buttonBlinking = false;
            }

        }

        /// <summary>
        /// Runs on the UI thread through Post and applies the selectable color to each tray ID
        /// whose flag is VALID.
        /// </summary>
        private void highlightTraColors(int[] feedCheckFlg)
        {
            // Uses the same enum walk and indexing as revertTrayColor.
            foreach (int i in Enum.GetValues(typeof(Constants.TrayIdList)))
            {
                // Validマスを黄色に変更
                if (feedCheckFlg[i] == (int)ReturnFeedableHighLightResult.VALID)
                {
                    // Finds the button by the same naming rule as revertTrayColor.
                    Control[] btnObjects = this.Controls.Find("inputTrayButton" + i, true);
                    // The DeckButton cast fails if the control found is of another type.
                    SetSelectableColorToButton((DeckButton)btnObjects[0]);
                }
            }

        }

        /// <summary>
        /// Form1のMouseDownイベント
        /// Form3のButtonの上でMouseDownしても、Form1のMouseDownイベントが発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Cancels only the token source that blinkButtonAsync stored for a "Form3" caller;
            // blinks started from Form1 drags are not reached here.
            blinkCancel(cancelTokenSourceFromMediaList);

        }

        /// <summary>
        /// 昔あった入力トレイ押下時のマウスクリックによる切り替え機能を
        /// ショートカットキーから起動できるようにするための関数
        /// </summary>
        public void emulateInputTrayButtonLableClick()
        {
            // The device name decides which deck label's click handler runs.
            CommonFunctions cmn = new CommonFunctions();
            // Reads the device name from CommonFunctions.
            string deviceName = cmn.getDeviceName();

            // The first two device names map to the label of deck button 141.
            if ((deviceName == "iPC10K") || (deviceName == "iPC10010"))
            {
                // The handler receives null MouseEventArgs, so it must not read e on this path.
                inputTrayButton_MouseClick(inputTrayButton141.label_name, null);
                // Returns so the 101 call below does not also run.
                return;
            }
            else if (!((deviceName == "iPC800") || (deviceName == "iPC910")))
            {
                // Any device name other than the four listed does nothing.
                return;
            }

            // The remaining two device names map to the label of deck button 101.
            inputTrayButton_MouseClick(inputTrayButton101.label_name, null);
        }
    }
}

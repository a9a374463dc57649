/*
 * Handles the main window's per-tray buttons: left clicks, hovering, drag and drop, and the
 * right-click adjustment menu for each input tray, together with the Form1 closing sequence and
 * the media list window. Each handler gets the tray ID from the numeric suffix of the sending
 * control's name and fetches the matching InputTray from the list held by InputTrayListViewModel.
 * It then changes that tray's assigned, swapped, locked or opened state. Changes are saved with
 * writeInputTrayInfoToFile or the view-model file writers, then followed by setInputTrayListInfo
 * or an update event so the buttons match the model. Background notifications reach the callbacks
 * at the end, which marshal onto the UI thread with Invoke before redrawing. The handlers share
 * mediaFromMediaList, the blink cancellation source, the single Form2 and Form3 instances, and the
 * drag start fields.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace MediaConcierge
{
    /// <summary>
    /// メインウインドウのフォーム
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// 給紙段ボタンが押された
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void inputTrayButton_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click acts here; right-button handling is done in
            // inputTrayButton_MouseUp.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // GetDeckButtonInInputTrayEvent resolves the sender to the DeckButton whose name
                // carries the tray number.
                DeckButton deckbutton = GetDeckButtonInInputTrayEvent(sender);
                // The tray ID is the decimal suffix after the "inputTrayButton" prefix: a button
                // named inputTrayButton3 gives "3", which becomes 3 as a byte; a non-numeric
                // suffix makes Convert.ToUInt16 throw a FormatException.
                byte InputTrayID = (byte)System.Convert.ToUInt16(deckbutton.Name.Substring("inputTrayButton".Length));


                // インスタンス生成
                InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(InputTrayID);

                // A non-null mediaFromMediaList means a media was picked in the media list and is
                // waiting for a tray click; with none pending, the click opens the tray's Form2
                // instead.
                if (mediaFromMediaList != null)
                {
                    // PSの値取得
                    int[] feedCheckFlg = new int[(int)Constants.TrayIdList.TRAY_ID_MAX];
                    // confirmTrayStateSetMediaOrNot fills one flag per tray ID for the pending
                    // media, and the array is indexed by tray ID; a flag of 2 is the same value
                    // setDragDropInfoToButton uses to close a tray to drops.
                    mediaFromMediaList.confirmTrayStateSetMediaOrNot(feedCheckFlg);

                    if (feedCheckFlg[(int)inputTray.TrayID] == 2)
                    {    //　段自動設定時のPSの値以外の段の場合は、何もしない
                        // Returning here leaves mediaFromMediaList and the blinking untouched, so
                        // the selection stays pending and another tray can still be clicked.
                        return;
                    }
                    else
                    {   // 段自動設定時のPSの値以外の段の場合（属性情報ファイルの場合はこっちか）
                        MediaListViewModel mediaListViewModel = new MediaListViewModel();
                        // Tray ID 212 does not receive the picked media directly: the tray is
                        // marked unassigned, the picked media is parked in SwappedMedia, and the
                        // type-2 catalog's not-assigned media is put in the tray.
                        if(inputTray.TrayID == 212)
                        {   // 小切手の場合
                            MediaCatalog listMediaType2 = mediaListViewModel.getInstanceMediaCatalogType2();
                            inputTray.AssignedTray = false;
                            inputTray.SwappedMedia = mediaFromMediaList;
                            inputTray.assignToInputTray(listMediaType2.getNotAssignedMedia());
                        }
                        else
                        {   // 小切手以外の場合
                            // Every other tray receives the picked media through
                            // assignMediaToInputTray.
                            assignMediaToInputTray(mediaFromMediaList, InputTrayID);
                        }
                        // Redraws the tray buttons from the model that was just changed.
                        setInputTrayListInfo();

                        // 使用回数をカウントアップ
                        mediaListViewModel.countUpUseHistory(mediaFromMediaList);
                        // Counting up, updating the history and then writing the attribute file in
                        // this order makes the file hold the new use count.
                        mediaListViewModel.updateUseHistory(mediaFromMediaList);
                        mediaListViewModel.writeAttrInfoToFile();

                        MainViewModel mainVM = new MainViewModel();
                        // Raises the update event meant for Form3 so the media list reflects the
                        // new use history.
                        mainVM.SendEventForUpdateForm3ViewInfo(null);

                        // Clearing the pending media and cancelling the blink ends the
                        // pick-then-click sequence. blinkCancel also clears mediaFromMediaList
                        // when it gets a non-null source, so both clears lead to the same state.
                        mediaFromMediaList = null;
                        blinkCancel(cancelTokenSourceFromMediaList);
                        // Form3's record of the blinking button is reset to 0 once the selection
                        // has been used.
                        form3.Form1BlinkButtonStatus = 0;
                    }
                }
                else
                {
                    // Only one Form2 exists at a time: a new one is created when none exists or
                    // the last one was disposed, and a click while one is open does nothing.
                    if (form2 == null || form2.IsDisposed)
                    {
                        form2 = new Form2(InputTrayID);
                        form2.Owner = this;
                    }
                    else
                    {
                        return;
                    }

                    // Settingロック確認
                    if (inputTray.Locked == true)
                    {
                        // A locked tray still opens Form2, but with its deck controls disabled.
                        form2.deckDisabled();
                    }
                    // While the tray is in TRAY_PA its media cannot be changed, so the error box
                    // is shown and the new Form2 is disposed and set to null without being shown.
                    // The next click can then create a fresh one.
                    if(inputTray.GetTrayState() == ((uint)Constants.TrayState.TRAY_PA))
                    {
                        // Message_ERR_TrayInUse01		ERR_CantTrayPAChange_MS	用紙を切り替える復帰動作を行ったため給紙段の用紙の切り替えができません。	110	復帰動作が発生しているときは、給紙段の用紙の切り替えはできません。操作を終了します。
                        CommonFunctions commonFunctions = new CommonFunctions();
                        msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);

                        //　エラーメッセージの表示
                        msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_CANTTRAYPACHANGE_MS"),
                            commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation
                        );
                        form2.Dispose();
                        form2 = null;
                        return;
                    }

                    form2.Show();
                }
            }
        }

        /// <summary>
        /// 用紙ボタンにマウスが入ったとき
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void AssignedButton_MouseEnter(object sender, EventArgs e)
        {
            Button assignedButton = (Button)sender;

            // Highlights the media part of a tray on hover; assignedButton_MouseLeave removes the
            // highlight again.
            SetSelectableColorToButton(assignedButton);
        }

        /// <summary>
        /// 給紙段ボタンにマウスが入ったとき
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void inputTrayButton_MouseEnter(object sender, EventArgs e)
        {
            // While buttonBlinking is set, hovering changes neither the colour, the number icon
            // nor the tooltip.
            if (buttonBlinking) { return; }
            
            DeckButton deckbutton = GetDeckButtonInInputTrayEvent(sender);
            // The number icon and highlight appear even when the mouse-over setting is off; only
            // the tooltip below depends on that setting.
            deckbutton.DispNumberIcon(true);
            SetSelectableColorToButton(deckbutton);

            Setting s = new Setting();
            if (!s.getMouseOverFuncOnOffSetting())
            {
                return;
            }
            // Same suffix parsing as in the click handler: inputTrayButton3 gives tray ID 3.
            byte InputTrayID = (byte)System.Convert.ToUInt16(deckbutton.Name.Substring("inputTrayButton".Length));

            // インスタンス生成
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(InputTrayID);

            // If DragDrop has already put the tray-in-use message on this tray's tooltip, it is
            // kept rather than replaced with media details.
            if (inputTray.GetTrayState() == ((uint)Constants.TrayState.TRAY_PA))
            {
                if (toolTip_InputTrayButton[inputTray.TrayNumber - 1].GetToolTip(deckbutton) == Properties.Resources.Message_ERR_TrayInUse01)
                { 
                    return;
                }
            }

            // Tooltips are held per tray in an array indexed by TrayNumber - 1, so tray number 1
            // uses element 0.
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].IsBalloon    = true;
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].Active       = true;
            // The delays are in milliseconds: the balloon appears at once, stays 10 seconds, and
            // reappears after 0.5 seconds when moving between controls.
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].AutoPopDelay = 10000;
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].InitialDelay = 0;
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].ReshowDelay  = 500;
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].BackColor    = System.Drawing.Color.FromArgb(255, 255, 225);
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].ForeColor    = System.Drawing.Color.FromArgb(0, 0, 0);

            // Tooltip text is chosen in this order: the assigned media's tip when one is assigned,
            // otherwise the swapped-out media's tip if that is a real media, otherwise the
            // no-assignment message.
            if (inputTray.AssignedMedia.Name == "Not Assigned")
            {
                if (inputTray.SwappedMedia != null && inputTray.SwappedMedia.Name != "Not Assigned")
                {
                    toolTip_InputTrayButton[inputTray.TrayNumber - 1].SetToolTip(deckbutton, inputTray.SwappedMedia.getTipToolString());
                }
                else
                {
                    CommonFunctions commonFunctions = new CommonFunctions();
                    toolTip_InputTrayButton[inputTray.TrayNumber - 1].SetToolTip(deckbutton, commonFunctions.GetMessageFromMessage_ID("MCT_COM_NOASSIGN_TX"));
                }
            }
            else
            {
                toolTip_InputTrayButton[inputTray.TrayNumber - 1].SetToolTip(deckbutton, inputTray.AssignedMedia.getTipToolString());
            }
        }

        /// <summary>
        /// 用紙ボタンからマウスが出たとき
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void assignedButton_MouseLeave(object sender, EventArgs e)
        {
            Button assignedButton = (Button)sender;

            UnsetSelectableColorToButton(assignedButton);
            openedButtonShitajiki161.Focus();
        }

        /// <summary>
        /// 給紙段ボタンからマウスが出たとき
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void inputTrayButton_MouseLeave(object sender, EventArgs e)
        {
            DeckButton deckbutton = GetDeckButtonInInputTrayEvent(sender);
            // The number icon is always hidden on leave, but the colour is left alone while
            // buttons are blinking, in step with MouseEnter, which skips highlighting then.
            deckbutton.DispNumberIcon(false);
            if (!buttonBlinking)
            {
                UnsetSelectableColorToButton(deckbutton);
            }


            byte InputTrayID = (byte)System.Convert.ToUInt16(deckbutton.Name.Substring("inputTrayButton".Length));

            // インスタンス生成
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(InputTrayID);

            // Clearing the text and deactivating the tooltip also removes any tray-in-use message
            // set by DragDrop, so that message shows again only after another refused drop.
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].SetToolTip(deckbutton, "");
            toolTip_InputTrayButton[inputTray.TrayNumber - 1].Active = false;

        }

        /// <summary>
        /// 給紙段の最新情報の取得要求に対する更新要求
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void callbackUpdateTopViewInfo(object sender, EventArgs e)
        {
            // Redraws the tray buttons from the current model state.
            setInputTrayListInfo();
            Console.WriteLine("called updateTopViewInfo");

        }

        /// <summary>
        /// メディアから給紙段への選択代入の点滅をやめる処理
        /// </summary>
        /// <param name="cancelTokenSource"> 表示点滅をやめるための情報 </param>
        public void blinkCancel(CancellationTokenSource cancelTokenSource)
        {
            // Cancelling signals whatever work observes this token. The pending media is cleared
            // only when a source was passed, so a null argument changes nothing. An exception from
            // Cancel, for example on an already disposed source, is logged and swallowed.
            try
            {
                if (cancelTokenSource != null)
                {
                    cancelTokenSource.Cancel();
                    mediaFromMediaList = null;
                }
            }
            catch (Exception)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 blinkCancel:cancelTokenSource = null");
            }

        }

        /// <summary>
        /// ドラッグアンドドロップしようとする給紙段に対し、無効な用紙が選択されている状況
        /// </summary>
        /// <param name="feedCheckFlg"> 無効用紙が装填・切り替え可能との判定を判定した結果の情報</param>
        public void setDragDropInfoToButton(int[] feedCheckFlg)
        {
            // Walks every TrayIdList value and uses its numeric value both as the index into
            // feedCheckFlg and as the button name suffix, so each tray flagged 2 stops accepting
            // drops.
            foreach (Constants.TrayIdList value in Enum.GetValues(typeof(Constants.TrayIdList)))
            {
                if(feedCheckFlg[(int)value] == 2)
                {
                    // Controls.Find with true searches nested child controls as well; a tray with
                    // no button of that name is skipped.
                    Control[] inputTrayButton = Controls.Find("inputTrayButton" + (int)value, true);
                    if(inputTrayButton.Count() != 0)
                    {
                        ((DeckButton)inputTrayButton[0]).AllowDrop = false;
                    }
                }
            }
        }

        /// <summary>
        /// ２段目用紙が選択されていない状態に戻す（ドラッグアンドドロップを元の状態に戻す処理）
        /// </summary>
        /// <param name="feedCheckFlg"> 無効用紙が装填・切り替え可能との判定を判定した結果の情報</param>
        public void returnDragDropInfoToButton(int[] feedCheckFlg)
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            foreach (Constants.TrayIdList value in Enum.GetValues(typeof(Constants.TrayIdList)))
            {
                // Drops are re-enabled only for trays that were flagged 2, and never for a locked
                // tray, matching lockedButton_Click, which keeps AllowDrop off while a tray is
                // locked.
                if (feedCheckFlg[(int)value] == 2)
                {
                    Control[] inputTrayButton = Controls.Find("inputTrayButton" + (int)value, true);
                    if (inputTrayButton.Count() != 0 
                        && inputTrayList.getInputTray(System.Convert.ToByte(value)).Locked != true)
                    {
                        ((DeckButton)inputTrayButton[0]).AllowDrop = true;
                    }
                }
            }

            // Form1画面が選択されているForm画面か調べる
            foreach (Form form in Application.OpenForms)
            {
                // Repaints the open form named "Form1" so the restored drop state is drawn; the
                // loop stops at the first match.
                if (form.Name == "Form1")
                {
                    form.Refresh();
                    break;
                }
            }
        }


        /// <summary>
        /// MediaLibrarian_psm.exeがerrhandled.exeによって再起動するかどうか
        /// </summary>
        /// <returns>再起動するかどうか</returns>
        private bool IsRestartByErrhandl()
        {
            // A closeState of 1 on form_locked asks for a restart; Form1_FormClosed then writes
            // the restartE.txt marker.
            if (form_locked != null && form_locked.closeState == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// MediaLibrarian_psm.exeが自身を再起動するかどうか
        /// </summary>
        /// <returns>再起動するかどうか</returns>
        private bool IsRestartBySettingChanged()
        {
            // A closeState of 1 on settingForm asks for a restart after a settings change;
            // Form1_FormClosed then writes restart.txt if it does not exist yet.
            if (settingForm != null && settingForm.closeState == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when either settingForm or form_locked has closeState 1, which combines the two
        /// checks above.
        /// </summary>
        private bool IsRestart()
        {
            if (settingForm != null && settingForm.closeState == 1)
            {
                return true;
            }
            if (form_locked != null && form_locked.closeState == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// アプリケーション終了ボタンが押された後のイベント
        /// </summary>
        /// <param name="sender"> イベント送信者 </param>
        /// <param name="e"> イベント引数 </param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Console.WriteLine("Form1 Closedイベントが呼ばれました");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 Closedイベントが呼ばれました");

            try
            {
                // Stops the multi-access warning work. Any exception from Cancel is ignored, and
                // the finally block disposes the source whether or not Cancel succeeded.
                cancelTokenSourceMultiAccessWrn.Cancel();
            }
            catch (Exception)
            {
            }
            finally
            {
                cancelTokenSourceMultiAccessWrn.Dispose();
            }

            Setting setting = new Setting();

            // 画面事態は開いているのはわかるが、Disposeされているか判定できないので、とりあえず書き込んでおく
            if (form3 != null)
            {
                // MediaListFormStartStatus records whether the media list window is still open at
                // exit: "1" if Form3 exists and is not disposed, "0" if it was disposed, and
                // nothing is written when Form3 was never created.
                if (!form3.IsDisposed)
                {
                    setting.updateSettingFile("MediaListFormStartStatus", "1", "Setting.csv");
                }
                else
                {
                    setting.updateSettingFile("MediaListFormStartStatus", "0", "Setting.csv");
                }
            }
            setting.DeleteDefaultFavoriteFile();


            // The attribute file and the tray files are written only when the settings form was
            // never opened or was closed with closeState 0; with any other closeState these writes
            // are skipped here.
            if ((settingForm == null) || (settingForm.closeState == 0))
            {
                Console.WriteLine("属性ファイルに現在の情報を書き出します");
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                mediaListViewModel.writeAttrInfoToFile();

                Console.WriteLine("給紙段内の用紙情報ファイルに現在の情報を書き出します");
                InputTrayListViewModel ItrVmdl = new InputTrayListViewModel();
                ItrVmdl.writeMediaInInputtrayInfoToFile();
                ItrVmdl.writeInputtrayLockedInfoToFile();
            }

            // 環境設定で正常OKでなかったとき
            // 設定変更時の再起動をする場合    
            if (this.IsRestartBySettingChanged() && !File.Exists("restart.txt"))
            {
                // The marker is written to the working directory in UTF-8 and only when it is
                // absent, so an existing restart.txt is left as it is.
                StreamWriter sw = new StreamWriter("restart.txt", false, System.Text.Encoding.GetEncoding("utf-8"));
                sw.WriteLine("restart from app");
                sw.Close();
            }

            // AutoAdjust追加
            // errhanlder.exeから起動の場合。異常発生時に自身を再起動
            if (this.IsRestartByErrhandl())
            {
                // Unlike restart.txt, restartE.txt is overwritten whenever the restart condition
                // holds.
                StreamWriter sw = new StreamWriter("restartE.txt", false, System.Text.Encoding.GetEncoding("utf-8"));
                sw.WriteLine("restart from app");
                sw.Close();
            }
            
            

            // AutoAdjust追加ここまで


            MainViewModel mainViewModel = new MainViewModel();

            // UpdateEventを削除
            mainViewModel.deleteUpdateViewInfoEventHandler(updateViewEventHandler);

            // UpdateInputTrayEventを削除
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            // The view-model handlers registered for this form are removed, then the event
            // receiver thread is stopped and the port disconnected; the sensor error handler is
            // removed last.
            inputTrayListViewModel.deleteUpdateViewInfoEventHandler(updateInputTrayEventHandler);
            inputTrayListViewModel.deleteUpdateLingerEventHandler(updateInputTrayLingerEventHandler);
            mainViewModel.deleteChangeMessageBoxEventHandler(changeMessageBoxEventHandler);
            mainViewModel.deleteMultiAccessNotifyEventHandler(multiAccessNotifyEventHandler);
            eventReciver.stopEventRecvThread();
            CommonFunctions commonFunctions = new CommonFunctions();
            commonFunctions.disconnectTUIFPort();
            mainViewModel.deleteSensorErrorNotifyEventHandler(sensorErrorNotifyEventHandler);
        }

        /// <summary>
        /// 用紙一覧ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"> イベント送信者 </param>
        /// <param name="e"> イベント引数 </param>
        private void MediaListButton_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動処理ボタン処理");
            // Form3 is reused while it exists; a disposed instance is replaced with a new one.
            if (form3 == null || form3.IsDisposed)
            {
                form3 = new Form3();
            }

            // A hidden Form3 is positioned and shown, while a visible one is only brought to the
            // front.
            if (!form3.Visible)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動処理ボタン処理New");
                form3.Owner = this;

                Setting setting = new Setting();
                int x = setting.getlastTimeFormDisplayPointX();
                int y = setting.getlastTimeFormDisplayPointY();
                // A saved position is used only when both coordinates are non-zero; if either
                // saved value is 0, the position is derived from Form1 instead.
                if (x != 0 && y != 0)
                {
                    form3.Location = new Point(x, y);
                }
                else
                {
                    // The fallback takes Form1's client origin in screen coordinates and shifts
                    // it: with origin (100, 200) and a caption height of 23, X becomes 93 and Y
                    // becomes 200 - 23 - 7 + 82 = 252.
                    Point display_point = PointToScreen(new Point(0, 0));
                    display_point.X = display_point.X - 7;
                    display_point.Y = display_point.Y - SystemInformation.CaptionHeight - 7 + 82;
                    form3.Location = display_point;
                }
                // Manual start position makes the form open at the Location set above rather than
                // at a position Windows picks.
                form3.StartPosition = FormStartPosition.Manual;


                form3.Show();
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form3 起動処理ボタン処理Show");
            }
            else
            {
                form3.Activate();

            }
        }

        /// <summary>
        /// 給紙段部分の左クリックを押したとマウスを上げたときにはドラック操作不可
        /// </summary>
        /// <param name="sender"> イベント送信者 </param>
        /// <param name="e"> イベント情報 </param>
        private void inputTrayButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left press records the start point and marks the tray draggable; MouseUp
                // clears both, so together they describe only a press that is still held.
                dragStartPosition = new Point(e.X, e.Y);
                isDraggable = true;
            }
        }
        /// <summary>
        /// A left release ends any drag candidate. A right release checks whether the tray can be
        /// adjusted and, if so, shows the auto-adjustment context menu.
        /// </summary>
        private void inputTrayButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragStartPosition = Point.Empty;
                isDraggable = false;
                return;
            }
            else if (e.Button == MouseButtons.Right)
            {
                CommonFunctions commonFunctions = new CommonFunctions();

                DeckButton deckbutton = GetDeckButtonInInputTrayEvent(sender);
                // The tray ID is stored in the form field deckIDForDirect, so it stays available
                // after this handler returns.
                deckIDForDirect = (byte)System.Convert.ToUInt16(deckbutton.Name.Substring("inputTrayButton".Length));

                MainViewModel mainViewModel = new MainViewModel();

                mainViewModel.SendEventForUpdateViewInfo(null);

                // インスタンス生成
                InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(deckIDForDirect);

                // 調整指示できない条件：エンジン未接続
                if (!commonFunctions.CheckSensingUnitConnected())
                {
                    // Each failed condition returns without showing the menu: no sensing unit
                    // connected, a locked tray, no media assigned, or an EMB, LF or ENVL tray.
                    return;
                }

                // 調整指示できない条件：Settingロック
                if (inputTray.Locked == true)
                {
                    return;
                }

                // 調整指示できない条件：給紙段にメディア未装填の場合
                if (inputTray.AssignedMedia.Name == "Not Assigned")
                {
                    return;
                }

                // 調整指示できない条件：封筒段または大判給紙段の場合
                if (inputTray.TrayID == (int)Constants.TrayIdList.TRAY_ID_EMB ||
                    inputTray.TrayID == (int)Constants.TrayIdList.TRAY_ID_LF ||
                    inputTray.TrayID == (int)Constants.TrayIdList.TRAY_ID_ENVL)
                {
                    return;
                }

                // 給紙段に装填しているメディアとユーザー操作によって変更した用紙サイズの大きさでメディアを生成する。
                Media media = commonFunctions.MakeMediaFromMediaAndInputTraySize(inputTray.AssignedMedia, deckIDForDirect);
                
                // ２次元給紙位置ずれ機能を使用できるかどうかをチェックし、
                // 結果によって2次転写電圧のチェックを行うかどうかを設定する。
                if (commonFunctions.CanExecuteAutoAdj2ndTransV(media) == CommonFunctions.CE_OK)
                {
                    // The second-transfer item is enabled only when CanExecuteAutoAdj2ndTransV
                    // returns CE_OK for the tray-sized media built above. The image-position check
                    // below uses the assigned media as stored instead.
                    autoAdjContextMenu2ndTransVItem.Enabled = true;
                }
                else
                {
                    autoAdjContextMenu2ndTransVItem.Enabled = false;
                }
                // 画像先端位置ズレ機能を使用できるかどうかをチェックし、
                // 結果によって2次転写電圧のチェックを行うかどうかを設定する。
                if (commonFunctions.CanExecuteAutoAdjImagePosition(inputTray.AssignedMedia) == CommonFunctions.CE_OK)
                {
                    autoAdjContextMenuImagePositionItem.Enabled = true;
                }
                else
                {
                    autoAdjContextMenuImagePositionItem.Enabled = false;
                }

                // 自動調整では、調整指示できない条件に合致しないため、以下の条件に従ってContextMenuを表示する。
                autoAdjContextMenu.Show(MousePosition);
                // After Show, the menu's Top and Left are set again to the cursor position.
                autoAdjContextMenu.Top = MousePosition.Y;
                autoAdjContextMenu.Left = MousePosition.X;
            }
        }

        /// <summary>
        /// 給紙段へのドラッグドロップが来た時の処理
        /// </summary>
        /// <param name="sender"> イベント送信者 </param>
        /// <param name="e"> イベント引数 </param>
        private void inputTrayButton_DragEnter(object sender, DragEventArgs e)
        {
            // A tray dragged from another tray is a move and a media from the list is a copy.
            // InputTray is tested first, so data carrying both formats is treated as a move.
            if (e.Data.GetDataPresent(typeof(InputTray)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else if (e.Data.GetDataPresent(typeof(Media)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }


        }

        /// <summary>
        /// Runs on every mouse move over the tray, with or without a button held, and passes the
        /// event and the parsed tray ID to StartDragDrop.
        /// </summary>
        private void inputTrayButton_MouseMove(object sender, MouseEventArgs e)
        {

            DeckButton deckbutton = GetDeckButtonInInputTrayEvent(sender);
            byte InputTrayID = (byte)System.Convert.ToUInt16(deckbutton.Name.Substring("inputTrayButton".Length));

            StartDragDrop(sender, e, InputTrayID);
        }

        /// <summary>
        /// 給紙段へのドラッグドロップが放された時の処理
        /// </summary>
        /// <param name="sender"> イベント送信者 </param>
        /// <param name="e"> Drag&Dropの状態  </param>
        private void inputTrayButton_DragDrop(object sender, DragEventArgs e)
        {

            DeckButton deckbutton;

            // ラベル上にドロップされた場合は親を指定する
            if (sender.GetType().Equals(typeof(Label)))
            {
                // A drop can land on a Label inside the DeckButton, in which case the label's
                // parent is the button; any other sender is cast directly.
                deckbutton = (DeckButton)((Label)sender).Parent;
            }
            else
            {
                deckbutton = (DeckButton)sender;
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:Top画面:DECK1ボタンにドロップ");
            byte InputTrayID = (byte)System.Convert.ToUInt16(deckbutton.Name.Substring("inputTrayButton".Length));
            CommonFunctions commonFunctions = new CommonFunctions();
            // インスタンス生成
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();

            InputTray intray = inputTrayList.getInputTray(InputTrayID);

            // A drop on a tray in TRAY_PA is refused: the tray's tooltip gets the red in-use
            // message, which inputTrayButton_MouseEnter then keeps, and the error box is shown.
            // Nothing is assigned or written.
            if(intray.GetTrayState() == ((uint)Constants.TrayState.TRAY_PA))
            {
                toolTip_InputTrayButton[intray.TrayNumber - 1].IsBalloon = true;
                toolTip_InputTrayButton[intray.TrayNumber - 1].Active = true;
                toolTip_InputTrayButton[intray.TrayNumber - 1].AutoPopDelay = 10000;
                toolTip_InputTrayButton[intray.TrayNumber - 1].InitialDelay = 0;
                toolTip_InputTrayButton[intray.TrayNumber - 1].ReshowDelay = 500;
                toolTip_InputTrayButton[intray.TrayNumber - 1].ForeColor = System.Drawing.Color.Red;
                toolTip_InputTrayButton[intray.TrayNumber - 1].BackColor = System.Drawing.Color.White;
                toolTip_InputTrayButton[intray.TrayNumber - 1].SetToolTip(deckbutton, Properties.Resources.Message_ERR_TrayInUse01);

                // Message_ERR_TrayInUse01		ERR_CantTrayPAChange_MS	用紙を切り替える復帰動作を行ったため給紙段の用紙の切り替えができません。	110	復帰動作が発生しているときは、給紙段の用紙の切り替えはできません。操作を終了します。
                msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);

                //　エラーメッセージの表示
                msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_CANTTRAYPACHANGE_MS"),
                    commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                );
                return;
            }

            // Lookup is by name suffix, and the first match is passed on as the target button.
            Control[] inputTrayButton = Controls.Find("inputTrayButton" + InputTrayID, true);
            Control[] assignedButton = Controls.Find("assignedButton" + InputTrayID, true);
            // The InputTray and Media formats are tested separately rather than as alternatives,
            // so data carrying both would run both blocks.
            if (e.Data.GetDataPresent(typeof(InputTray)))
            {
                InputTray dropInputTray = (InputTray)e.Data.GetData(typeof(InputTray));

                // The source tray is passed to assignMediaByDragDrop in "tray" mode, and the
                // source tray's media is the one counted as used.
                assignMediaByDragDrop(dropInputTray, InputTrayID, (DeckButton)inputTrayButton[0], "tray");

                // 使用回数をカウントアップ
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                mediaListViewModel.countUpUseHistory(dropInputTray.AssignedMedia);
                mediaListViewModel.updateUseHistory(dropInputTray.AssignedMedia);
                mediaListViewModel.writeAttrInfoToFile();

            }
            if (e.Data.GetDataPresent(typeof(Media)))
            {
                Media dropMedia = (Media)e.Data.GetData(typeof(Media));

                InputTray inputTray = inputTrayList.getInputTray(InputTrayID);

                // For a drop from the list, the target tray's AssignedMedia is set before
                // assignMediaByDragDrop runs in "list" mode.
                inputTray.AssignedMedia = dropMedia;

                assignMediaByDragDrop(inputTray, InputTrayID, (DeckButton)inputTrayButton[0], "list");

                // 使用回数をカウントアップ
                MediaListViewModel mediaListViewModel = new MediaListViewModel();
                mediaListViewModel.countUpUseHistory(inputTray.AssignedMedia);
                mediaListViewModel.updateUseHistory(inputTray.AssignedMedia);
                mediaListViewModel.writeAttrInfoToFile();
            }

            // Once the drop is handled, whichever format it carried, the tray state is written and
            // a view update event is sent.
            writeInputTrayInfoToFile();

            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);
        }





        /// <summary>
        /// 用紙部分の左クリック処理
        /// </summary>
        /// <param name="sender"> 送信者 </param>
        /// <param name="e"> 引数 </param>
        private void assignedButton_Click(object sender, EventArgs e)
        {
            // The tray ID is taken from the "assignedButton" prefix in the same way the deck
            // handlers use "inputTrayButton".
            byte InputTrayID = (byte)System.Convert.ToUInt16(((Button)sender).Name.Substring("assignedButton".Length));

            Control[] assignedButton = Controls.Find("assignedButton" + InputTrayID, true);


            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(InputTrayID);


            // Toggling is refused while the tray is in TRAY_PA, with the same error box as a click
            // on the deck.
            if (inputTray.GetTrayState() == (uint)Constants.TrayState.TRAY_PA)
            {
                // Message_ERR_TrayInUse01		ERR_CantTrayPAChange_MS	用紙を切り替える復帰動作を行ったため給紙段の用紙の切り替えができません。	110	復帰動作が発生しているときは、給紙段の用紙の切り替えはできません。操作を終了します。
                CommonFunctions commonFunctions = new CommonFunctions();
                msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);

                //　エラーメッセージの表示
                msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_CANTTRAYPACHANGE_MS"),
                    commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                );
                return;
            }

            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            MediaCatalog listMediaType1 = mediaListViewModel.getInstanceMediaCatalogType1();
            MediaCatalog listMediaType2 = mediaListViewModel.getInstanceMediaCatalogType2();

            Media media = null;
            // An assigned tray is switched to unassigned: its media moves to SwappedMedia and the
            // catalog's not-assigned media takes its place, so a second click can restore it.
            if (inputTray.AssignedTray == true)
            {
                setNotAssignedIconToBottun(inputTray, (Button)assignedButton[0]);
                inputTray.AssignedTray = false;
                inputTray.SwappedMedia = inputTray.AssignedMedia;
                media = listMediaType2.getNotAssignedMedia();
                assignMediaToInputTray(media, InputTrayID);

            }
            else if (inputTray.AssignedTray == false)
            {
                // Restoring needs a swapped media: nothing happens if there is none, or if both
                // the swapped and the assigned media are "Not Assigned".
                if (inputTray.SwappedMedia == null || 
                    (inputTray.SwappedMedia.Name == "Not Assigned" &&
                    inputTray.AssignedMedia.Name == "Not Assigned"))
                {
                    return;
                }

                // The swapped media must still exist in catalog type 1 or type 2, matched by
                // LocalID and OriginalID; if it is in neither, the tray stays unassigned.
                Media media1 = listMediaType1.getMedia(inputTray.SwappedMedia.LocalID, inputTray.SwappedMedia.OriginalID);
                Media media2 = listMediaType2.getMedia(inputTray.SwappedMedia.LocalID, inputTray.SwappedMedia.OriginalID);
                if (media1 == null && media2 == null)
                {
                    return;
                }

                // The tray receives SwappedMedia.Clone() rather than the swapped instance itself.
                media = inputTray.SwappedMedia.Clone();
                setAssignedIconToBottun(inputTray, (Button)assignedButton[0]);
                inputTray.AssignedTray = true;
                assignMediaToInputTray(media, InputTrayID);

            }
            else
            {
                System.Console.WriteLine("給紙段：Assigned Label Error");
            }
            // updateForm1(null) skips the state handling and only redraws the tray list; the tray
            // state is saved afterwards.
            updateForm1(null);
            writeInputTrayInfoToFile();
        }

        /// <summary>
        /// 設定ボタンの左クリック処理
        /// </summary>
        /// <param name="sender"> 送信者 </param>
        /// <param name="e"> 引数 </param>
        private void lockedButton_Click(object sender, EventArgs e)
        {
            byte InputTrayID = (byte)System.Convert.ToUInt16(((Button)sender).Name.Substring("lockedButton".Length));

            // インスタンス生成
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(InputTrayID);

            Control[] inputTrayButton = Controls.Find("inputTrayButton" + InputTrayID, true);
            Control[] lockedButton = Controls.Find("lockedButton" + InputTrayID, true);
            // The lock state and drop acceptance change together: unlocking re-enables drops and
            // shows the unlocked image, while locking disables drops and shows the locked image.
            if (inputTray.Locked == true)
            {
                ((Button)inputTrayButton[0]).AllowDrop = true;
                ((Button)lockedButton[0]).BackgroundImage = MediaConcierge.Properties.Resources.unLocked2;
                inputTray.Locked = false;
            }
            else if (inputTray.Locked == false)
            {
                ((Button)inputTrayButton[0]).AllowDrop = false;
                ((Button)lockedButton[0]).BackgroundImage = MediaConcierge.Properties.Resources.Locked2;
                inputTray.Locked = true;
            }
            else
            {
                System.Console.WriteLine("給紙段：Locked Label Error");
            }
            // The new lock state is saved after either change.
            writeInputTrayInfoToFile();
        }

        /// <summary>
        /// 下指しボタンの左クリック処理
        /// </summary>
        /// <param name="sender"> 送信者 </param>
        /// <param name="e"> 引数 </param>
        private void openedButton_Click(object sender, EventArgs e)
        {
            byte InputTrayID = (byte)System.Convert.ToUInt16(((Button)sender).Name.Substring("openedButton".Length));

            // インスタンス生成
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(InputTrayID);

            // Only a closed tray reacts, and its icon changes to opened only when OpenTray reports
            // success.
            if (inputTray.Opened == false)
            {
                if (inputTrayListViewModel.OpenTray(InputTrayID))
                {
                    changeOpenedIconToButton(inputTray);
                }
            }
            else if (inputTray.Opened == true)
            {
                // 仕様変更：押させないようにする(状態だけは遷移させない)ので注意
                System.Console.WriteLine("給紙段：Opened button Clicked");
            }


        }

        /// <summary>
        /// TopViewInfoが初期化された時に自分自身を更新依頼
        /// </summary>
        /// <param name="sender"> イベント送信者 </param>
        /// <param name="e"> イベント引数 </param>
        private void callbackUpdateViewInfoForm1(object sender, EventArgs e)
        {

            Console.WriteLine("called updateViewInfoForm1");


            string name = Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + name + "]");
            MediaListViewModel mdvw = new MediaListViewModel();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:updateType2MediaCatalogByMediaLib2");
            // The model refresh runs on the calling thread before any UI work: first the type-2
            // catalog from the media library, then the trays' assigned media, then their paper
            // sizes.
            mdvw.getInstanceMediaCatalogType2().updateType2MediaCatalogByMediaLib();


            // インスタンス生成
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();

            inputTrayListViewModel.getInstanceInputTrayList().updateAssignedMediaInfo();
            // ArtMedia_2.69_1文字用紙ID対応
            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo();

            // UIスレッドで処理するため処理を委譲する
            updateForm1Delegate d = new updateForm1Delegate(updateForm1);
            try
            {
                // Invoke runs updateForm1 on the UI thread and waits for it, so the model
                // refreshed above is what gets drawn; when already on the UI thread, updateForm1
                // is called directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(d, new object[] { e });
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 InvokeRequired is false");
                    updateForm1(e);
                }
            }
            /* Form1とForm2がほぼ同時訪れると、稀にこの例外が出る。発生しても影響がないので無視する。
             * System.ObjectDisposedException: InvokeはハンドルがCore.Controlの作成前に発生しました。:
                場所 System.Windows.Forms.Control.get_InvokingRequiredを呼び出し中。
                場所 MediaConcierge.Form1.callbackUpdateViewInfoForm1を呼び出し中。
             */
            catch (ObjectDisposedException ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form1:" + ex.Message);
            }
        }

        /// <summary>
        /// TopViewInfo のイベントが来た時の処理
        /// </summary>
        /// <param name="e"> イベント引数 </param>
        private void updateForm1(EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:updated");
            Console.WriteLine("called updateForm1");

            string name = Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + name + "]");

            // A null argument, as passed by assignedButton_Click, skips the state handling and
            // only redraws the tray list.
            if (e != null)
            {
                // Only InputTrayState arguments carry a per-tray state; any other EventArgs type
                // is logged and ignored.
                if (e.GetType().Equals(typeof(InputTrayState)))
                {
                    InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                    InputTrayState inputTrayState = (InputTrayState)e;

                    InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(inputTrayState.TrayID);

                    Console.WriteLine("InputTrayStateイベント受信");
                    Console.WriteLine("trayID={0}, state={1}, {2}", inputTrayState.TrayID, inputTrayState.State, inputTrayState.Message);

                    // Each handled state first refreshes that tray's paper size and assigned icon.
                    // TRAY_OPEN then shows the opened icon, while EMPTY, STANDBY and LOCKED show
                    // the closed icon; a state not listed here changes no icons.
                    switch (inputTrayState.State)
                    {
                        case InputTrayState.INPUT_TRAY_STATE.EMPTY:
                            // ArtMedia_2.69_1文字用紙ID対応
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(inputTrayState.TrayID);
                            changeAssingedIconToButtonFromEvent(inputTray);
                            changeClosedIconToButton(inputTray);
                            break;
                        case InputTrayState.INPUT_TRAY_STATE.TRAY_OPEN:
                            // ArtMedia_2.69_1文字用紙ID対応
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(inputTrayState.TrayID);
                            changeAssingedIconToButtonFromEvent(inputTray);
                            changeOpenedIconToButton(inputTray);
                            break;
                        case InputTrayState.INPUT_TRAY_STATE.STANDBY:
                            // ArtMedia_2.69_1文字用紙ID対応
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(inputTrayState.TrayID);
                            changeAssingedIconToButtonFromEvent(inputTray);
                            changeClosedIconToButton(inputTray);

                            // On STANDBY, tray 7 and the EMB, LF and ENVL trays have their current
                            // media assigned again.
                            if (inputTray.TrayID == 7 ||
                                inputTray.TrayID == (int)Constants.TrayIdList.TRAY_ID_EMB ||
                                inputTray.TrayID == (int)Constants.TrayIdList.TRAY_ID_LF ||
                                inputTray.TrayID == (int)Constants.TrayIdList.TRAY_ID_ENVL)
                            {

                                assignMediaToInputTray(inputTray.AssignedMedia, inputTray.TrayID);
                            }

                            break;
                        case InputTrayState.INPUT_TRAY_STATE.LOCKED:
                            // ArtMedia_2.69_1文字用紙ID対応
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(inputTrayState.TrayID);
                            changeAssingedIconToButtonFromEvent(inputTray);
                            changeClosedIconToButton(inputTray);
                            break;
                    }
                }
                else
                {
                    Console.WriteLine("未定義のイベント受信");
                }
            }

            // ArtMedia_2.69_1文字用紙ID対応
            setInputTrayListInfo();

        }

        /// <summary>
        /// メディア選択Viewを更新させるconfigureメソッド
        /// 入力トレイ情報は更新可能なForm1がコールする
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void callbackUpdateInputTrayInfoForm1(object sender, EventArgs e)
        {
            Console.WriteLine("called callbackUpdateInputTrayInfoForm1");

            string name = Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + name + "]");

            // UIスレッドで処理するため処理を委譲する
            updateForm1InputTrayInfoDelegate d = new updateForm1InputTrayInfoDelegate(updateInputTrayInfoForm1);
            try
            {
                // Uses the same marshaling as callbackUpdateViewInfoForm1 but calls
                // updateInputTrayInfoForm1 and refreshes no model first; an
                // ObjectDisposedException is logged rather than raised.
                if (this.InvokeRequired)
                {
                    this.Invoke(d, new object[] { e });
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 InvokeRequired is false");
                    updateInputTrayInfoForm1(e);
                }
            }
            catch (ObjectDisposedException ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form1:" + ex.Message);
            }

        }

    }
}

/*
 * Keeps the main window's tray buttons in step with input tray state. Callbacks that may arrive
 * off the UI thread are moved onto it with Invoke, after which the handlers refresh tray data from
 * InputTrayListViewModel and swap button images by remaining-paper level (Linger), open/closed
 * state and printing state. Buttons are found by name, built from a prefix ("inputTrayButton",
 * "assignedButton", "openedButton") plus the tray ID, so the designer controls must follow that
 * naming. After each state event setInputTrayListInfo pushes every tray into its DeckButton and
 * saves tray info. At start or refresh, updateNotAssignedButtonTag and updateLockedButtonTag read
 * two CSV files back into the trays. The form also keeps an alert list box, a search history combo
 * box, mouse-over styling and the settings dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using InputTrayListViewModelIF = MediaConcierge;

namespace MediaConcierge
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Static rows read from MediaInInputtrayInfo.csv, each split on commas. Index 0 is the
        /// tray ID, index 1 is "False" for an unassigned tray, and indexes 2 and 3 are passed to
        /// getMediaInstance to load the swapped media. Being static, it is shared by every Form1
        /// instance.
        /// </summary>
        public static List<string[]> CheckIfNotAssignedList = new List<string[]>();
        /// <summary>
        /// Static rows read from InputtrayLockedInfo.csv. Index 0 is the tray ID and index 1 is the
        /// lock flag text, where only "True" locks the tray.
        /// </summary>
        public static List<string[]> CheckIfLockedList = new List<string[]>();
        /// <summary>
        /// Holds the most recent multi-access error box; showMultiAccessDialog replaces it on each
        /// call.
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1;

        /// <summary>
        /// Handles one tray state event. A null argument skips straight to the final refresh, and a
        /// non-InputTrayState argument is only logged. Otherwise the tray's paper info is refreshed
        /// first, then the assigned, open/closed and printing icons are switched for that tray.
        /// setInputTrayListInfo runs at the end on every path.
        /// </summary>
        private void updateInputTrayInfoForm1(System.EventArgs e)
        {
            Console.WriteLine("called updateInputTrayInfoForm1");
            string threadName = System.Threading.Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + threadName + "]");

            if (e != null)
            {
                // Equals on the runtime type is an exact match, so a subclass of InputTrayState
                // would fall to the undefined-event branch.
                if (e.GetType().Equals(typeof(InputTrayState)))
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:updated InputTrayinfo");
                    InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
                    InputTrayState state = (InputTrayState)e;
                    // The tray is fetched before its paper info is refreshed. The EMPTY and
                    // TRAY_OPEN cases read Linger through this same reference before and after the
                    // refresh, so the comparison sees any change the refresh makes to this object.
                    InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(state.TrayID);

                    Console.WriteLine("InputTrayStateイベント受信");
                    Console.WriteLine("trayID={0}, state={1}, {2}", state.TrayID, state.State, state.Message);

                    // Remaining-paper level before and after updateInputTrayPaperSizeInfo. The
                    // pair is compared to catch a drop from 254 straight to 0 within one event.
                    byte linger_previous, linger_current;

                    switch (state.State)
                    {

                        // EMPTY: refresh paper info, show the closed image on the open button,
                        // then pick the assigned-button icon.
                        case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.EMPTY:
                            linger_previous = inputTray.Linger;
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(state.TrayID);
                            linger_current = inputTray.Linger;

                            //改札画像に切り替える
                            changeClosedIconToButton(inputTray);

                            // Only an exact 254 to 0 change in this one refresh shows the timed
                            // error overlay. For example, 254 then 0 takes this branch, while 30
                            // then 0 or 254 then 10 goes to the normal icon switch.
                            if ((linger_previous == 254) &&
                                (linger_current == 0))
                            {
                                // The button is looked up now so the lambda captures it. Element
                                // [0] is used, so an assignedButton control with this tray ID must
                                // exist.
                                Control[] assignedButtonCs = this.Controls.Find("assignedButton" + inputTray.TrayID, true);

                                // BeginInvoke posts the call to the UI message queue and returns
                                // at once. The printing icon update and setInputTrayListInfo below
                                // therefore run before the overlay method sets its error image and
                                // starts waiting.
                                this.BeginInvoke((Action)(() =>
                                {
                                    //改札エラー画像表示設定時間空ける
                                    setMulti_InserterEmptyIconToBottun(inputTray, (Button)assignedButtonCs[0]);
                                }));
                            }
                            else
                            {
                                //アイコン切替
                                changeAssingedIconToButtonFromEvent(inputTray);
                            }

                            //印刷中アイコンの切り替え
                            changePrintStateToInputTrayButton(state);

                            break;

                        // TRAY_OPEN follows the same steps as EMPTY, except that the open image is
                        // shown instead of the closed one.
                        case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.TRAY_OPEN:

                            linger_previous = inputTray.Linger;
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(state.TrayID);
                            linger_current = inputTray.Linger;

                            //開封画像に切り替える
                            changeOpenedIconToButton(inputTray);

                            // Same 254 to 0 check as the EMPTY case, with the same delayed
                            // overlay.
                            if ((linger_previous == 254) &&
                                (linger_current == 0))
                            {
                                Control[] assignedButtonCs = this.Controls.Find("assignedButton" + inputTray.TrayID, true);

                                // Posted rather than called directly, just as in the EMPTY case,
                                // so this case finishes before the overlay starts.
                                this.BeginInvoke((Action)(() =>
                                {
                                    //改札エラー画像表示設定時間空ける
                                    setMulti_InserterEmptyIconToBottun(inputTray, (Button)assignedButtonCs[0]);
                                }));
                            }
                            else
                            {
                                //アイコン切替
                                changeAssingedIconToButtonFromEvent(inputTray);
                            }
                            
                            //印刷中アイコンの切り替え
                            changePrintStateToInputTrayButton(state);

                            break;

                        // STANDBY: no Linger comparison. The assigned icon is switched first, then
                        // the closed image is shown.
                        case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.STANDBY:

                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(state.TrayID);

                            //アイコン切替
                            changeAssingedIconToButtonFromEvent(inputTray);

                            //改札アイコンに切り替える
                            changeClosedIconToButton(inputTray);

                            // Only trays 7, 196, 197 and 194 have their media assigned again on
                            // standby, after a short pause.
                            if (inputTray.TrayID == 7 ||
                                inputTray.TrayID == 196 ||
                                inputTray.TrayID == 197 ||
                                inputTray.TrayID == 194)
                            {
                                // Thread.Sleep blocks whichever thread runs this handler for 50 ms
                                // before the assignment call.
                                System.Threading.Thread.Sleep(50);
                                // Passes the tray's own current AssignedMedia back in, so the same
                                // media is assigned to the same tray again.
                                assignMediaToInputTray(inputTray.AssignedMedia, inputTray.TrayID);
                            }
                            //印刷中アイコンの切り替え
                            changePrintStateToInputTrayButton(state);

                            break;

                        // LOCKED: same steps as STANDBY without the reassignment.
                        // changePrintStateToInputTrayButton below shows the printing box and
                        // disables the open button for this state.
                        case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.LOCKED:
                            inputTrayListViewModel.getInstanceInputTrayList().updateInputTrayPaperSizeInfo(state.TrayID);
                            
                            //アイコン切替
                            changeAssingedIconToButtonFromEvent(inputTray);

                            //改札アイコンに切り替える
                            changeClosedIconToButton(inputTray);

                            //印刷中アイコンの切り替え
                            changePrintStateToInputTrayButton(state);

                            break;

                    }
                }
                else
                {
                    Console.WriteLine("未定義のイベント受信");
                }
            }

            // Runs for every argument, including null and unrecognised types, so all tray buttons
            // and the saved tray info are refreshed after each call.
            setInputTrayListInfo();
        }

        /// <summary>
        /// 強制アンロードを行った際にボタンの備考欄に印刷中アイコン表示、無効化設定を行います
        /// </summary>
        /// <param name="state"></param>
        private void changePrintStateToInputTrayButton(InputTrayState state)
        {
            DeckButton inputTrayButton = null;
            Button openButton = null;

            // Maps the tray ID to its designer buttons. Only trays 141, 142 and 161 to 166 have an
            // open button; the others set null so the open-button steps below are skipped. ID 195
            // and any unlisted ID return with nothing changed.
            switch (state.TrayID)
            {
                case 101:
                    inputTrayButton = inputTrayButton101;
                    openButton = null;
                    break;
                case 102:
                    inputTrayButton = inputTrayButton102;
                    openButton = null;
                    break;
                case 103:
                    inputTrayButton = inputTrayButton103;
                    openButton = null;
                    break;
                case 141:
                    inputTrayButton = inputTrayButton141;
                    openButton = openedButton141;
                    break;
                case 142:
                    inputTrayButton = inputTrayButton142;
                    openButton = openedButton142;
                    break;
                case 161:
                    inputTrayButton = inputTrayButton161;
                    openButton = openedButton161;
                    break;
                case 162:
                    inputTrayButton = inputTrayButton162;
                    openButton = openedButton162;
                    break;
                case 163:
                    inputTrayButton = inputTrayButton163;
                    openButton = openedButton163;
                    break;
                case 164:
                    inputTrayButton = inputTrayButton164;
                    openButton = openedButton164;
                    break;
                case 165:
                    inputTrayButton = inputTrayButton165;
                    openButton = openedButton165;
                    break;
                case 166:
                    inputTrayButton = inputTrayButton166;
                    openButton = openedButton166;
                    break;
                case 196:
                    inputTrayButton = inputTrayButton196;
                    openButton = null;
                    break;
                case 197:
                    inputTrayButton = inputTrayButton197;
                    openButton = null;
                    break;
                case 194:
                    inputTrayButton = inputTrayButton194;
                    openButton = null;
                    break;
                case 7:
                    inputTrayButton = inputTrayButton7;
                    openButton = null;
                    break;
                case 212:
                    inputTrayButton = inputTrayButton212;
                    openButton = null;
                    break;
                case 195:
                    return;
                default:
                    return;
            }

            // Only EMPTY, STANDBY, TRAY_OPEN and LOCKED are handled; any other state leaves both
            // buttons as they are.
            switch (state.State)
            {
                // Empty or standby: hide the printing box and show the closed image on an enabled
                // open button.
                case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.EMPTY:
                case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.STANDBY:
                    inputTrayButton.PrintingBoxVisible = false;
                    if (openButton != null)
                    {
                        openButton.BackgroundImage = Properties.Resources.Closed2;
                        openButton.Enabled = true;
                    }
                    break;

                // Open: the printing box is hidden and the open image shown, but the open button
                // stays enabled.
                case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.TRAY_OPEN:
                    inputTrayButton.PrintingBoxVisible = false;
                    if (openButton != null)
                    {
                        openButton.BackgroundImage = Properties.Resources.Opened2;
                        openButton.Enabled = true;
                    }
                    break;

                // Locked: the printing box is shown, and the open button shows the open image but
                // is disabled, so it cannot be clicked until another state enables it.
                case InputTrayListViewModelIF.InputTrayState.INPUT_TRAY_STATE.LOCKED:
                    inputTrayButton.PrintingBoxVisible = true;
                    if (openButton != null)
                    {
                        openButton.BackgroundImage = Properties.Resources.Opened2;
                        openButton.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// 用紙未割当用用紙を作成する
        /// </summary>
        /// <remarks>
        /// F1ビューモデルから生成できるようにしたほうが良さそう
        /// もしくはSATECではない他の小物から呼び出される可能性のないメソッドを使用する
        /// </remarks>
        private void makeNotAssignedMedia()
        {
            // The name "Not Assigned" is the same text that setInputTrayListInfo compares against
            // to tell real media from this placeholder. The fields below get fixed values as noted
            // in their trailing comments.
            Media notassigned = new Media("Not Assigned");
            notassigned.LocalID = 0;
            notassigned.OriginalID = 3;
            notassigned.Weight = 81; //no data value
            notassigned.Surface = 1;//normal
            notassigned.Shape = 1;//normal
            notassigned.Color = 99;//unknown
            notassigned.Size = 0;//A4
            notassigned.Width = 0;
            notassigned.Length = 0;
            notassigned.Direction = 0;
            notassigned.Sukime = 0;
            notassigned.Uramen = 0;
            notassigned.EnvelopeFlap = 0;
            notassigned.Opt4 = 0; //langage zero
            // Every parameter slot from 0 to GetParamNum() - 1 is set to zero. A count of zero
            // leaves the loop body unrun.
            for(short i = 0; i < notassigned.Param.GetParamNum(); i++)
            {
                notassigned.Param.SetParam(i, 0); //zero filled params
            }

            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            var notAssignedRegister = mediaListViewModel.getInstanceMediaCatalogType2();
            // The new media is passed to the catalog instance before registration is attempted.
            notAssignedRegister.getAttributeMedia(notassigned);
            Media.OPERATION_RESULT_FOR_MEDIALIB opRes = Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_UNKNOWN;

            //この用紙はパラメータ登録されているのか？かつ媒体情報も、カタログにない場合は新規登録
            opRes = notassigned.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.ADD);
            // SUCCESS adds the media to the catalog and returns. FAILED_EXISTED just breaks, so
            // calling this again after the media is registered changes nothing. Every other
            // result, including unknown values, logs and throws FormatException to the caller.
            switch (opRes)
            {
                case Media.OPERATION_RESULT_FOR_MEDIALIB.SUCCESS:
                    notAssignedRegister.addMedia(notassigned);
                    return;
                case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_ILEAGAL_OPERATION:
                case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_UNKNOWN:
                default:
                    Console.WriteLine("makeNotAssignedMedia is failed");
                    throw new System.FormatException();
                case Media.OPERATION_RESULT_FOR_MEDIALIB.FAILED_EXISTED:
                    break;
            }
        }

        //入力給紙口情報テーブルからデータを取得して、画面の各コンポーネントにデータを設定する
        private void setInputTrayListInfo()
        {
            // Called at the end of every tray state event. It walks every tray in the list and
            // updates its two buttons.
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                // Controls.Find searches child controls recursively by exact name. Element [0] is
                // used for both lookups, so each tray in the list needs an inputTrayButton and an
                // assignedButton carrying its ID.
                var inputTrayButtonCs = this.Controls.Find("inputTrayButton" + inputTray.TrayID, true);
                var assignedButtonCs = this.Controls.Find("assignedButton" + inputTray.TrayID, true);

                // A tray not yet flagged as assigned but holding real media (any name other than
                // "Not Assigned") gets the assigned icon and is flagged. After that, this branch
                // is skipped for that tray until AssignedTray is cleared again.
                if (inputTray.AssignedTray == false && inputTray.AssignedMedia.Name != "Not Assigned")
                {
                    setAssignedIconToBottun(inputTray, (Button)assignedButtonCs[0]);
                    inputTray.AssignedTray = true;
                }
                
                ((DeckButton)inputTrayButtonCs[0]).setInputTray(inputTray);
            }

            // Saves tray media and lock info through the view model after every refresh.
            writeInputTrayInfoToFile();

        }
        
        //給紙口割り当て設定状態を示すアイコンに画像切り替え
        public void setAssignedIconToBottun(InputTray inputTray, Button button)
        {
            //ハード的に残量０だとしても、用紙設定を解除してはならない機種なので警告表示を行う
            //解除したい場合は、すでに用紙がセットされていなければならない。（要望）
            if (inputTray.Linger == 0)
            {
                // At level 0, trays 7, 196, 197 and 194 show the plain empty icon. Every other
                // tray shows the warning icon, as the comment above requires.
                if (inputTray.TrayID == 7 ||
                inputTray.TrayID == 196 ||
                inputTray.TrayID == 197 ||
                inputTray.TrayID == 194)
                {
                    //小物なので特に制限を設けない
                    button.BackgroundImage = Properties.Resources.Assigned0;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.Assigned0_warning;
                }
            }
            else if (0 < inputTray.Linger && inputTray.Linger <= 25)
            {
                // Levels fall into bands: 1 to 25 is yellow, 26 to 50 and 51 to 100 have their own
                // images. For example, Linger 40 gives Assigned50 and 100 gives Assigned100.
                button.BackgroundImage = Properties.Resources.Assigned25_Yellow;
            }
            else if (25 < inputTray.Linger && inputTray.Linger <= 50)
            {
                button.BackgroundImage = Properties.Resources.Assigned50;
            }
            else if (50 < inputTray.Linger && inputTray.Linger <= 100)
            {
                button.BackgroundImage = Properties.Resources.Assigned100;
            }
            else
            {
                // Linger is a byte, so values 101 to 255 end up here, including the 254 tested in
                // updateInputTrayInfoForm1.
                button.BackgroundImage = Properties.Resources.paper;
            }
        }

        /// <summary>
        /// 改札エラー発生時に一定時間後にオーバーレイ画像を消す場合に使用
        /// </summary>
        /// <param name="inputTray"></param>
        /// <param name="button"></param>
        public async void setMulti_InserterEmptyIconToBottun(InputTray inputTray, Button button)
        {
            // As an async void method, it gives callers nothing to await. It returns to them at
            // the await below, leaving the UI thread free during the delay.
            if (inputTray.Linger == 0)
            {
                // The error image is set only when the level is 0 at call time. Otherwise the
                // current image is left alone.
                button.BackgroundImage = Properties.Resources.Assigned0_error;
            }

            Setting setting = new Setting();
            // The wait length comes from getMultiInserterWarningTimeSetting(0). When called on the
            // UI thread, the code after await resumes there through the WinForms synchronization
            // context, which is why setting BackgroundImage below is allowed.
            await Task.Delay(setting.getMultiInserterWarningTimeSetting(0));

            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();

            inputTrayListViewModel.GetTrayState(inputTray.TrayID);


            // After the wait, only a level still at 0 replaces the error overlay with the normal
            // empty icon. If the level has changed, the image stays as it is until another update
            // sets it.
            if (inputTray.Linger == 0)
            {
                button.BackgroundImage = Properties.Resources.Assigned0;
            }
        }

        /// <summary>
        /// 未割当給紙口アイコン切替処理
        /// </summary>
        /// <param name="inputTray"></param>
        /// <param name="button"></param>
        public void setNotAssignedIconToBottun(InputTray inputTray, Button button)
        {
            // Same Linger bands as setAssignedIconToBottun, but with NotAssigned images and no
            // per-tray warning at 0. Values above 100 show the disabled paper image.
            if (inputTray.Linger == 0)
            {
                button.BackgroundImage = Properties.Resources.NotAssigned0;
            }
            else if (0 < inputTray.Linger && inputTray.Linger <= 25)
            {
                button.BackgroundImage = Properties.Resources.NotAssigned25;
            }
            else if (25 < inputTray.Linger && inputTray.Linger <= 50)
            {
                button.BackgroundImage = Properties.Resources.NotAssigned50;
            }
            else if (50 < inputTray.Linger && inputTray.Linger <= 100)
            {
                button.BackgroundImage = Properties.Resources.NotAssigned100;
            }
            else
            {
                button.BackgroundImage = Properties.Resources.paper_disabled;
            }
        }


        /// <summary>
        /// 給紙状態の変更によって給紙口割り当て設定アイコン切り替える
        /// </summary>
        /// <param name="inputTray"></param>
        public void changeAssingedIconToButtonFromEvent(InputTray inputTray)
        {
            // Element [0] is taken, so the assignedButton for this tray must exist. The
            // AssignedTray flag only selects which icon set is used; both sets apply the same
            // Linger bands.
            Control[] assignedButtonCs = this.Controls.Find("assignedButton" + inputTray.TrayID, true);

            if(inputTray.AssignedTray == true)
            {
                setAssignedIconToBottun(inputTray, (Button)assignedButtonCs[0]);
            }
            else
            {
                setNotAssignedIconToBottun(inputTray, (Button)assignedButtonCs[0]);
            }
        }

        /// <summary>
        /// 手差し給紙口以外の給紙口が開いた状態になった際にアイコンを変更する
        /// </summary>
        /// <param name="inputTray"></param>
        public void changeOpenedIconToButton(InputTray inputTray)
        {
            // Opened works as a latch. The image changes only on the closed-to-open transition, so
            // repeated TRAY_OPEN events do nothing after the first.
            if (inputTray.Opened == false)
            {
                inputTray.Opened = true;
                string searchQuery = $"openedButton{inputTray.TrayID}";
                var controls = this.Controls.Find(searchQuery, true);
                // A tray with no openedButton control gives an empty result. In that case only the
                // Opened flag changes.
                if (controls.Length != 0)
                {
                    Button button = (Button)controls[0];
                    button.BackgroundImage = Properties.Resources.Opened2;
                    // Disabled while open; changeClosedIconToButton enables it again when the tray
                    // closes.
                    button.Enabled = false;
                }
            }

        }

        /// <summary>
        /// 改札状態のアイコンに切り替える
        /// </summary>
        /// <param name="inputTray"></param>
        public void changeClosedIconToButton(InputTray inputTray)
        {
            // Mirror of changeOpenedIconToButton: it acts only on the open-to-closed transition,
            // so the first STANDBY, EMPTY or LOCKED event after opening restores the closed image.
            if (inputTray.Opened == true)
            {
                inputTray.Opened = false;
                string searchQuery = $"openedButton{inputTray.TrayID}";
                var controls = this.Controls.Find(searchQuery, true);
                if (controls.Length != 0)
                {
                    Button button = (Button)controls[0];
                    button.BackgroundImage = Properties.Resources.Closed2;
                    button.Enabled = true;
                }
            }
        }

        /// <summary>
        /// アプリ起動時もしくは、画面更新ボタンにより呼ばれ、
        /// 未割当アイコンと、ボタンの背景画像を指定する
        /// </summary>
        /// <remarks>
        /// この状態で振る舞いがおかしくなる場合、ビューモデルに切り出して、WriteMediaInInputtrayInfoToFileの第一引数もビューモデル内に含める感じ
        /// </remarks>
        public void updateNotAssignedButtonTag()
        {
            // Relative path, so the file is looked up in the process's current working directory.
            // A missing file only logs a message, and the assignment flags keep their current
            // values.
            if (File.Exists(@"MediaInInputtrayInfo.csv"))
            {
                // Lines are split on bare commas with no quote handling, so a field containing a
                // comma would shift the later columns.
                StreamReader streamReader = new StreamReader("MediaInInputtrayInfo.csv", Encoding.GetEncoding("utf-8"));
                while (streamReader.Peek() >= 0)
                {
                    // Rows are appended to the static list; this method does not clear it first.
                    CheckIfNotAssignedList.Add(streamReader.ReadLine().Split(','));
                }
                streamReader.Close();
            }
            else
            {
                Console.WriteLine(@"MediaInInputTrayInfo.csv doesn't exist.");
            }




            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            foreach (string[] w in CheckIfNotAssignedList)
            {
                // Convert.ToByte throws on a non-numeric first column or a value above 255. A null
                // tray result skips the row.
                var inputTray =  inputTrayList.getInputTray(Convert.ToByte(w[0]));

                if (inputTray != null)
                {
                    // Only the exact, case-sensitive text "False" marks the tray unassigned and
                    // loads its swapped media from columns 2 and 3. Any other text, such as "True"
                    // or "false", marks it assigned.
                    if (w[1].Equals("False"))
                    {
                        inputTray.AssignedTray = false;
                        inputTray.SwappedMedia = mediaListViewModel.getMediaInstance(Convert.ToUInt16(w[2]), Convert.ToUInt16(w[3]));
                    }
                    else
                    {
                        inputTray.AssignedTray = true;
                    }
                }
            }
        }

        /// <summary>
        /// アプリ起動時もしくは、画面更新ボタンにより呼ばれ、
        /// TrayID	Locked
        /// </summary>
        public void updateLockedButtonTag()
        {
            // Same load pattern as updateNotAssignedButtonTag: a relative path, and a missing file
            // is only logged.
            if (File.Exists(@"InputtrayLockedInfo.csv"))
            {
                StreamReader streamReader = new StreamReader("InputtrayLockedInfo.csv", Encoding.GetEncoding("utf-8"));
                while (streamReader.Peek() >= 0)
                {
                    CheckIfLockedList.Add(streamReader.ReadLine().Split(','));
                }
                streamReader.Close();
            }
            else
            {
                Console.WriteLine(@"InputtrayLockedInfo.csv doesn't exist.");
            }


            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();

            foreach (string[] w in CheckIfLockedList)
            {
                // The row needs at least two fields; a line with fewer makes w[1] below throw
                // IndexOutOfRangeException.
                var inputTray = inputTrayList.getInputTray(Convert.ToByte(w[0]));

                if (inputTray != null)
                {
                    // Exact "True" locks the tray; every other value, including "true", unlocks
                    // it.
                    if (w[1].Equals("True"))
                    {
                        inputTray.Locked = true;
                    }
                    else
                    {
                        inputTray.Locked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Used to set open images at startup. It checks every tray except 7, 196, 197 and 194, and
        /// marks a tray open when GetTrayState returns 7. changeOpenedIconToButton also sets the
        /// tray's Opened flag, so a later close event switches the image back.
        /// </summary>
        public void initOpenButtonState()
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();

            foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                if (inputTray.TrayID != 7 &&
                    inputTray.TrayID != 196 &&
                    inputTray.TrayID != 197 &&
                    inputTray.TrayID != 194 &&
                    inputTrayListViewModel.GetTrayState(inputTray.TrayID) == 7)
                {
                    changeOpenedIconToButton(inputTray);
                }
            }
        }

        /// <summary>
        /// 検索履歴を更新して、最新の履歴を先頭にもっていく
        /// </summary>
        /// <param name="historyCombobox"></param>
        public void updateHistroryData(ComboBox historyCombobox)
        {
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            int j = 0;
            // Empty text leaves both the combo box and the saved history untouched.
            if (historyCombobox.Text != "")
            {
                // With no items yet, the text becomes item 0 and only slot 0 of searchHistoryData
                // is written before saving.
                if (historyCombobox.Items.Count == 0)
                {
                    historyCombobox.Items.Insert(0, historyCombobox.Text);
                    searchHistoryData[0] = historyCombobox.Items[0].ToString();
                    mediaListViewModel.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                }
                else
                {
                    int indexCombobox = historyCombobox.Items.IndexOf(historyCombobox.Text);
                    // Text that exactly matches an item below the top, with an item selected,
                    // moves that item to the front. Inserting at 0 shifts the old entry to index +
                    // 1, which is then removed. For example, [a, b, c] with b selected becomes [b,
                    // a, c].
                    if (indexCombobox != -1 && indexCombobox != 0 && historyCombobox.SelectedIndex != -1) //1つ以上のコレクションの中から検索。
                    {
                        historyCombobox.Items.Insert(0, historyCombobox.Items[indexCombobox].ToString());
                        historyCombobox.Items.RemoveAt(indexCombobox + 1);
                    }
                    else
                    {
                        // If the text extends the first item (first "abc", text "abcd"), the first
                        // item is overwritten instead of adding a new one. All items are then
                        // copied to searchHistoryData and saved.
                        if (historyCombobox.Text.StartsWith(historyCombobox.Items[0].ToString())) //先頭要素の文字列と入力文字列が同一。
                        {
                            historyCombobox.Items[0] = historyCombobox.Text;
                            j = 0;
                            while (j < historyCombobox.Items.Count)
                            {
                                searchHistoryData[j] = historyCombobox.Items[j].ToString();
                                j++;
                            }
                            mediaListViewModel.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                        }
                        else
                        {
                            // Otherwise, a new entry is inserted at the front unless the first
                            // item already starts with the text. For example, typing "ab" while
                            // "abc" is first adds nothing.
                            if (!historyCombobox.Items[0].ToString().StartsWith(historyCombobox.Text)) //先頭要素の文字列と入力文字列が非部分一致（先頭要素に挿入）
                            {
                                // The list is capped at 10 items. With 10 or more, index 9 is
                                // removed before the insert, so a full list of 10 stays at 10.
                                if (historyCombobox.Items.Count >= 10)
                                {
                                    historyCombobox.Items.RemoveAt(9);
                                }
                                historyCombobox.Items.Insert(0, historyCombobox.Text);
                                j = 0;
                                // searchHistoryData is written from 0 to Items.Count - 1, so it
                                // must have at least as many slots as the combo box can hold.
                                while (j < historyCombobox.Items.Count)
                                {
                                    searchHistoryData[j] = historyCombobox.Items[j].ToString();
                                    j++;
                                }
                                mediaListViewModel.updateHistoryDataToSearchHistoryFile(searchHistoryData);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Both writes go through a fresh view model instance; the media info is written first,
        /// then the lock info.
        /// </summary>
        private void writeInputTrayInfoToFile()
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            inputTrayListViewModel.writeMediaInInputtrayInfoToFile();
            inputTrayListViewModel.writeInputtrayLockedInfoToFile();
        }

        /// <summary>
        /// Raises the assigned button's Click handling as if the user had pressed it. PerformClick
        /// does nothing when the button cannot be selected, for example when it is disabled.
        /// </summary>
        public void assignedButtonClickEventCreate(byte dkID)
        {
            var controls = this.Controls.Find("assignedButton" + dkID, true);
            var button = (Button)controls[0];
            button.PerformClick();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // One SettingForm is reused across clicks until it has been disposed, which the using
            // block below always does.
            if (settingForm == null || settingForm.IsDisposed)
            {
                settingForm = new SettingForm();
            }

            if (!settingForm.Visible)
            {
                // The using block disposes the form once the modal dialog closes. closeState is
                // read after that, so it has to stay readable on a disposed form.
                using (settingForm)
                {
                    settingForm.ShowDialog(this);
                    settingForm.Dispose();
                }
                // A closeState of 1 closes this window and restarts the application; any other
                // value just returns to the main window.
                if (settingForm.closeState == 1)
                {
                    //設定変更によるアプリケーション再起動(Mono の Application.Restart は FormClosed を発生させないので、先に閉じる)
                    this.Close();
                    System.Windows.Forms.Application.Restart();
                }
            }
            else
            {
                // If the dialog is already visible, it is brought to the front instead of opening
                // a second one.
                settingForm.Activate();
            }
        }

        /// <summary>
        /// May be raised on a non-UI thread. Invoke runs updateInputTrayInfoLinger on the UI thread
        /// and blocks the caller until it finishes. An ObjectDisposedException, raised when the
        /// form's handle is already gone, is logged as critical and swallowed.
        /// </summary>
        private void callbackUpdateInputTrayLinger(object sender, EventArgs e)
        {
            Console.WriteLine("called callbackUpdateInputTrayInfoLinger");
            string threadName = System.Threading.Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + threadName + "]");
            updateForm1InputTrayLingerInfoDelegate UpdateForm1InputTrayLingerInfoDelegate = new updateForm1InputTrayLingerInfoDelegate(updateInputTrayInfoLinger);

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Delegate)UpdateForm1InputTrayLingerInfoDelegate, new object[] { e });
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 InvokeRequired is false");
                    updateInputTrayInfoLinger(e);
                }
            }
            // ハンドルが既に破棄されているとき
            catch (ObjectDisposedException exc)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form1:" + exc.Message);
            }
        }

        /// <summary>
        /// Casts e to InputTrayState with no type check, so only that argument type may be passed.
        /// It calls updateInputTrayPaperSizeInfo without a tray ID, unlike the state handler, and
        /// then updates only this tray's assigned icon.
        /// </summary>
        private void updateInputTrayInfoLinger(System.EventArgs e)
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();

            byte dkID = ((InputTrayState)e).TrayID;
            InputTray inputTray = inputTrayList.getInputTray(dkID);

            inputTrayList.updateInputTrayPaperSizeInfo();

            changeAssingedIconToButtonFromEvent(inputTray); //NotAssignedとAssignにアイコン切り替え

            var controls = this.Controls.Find("assignedButton" + inputTray.TrayID, true);
            // Refresh invalidates and repaints immediately, so the new image shows before the
            // handler returns.
            controls[0].Refresh();
        }


        /// <summary>
        /// コールバックから受け取った引数を使用してメッセージを表示する（テキストボックスへの追記処理）
        /// </summary>
        /// <param name="e"></param>
        private void showAlartMessage(MainViewModel.ChangeMessageBoxEventArgs e)
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            MainViewModel.NOTIFY_ALART_FACTOR code = (MainViewModel.NOTIFY_ALART_FACTOR)e.factor;
            // Each tray warning is the tray's localized name joined to a localized message. The
            // IndexOf checks keep duplicate lines out of the list box, and factors not listed here
            // return without changes.
            switch (code)
            {
                case MainViewModel.NOTIFY_ALART_FACTOR.CONFIRM_TRAY:
                    {
                        string messageSizeMismatch = e.trayLocalizeName + commonFunctions.GetMessageFromMessage_ID("MCT_WRN_SIZEMISMATCH_MS");
                        if (messageListBox.Items.IndexOf(messageSizeMismatch) < 0)
                        {
                            messageListBox.Items.Add(messageSizeMismatch);
                        }
                    }
                    break;

                case MainViewModel.NOTIFY_ALART_FACTOR.GUIDE_ERROR:
                    {
                        string messageBoxTrayAssignment = e.trayLocalizeName + commonFunctions.GetMessageFromMessage_ID("MCT_WRN_TRAYASSIGN_MS");
                        if (messageListBox.Items.IndexOf(messageBoxTrayAssignment) < 0)
                        {
                            messageListBox.Items.Add(messageBoxTrayAssignment);
                        }
                    }
                    break;

                case MainViewModel.NOTIFY_ALART_FACTOR.MULTIACCESS_WRN:
                    {
                        string multiAccessErrorMessage = commonFunctions.GetMessageFromMessage_ID("MCT_WRN_SMPRTMLTCON_MS");
                        if (messageListBox.Items.IndexOf(multiAccessErrorMessage) < 0)
                        {
                            messageListBox.Items.Add(multiAccessErrorMessage);
                        }
                    }
                    break;

                case MainViewModel.NOTIFY_ALART_FACTOR.TRAY_ALART_CLEAR:
                    {
                        // Remove matches by string equality, so the cleared text must be built
                        // exactly as it was when added. Removing text that is not in the list does
                        // nothing.
                        messageListBox.Items.Remove(e.trayLocalizeName + commonFunctions.GetMessageFromMessage_ID("MCT_WRN_TRAYASSIGN_MS"));
                        messageListBox.Items.Remove(e.trayLocalizeName + commonFunctions.GetMessageFromMessage_ID("MCT_WRN_SIZEMISMATCH_MS"));
                    }
                    break;

                case MainViewModel.NOTIFY_ALART_FACTOR.MULTIACCESS_WRN_CLEAR:
                    {
                        messageListBox.Items.Remove(commonFunctions.GetMessageFromMessage_ID("MCT_WRN_SMPRTMLTCON_MS"));
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Same marshalling as callbackUpdateInputTrayLinger: Invoke onto the UI thread when
        /// needed, and a disposed form is only logged.
        /// </summary>
        private void callbackChangeMessageBox(object sender, MainViewModel.ChangeMessageBoxEventArgs e)
        {
            Console.WriteLine("called callbackChangeMessageBox");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:called callbackChangeMessageBox");
            updateMessageBoxDelegate UpdateMessageBoxDelegate = new updateMessageBoxDelegate(showAlartMessage);

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Delegate)UpdateMessageBoxDelegate, new object[] { e });
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 InvokeRequired is false");
                    showAlartMessage(e);
                }
            }
            // ハンドルが既に破棄されているとき
            catch (ObjectDisposedException exc)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form1:" + exc.Message);
            }
        }

        /// <summary>
        /// Builds the message box with a single custom button text (the other three are null),
        /// shows the disconnect error with this form as owner, and then calls Close on this form.
        /// </summary>
        private void showMultiAccessDialog(System.EventArgs e)
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
            msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_OUPRTDISCON_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"), MessageBoxButtons.OK, MessageBoxIcon.Error, this);
            Close();
        }

        /// <summary>
        /// Unlike the other callbacks, when Invoke fails because the form is disposed, the catch
        /// block still calls showMultiAccessDialog directly after logging.
        /// </summary>
        private void callbackShowMultiAccessDialog(object sender, EventArgs e)
        {
            Console.WriteLine("called callbackShowNMultiAccessDialog");
            string threadName = System.Threading.Thread.CurrentThread.Name;
            Console.WriteLine("現在のスレッドは[" + threadName + "]");
            showMultiAccessDialogDelegate ShowMultiAccessDialogDelegate = new showMultiAccessDialogDelegate(showMultiAccessDialog);

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Delegate)ShowMultiAccessDialogDelegate, new object[] { e });
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 InvokeRequired is false");
                    showMultiAccessDialog(e);
                }
            }
            // ハンドルが既に破棄されているとき
            catch (ObjectDisposedException ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form1:" + ex.Message);
                showMultiAccessDialog(e);
            }
        }

        /// <summary>
        /// 各種フォームコンポーネントにタグをつける
        /// </summary>
        private void initContName()
        {
            // Each control's text is taken from a message ID, and that same ID is stored in Tag
            // next to it.
            CommonFunctions commonFunctions = new CommonFunctions();
            this.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            this.Tag = "MCT_COM_MDCONC_WT";


            mediaListButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_MAIN_PAPERLIST_KT");
            mediaListButton.Tag = "MCT_MAIN_PAPERLIST_KT";


            // The list box Tag holds a list of message IDs rather than one ID, covering the
            // warning texts showAlartMessage adds.
            messageListBox.Tag = new List<string>() { "MCT_RCM_ADJAGA_MS", "MCT_RCM_ADJSHADINGCORRECTION_MS", "MCT_WRN_SIZEMISMATCH_MS", "MCT_WRN_TRAYASSIGN_MS" };

        }

        /// <summary>
        /// 各種フォームコンポーネントにタグをつける（エンジン起動に失敗したとき用）
        /// </summary>
        private void initContName_forEngineOFF()
        {
            // Sets only the window title and its Tag. The other controls keep their designer text.
            CommonFunctions commonFunctions = new CommonFunctions();
            this.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT");
            this.Tag = "MCT_COM_MDCONC_WT";

        }

        /// <summary>
        /// すべてのフォントを選択された言語のフォントに切り替える
        /// </summary>
        private void SetFontToAllControlls()
        {
            // Sets the form's font from the chosen language, then assigns the same Font object to
            // each non-null control from GetAllControls. Each control is also logged through the
            // debug helper.
            CommonFunctions commonFunctions = new CommonFunctions();
            var font = commonFunctions.getFormFont(DefaultFont);
            Font = font;

            var AllComponentBuffer = commonFunctions.GetAllControls(this);
            CommonFunctionsDebug commonFunctionsDebug = new CommonFunctionsDebug();
            commonFunctionsDebug.OutputRyouikiListItemName(this);
            foreach (var component in AllComponentBuffer)
            {
                if (component != null)
                {
                    component.Font = font;
                    commonFunctionsDebug.OutputRyouikiListItemData(component);
                }
            }
        }

        /// <summary>
        /// Picks the highlight image by button height: 70 gives layout A, 95 gives B, and 102 or
        /// any other height gives C.
        /// </summary>
        private Image getMouseOverBackGroundImage(DeckButton button)
        {
            Size size = button.Size;
            switch (size.Height)
            {
                case 70:
                    return Properties.Resources.select_LayoutA;
                case 95:
                    return Properties.Resources.select_LayoutB;
                case 102:
                default:
                    return Properties.Resources.select_LayoutC;
            }
        }

        /// <summary>
        /// ボタンにマウスカーソルオーバーしたときの背景色を設定する
        /// </summary>
        private void SetSelectableColorToButton(Button button)
        {

            // The border is turned on for every button first; the DeckButton branch below turns it
            // off again.
            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#FF0078D7");

            CommonFunctions commonFunctions = new CommonFunctions();
            // On the Gen_XPT1 generation, every button gets the same fixed back colour. On other
            // generations, DeckButtons swap their background image and other buttons get a light
            // back colour.
            if (commonFunctions.GetDeviceGen() == CommonFunctions.Gen_XPT1)
            {
                button.BackColor = ColorTranslator.FromHtml("#c1d4e9");
            }
            else
            {
                //通常ボタンを強調表示したときの背景色を変更しないボタンは、罫線無し
                if (button.GetType() == typeof(DeckButton)) //一つ目の引数に一番下層のクラスの型を入れるのが大事（DeckButtonは継承しがちなので注意）
                {
                    // GetType() == typeof(DeckButton) matches only that exact type, so a subclass
                    // of DeckButton takes the back-colour branch instead.
                    button.FlatAppearance.BorderSize = 0;
                    button.BackgroundImage = getMouseOverBackGroundImage((DeckButton)button);
                }
                else
                {
                    button.BackColor = System.Drawing.Color.FromArgb(180, 230, 255); 
                }
            }

        }

        /// <summary>
        /// マウスカーソルオーバー状態から離れた時の背景色切り替え
        /// </summary>
        private void UnsetSelectableColorToButton(Button button)
        {
            // Reverses SetSelectableColorToButton: the border goes off and the back colour becomes
            // transparent for every button. On other generations, an exact DeckButton also has its
            // highlight image cleared.
            button.FlatAppearance.BorderSize = 0;
            button.BackColor = Color.Transparent;

            CommonFunctions commonFunctions = new CommonFunctions();
            if (commonFunctions.GetDeviceGen() != CommonFunctions.Gen_XPT1)
            {
                if (button.GetType() == typeof(DeckButton))
                {
                    button.BackgroundImage = null;
                }
            }

        }

        private void LockedButton_MouseEnter(object sender, EventArgs e)
        {
            SetSelectableColorToButton((Button)sender);
        }

        private void LockedButton_MouseLeave(object sender, EventArgs e)
        {

            UnsetSelectableColorToButton((Button)sender);

            // Both leave handlers end by moving focus to openedButtonShitajiki161, whichever
            // button was left.
            openedButtonShitajiki161.Focus();
        }

        private void OpenButton_MouseEnter(object sender, EventArgs e)
        {
            SetSelectableColorToButton((Button)sender);
        }

        private void OpenButton_MouseLeave(object sender, EventArgs e)
        {
            UnsetSelectableColorToButton((Button)sender);

            openedButtonShitajiki161.Focus();

        }

        /// <summary>
        /// Lets one handler serve both a DeckButton and the Labels placed on it. An exact Label
        /// sender resolves to its Parent, and anything else is cast directly; either cast throws
        /// InvalidCastException when the object is not a DeckButton.
        /// </summary>
        private DeckButton GetDeckButtonInInputTrayEvent(object sender)
        {
            DeckButton deckButton = null;

            //ラベルの場合は親コンポーネントのボタンを取得する
            if (sender.GetType().Equals(typeof(Label)))
            {
                deckButton = (DeckButton)((Label)sender).Parent;
            }
            else
            {
                deckButton = (DeckButton)sender;
            }

            return deckButton;
        }

    }
}

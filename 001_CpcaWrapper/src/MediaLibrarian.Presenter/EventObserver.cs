/*
 * Handles notification packets pushed from a remote endpoint. Each packet is decoded and its event
 * attributes are walked: event 197 refreshes the main view, and event 185 drives the per-tray
 * state machine. For 185, a reported state code that differs from the tray's LastState is mapped
 * to a display state and a transition event. That transition advances CurrentState, raises a
 * message box event and sends an input tray update. A repeated code instead checks whether the
 * assigned media changed. Entering standby also starts a 30-second timeout task, which a per-tray
 * generation counter shared by all instances can cancel.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.EventListener;
using Selnevel.PelneNex.Protocol.Cpca.Packet;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using CpcaWrapper;
using MediaConcierge.TrayState;
using System.Threading.Tasks;


namespace MediaConcierge
{
    public class EventObserver : IEventObserver
    {
        /// <summary>
        /// Counts standby entries per tray ID. It is static so that timers started from any
        /// observer instance compare against one counter, and every access locks the dictionary
        /// itself.
        /// </summary>
        private static readonly Dictionary<byte, int> standbyGeneration = new Dictionary<byte, int>();

        public void EventReceived(IPEndPoint i_source, byte[] i_data)
        {
            //受け取ったデータの確認
            Console.WriteLine("EventReceived : {0}.", i_source.Address.ToString());

            string log;
            string threadName = Thread.CurrentThread.Name;
            Console.WriteLine("EventObserver:現在のスレッドは[" + threadName + "]");
            try
            {
                // The factory picks the packet type from the operation map and the raw bytes, and
                // Decode then fills its fields from the same buffer.
                CpcaPacket cpca_packet = CpcaPacketFactory.CreateCpcaPacket(CpcaIdTypeMap.OperationMap, i_data, i_data.Length);
                cpca_packet.Decode(i_data);

                // A mismatched operation ID is only logged; the CpcaNotify cast below still runs,
                // and if it fails the catch block reports the exception.
                if (10 != cpca_packet.OperationId)
                {
                    Console.WriteLine(" - error. OperationID : {0}.", cpca_packet.OperationId);
                }

                // One notification can carry several event attributes keyed by event ID, and each
                // is checked against both IDs in a single pass.
                foreach (KeyValuePair<ushort, CpcaAttribute> entry in ((CpcaNotify)cpca_packet).ToDictionary(CpcaIdTypeMap.EventMap))
                {
                    if (197 == entry.Key)
                    {
                        // Event 197 only asks a new main view model to refresh, passing no tray
                        // state.
                        MainViewModel d = new MainViewModel();
                        SystemLog sl_jam = SystemLog.getInstance();
                        sl_jam.writeSystemlog(SystemLog.LOG_LEVEL.LOG, "test");
                        //通知を行う
                        d.SendEventForUpdateViewInfo(null);
                    }

                    if (185 == entry.Key)
                    {
                        CpcaEvent00185_ReportInputStateChangedPlus val = (CpcaEvent00185_ReportInputStateChangedPlus)entry.Value;

                        SystemLog sl = SystemLog.getInstance();

                        /* 描画更新ロジックここから */
                        Console.WriteLine(" CpcaEvent00185 recieved with State:{0} of TrayNumber:{1}.", val.State, val.Number);
                        InputTrayListViewModel t = new InputTrayListViewModel();
                        InputTrayList list = t.getInstanceInputTrayList();
                        MainViewModel viewmodel = new MainViewModel();
                        InputTrayState.INPUT_TRAY_STATE state = InputTrayState.INPUT_TRAY_STATE.UNKNOWN;//SendEvent用

                        // Converts the tray number from the event into the internal tray ID used
                        // by the list and by standbyGeneration.
                        byte trayID = list.searchTrayIDwithTrayNumber(val.Number);
                        string c_state = String.Concat("InputTrayStateChanged: ", list.getInputTray(trayID).Name, ", state is ");

                        InputTray wkInputTray = list.getInputTray(trayID);

                        // LastState holds the raw code from this tray's previous 185 event, so
                        // only a new code enters the switch; a repeated code goes to the media
                        // check instead.
                        if (wkInputTray.LastState != val.State)
                        {
                            //ログ挿入
                            log = String.Format("{0}{1}{2}", "StateLog:", list.getInputTray(trayID).Name, "is state changed");
                            sl.writeSystemlog(SystemLog.LOG_LEVEL.LOG, log);
                            //state変化があるならここに入る
                            switch (val.State)
                            {
                                // Each recognized code pairs a display state for the view with a
                                // transition event; DoAction returns the next state, which is
                                // stored in NextState and then made current.
                                case 2://EMPTY
                                    Console.WriteLine("メディア無し状態");
                                    c_state += "メディア無し状態";
                                    state = InputTrayState.INPUT_TRAY_STATE.EMPTY;
                                    //ステートパターンのステート更新
                                    wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_TRAY_EMPTY);
                                    wkInputTray.CurrentState = wkInputTray.NextState;
                                    break;
                                case 7:  //OPEN
                                    Console.WriteLine("トレイオープン");
                                    c_state += "トレイオープン";
                                    state = InputTrayState.INPUT_TRAY_STATE.TRAY_OPEN;
                                    //ステートパターンのステート更新
                                    wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_TRAY_OPEN);
                                    wkInputTray.CurrentState = wkInputTray.NextState;
                                    break;
                                case 10://STANDBY
                                    Console.WriteLine("動作可能（スタンバイ）");
                                    c_state += "動作可能（スタンバイ）";
                                    state = InputTrayState.INPUT_TRAY_STATE.STANDBY;
                                    //ステートパターンのステート更新
                                    wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_TRAY_STANDBY);
                                    wkInputTray.CurrentState = wkInputTray.NextState;

                                    //タイムアウト発生用タスクを生成
                                    int generation;
                                    // Bumps this tray's standby count under the lock; TryGetValue
                                    // leaves generation at 0 for a tray never seen, so the first
                                    // standby stores 1.
                                    lock (standbyGeneration)
                                    {
                                        standbyGeneration.TryGetValue(trayID, out generation);
                                        generation++;
                                        standbyGeneration[trayID] = generation;
                                    }
                                    // Captured so the timer can tell whether any transition
                                    // happened after it started.
                                    TrayState.IState standbyState = wkInputTray.CurrentState;
                                    Task.Run(() =>
                                    {
                                        // After 30 seconds the check below drops the timeout if
                                        // the generation moved, the tray left code 10, or
                                        // CurrentState changed. Example: standby for tray 3 stores
                                        // 1, a second standby 10 seconds later stores 2, so the
                                        // first task wakes, sees 2 ≠ 1 and returns, leaving only
                                        // the second to fire.
                                        Thread.Sleep(30000);
                                        lock (standbyGeneration)
                                        {
                                            if (standbyGeneration[trayID] != generation || wkInputTray.LastState != 10 || wkInputTray.CurrentState != standbyState)
                                            {
                                                return;
                                            }
                                        }
                                        //ログ挿入
                                        log = String.Format("{0}{1}{2}", "StateLog:", list.getInputTray(trayID).Name, "occurred timeout!");
                                        sl.writeSystemlog(SystemLog.LOG_LEVEL.LOG, log);
                                        // The timeout transition and its message box run outside
                                        // the lock, on the pool thread rather than the thread that
                                        // received the event.
                                        wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_TIMEOUT);
                                        wkInputTray.CurrentState = wkInputTray.NextState;
                                        showMessageBox(wkInputTray.CurrentState, wkInputTray.Name, wkInputTray.GetLocalizedDrawerName());
                                    });
                                    break;
                                case 13://LOCKED
                                    Console.WriteLine("給紙段ロック中");
                                    c_state += "給紙段ロック中";
                                    state = InputTrayState.INPUT_TRAY_STATE.LOCKED;
                                    //ステートパターンのステート更新
                                    wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_TRAY_LOCKED);
                                    wkInputTray.CurrentState = wkInputTray.NextState;
                                    break;
                                case 18://PAPERGUIDE
                                    Console.WriteLine("用紙ガイド異常");
                                    c_state += "用紙ガイド異常";
                                    state = InputTrayState.INPUT_TRAY_STATE.PAPER_GUIDE_ERROR;

                                    wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_TRAY_GUIDEERR);
                                    wkInputTray.CurrentState = wkInputTray.NextState;
                                    break;
                                // Unrecognized codes leave CurrentState unchanged and report
                                // UNKNOWN, yet LastState still takes the new code, so a repeat of
                                // that code counts as unchanged.
                                default:
                                    Console.WriteLine("その他のエラー" + val.State);
                                    c_state += "その他のエラー";
                                    state = InputTrayState.INPUT_TRAY_STATE.UNKNOWN;
                                    break;
                            }

                            // Runs for every new code, unknown ones included, so the message box
                            // follows whatever state the tray ends in.
                            showMessageBox(wkInputTray.CurrentState, wkInputTray.Name, wkInputTray.GetLocalizedDrawerName());

                            //lastState更新
                            wkInputTray.LastState = val.State;

                            InputTrayState inputTrayState = new InputTrayState(trayID, state, c_state);

                            //viewModelがこのイベントを受け取りする場所
                            sl.writeSystemlog(SystemLog.LOG_LEVEL.LOG, "EventO:再描画Form*");
                            t.SendEventForUpdateInputTrayInfo(inputTrayState);
                        }
                        else
                        {
                            // lastStateと新しくきたstateが一緒だった場合
                            InputTrayState inputTrayState = new InputTrayState(trayID, state, c_state);

                            // On this path state is still UNKNOWN and c_state holds only the tray
                            // name prefix, since the switch did not run. Without a media change,
                            // the list view model gets a linger update instead.
                            if (IsMediaChanged(trayID))
                            {
                                //viewModelがこのイベントを受け取りする場所
                                sl.writeSystemlog(SystemLog.LOG_LEVEL.LOG, "EventO:再描画Form*");
                                // A media change refreshes the main view and feeds E_MEDIA_CHANGED
                                // into the tray state.
                                viewmodel.SendEventForUpdateViewInfo(inputTrayState);

                                //ログ挿入
                                string stateLog = String.Format("{0}{1}{2}", "StateLog:", list.getInputTray(trayID).Name, "is state changed");
                                sl.writeSystemlog(SystemLog.LOG_LEVEL.LOG, stateLog);
                                wkInputTray.NextState = wkInputTray.CurrentState.DoAction(TransEvent.E_MEDIA_CHANGED);
                                wkInputTray.CurrentState = wkInputTray.NextState;
                                showMessageBox(wkInputTray.CurrentState, wkInputTray.Name, wkInputTray.GetLocalizedDrawerName());
                                // This break leaves the foreach, so any later attributes in the
                                // same notification are not handled.
                                break;
                            }
                            else
                            {
                                //viewModelがこのイベントを受け取りする場所
                                t.SendEventForUpdateLinger(inputTrayState);
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Any failure in decoding, lookup or a transition ends processing of this packet
                // and is reported only on the console.
                Console.WriteLine(" - Failed : {0}.", e.Message);
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Compares the media the connection now reports for the tray with the tray's stored
        /// AssignedMedia. A null result with stored OriginalID 0 means no change, and a result
        /// matching both LocalID and OriginalID means no change. Anything else is a change,
        /// including a null result when the stored OriginalID is nonzero.
        /// </summary>
        private bool IsMediaChanged(byte trayID)
        {
            InputTrayListViewModel t = new InputTrayListViewModel();
            InputTrayList list = t.getInstanceInputTrayList();
            Media result = list.getAssignedMediaByCPCA(trayID);

            // 前回と同じでOriginalがZeroなら変化ないとする
            if (list.getInputTray(trayID).AssignedMedia.OriginalID == 0 && result == null)
            {
                return false;
            }

            // 前回と同じメディアなら変化ないとする
            if (result != null && result.LocalID == list.getInputTray(trayID).AssignedMedia.LocalID && result.OriginalID == list.getInputTray(trayID).AssignedMedia.OriginalID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Chooses an alert factor by the state's name string. PreSetPaperState2 asks to confirm
        /// the tray, either SizeErrorState gives a guide error, and any other state clears the tray
        /// alert. An event is sent in every case, each through a freshly created MainViewModel.
        /// </summary>
        private void showMessageBox(TrayState.IState state, string trayName, string trayLocalizeName)
        {
            MainViewModel.ChangeMessageBoxEventArgs ea = new MainViewModel.ChangeMessageBoxEventArgs();

            Console.WriteLine("AssignedState:MessageBox変更イベント発行");
            String printer = "AssignedState:MessageBox変更イベント発行";
            SystemLog sl = SystemLog.getInstance();
            sl.writeSystemlog(SystemLog.LOG_LEVEL.LOG, printer);

            if (state.getStateName().Equals("PreSetPaperState2"))
            {
                ea.factor = MainViewModel.NOTIFY_ALART_FACTOR.CONFIRM_TRAY;
                ea.trayName = trayName;
                ea.trayLocalizeName = trayLocalizeName;
                MainViewModel viewmodel = new MainViewModel();
                viewmodel.SendEventForMessageBox(ea);
            }
            else if (state.getStateName().Equals("SizeErrorState1") || state.getStateName().Equals("SizeErrorState2"))
            {
                ea.factor = MainViewModel.NOTIFY_ALART_FACTOR.GUIDE_ERROR;
                ea.trayName = trayName;
                ea.trayLocalizeName = trayLocalizeName;
                MainViewModel viewmodel = new MainViewModel();
                viewmodel.SendEventForMessageBox(ea);
            }
            else
            {
                ea.factor = MainViewModel.NOTIFY_ALART_FACTOR.TRAY_ALART_CLEAR;
                ea.trayName = trayName;
                ea.trayLocalizeName = trayLocalizeName;
                MainViewModel viewmodel = new MainViewModel();
                viewmodel.SendEventForMessageBox(ea);
            }

        }
    }

}

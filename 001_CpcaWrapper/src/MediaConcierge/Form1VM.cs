/*
 * Relays notifications from the rest of the program to the forms through six static events, each
 * with its own delegate type, a Send method that raises it and set/delete methods that add or
 * remove a handler. Because the events are static, every MainViewModel instance shares one
 * subscriber list per event, so a handler added through one instance is called when any instance
 * sends. Each Send method does nothing, not even logging, while its event has no handler;
 * otherwise it writes a system log line and a console line and then invokes the handlers with this
 * instance as sender. The instance also owns the media list and input tray list view models built
 * in its constructor.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// ViewModelを表すクラス
    /// </summary>
    public class MainViewModel
    {
        /// <summary>
        /// Created per instance in the constructor, unlike the events, which all instances share.
        /// </summary>
        public MediaListViewModel mediaListVM;
        public InputTrayListViewModel inputTrayListVM;

        /// <summary>
        /// 再描画イベント
        /// </summary>
        private static event UpdateViewInfoEventHandler UpdateViewInfoEvent;
        /// <summary>
        /// Handlers get this view model as sender and the caller's EventArgs unchanged, which is
        /// null when a Send method's default argument is used.
        /// </summary>
        public delegate void UpdateViewInfoEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Form3も含めた再描画イベント
        /// </summary>
        private static event UpdateForm3ViewInfoEventHandler UpdateForm3ViewInfoEvent;
        public delegate void UpdateForm3ViewInfoEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Form1のスクロール上の状態表示のメッセージ通知イベント
        /// </summary>
        private static event ChangeMessageBoxEventHandler ChangeMessageBoxEvent;
        /// <summary>
        /// The only delegate here whose arguments carry data: a ChangeMessageBoxEventArgs with an
        /// alert factor and two tray name strings.
        /// </summary>
        public delegate void ChangeMessageBoxEventHandler(object sender, ChangeMessageBoxEventArgs e);

        /// <summary>
        /// Form3を印刷待ち中から消す通知イベント
        /// </summary>
        private static event JobTrgOFFEventHandler JobTrgOFFEvent;
        public delegate void JobTrgOFFEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Form1のスクロール上の状態表示のメッセージ詳細情報イベントの通知イベント(別PCよりのUsb取得)
        /// </summary>
        private static event MultiAccessNotifyEventHandler MultiAccessNotifyEvent;
        public delegate void MultiAccessNotifyEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Form1のスクロール上の状態表示のメッセージ通知イベント(CISセンサ異常の通知)
        /// </summary>
        private static event SensorErrorNotifyEventHandler SensorErrorNotifyEvent;
        public delegate void SensorErrorNotifyEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 案内アラートに必要な有効トレイ通知
        /// </summary>
        public enum NOTIFY_ALART_FACTOR
        {
            /// <summary>
            /// The explicit zero fixes the numbering of the rest, which rises by one each:
            /// CONFIRM_TRAY is 1, GUIDE_ERROR 2, MULTIACCESS_WRN 3 and MULTIACCESS_WRN_CLEAR 4.
            /// </summary>
            TRAY_ALART_CLEAR = 0, //案内アラートの状態の番号が変わらないようにする
            CONFIRM_TRAY,
            GUIDE_ERROR,
            MULTIACCESS_WRN,
            MULTIACCESS_WRN_CLEAR,
        }

        /// <summary>
        /// Filled in by the sender and handed as is to ChangeMessageBoxEvent handlers; nothing here
        /// checks the tray name strings.
        /// </summary>
        public class ChangeMessageBoxEventArgs : EventArgs
        {
            public NOTIFY_ALART_FACTOR factor;
            public string trayName;
            public string trayLocalizeName;
        }


        /// <summary>
        /// 再描画イベント引数を使用して再描画通知
        /// </summary>
        /// <param name="e"></param>
        public void SendEventForUpdateViewInfo(EventArgs e)
        {
            // The null test is how a static event with no subscribers is detected; invoking it
            // without this check would throw NullReferenceException.
            if (UpdateViewInfoEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:なにかトリガを受けて再描画イベント");
                System.Console.WriteLine("called UpdateViewInfoEvent:MainViewModel");
                UpdateViewInfoEvent(this, e);
            }
        }

        /// <summary>
        /// イベントイベント引数を使用してForm3も含めた再描画通知
        /// </summary>
        /// <param name="e"></param>
        public void SendEventForUpdateForm3ViewInfo(EventArgs e)
        {
            if (UpdateForm3ViewInfoEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:Form3へなにかトリガを受けて再描画イベント");
                System.Console.WriteLine("called UpdateViewInfoEvent:MainViewModel");
                UpdateForm3ViewInfoEvent(this, e);
            }
        }

        /// <summary>
        /// Form1のメッセージボックス更新イベント引数を使用してスクロール上の状態表示に通知
        /// </summary>
        public void SendEventForMessageBox(ChangeMessageBoxEventArgs e)
        {
            if (ChangeMessageBoxEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:Form1 MessageBoxの更新イベント");
                System.Console.WriteLine("called ChangeMessageBoxEvent:MainViewModel");
                ChangeMessageBoxEvent(this, e);
            }
        }

        /// <summary>
        /// Form3を印刷待ち中から消す通知イベント
        /// </summary>
        /// <param name="e"></param>
        public void SendEventForPrintingDialog(ChangeMessageBoxEventArgs e = null)
        {
            // A ChangeMessageBoxEventArgs is accepted, but JobTrgOFF handlers see it only as
            // EventArgs; with the default argument they receive null.
            if (JobTrgOFFEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:PrintingDialog Closeイベント");
                System.Console.WriteLine("called JobTrgOFFEvent:MainViewModel");
                JobTrgOFFEvent(this, e);
            }
        }

        /// <summary>
        /// Form1のメッセージボックス(スクロール上の状態表示)を更新イベント引数を使用してスクロール上の状態表示に通知
        /// </summary>
        public void SendEventForMultiAccessDialog(EventArgs e = null)
        {
            if (MultiAccessNotifyEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:別PCからの接続の通知イベント");
                System.Console.WriteLine("called SendEventForMultiAccessDialog:MainViewModel");
                MultiAccessNotifyEvent(this, e);
            }
        }

        /// <summary>
        /// Form1のメッセージボックス(スクロール上の状態表示)を更新イベント引数を使用してスクロール上の状態表示に通知
        /// </summary>
        /// CISセンサ異常の通知
        public void SendEventForCompleteDialog(EventArgs e = null)
        {
            // This method raises SensorErrorNotifyEvent, the event fed by
            // setSensorErrorNotifyEventHandler.
            if (SensorErrorNotifyEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:CISセンサ異常の通知イベント");
                System.Console.WriteLine("called SendEventForSensorError:MainViewModel");
                SensorErrorNotifyEvent(this, e);
            }
        }

        /// <summary>
        /// Returns true exactly when at least one handler is registered on MultiAccessNotifyEvent,
        /// that is, when SendEventForMultiAccessDialog would reach a handler; once the last one is
        /// removed through deleteMultiAccessNotifyEventHandler it returns false again.
        /// </summary>
        public bool IsEnableShowMultiAccessDialog()
        {
            if (MultiAccessNotifyEvent != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per send; as the event is static, a
        /// subscriber must remove itself with the matching delete method, or it stays referenced
        /// and keeps being called after its form is gone.
        /// </summary>
        public void setUpdateViewInfoEventHandler(UpdateViewInfoEventHandler eventHandler)
        {
            UpdateViewInfoEvent += eventHandler;
        }

        public void setUpdateForm3ViewInfoEventHandler(UpdateForm3ViewInfoEventHandler eventHandler)
        {
            UpdateForm3ViewInfoEvent += eventHandler;
        }

        public void setChangeMessageBoxEventHandler(ChangeMessageBoxEventHandler eventHandler)
        {
            ChangeMessageBoxEvent += eventHandler;
        }

        public void setJobTrgOFFEventHandler(JobTrgOFFEventHandler eventHandler)
        {
            JobTrgOFFEvent += eventHandler;
        }

        public void setMultiAccessNotifyEventHandler(MultiAccessNotifyEventHandler eventHandler)
        {
            MultiAccessNotifyEvent += eventHandler;
        }

        public void setSensorErrorNotifyEventHandler(SensorErrorNotifyEventHandler eventHandler)
        {
            SensorErrorNotifyEvent += eventHandler;
        }

        public void deleteSensorErrorNotifyEventHandler(SensorErrorNotifyEventHandler eventHandler)
        {
            SensorErrorNotifyEvent -= eventHandler;
        }

        /// <summary>
        /// Removes one registration of the given handler; removing one that was never added leaves
        /// the list unchanged.
        /// </summary>
        public void deleteUpdateViewInfoEventHandler(UpdateViewInfoEventHandler eventHandler)
        {
            UpdateViewInfoEvent -= eventHandler;
        }

        public void deleteUpdateForm3ViewInfoEventHandler(UpdateForm3ViewInfoEventHandler eventHandler)
        {
            UpdateForm3ViewInfoEvent -= eventHandler;
        }

        public void deleteChangeMessageBoxEventHandler(ChangeMessageBoxEventHandler eventHandler)
        {
            ChangeMessageBoxEvent -= eventHandler;
        }

        public void deleteJobTrgOFFEventHandler(JobTrgOFFEventHandler eventHandler)
        {
            JobTrgOFFEvent -= eventHandler;
        }

        public void deleteMultiAccessNotifyEventHandler(MultiAccessNotifyEventHandler eventHandler)
        {
            MultiAccessNotifyEvent -= eventHandler;
        }

        /// <summary>
        /// Only the two child view models are set up here; event subscriptions belong to no
        /// instance and are not reset by creating a new one.
        /// </summary>
        public MainViewModel()
        {
            mediaListVM = new MediaListViewModel();
            inputTrayListVM = new InputTrayListViewModel();
        }
    }

}

/*
 * Defines the contract for paper-tray state objects: each state reports its name, takes the tray
 * name used in alerts, and for each TransEvent returns the state to use next.
 */
namespace MediaConcierge.TrayState
{
    /// <summary>
    /// 用紙トレイの状態（Stateパターン）
    /// </summary>
    public interface IState
    {
        /// <summary>状態名を返す</summary>
        string getStateName();

        /// <summary>アラート表示用のトレイ名を設定する</summary>
        void setTrayName(string trayName);

        /// <summary>イベントを受けて次の状態を返す</summary>
        IState DoAction(TransEvent stateEvent);
    }

    /// <summary>
    /// 用紙トレイの状態遷移イベント（並びは TransEventAsText.getEventName と同じ）
    /// </summary>
    public enum TransEvent
    {
        /// <summary>
        /// Members take implicit values 0 to 7 in declaration order, so inserting one shifts every
        /// later value.
        /// </summary>
        E_TRAY_STANDBY,
        E_TRAY_OPEN,
        E_TRAY_EMPTY,
        E_TRAY_GUIDEERR,
        E_TRAY_LOCKED,
        E_MEDIA_CHANGED,
        E_PRINTING,
        E_TIMEOUT
    }
}

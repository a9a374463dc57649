using System;

namespace MediaConcierge.TrayState
{
    /// <summary>
    /// 用紙トレイイベント用の拡張メソッド
    /// </summary>
    internal static class TransEventAsText
    {
        /// <summary>
        /// イベントの名前を返す
        /// </summary>
        /// <param name="transEvent">取得対象のイベント種別</param>
        /// <returns>
        /// transEvent ==  TransEvent.E_TRAY_STANDBY   の場合  "E_TRAY_STANDBY"
        /// transEvent ==  TransEvent.E_TRAY_OPEN      の場合  "E_TRAY_OPEN"
        /// transEvent ==  TransEvent.E_TRAY_EMPTY     の場合  "E_TRAY_EMPTY"
        /// transEvent ==  TransEvent.E_TRAY_GUIDEERR  の場合  "E_TRAY_GUIDEERR"
        /// transEvent ==  TransEvent.E_TRAY_LOCKED    の場合  "E_TRAY_LOCKED"
        /// transEvent ==  TransEvent.E_MEDIA_CHANGED  の場合  "E_MEDIA_CHANGED"
        /// transEvent ==  TransEvent.E_PRINTING       の場合  "E_PRINTING"
        /// transEvent ==  TransEvent.E_TIMEOUT        の場合  "E_TIMEOUT"
        /// </returns>
        public static String getEventName(this TransEvent transEvent)
        {
            String[] transEventList = {
                "E_TRAY_STANDBY",
                "E_TRAY_OPEN",
                "E_TRAY_EMPTY",
                "E_TRAY_GUIDEERR",
                "E_TRAY_LOCKED",
                "E_MEDIA_CHANGED",
                "E_PRINTING",
                "E_TIMEOUT" };
            return transEventList[(int)transEvent];
        }

    }

}
// end of TransEventAsText.cs

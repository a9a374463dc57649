/*
 * Binds each tray enumerator to the byte value of a CpcaWrapper.CpcaID.InputTray member. A cast to
 * byte gives the engine's tray number directly, and a tray number read from the engine casts back
 * to an InputTrayID with no lookup table.
 */
namespace MessageManager
{
    /// <summary>
    /// 入力トレイID（CPCAのトレイエイリアス）の定義
    /// </summary>
    public class InputTrayIdMessageIdDefine
    {
        /// <summary>
        /// 入力トレイID。値は CpcaID.InputTray と同じで、メイン画面のボタン名 inputTrayButton&lt;ID&gt; の番号
        /// </summary>
        public enum InputTrayID : byte
        {
            /// <summary>
            /// Only the CpcaID member on the right sets each value. When checking or adding a tray,
            /// go by that member and its comment rather than by the enumerator name.
            /// </summary>
            POSTINSERTERTRAY1 = (byte)CpcaWrapper.CpcaID.InputTray.CASSETTE_1,  // 引き出し1
            POSTINSERTERTRAY2 = (byte)CpcaWrapper.CpcaID.InputTray.CASSETTE_2,  // 引き出し2
            POSTINSERTERTRAY3 = (byte)CpcaWrapper.CpcaID.InputTray.CASSETTE_3,  // 引き出し3
            DESK = (byte)CpcaWrapper.CpcaID.InputTray.DECK_1,  // デッキ1
            MPFFEEDER = (byte)CpcaWrapper.CpcaID.InputTray.DECK_2,  // デッキ2
            TandemFeeder11 = (byte)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_1,  // オプションデッキ1
            TandemFeeder12 = (byte)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_2,  // オプションデッキ2
            TandemFeeder13 = (byte)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_3,  // オプションデッキ3
            TandemFeeder14 = (byte)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_4,  // オプションデッキ4
            TandemFeeder21 = (byte)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_5,  // オプションデッキ5
            TandemFeeder22 = (byte)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_6,  // オプションデッキ6
            POSTINSERTER = (byte)CpcaWrapper.CpcaID.InputTray.FOLDER_1_INSERTER_TRAY_1,  // 折り機インサーター
            GateFold = (byte)CpcaWrapper.CpcaID.InputTray.INSERTER_1_INSERTER_TRAY_1,  // インサーター1
            SADDLE = (byte)CpcaWrapper.CpcaID.InputTray.INSERTER_1_INSERTER_TRAY_2,  // インサーター2
            STACKER = (byte)CpcaWrapper.CpcaID.InputTray.EFD_TRAY_1,  // EFDトレイ
        }
    }
}

/*
 * Maps the device's input-tray and feeding-unit codes onto the wrapper's CpcaID values, so code
 * written against the embedded names sends and reads the same CPCA numbers. Each member is its
 * CpcaID value narrowed to byte, so a value can be cast between the two enums without a lookup
 * table.
 */
using CpcaWrapper;

namespace CPCA
{
    /// <summary>
    /// CPCAの型定義(組込み機器向け)。値は CpcaID の列挙と同じです。
    /// </summary>
    public static class CpcaType
    {
        /// <summary>
        /// Embedded only groups the enums and holds no state or methods; members are referenced as
        /// CpcaType.Embedded.InputTrayType and so on.
        /// </summary>
        public static class Embedded
        {
            // 給紙段 (CPCAのトレイエイリアス = CpcaID.InputTray)
            public enum InputTrayType : byte
            {
                /// <summary>
                /// Enum initializers are constant expressions, so the byte cast is checked at
                /// compile time and a CpcaID value above 255 would not compile here.
                /// </summary>
                MANUAL_FEED_TRAY = (byte)CpcaID.InputTray.MANUAL,                                       // 7   マルチスタック
                PAPER_TRAY_1 = (byte)CpcaID.InputTray.CASSETTE_1,                                       // 101
                PAPER_TRAY_2 = (byte)CpcaID.InputTray.CASSETTE_2,                                       // 102
                PAPER_TRAY_3 = (byte)CpcaID.InputTray.CASSETTE_3,                                       // 103
                PAPER_TRAY_4 = (byte)CpcaID.InputTray.CASSETTE_4,                                       // 104
                PAPER_TRAY_5 = (byte)CpcaID.InputTray.CASSETTE_5,                                       // 105
                PAPER_TRAY_IN_PEDESTAL = (byte)CpcaID.InputTray.DECK_1,                                 // 141 Paper Pod
                PAPER_TRAY_1_IN_PEDESTAL_DECK = (byte)CpcaID.InputTray.OPTION_DECK_1,                   // 161
                PAPER_TRAY_2_IN_PEDESTAL_DECK = (byte)CpcaID.InputTray.OPTION_DECK_2,                   // 162
                PAPER_TRAY_3_IN_PEDESTAL_DECK = (byte)CpcaID.InputTray.OPTION_DECK_3,                   // 163
                DOCUMENT_INSERTER_TRAY1 = (byte)CpcaID.InputTray.INSERTER_1_INSERTER_TRAY_1,            // 196 インサーター(1)
                DOCUMENT_INSERTER_TRAY2 = (byte)CpcaID.InputTray.INSERTER_1_INSERTER_TRAY_2,            // 197 インサーター(2)
                /// <summary>
                /// Interposer members 1 and 2 take the FOLDER_1 inserter-tray IDs and members 3 and
                /// 4 take the INSERTER_2 ones, so match these members by value, since the names
                /// differ between the two enums.
                /// </summary>
                DOCUMENT_INSERTER_TRAY1_INTERPOSER = (byte)CpcaID.InputTray.FOLDER_1_INSERTER_TRAY_1,   // 194 インサーター(3)
                DOCUMENT_INSERTER_TRAY2_INTERPOSER = (byte)CpcaID.InputTray.FOLDER_1_INSERTER_TRAY_2,   // 195
                DOCUMENT_INSERTER_TRAY3_INTERPOSER = (byte)CpcaID.InputTray.INSERTER_2_INSERTER_TRAY_1, // 198
                DOCUMENT_INSERTER_TRAY4_INTERPOSER = (byte)CpcaID.InputTray.INSERTER_2_INSERTER_TRAY_2, // 199
                INTERNAL_OUTPUT_TRAY = (byte)CpcaID.InputTray.EFD_TRAY_1,                               // 212
            }

            // 給紙ユニット種別 (FeedingUnitInfo の FeedingUnitType)
            public enum FeedingUnitType : byte
            {
                /// <summary>
                /// Only one feeding-unit type is named; casting any other byte to this enum gives
                /// an unnamed value, not an error.
                /// </summary>
                FEEDING_UNIT_TYPE_VIRTUAL = (byte)CpcaID.FeedingUnitType.DECK,                          // 11 デッキユニット
            }
        }
    }
}

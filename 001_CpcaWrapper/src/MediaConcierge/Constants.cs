namespace MediaConcierge
{
    /// <summary>
    /// アプリケーション共通の定数
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 入力トレイID（CPCAのトレイエイリアス）。値はメイン画面のボタン名 inputTrayButton&lt;ID&gt; と同じ
        /// </summary>
        public enum TrayIdList
        {
            TRAY_ID_MANUAL = 7,         // 手差し
            TRAY_ID_DRW1 = 101,         // 引き出し1
            TRAY_ID_DRW2 = 102,         // 引き出し2
            TRAY_ID_DRW3 = 103,         // 引き出し3
            TRAY_ID_DK1 = 141,          // デッキ1
            TRAY_ID_DK2 = 142,          // デッキ2
            TRAY_ID_ODK1 = 161,         // オプションデッキ1
            TRAY_ID_ODK2 = 162,         // オプションデッキ2
            TRAY_ID_ODK3 = 163,         // オプションデッキ3
            TRAY_ID_ODK4 = 164,         // オプションデッキ4
            TRAY_ID_ODK5 = 165,         // オプションデッキ5
            TRAY_ID_ODK6 = 166,         // オプションデッキ6
            TRAY_ID_EMB = 194,          // 折り機インサーター
            TRAY_ID_LF = 196,           // インサーター1
            TRAY_ID_ENVL = 197,         // インサーター2
            TRAY_ID_EFD = 212,          // EFDトレイ
            TRAY_ID_MAX = 255,          // トレイID配列の要素数（トレイIDの上限）
        }

        /// <summary>
        /// 入力トレイ状態（CPCA InputTrayState）
        /// </summary>
        public enum TrayState : uint
        {
            TRAY_PA = 13,               // 使用中（印刷中・ロック中）
        }

        /// <summary>
        /// 用紙サイズID（CPCA MediumSize）
        /// </summary>
        public enum PaperSize : short
        {
            STANDARD_A4 = 2,            // ISO A4
        }

        /// <summary>
        /// 用紙の向き
        /// </summary>
        public enum PaperDirection : short
        {
            DIRECTION_PORTRAIT = 0,     // 縦（短辺送り）
        }

        /// <summary>
        /// 用紙未割当て時の用紙幅（0.1mm）
        /// </summary>
        public enum PaperWidth : short
        {
            NOTASSIGN_SHORTSIZE = 2100, // A4 短辺
            NOTASSIGN_LONGSIZE = 2970,  // A4 長辺
        }

        /// <summary>
        /// 用紙未割当て時の用紙長さ（0.1mm）
        /// </summary>
        public enum PaperLength : short
        {
            NOTASSIGN_SHORTSIZE = 2100, // A4 短辺
            NOTASSIGN_LONGSIZE = 2970,  // A4 長辺
        }

        /// <summary>
        /// 2次転写電圧自動調整：チャートの転写濃度（TUIF YP_REVISE_MODE の値）
        /// </summary>
        public enum REQ_2ND_TRANS_TRANS_DENSITY
        {
            FINE = 0x29,                // 詳細
            THIN = 0x2A,                // 簡易
        }

        /// <summary>
        /// 2次転写電圧自動調整：チャートの印刷面（TUIF YP_SIDEFLG の値）
        /// </summary>
        public enum REQ_CHART_PRINT_SIDE
        {
            DUPLEX = 1,                 // 両面
            FRONT = 2,                  // 片面（おもて面）
        }
    }
}

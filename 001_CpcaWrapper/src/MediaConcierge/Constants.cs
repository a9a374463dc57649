namespace MediaConcierge
{
    /// <summary>
    /// アプリケーション共通の定数
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 入力トレイID（CPCAのトレイエイリアス）。値は CpcaID.InputTray と同じで、メイン画面のボタン名 inputTrayButton&lt;ID&gt; の番号
        /// </summary>
        public enum TrayIdList
        {
            TRAY_ID_MANUAL = (int)CpcaWrapper.CpcaID.InputTray.MANUAL,  // 手差し
            TRAY_ID_DRW1 = (int)CpcaWrapper.CpcaID.InputTray.CASSETTE_1,  // 引き出し1
            TRAY_ID_DRW2 = (int)CpcaWrapper.CpcaID.InputTray.CASSETTE_2,  // 引き出し2
            TRAY_ID_DRW3 = (int)CpcaWrapper.CpcaID.InputTray.CASSETTE_3,  // 引き出し3
            TRAY_ID_DK1 = (int)CpcaWrapper.CpcaID.InputTray.DECK_1,  // デッキ1
            TRAY_ID_DK2 = (int)CpcaWrapper.CpcaID.InputTray.DECK_2,  // デッキ2
            TRAY_ID_ODK1 = (int)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_1,  // オプションデッキ1
            TRAY_ID_ODK2 = (int)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_2,  // オプションデッキ2
            TRAY_ID_ODK3 = (int)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_3,  // オプションデッキ3
            TRAY_ID_ODK4 = (int)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_4,  // オプションデッキ4
            TRAY_ID_ODK5 = (int)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_5,  // オプションデッキ5
            TRAY_ID_ODK6 = (int)CpcaWrapper.CpcaID.InputTray.OPTION_DECK_6,  // オプションデッキ6
            TRAY_ID_EMB = (int)CpcaWrapper.CpcaID.InputTray.FOLDER_1_INSERTER_TRAY_1,  // 折り機インサーター
            TRAY_ID_LF = (int)CpcaWrapper.CpcaID.InputTray.INSERTER_1_INSERTER_TRAY_1,  // インサーター1
            TRAY_ID_ENVL = (int)CpcaWrapper.CpcaID.InputTray.INSERTER_1_INSERTER_TRAY_2,  // インサーター2
            TRAY_ID_EFD = (int)CpcaWrapper.CpcaID.InputTray.EFD_TRAY_1,  // EFDトレイ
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

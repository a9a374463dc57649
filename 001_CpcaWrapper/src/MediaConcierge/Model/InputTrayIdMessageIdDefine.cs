namespace MessageManager
{
    /// <summary>
    /// 入力トレイID（CPCAのトレイエイリアス）の定義
    /// </summary>
    public class InputTrayIdMessageIdDefine
    {
        /// <summary>
        /// 入力トレイID。値はメイン画面のボタン名 inputTrayButton&lt;ID&gt; と同じ
        /// </summary>
        public enum InputTrayID : byte
        {
            POSTINSERTERTRAY1 = 101,    // 引き出し1
            POSTINSERTERTRAY2 = 102,    // 引き出し2
            POSTINSERTERTRAY3 = 103,    // 引き出し3
            DESK = 141,                 // デッキ1
            MPFFEEDER = 142,            // デッキ2
            TandemFeeder11 = 161,       // オプションデッキ1
            TandemFeeder12 = 162,       // オプションデッキ2
            TandemFeeder13 = 163,       // オプションデッキ3
            TandemFeeder14 = 164,       // オプションデッキ4
            TandemFeeder21 = 165,       // オプションデッキ5
            TandemFeeder22 = 166,       // オプションデッキ6
            POSTINSERTER = 194,         // 折り機インサーター
            GateFold = 196,             // インサーター1
            SADDLE = 197,               // インサーター2
            STACKER = 212,              // EFDトレイ
        }
    }
}

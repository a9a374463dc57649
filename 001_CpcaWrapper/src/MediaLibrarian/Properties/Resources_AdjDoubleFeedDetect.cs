namespace MediaConcierge.Properties
{
    /// <summary>
    /// 重送検知調整(AdjDoubleFeedDetect)で使用する定義
    /// </summary>
    public class Resources_AdjDoubleFeedDetect
    {
        /// <summary>
        /// 重送検知の設定値
        /// </summary>
        public enum DoubleFeedDetect : short
        {
            /// <summary>自動</summary>
            AUTO = 0,
            /// <summary>ON</summary>
            ON = 1,
            /// <summary>OFF</summary>
            OFF = 2,
        }
    }
}

namespace MediaConcierge
{
    /// <summary>
    /// 用紙サイズ情報（サイズID・幅・長さ・方向）
    /// 幅・長さは 0.1mm 単位、方向は 0:幅 ≧ 長さ、1:幅 ＜ 長さ
    /// </summary>
    public class MediaSizeInfo
    {
        public short sizeID;
        public short width;
        public short length;
        public short direction;
    }

    /// <summary>
    /// 用紙サイズの表示文字列（該当なしは ""）
    /// </summary>
    public class MediaSizeStringInfo
    {
        public string strSizeID = "";
    }
}

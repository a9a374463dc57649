namespace MediaConcierge
{
    /// <summary>
    /// 用紙の給紙段判定結果（Media.confirmTrayStateSetMediaOrNot の配列値）
    /// </summary>
    public enum ReturnFeedableHighLightResult
    {
        NONE = 0,                       // 判定対象外
        VALID = 1,                      // 設定可能
        INVALID = 2,                    // 設定不可
    }

    /// <summary>
    /// 機種ごとに有無が異なる用紙属性（Media.SupportedParamOpt の列）
    /// </summary>
    public enum SUPPORT_FUNC
    {
        SUKIME,                         // 紙の目
        URAMEN,                         // 裏面印刷
        FLAP,                           // 封筒フラップ
        PREPRINT,                       // プレプリント
        END_OF_SUPPORT_FUNC
    }

    /// <summary>
    /// 用紙属性の使用有無
    /// </summary>
    public enum USE_FUNC
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>
    /// 画面に表示する用紙ライブラリの種類
    /// </summary>
    public enum UI_MEDIA_TYPE
    {
        TYPE1 = 1,                      // 標準用紙データベース
        TYPE2 = 2,                      // 用紙一覧
        TYPE3 = 3,                      // 追加用紙データベース
    }

    /// <summary>
    /// 用紙属性値の定義
    /// </summary>
    public static class MsgMediaAttribute
    {
        /// <summary>
        /// 裏面の種類（Media.Uramen）
        /// </summary>
        public static class UrahyouType
        {
            public const short MEDIA_ATTRIBUTE_URAMEN_BJP = 1;      // 裏面印刷済み（片面のみ）
        }
    }
}

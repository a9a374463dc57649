/*
 * Numeric codes for packet headers, object handles, SetListElement modes, attribute IDs,
 * notification method bits and event IDs, grouped by namespace.
 */
namespace Selnevel.PelneNex.Protocol.Cpca.Packet.Base
{
    /// <summary>
    /// パケットヘッダのステータスコード
    /// </summary>
    public enum CpcaStatusCode : ushort
    {
        Ok = 1,
    }

    /// <summary>
    /// オブジェクトハンドル
    /// </summary>
    public enum CpcaObjectHandle : uint
    {
        CPCA_OH_SUPERVISOR = 101,
        /// <summary>
        /// An alias with the same value, 101, so both names refer to one handle.
        /// </summary>
        CPCA_OH_EVENTMANAGER = CPCA_OH_SUPERVISOR,  // 通知プロファイル(属性2)はスーパーバイザ属性(1003)に含まれる
        CPCA_OH_TOPOLOGY = 601,
    }
}

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.Operation
{
    /// <summary>
    /// SetListElement の処理モード
    /// </summary>
    public enum CpcaListElementMode : byte
    {
        /// <summary>
        /// Only these two modes are defined; the value 2 is not used.
        /// </summary>
        Add = 1,        // APPEND_MODE_COMPULSORY
        Delete = 3,     // DELETE_MODE_COMPULSORY
    }
}

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.Attribute
{
    /// <summary>
    /// 属性ID
    /// </summary>
    public enum CpcaId : ushort
    {
        CPCA_AI_NOTIFICATION_PROFILE = 2,
        CPCA_AI_EVENTS_SUPPORTED = 80,
        CPCA_AI_SUPERVISOR_ATTRIBUTES_SUPPORTED = 1003,
    }

    /// <summary>
    /// 通知方法(ビットの組み合わせ)。Secondary はエンドポイントファミリ UDPIP(2) にも使われます。
    /// </summary>
    public enum CpcaNotificationMethodE : uint
    {
        /// <summary>
        /// The values are separate bits, so they can be combined: Primary | Supplementary equals 5.
        /// </summary>
        Primary = 1,
        Secondary = 2,
        Supplementary = 4,
    }
}

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.Event
{
    /// <summary>
    /// 通知プロファイルに登録するイベントID
    /// </summary>
    public enum CpcaEvtId : ushort
    {
        CPCA_EVTID_UNSOLICITED_MESSAGE_EX = 185,    // ReportInputTrayStateChangedPlus
        CPCA_EVTID_CHANGE_APPLICATION_COUNT = 197,  // ReportMediumLibraryChanged
    }
}

/*
 * Defines the request and response data layouts for a paged ("continuable") list operation, and
 * the loop that fetches every page of such a list over UDP. A request packet derived from
 * CpcaAbsOpContinuable is first sent with ContinuationMode 1 and ContinuationId 0. While each
 * response carries status 29 or 4, the request switches to mode 3 and copies that response's
 * continuation ID before it is sent again. Response payloads use CpcaListRxData: its member layout
 * is fixed except for the last Attributes slot, which a decode handler fills once the attribute ID
 * is known. The packet properties read or write the Tx or Rx structure depending on TxRx.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.IO;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;
using Selnevel.PelneNex.Protocol.Cpca.Exception;

namespace CpcaWrapper
{
    /// <summary>
    /// Adds an object handle and an attribute ID to the continuable request fields. Each property
    /// casts the member stored under its name to a fixed CPCA type, so a subclass layout that
    /// stores a different type there makes the cast throw InvalidCastException.
    /// </summary>
    public abstract class CpcaAbsStructListTxData : CpcaAbsStructContinuableTxData
    {
        public const string OBJECT_HANDLE = "ObjectHandle";

        public uint ObjectHandle
        {
            get { return ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value; }
            set { ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value = value; }
        }

        public const string ATTRIBUTE_ID = "AttributeId";

        public ushort AttributeId
        {
            get { return ((CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value; }
            set { ((CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value = value; }
        }

        protected CpcaAbsStructListTxData() { }
    }

    public class CpcaListRxData : CpcaAbsStructContinuableRxData
    {
        public const string OBJECT_HANDLE = "ObjectHandle";

        public uint ObjectHandle
        {
            get { return ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value; }
            set { ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value = value; }
        }

        public const string ATTRIBUTE_ID = "AttributeId";

        public ushort AttributeId
        {
            get { return ((CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value; }
            set { ((CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value = value; }
        }

        public const string ATTRIBUTES = "Attributes";

        public const string ZERO_BYTE = "ZeroByte";

        public CpcaAttribute Attribute
        {
            get { return (CpcaAttribute)this[ATTRIBUTES]; }
            set { this[ATTRIBUTES] = value; }
        }

        // Attribute IDをキーにCpcaAttributeの型情報を格納する。
        private IDictionary<ushort, Type> m_attributeMap;

        protected override IList<string> Names { get { return m_names; } }

        protected override IList<CpcaObject> Objects { get { return m_objects; } }

        protected override IDictionary<string, MemberDecodedHandler> DecodeHandlers { get { return m_handlers; } }

        /// <summary>
        /// Member names in decode order. Entries must line up index by index with m_objects:
        /// ContinuationId (short), ListChanged (byte), ObjectHandle (long), AttributeId (short),
        /// TotalCount (short), StartIndex (short), then Attributes. The array is static because the
        /// names never change.
        /// </summary>
        private static readonly string[] m_names = {
            CONTINUATION_ID,
            LIST_CHANGED,
            OBJECT_HANDLE,
            ATTRIBUTE_ID,
            TOTAL_COUNT,
            START_INDEX,
            ATTRIBUTES
        };

        /// <summary>
        /// Per-instance value holders, since decoding writes values into these objects. The null
        /// Attributes slot is only filled in by attributeIdDecodeHandler, once AttributeId has been
        /// read.
        /// </summary>
        private CpcaObject[] m_objects = {
            new CpcaUnsignedShort(),
            new CpcaUnsignedByte(),
            new CpcaUnsignedLong(),
            new CpcaUnsignedShort(),
            new CpcaUnsignedShort(),
            new CpcaUnsignedShort(),
            null, //  => void
        };

        /// <summary>
        /// Registered only under ATTRIBUTE_ID in m_handlers, and it also checks the name itself. It
        /// reads data.AttributeId, so it relies on that member already holding its decoded value;
        /// it then chooses the object that will decode the Attributes slot.
        /// </summary>
        private static void attributeIdDecodeHandler(CpcaObject i_object, string i_name)
        {
            CpcaListRxData data = (CpcaListRxData)i_object;

            if (ATTRIBUTE_ID == i_name)
            {
                // 属性IDが０ってことは空き状態。後続のデータは存在しない。
                if (data.AttributeId == 0)
                {
                    // A short is placed in the Attributes slot so that it is no longer null, even
                    // though no attribute follows.
                    data.Members[ATTRIBUTES] = new CpcaUnsignedShort();
                }
                else
                {
                    // The ID is checked before the dictionary lookup, so an unset map or an
                    // unknown ID raises InvalidDataException rather than NullReferenceException or
                    // KeyNotFoundException. For example, with a map holding only ID 5, a response
                    // with ID 7 throws here.
                    if (data.m_attributeMap == null || data.m_attributeMap.ContainsKey(data.AttributeId) == false)
                    {
                        // 属性IDが不正。不正なType、はArgumentExceptionになる・・・
                        throw new InvalidDataException();
                    }

                    // The mapped type is created through its parameterless constructor. Its Data
                    // is then cast to CpcaList and flagged for list operations, so a mapped type
                    // whose Data is not a CpcaList throws InvalidCastException.
                    CpcaAttribute attribute
                      = (CpcaAttribute)Activator.CreateInstance(data.m_attributeMap[data.AttributeId]);

                    ((CpcaList)attribute.Data).IsForListOpe = true;

                    data.Members[ATTRIBUTES] = attribute;
                }
            }
        }

        // デコードハンドラの登録
        private static Dictionary<string, MemberDecodedHandler> m_handlers = InitHandlers();

        /// <summary>
        /// Built once and shared by every instance; only the AttributeId member has a handler.
        /// </summary>
        private static Dictionary<string, MemberDecodedHandler> InitHandlers()
        {
            return new Dictionary<string, MemberDecodedHandler>
	  {
	    {ATTRIBUTE_ID, new MemberDecodedHandler(attributeIdDecodeHandler)}
	  };
        }

        public CpcaListRxData() : base() { }

        /// <summary>
        /// Must be set before an Rx payload with a nonzero attribute ID is decoded, or decoding
        /// throws InvalidDataException.
        /// </summary>
        public IDictionary<ushort, Type> AttributeMap { set { m_attributeMap = value; } }
    }

    public abstract class CpcaAbsOpContinuable : CpcaPacket
    {
        private const int CONTINUATION_MODE_FIRST = 1;
        private const int CONTINUATION_MODE_CONTINUE = 3;
        private const int STATUS_CODE_CONTINUOUS = 29;
        private const int STATUS_CODE_ON_CONTINUOUS = 4;

        /// <summary>
        /// The client from BindByUdp lives only for this call and is disposed after every page has
        /// been fetched, or when an exception leaves the using block.
        /// </summary>
        public virtual IList<CpcaAbsOpContinuable> GetUdpResponses(IDictionary<ushort, Type> i_dictionary, IPAddress i_target)
        {
            using (UdpClient client = BindByUdp(i_target))
            {
                return GetUdpResponses(i_dictionary, client);
            }
        }

        /// <summary>
        /// This object is the request and is changed in place, so it must be a Tx packet, otherwise
        /// the ContinuationMode setter throws InvalidOperationException. Trace: response 1 has
        /// status 29 and ID 12, so the next request goes out with mode 3 and ID 12. Response 2 has
        /// status 0, so the loop ends and two packets are returned. After a continued run the
        /// request keeps mode 3 until the next call resets it.
        /// </summary>
        public virtual IList<CpcaAbsOpContinuable> GetUdpResponses(IDictionary<ushort, Type> i_dictionary, UdpClient i_client)
        {
            List<CpcaAbsOpContinuable> results = new List<CpcaAbsOpContinuable>();

            ContinuationMode = CONTINUATION_MODE_FIRST;
            ContinuationId = 0;

            CpcaAbsOpContinuable packet;
            do
            {
                // A null response ends the loop early, and the pages gathered so far are still
                // returned. The cast throws if the response is not a CpcaAbsOpContinuable.
                packet = (CpcaAbsOpContinuable) GetUdpResponse(i_dictionary, i_client);

                if (packet == null)
                {
                    break;
                }

                results.Add(packet);

                // Statuses 29 and 4 both mean more pages follow. The continuation ID is copied
                // only in that case, because, as the Rx data notes, the ID is absent when no
                // further list exists.
                if (STATUS_CODE_CONTINUOUS == packet.StatusCode || STATUS_CODE_ON_CONTINUOUS == packet.StatusCode)
                {
                    ContinuationMode = CONTINUATION_MODE_CONTINUE;
                    ContinuationId   = packet.ContinuationId;
                }
            } while (STATUS_CODE_CONTINUOUS == packet.StatusCode || STATUS_CODE_ON_CONTINUOUS == packet.StatusCode);

            return results;
        }

        // 継続ID
        public ushort ContinuationId
        {
            // Both directions carry a continuation ID, so the getter casts Data to the Tx or Rx
            // structure depending on TxRx.
            get
            {
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaAbsStructContinuableTxData)Data).ContinuationId;
                }
                else
                {
                    return ((CpcaAbsStructContinuableRxData)Data).ContinuationId;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaAbsStructContinuableTxData)Data).ContinuationId = value;
                }
                else
                {
                    ((CpcaAbsStructContinuableRxData)Data).ContinuationId = value;
                }
            }
        }

        // 開始インデックス
        public ushort StartIndex
        {
            // StartIndex also exists in both directions and follows the same Tx/Rx dispatch.
            get
            {
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaAbsStructContinuableTxData)Data).StartIndex;
                }
                else
                {
                    return ((CpcaAbsStructContinuableRxData)Data).StartIndex;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaAbsStructContinuableTxData)Data).StartIndex = value;
                }
                else
                {
                    ((CpcaAbsStructContinuableRxData)Data).StartIndex = value;
                }
            }
        }

        // 個別情報サイズ
        public ushort SeparationSize
        {
            // Only request data has a separation size, so both accessors throw
            // InvalidOperationException on an Rx packet.
            get
            {
                if (Direction.Tx != TxRx) throw new InvalidOperationException();

                return ((CpcaAbsStructContinuableTxData)Data).SeparationSize;
            }
            set
            {
                if (Direction.Tx != TxRx) throw new InvalidOperationException();

                ((CpcaAbsStructContinuableTxData)Data).SeparationSize = value;
            }
        }

        // 継続要求フラグ
        public byte ContinuationMode
        {
            // Only request data has a continuation mode. GetUdpResponses sets it to 1 for the
            // first page and 3 for the following pages.
            get
            {
                if (Direction.Tx != TxRx) throw new InvalidOperationException();

                return ((CpcaAbsStructContinuableTxData)Data).ContinuationMode;
            }
            set
            {
                if (Direction.Tx != TxRx) throw new InvalidOperationException();

                ((CpcaAbsStructContinuableTxData)Data).ContinuationMode = value;
            }
        }

        // リスト変更通知フラグ
        public byte ListChanged
        {
            // ListChanged and TotalCount exist only in responses, so these accessors throw
            // InvalidOperationException on a Tx packet.
            get
            {
                if (Direction.Rx != TxRx) throw new InvalidOperationException();

                return ((CpcaAbsStructContinuableRxData)Data).ListChanged;
            }
            set
            {
                if (Direction.Rx != TxRx) throw new InvalidOperationException();

                ((CpcaAbsStructContinuableRxData)Data).ListChanged = value;
            }
        }

        // 総数
        public ushort TotalCount
        {
            get
            {
                if (Direction.Rx != TxRx) throw new InvalidOperationException();

                return ((CpcaAbsStructContinuableRxData)Data).TotalCount;
            }
            set
            {
                if (Direction.Rx != TxRx) throw new InvalidOperationException();

                ((CpcaAbsStructContinuableRxData)Data).TotalCount = value;
            }
        }


        protected CpcaAbsOpContinuable() : base() { }
    }

    /// <summary>
    /// 継続操作の送信用データを表す。
    /// 
    /// Note: 継続識別情報について
    ///  継続識別情報は、続きの一覧が存在しない場合、応答に含まれないので、
    ///  各メンバープロパティにアクセスする前に、情報をチェックしておく必要がある。
    /// </summary>
    public abstract class CpcaAbsStructContinuableTxData : CpcaStructure
    {
        /// <summary>
        /// These names are keys into the structure's member table, so a subclass layout must
        /// register members under exactly these names for the properties to resolve.
        /// </summary>
        public const string CONTINUATION_ID = "ContinuationId";
        public const string SEPARATION_SIZE = "SeparationSize";
        public const string CONTINUATION_MODE = "ContinuationMode";
        public const string START_INDEX = "StartIndex";

        public ushort ContinuationId
        {
            get { return ((CpcaUnsignedShort)this[CONTINUATION_ID]).Value; }
            set { ((CpcaUnsignedShort)this[CONTINUATION_ID]).Value = value; }
        }

        public ushort SeparationSize
        {
            get { return ((CpcaUnsignedShort)this[SEPARATION_SIZE]).Value; }
            set { ((CpcaUnsignedShort)this[SEPARATION_SIZE]).Value = value; }
        }

        public byte ContinuationMode
        {
            get { return ((CpcaUnsignedByte)this[CONTINUATION_MODE]).Value; }
            set { ((CpcaUnsignedByte)this[CONTINUATION_MODE]).Value = value; }
        }

        public ushort StartIndex
        {
            get { return ((CpcaUnsignedShort)this[START_INDEX]).Value; }
            set { ((CpcaUnsignedShort)this[START_INDEX]).Value = value; }
        }

        protected CpcaAbsStructContinuableTxData() : base() { }
    }

    /// <summary>
    /// 継続操作の受信用データを表す。
    /// 
    /// Note: 継続識別情報について
    ///  継続識別情報は、続きの一覧が存在しない場合、応答に含まれないので、
    ///  各メンバーフィールドにアクセスする前に、情報をチェックしておく必要がある。
    /// </summary>
    public abstract class CpcaAbsStructContinuableRxData : CpcaStructure
    {
        /// <summary>
        /// CpcaListRxData builds its member layout from these same constants, which keeps the names
        /// used in decoding and in the properties identical.
        /// </summary>
        public const string CONTINUATION_ID = "ContinuationId";

        public ushort ContinuationId
        {
            get { return ((CpcaUnsignedShort)this[CONTINUATION_ID]).Value; }
            set { ((CpcaUnsignedShort)this[CONTINUATION_ID]).Value = value; }
        }

        public const string LIST_CHANGED = "ListChanged";

        public byte ListChanged
        {
            get { return ((CpcaUnsignedByte)this[LIST_CHANGED]).Value; }
            set { ((CpcaUnsignedByte)this[LIST_CHANGED]).Value = value; }
        }

        public const string TOTAL_COUNT = "TotalCount";

        public ushort TotalCount
        {
            get { return ((CpcaUnsignedShort)this[TOTAL_COUNT]).Value; }
            set { ((CpcaUnsignedShort)this[TOTAL_COUNT]).Value = value; }
        }

        public const string START_INDEX = "StartIndex";

        public ushort StartIndex
        {
            get { return ((CpcaUnsignedShort)this[START_INDEX]).Value; }
            set { ((CpcaUnsignedShort)this[START_INDEX]).Value = value; }
        }

        protected CpcaAbsStructContinuableRxData() : base() { }
    }
}

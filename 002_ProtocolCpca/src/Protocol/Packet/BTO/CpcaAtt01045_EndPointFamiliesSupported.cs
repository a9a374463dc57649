/*
 * Models the endpoint-families-supported attribute (ID 1045) as a list of structures. Each
 * structure pairs a one-byte interface number with its own list of operation ID and support-flag
 * entries. The concrete class supplies only the attribute ID. CpcaAbsAttEndPointSupportList8 holds
 * the CpcaList8 that Data exposes, and offers Add, Count and an indexer over it. Each
 * CpcaStructEndPointSupport keeps its two members in m_objects, looked up by the names in m_names.
 * Its Add, IsSupport and ToDictionary walk the inner list one entry at a time, matching on ID.
 */
using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
    /// <summary>
    /// EndPointFamilyに対応した、サポートしているインターフェースを取得する。
    /// 端末を特定する為サポートしているインターフェースは端末ごとに返す値が異なる。
    /// 
    /// <example> EndPointFamiliesで相手が送信してきた
    /// エンドポイントファミリの値を使用すると良い。
    /// </example>
    /// 
    /// Familyやリスト構造体に定義されているValueが、相手から送られてきた数よりも多い場合、
    /// 定義している方のListが相手の送ってきたデータを下回る。
    /// そのため、送られてきたデータからListの方が大きい分には全て送ってシールドして構わない。
    /// </summary>
    public class CpcaAtt01045_EndPointFamiliesSupported : CpcaAbsAttEndPointSupportList8
    {
        public  const ushort ID = 1045;

        public override ushort AttributeId
        {
            get { return ID; }
        }
    }

    /// <summary>
    /// 8bitをListの数とする、AttributeIdとStructEndPointSupportを持つ。
    /// </summary>
    public abstract class CpcaAbsAttEndPointSupportList8 : CpcaAttribute
    {
        /// <summary>
        /// CpcaStructEndPointSupportを追加する。
        /// </summary>
        /// <param name="i_addData">追加したいCpcaStructEndPointSupport</param>
        public void Add(CpcaStructEndPointSupport i_addData)
        {
            m_data.Add(i_addData);
        }

        /// <summary>
        /// Created once per instance with CpcaStructEndPointSupport as the element type, so the
        /// indexer's cast matches what the list holds. Data hands out this same object, so entries
        /// added through Add or the indexer show up in what Data returns.
        /// </summary>
        readonly CpcaList8 m_data = new CpcaList8(typeof(CpcaStructEndPointSupport));

        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// Listの数を取得する。
        /// </summary>
        public int Count
        {
            get { return m_data.Count; }
        }

        /// <summary>
        /// Index番をGet、SetをCpcaStructEndPointSupportで行う。
        /// </summary>
        /// <param name="i_index">配列</param>
        /// <returns>CpcaStructEndPointSupport</returns>
        public CpcaStructEndPointSupport this[int i_index]
        {
            get { return (CpcaStructEndPointSupport)m_data[i_index]; }
            set { m_data[i_index] = value; }
        }
    }
    /// <summary>
    /// Familyとリストが対になった構造体
    /// </summary>
    public class CpcaStructEndPointSupport : CpcaStructure
    {
        #region Name

        public const string INTERFACE = "Interface";
        public const string USHORT_SUPPORT_LIST = "UnsignedShortSupportList";

        #endregion

        #region Object

        /// <summary>
        /// Order matters here: the byte belongs to INTERFACE and the list to USHORT_SUPPORT_LIST,
        /// matching m_names position by position.
        /// </summary>
        readonly CpcaObject[] m_objects = 
        { 
            new CpcaUnsignedByte(),  
            new CpcaList8(typeof(CpcaStructUnsignedShortSupport))
        };
        #endregion

        #region Public

        /// <summary>
        /// IDに対応した、対応しているかを返す。
        /// </summary>
        /// <param name="i_id">調べたいオペレーションのIdを指定する。</param>
        /// <returns>true:対応している</returns>
        public bool IsSupport(ushort i_id)
        {
            // Scans the list in order and returns the Support flag of the first entry whose ID
            // matches. An ID that is not in the list throws ArgumentOutOfRangeException rather
            // than returning false. Callers that may ask about unlisted IDs must catch it, or look
            // the ID up in ToDictionary first.
            var unsignedShortSupportList  = UnsignedShortSupportList;

            for (var i = 0; unsignedShortSupportList .Count > i; ++i)
            {
                if (i_id == ((CpcaStructUnsignedShortSupport)unsignedShortSupportList [i]).Id)
                {
                    return ((CpcaStructUnsignedShortSupport)unsignedShortSupportList [i]).Support;
                }
            }
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// ライブラリ用
        /// 対応しているIDと設定できるリクエストを追加する。
        /// </summary>
        /// <param name="i_id">使用できるリクエスト</param>
        /// <param name="i_ready">準備できているかどうか</param>
        public void Add(ushort i_id, bool i_ready)
        {
            var unsignedShortSupportList = UnsignedShortSupportList;

            // 既に同じオペレーションが登録されていたら、置き換える。
            for (var i = 0; unsignedShortSupportList .Count > i; ++i)
            {
                if (i_id == ((CpcaStructUnsignedShortSupport)unsignedShortSupportList [i]).Id)
                {
                    ((CpcaStructUnsignedShortSupport)unsignedShortSupportList [i]).Support = i_ready;
                    return;
                }
            }

            // Only reached when no entry already has i_id, so adding through this method keeps
            // each ID to at most one entry. For example, Add(5, true) followed by Add(5, false)
            // leaves a single entry with Support false.
            CpcaStructUnsignedShortSupport support = new CpcaStructUnsignedShortSupport();
            support.Id = i_id;
            support.Support = i_ready;
            unsignedShortSupportList.Add(support);
        }

        /// <summary>
        /// このリストが持つオペレーションIDと対応の可否を辞書リストにします。
        /// </summary>
        /// <returns>辞書リスト</returns>
        public IDictionary<ushort, bool> ToDictionary()
        {
            var dictionary = new Dictionary<ushort, bool>();
            var unsignedShortSupportList = UnsignedShortSupportList;

            for (var i = 0; unsignedShortSupportList.Count > i; ++i)
            {
                // Dictionary.Add throws ArgumentException if the list holds the same ID twice.
                // Add(ushort, bool) never creates such a pair, but entries placed in the list by
                // other means are not checked.
                dictionary.Add(
                    ((CpcaStructUnsignedShortSupport)unsignedShortSupportList[i]).Id,
                    ((CpcaStructUnsignedShortSupport)unsignedShortSupportList[i]).Support);
            }
            return dictionary;
        }

        #endregion
        #region Public Property

        /// <summary>
        /// 操作が対応しているインターフェイスIDを取得・設定します。
        /// </summary>
        public byte Interface
        {
            get { return ((CpcaUnsignedByte)this[INTERFACE]).Value; }
            set { ((CpcaUnsignedByte)this[INTERFACE]).Value = value; }
        }

        /// <summary>
        /// UnsignedShortとSupportのペアのリストを取得します。
        /// </summary>
        public CpcaValiableLengthList UnsignedShortSupportList
        {
            // Returns the list object stored in m_objects, not a copy, so Add and IsSupport read
            // and change this structure's own data.
            get { return (CpcaValiableLengthList)this[USHORT_SUPPORT_LIST]; }
        }
        #endregion
        #region Override

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
        #endregion
        #region Init

        /// <summary>
        /// Static and shared by every instance; only the values in m_objects belong to each
        /// instance.
        /// </summary>
        static readonly string[] m_names =
        {
            INTERFACE, USHORT_SUPPORT_LIST
        };

        #endregion
    }
}

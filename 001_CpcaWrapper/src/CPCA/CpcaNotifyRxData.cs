/*
 * Describes the body of a notification as two named fields, a 32-bit object handle followed by an
 * event information list, and exposes each through a property. The base CpcaStructure reaches the
 * fields by name through the Names and Objects overrides, which list them in the same order.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// CpcaNotify用クラス。CpcaWatchEventとセットで使うのが前提
    /// </summary>
    /// Notifyで使用されている通報属性格納クラスです。
    /// この属性にはリストが入っているので通報属性一つ一つを
    /// このクラスのコンテナに放り込むようなイメージ。
    /// 
    ///	\page NotifyReceiveData　パケットのフォーマット
    /// OBJECT HANDLE | 通報属性リスト <BR>
    /// 4 byte <BR>
    /// ||属性領域||
    public class CpcaNotifyRxData : CpcaStructure
    {

        #region Constants
        public const string OBJECT_HANDLE = "ObjectHandle";
        public const string EVENTS = "Events";

        /// <summary>
        /// The order matches the format in the class comment: the 4-byte handle first, then the
        /// list. m_names gives the same positions their names.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedLong(),
			new CpcaStructEventInformationList8()
		};

        private static readonly string[] m_names =
            new string[]
		{
			OBJECT_HANDLE,
			EVENTS
		};
        #endregion

        #region Public Functions


        ///<summary>設計では Header部になっている。
        ///Response と呼び方を合わせておく</summary>
        public uint ObjectHandle
        {
            get
            {
                return ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value;
            }
            set
            {
                ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value = value;
            }
        }

        public CpcaAbsStructEventInformationList EventInformationList
        {
            get
            {
                // Returns the list object itself, typed as the abstract list, so that callers such
                // as CpcaNotify read and convert the decoded events in place.
                return ((CpcaAbsStructEventInformationList)this[EVENTS]);
            }
        }
        #endregion

        #region Implementation of CpcaStructure

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
        #endregion

    }
}

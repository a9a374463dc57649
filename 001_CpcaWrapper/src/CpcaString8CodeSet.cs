/*
 * Supplies CpcaStructStringCodeSet with concrete member objects in two variants: a
 * CpcaUnsignedShort code followed by either a CpcaString8 or a CpcaString16. The base class fixes
 * the names Code and String and throws from its own Objects getter, so these overrides are what
 * make the structure usable.
 */
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca;

namespace CpcaWrapper
{
    /// <summary>
    /// ソース CpcaStructure
    /// </summary>
    public class CpcaString8CodeSet : CpcaStructStringCodeSet
    {
        protected override IList<CpcaObject> Objects
        {
            // The per-instance objects pair with the base names Code and String in that order.
            get { return m_objects; }
        }

        #region Privates

        /// <summary>オブジェクトのリスト</summary>
        /// <remarks>生ポインタ型使用しないでください</remarks>
        private readonly CpcaObject[] m_objects = new CpcaObject[] {
            new CpcaUnsignedShort (),
            new CpcaString8 ()
        };
        #endregion
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaString8CodeSet() : base() { }
    }

    /// <summary>
    /// ソース CpcaStructure
    /// </summary>
    public class CpcaString16CodeSet : CpcaStructStringCodeSet
    {
        protected override IList<CpcaObject> Objects
        {
            // Same layout as the other variant, differing only in the CpcaString16 string object.
            get { return m_objects; }
        }

        #region Privates

        /// <summary>オブジェクトのリスト</summary>
        /// <remarks>生ポインタ型使用しないでください</remarks>
        private readonly CpcaObject[] m_objects = new CpcaObject[] {
            new CpcaUnsignedShort (),
            new CpcaString16 ()
        };
        #endregion
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaString16CodeSet() : base() { }
    }
}

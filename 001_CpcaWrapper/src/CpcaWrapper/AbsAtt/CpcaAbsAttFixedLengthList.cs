/*
 * Wraps a CpcaFixedLengthList whose element type and length are set once, in the constructor.
 * Data, Count and the indexer all forward to that one readonly list, so a derived attribute only
 * chooses the element type and the length.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>固定長リスト属性の抽象クラス</summary>
    public abstract class CpcaAbsAttFixedLengthList : CpcaAttribute
    {
        private readonly CpcaFixedLengthList m_data;

        /// <summary>要素の型と固定長を指定するコンストラクタ</summary>
        /// <param name="i_type">  :  型</param>
        /// <param name="i_length">  :  固定長</param>
        public CpcaAbsAttFixedLengthList(Type i_type, int i_length)
        {
            m_data = new CpcaFixedLengthList(i_type, i_length);
        }

        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>リストカウント</summary>
        public int Count
        {
            get { return m_data.Count; }
        }

        /// <summary>要素へのIndexアクセス</summary>
        public CpcaObject this[int i_index]
        {
            get { return m_data[i_index]; }
            // Replaces the whole element at i_index. The setter accepts any CpcaObject, so pass
            // one of the element type given to the constructor.
            set { m_data[i_index] = value; }
        }
    }
}

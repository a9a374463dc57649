/*
 * Base for variable-length list attributes. A derived constructor chooses the concrete list in
 * m_data, and Add, Count, the indexer and Data all forward to it, so the list the base serializes
 * is the one callers fill.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>リストの抽象クラス</summary>
    public abstract class CpcaAbsAttList : CpcaAttribute
    {
        /// <summary>
        /// 増長可能リスト
        /// </summary>
        protected CpcaValiableLengthList m_data;

        /// <summary>要素を末尾へ追加</summary>
        /// <param name="i_object">: 追加する要素</param>
        public void Add(CpcaObject i_object)
        {
            // Appends in call order. m_data stays null until a derived constructor assigns it, and
            // every member here depends on that assignment.
            m_data.Add(i_object);
        }

        ///<summary>CPCA構造体</summary>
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
            set { m_data[i_index] = value; }
        }
    }
}

//-- CpcaAbsAttInputTrayStateList8
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;

    //-- 給紙トレイリスト
    //
    //-- 給紙トレイリストを定義する基本クラス。
    //-- 本クラスは共通で利用する。            
    //-- 使用する際は、このクラスからの派生クラスを利用すること。
    //-- このクラス自体は抽象クラスであるため newを使って生成できない。
    //
    public abstract class CpcaAbsAttInputTrayStateList8 : CpcaAttribute
    {
        //
        // Private field
        //
        //-- 内容
        private CpcaList8 m_data = new CpcaList8(typeof(CpcaStructInputTrayState));

        /// <summary>
        /// Appends a tray state entry to m_data. Data hands out this same list object, so entries
        /// added here are part of the attribute's data.
        /// </summary>
        public void Add(CpcaStructInputTrayState i_addData)
        {
            m_data.Add(i_addData);
        }

        //
        // Propertires
        //
        //-- データ
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        //-- 要素数
        public int Count
        {
            // Counts the entries in m_data, the list that Add fills and the indexer reads.
            get { return m_data.Count; }
        }
        public CpcaStructInputTrayState this[int i_index]
        {
            // The getter casts to CpcaStructInputTrayState, the element type given when m_data was
            // built. The setter overwrites the slot at the same index in that list.
            get { return (CpcaStructInputTrayState)m_data[i_index]; }
            set { m_data[i_index] = value; }
        }
    }
}

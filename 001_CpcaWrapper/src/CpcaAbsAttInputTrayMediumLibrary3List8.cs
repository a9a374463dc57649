/*
 * Keeps an attribute value as a list of tray medium-library structures, leaving concrete
 * subclasses to supply only the attribute ID. Add, Count and the indexer each cast the same m_data
 * list to a base list type. Data returns that same object, so whatever is added or replaced
 * through this wrapper is what the attribute exposes.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
namespace CpcaWrapper
{
    public abstract class CpcaAbsAttInputTrayMediumLibrary3List8 : CpcaAttribute
    {
        /// <summary>データ部</summary>
        /// <remarks>生ポインタはやめてください</remarks>
        private CpcaList8 m_data = new CpcaList8(typeof(CpcaStructInputTrayMediumLibrary3));

        protected CpcaAbsAttInputTrayMediumLibrary3List8() : base() { } 

        /// <summary>
        /// 要素の追加
        /// </summary>
        /// <param name="i_addData">追加する要素</param>
        public void Add(CpcaStructInputTrayMediumLibrary3 i_addData)
        {
            ((CpcaValiableLengthList)this.m_data).Add(i_addData);
        }

        /// <summary>
        /// CPCA属性値
        /// </summary>
        /// <remarks>この要素にごにょごにょすることで属性値が更新されます。</remarks>
        public override CpcaObject Data
        {
            // The live list is returned, not a copy, so changes made through Data and through Add
            // or the indexer affect the same elements.
            get { return this.m_data; }
        }

        /// <summary>
        /// リスト数
        /// </summary>
        public int Count
        {
            get { return ((CpcaList)this.m_data).Count; }
        }

        public new CpcaStructInputTrayMediumLibrary3 this[int i_index]
        {
            get
            {
                // The element comes back as a base object and is cast to the structure type the
                // list was created with; Add and the setter only accept that type.
                return (CpcaStructInputTrayMediumLibrary3)(((CpcaList)this.m_data)[i_index]);
            }

            set
            {
                ((CpcaList)this.m_data)[i_index] = value;
            }
        }
    }
}

/*
 * Keeps an attribute's payload as one CpcaList8 typed for CpcaStructFinisherInfo2. Add appends an
 * entry, the indexer reads or replaces one by position, Count reports the length, and Data hands
 * out that same list object as the attribute's content.
 */
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// Abstract, so each concrete subclass supplies only its AttributeId.
    /// </summary>
    public abstract class CpcaAbsAttFinisherInfo2List8 : CpcaAttribute
    {
        //----------------------------------------------------
        //	add
        //----------------------------------------------------

        //	add
        public void Add(CpcaStructFinisherInfo2 i_addData)
        {
            m_data.Add(i_addData);
        }
                       
        //----------------------------------------------------
        //	override
        //----------------------------------------------------
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        //----------------------------------------------------
        //	element
        //----------------------------------------------------
        public int Count
        {
            get { return m_data.Count; }
        }
      
        public CpcaStructFinisherInfo2 this[int i_index]
        {
            // The cast matches the element type given to the list's constructor below.
            get { return (CpcaStructFinisherInfo2)m_data[i_index]; }
            set { m_data[i_index] = value; }
        }

        //====================================================
        //	data member
        //====================================================
        private readonly CpcaList8 m_data = new CpcaList8(typeof(CpcaStructFinisherInfo2));
    }
}

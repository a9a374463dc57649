/*
 * Keeps an attribute's payload as one CpcaList8 typed for CpcaStructFeedingUnitInfo. Entries are
 * added through Add and read or replaced by position, and Data returns that same list.
 */
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// Abstract; a concrete subclass has to give it an AttributeId.
    /// </summary>
    public abstract class CpcaAbsAttFeedingUnitInfoList8 : CpcaAttribute
    {
        public void Add(CpcaStructFeedingUnitInfo i_addData)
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
       
        public CpcaStructFeedingUnitInfo this[int i_index]
        {
            // The cast relies on the element type named when the list is built.
            get { return (CpcaStructFeedingUnitInfo)m_data[i_index]; }
            set { m_data[i_index] = value; }
        }
        //====================================================
        //	data member
        //====================================================
        private CpcaList8 m_data = new CpcaList8(typeof(CpcaStructFeedingUnitInfo));
    }
}

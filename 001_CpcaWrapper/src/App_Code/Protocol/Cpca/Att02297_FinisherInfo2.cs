/*
 * Gives attribute number 2297 to the finisher-list attribute, so it inherits that base's CpcaList8
 * of CpcaStructFinisherInfo2 entries, its Add method and its indexer.
 */
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaAtt02297_FinisherInfo2 : CpcaAbsAttFinisherInfo2List8
    {
        //====================================================
        //	const
        //====================================================
        public new const ushort ID = 2297;

        //----------------------------------------------------
        //	attribute ID
        //----------------------------------------------------
        public override ushort AttributeId
        {
            // Returns 2297, the constant that hides the inherited ID.
            get { return ID; }
        }
    }
}

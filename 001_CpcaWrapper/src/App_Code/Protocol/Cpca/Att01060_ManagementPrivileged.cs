/*
 * Gives attribute number 1060 to an attribute built on the unsigned-byte attribute base, which
 * carries the value; this class adds nothing but its identifier.
 */
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaAtt01060_ManagementPrivileged : CpcaAbsAttUnsignedByte
    {
        //====================================================
        //	const
        //====================================================
        public new const ushort ID = 1060;

        //----------------------------------------------------
        //	attribute ID
        //----------------------------------------------------
        public override ushort AttributeId
        {
            // Reports the constant declared here, which hides the base ID.
            get { return ID; }
        }

    }
}

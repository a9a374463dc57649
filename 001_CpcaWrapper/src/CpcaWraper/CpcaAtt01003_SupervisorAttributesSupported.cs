/*
 * Binds attribute ID 1003 to CpcaAbsAttUnsignedShortSupportList16. AttributeId returns the ID
 * constant, and nothing else is overridden.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaAtt01003_SupervisorAttributesSupported : CpcaAbsAttUnsignedShortSupportList16
	{
		public override ushort AttributeId
		{
			get { return ID; }
		}



		// ID
		public const ushort ID = 1003;
	}
}

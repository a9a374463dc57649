/*
 * Binds attribute ID 351 to the inherited CpcaStructMediumLibrary3 list, with AttributeId
 * returning the ID constant.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaAtt00351_MediumLibraryType23 : CpcaAbsAttMediumLibrary3List16
	{
		public override ushort AttributeId
		{
			get { return ID; }
		}



		// ID
		public const ushort ID = 351;
	}
}

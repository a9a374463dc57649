/*
 * Binds attribute ID 352 to the inherited CpcaStructMediumLibrary3 list, with AttributeId
 * returning the ID constant.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaAtt00352_MediumLibraryType33 : CpcaAbsAttMediumLibrary3List16
	{
		public override ushort AttributeId
		{
			get { return ID; }
		}



		// ID
		public const ushort ID = 352;
	}
}

/*
 * Binds ID 192 to the inherited CpcaStructListInputTrayByMedium wrapper, with AttributeId
 * returning the ID constant.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaMtd00192_ListInputTrayByMedium : CpcaAbsMtdListInputTrayByMedium
	{
		public override ushort AttributeId
		{
			get { return ID; }
		}



		// ID
		public const ushort ID = 192;
	}
}

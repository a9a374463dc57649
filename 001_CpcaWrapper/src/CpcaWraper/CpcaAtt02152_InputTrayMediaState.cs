/*
 * Binds attribute ID 2152 to the inherited CpcaStructInputTrayMediaState list, with AttributeId
 * returning the ID constant.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaAtt02152_InputTrayMediaState : CpcaAbsAttInputTrayMediaStateList8
	{
		public override ushort AttributeId
		{
			get { return ID; }
		}



		// ID
		public const ushort ID = 2152;
	}
}

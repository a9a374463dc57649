/*
 * Binds ID 175 to the inherited CpcaStructInputTray wrapper, so TrayAlias, TrayNumber and TrayName
 * all come from the base class.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
	using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaMtd00175_InputTrayOpen : CpcaAbsMtdInputTrayOpen
	{
		public override ushort AttributeId
		{
			get { return ID; }
		}



		// ID
		public const ushort ID = 175;
	}
}

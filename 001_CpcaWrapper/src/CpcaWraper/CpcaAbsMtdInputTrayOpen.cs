/*
 * Presents a CpcaStructInputTray as an attribute value. Data returns that structure, and
 * TrayAlias, TrayNumber and TrayName read and write its members directly, so every property change
 * is visible through Data.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	/// <summary>
	/// MtdInputTrayOpen 構成基底クラス。
	/// </summary>
	public abstract class CpcaAbsMtdInputTrayOpen : CpcaAttribute
	{
		// CPCAオブジェクト
		public override CpcaObject Data
		{
			get { return m_data; }
		}

		public byte TrayAlias
		{
			get { return m_data.TrayAlias; }
			set { m_data.TrayAlias = value; }
		}

		public byte TrayNumber
		{
			get { return m_data.TrayNumber; }
			set { m_data.TrayNumber = value; }
		}

		public CpcaString8 TrayName
		{
			get { return m_data.TrayName; }
			set { m_data.TrayName = value; }
		}

		private CpcaStructInputTray m_data = new CpcaStructInputTray();
	}
}

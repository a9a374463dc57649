/*
 * Presents a CpcaStructInputTrayMediumLibrary3 as an attribute value, with Data returning that
 * structure. TrayNumber and MediumLibrary forward reads and writes to it, so changes show through
 * Data.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;


	/// <summary>
	/// MtdSetInputTrayMediumLibrary3 構成基底クラス。
	/// </summary>
	public abstract class CpcaAbsMtdSetInputTrayMediumLibrary3 : CpcaAttribute
	{
		// CPCAオブジェクト
		public override CpcaObject Data
		{
			get { return m_data; }
		}

		public byte TrayNumber
		{
			get { return m_data.TrayNumber; }
			set { m_data.TrayNumber = value; }
		}

		public CpcaStructMediumLibrary3 MediumLibrary
		{
			get { return m_data.MediumLibrary; }
			set { m_data.MediumLibrary = value; }
		}

		private CpcaStructInputTrayMediumLibrary3 m_data = new CpcaStructInputTrayMediumLibrary3();
	}
}

/*
 * Presents a CpcaStructListInputTrayByMedium as an attribute value, with Data returning that
 * structure. Id, Size and Orientation pass its member objects in and out, so callers receive live
 * objects and the setters replace whole members.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	/// <summary>
	/// MtdListInputTrayByMedium 構成基底クラス。
	/// </summary>
	public abstract class CpcaAbsMtdListInputTrayByMedium : CpcaAttribute
	{
		// CPCAオブジェクト
		public override CpcaObject Data
		{
			get { return m_data; }
		}
		public CpcaStructMediumIdPlus2 Id
		{
			get { return m_data.Id; }
			set { m_data.Id = value; }
		}

		public CpcaStructUlongSize Size
		{
			get { return m_data.Size; }
			set { m_data.Size = value; }
		}

		public CpcaUnsignedByte Orientation
		{
			get { return m_data.Orientation; }
			set { m_data.Orientation = value; }
		}

		private CpcaStructListInputTrayByMedium m_data = new CpcaStructListInputTrayByMedium();
	}
}

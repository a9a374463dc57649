/*
 * Keeps an attribute's value as one CpcaList16 of CpcaStructMediumLibrary3 entries. Count, Add,
 * the indexer and Data all use that same list, so changes made through any of them show in Data.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public abstract class CpcaAbsAttMediumLibrary3List16 : CpcaAttribute
	{
		// CPCAオブジェクト
		public override CpcaObject Data
		{
			get { return m_data; }
		}

		// Listのメンバ数
		public int Count
		{
			get { return m_data.Count; }
		}

		// Listの追加
		public void Add( CpcaStructMediumLibrary3 i_addData )
		{
			m_data.Add( i_addData );
		}


		// Listのインデックス
		public CpcaStructMediumLibrary3 this[ int i_index ]
		{
			// Entries placed by Add or by the setter are typed CpcaStructMediumLibrary3, so this
			// cast holds for them.
			get { return (CpcaStructMediumLibrary3)m_data[ i_index ]; }
			set { m_data[ i_index ] = value; }
		}

		private CpcaList16 m_data = new CpcaList16( typeof(CpcaStructMediumLibrary3) );
	}
}

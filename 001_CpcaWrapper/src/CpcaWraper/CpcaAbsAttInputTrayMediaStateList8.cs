/*
 * Keeps an attribute's value as one CpcaList8 of CpcaStructInputTrayMediaState entries. Count,
 * Add, the indexer and Data all use that same list.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public abstract class CpcaAbsAttInputTrayMediaStateList8 : CpcaAttribute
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
		public void Add( CpcaStructInputTrayMediaState i_addData )
		{
			m_data.Add( i_addData );
		}

		// Listのインデックス
		public CpcaStructInputTrayMediaState this[ int i_index ]
		{
			// The cast holds for entries placed by Add or by the setter, since both are typed to
			// CpcaStructInputTrayMediaState.
			get { return (CpcaStructInputTrayMediaState)m_data[ i_index ]; }
			set { m_data[ i_index ] = value; }
		}

		private CpcaList8 m_data = new CpcaList8( typeof(CpcaStructInputTrayMediaState) );
	}
}

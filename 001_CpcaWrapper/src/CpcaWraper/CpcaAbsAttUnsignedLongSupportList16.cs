/*
 * Gives the inherited id and support-flag lookups a CpcaList16 of CpcaStructUnsignedLongSupport as
 * storage. The readonly field keeps a single list for the life of each instance.
 */
namespace CpcaWrapper
{
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	/// <summary>属性情報(Status)  対応情報(Support)リスト</summary>
	public abstract class CpcaAbsAttUnsignedLongSupportList16 : CpcaAbsAttUnsignedLongSupportList
	{
		// CPCAオブジェクト
		public override CpcaObject Data
		{
			get { return m_data; }
		}
		private readonly CpcaList16 m_data = new CpcaList16( typeof( CpcaStructUnsignedLongSupport ) );
	}
}

/*
 * Defines a two-member structure of CpcaUnsignedShort values, LocalID then OriginalID, reached by
 * name through the base indexer.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructMediumLibraryID : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		/// <summary>
		/// Both properties change Value on the existing CpcaUnsignedShort in place, and no setter
		/// replaces a member object.
		/// </summary>
		public ushort LocalID
		{
			get
			{
				return ((CpcaUnsignedShort)base[LOCALID]).Value;
			}
			set
			{
				((CpcaUnsignedShort)base[LOCALID]).Value = value;
			}
		}

		public ushort OriginalID
		{
			get
			{
				return ((CpcaUnsignedShort)base[ORIGINALID]).Value;
			}
			set
			{
				((CpcaUnsignedShort)base[ORIGINALID]).Value = value;
			}
		}

		public const string LOCALID = "LocalID";
		public const string ORIGINALID = "OriginalID";

		// メンバ
		private CpcaObject[] m_objects = { 
									 new CpcaUnsignedShort(), 
									 new CpcaUnsignedShort(), 
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{ 
										LOCALID,
										ORIGINALID, 
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			// m_objects and m_names both hold two entries in the same order, so keep them aligned
			// when adding members.
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			get { return m_names; }
		}
	}
}

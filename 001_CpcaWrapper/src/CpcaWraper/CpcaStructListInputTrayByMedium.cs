/*
 * Defines a three-member structure made of a CpcaStructMediumIdPlus2, a CpcaStructUlongSize and a
 * CpcaUnsignedByte. Every property passes member objects in and out rather than plain values.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructListInputTrayByMedium : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		public CpcaStructMediumIdPlus2 Id
		{
			get { return (CpcaStructMediumIdPlus2)base[ ID ]; }
			set { base[ ID ] = value; }
		}

		public CpcaStructUlongSize Size
		{
			get { return (CpcaStructUlongSize)base[ SIZE ]; }
			set { base[ SIZE ] = value; }
		}

		public CpcaUnsignedByte Orientation
		{
			// Unlike the byte properties in the other structures, Orientation returns the
			// CpcaUnsignedByte itself. Writing its Value changes this structure, and the setter
			// replaces the object.
			get { return (CpcaUnsignedByte)base[ ORIENTATION ]; }
			set { base[ ORIENTATION ] = value; }
		}

		public const string ID = "Id";
		public const string SIZE = "Size";
		public const string ORIENTATION = "Orientation";

		// メンバ
		private CpcaObject[] m_objects = { 
									 new CpcaStructMediumIdPlus2(), 
									 new CpcaStructUlongSize(),
									 new CpcaUnsignedByte(),
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{
										ID,
										SIZE,
										ORIENTATION,
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			// The order and count here match m_names: Id, Size, Orientation.
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			get { return m_names; }
		}
	}
}

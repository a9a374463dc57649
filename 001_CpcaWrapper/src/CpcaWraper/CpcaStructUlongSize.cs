/*
 * Defines a two-member structure, Width then Height, each stored as a CpcaUnsignedLong and exposed
 * as a uint.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructUlongSize : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		/// <summary>
		/// Setting Width = 210 writes 210 into the Value of the first stored CpcaUnsignedLong. The
		/// member object itself is never replaced, and nothing checks the range beyond the uint
		/// type.
		/// </summary>
		public uint Width
		{
			get { return ((CpcaUnsignedLong)base[WIDTH]).Value; }
			set { ((CpcaUnsignedLong)base[WIDTH]).Value = value; }
		}

		public uint Height
		{
			get { return ((CpcaUnsignedLong)base[HEIGHT]).Value; }
			set { ((CpcaUnsignedLong)base[HEIGHT]).Value = value; }
		}

		public const string WIDTH = "Width";
		public const string HEIGHT = "Height";

		// メンバ
		private CpcaObject[] m_objects = { 
									 new CpcaUnsignedLong(), 
									 new CpcaUnsignedLong(),
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{ 
										WIDTH,
										HEIGHT, 
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			// The order and count here match m_names: Width, then Height.
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			get { return m_names; }
		}
	}
}

/*
 * Defines a three-member structure with two CpcaUnsignedByte values, Type and Color, and one
 * CpcaUnsignedShort, Size. Each property reads or writes Value on the existing member object, so
 * no setter replaces a member.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructMediumId : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		public byte Type
		{
			get { return ((CpcaUnsignedByte)base[TYPE]).Value; }
			set { ((CpcaUnsignedByte)base[TYPE]).Value = value; }
		}

		public byte Color
		{
			get { return ((CpcaUnsignedByte)base[COLOR]).Value; }
			set { ((CpcaUnsignedByte)base[COLOR]).Value = value; }
		}

		public ushort Size
		{
			get { return ((CpcaUnsignedShort)base[SIZE]).Value; }
			set { ((CpcaUnsignedShort)base[SIZE]).Value = value; }
		}

		public const string TYPE = "Type";
		public const string COLOR = "Color";
		public const string SIZE = "Size";

		// メンバ
		private readonly CpcaObject[] m_objects = { 
									 new CpcaUnsignedByte(), 
									 new CpcaUnsignedByte(),
									 new CpcaUnsignedShort(),
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{ 
										TYPE,
										COLOR, 
										SIZE,
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			// Because m_objects is readonly, the same three objects stay in place for the
			// instance's whole life. m_names lists their keys in the same order.
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			get { return m_names; }
		}

		/// <summary>
		/// The constructor is empty because the field initializers create all the members.
		/// </summary>
		public CpcaStructMediumId()
		{
		}
	}
}

/*
 * Defines an eight-member structure that mixes six CpcaUnsignedByte members with a nested
 * CpcaStructMediumId and a nested CpcaStructUlongSize. The byte properties read and write Value in
 * place, while MediumID and Size hand out the live nested objects and their setters replace them.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructInputTrayMediaState : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		public byte TrayNumber
		{
			get { return ((CpcaUnsignedByte)base[TRAY_NUMBER]).Value; }
			set { ((CpcaUnsignedByte)base[TRAY_NUMBER]).Value = value; }
		}

		public bool DetectFlag
		{
			// DetectFlag is stored in a CpcaUnsignedByte but is read and written through its
			// IsTrue property rather than Value.
			get { return ((CpcaUnsignedByte)base[ DETECT_FLAG ]).IsTrue; }
			set { ((CpcaUnsignedByte)base[ DETECT_FLAG ]).IsTrue = value; }
		}

		public CpcaStructMediumId MediumID
		{
			// The getter returns the stored member itself, so MediumID.Type = 2 changes this
			// structure without calling the setter.
			get { return (CpcaStructMediumId)base[ MEDIUM_ID ]; }
			set { base[ MEDIUM_ID ] = value; }
		}

		public CpcaStructUlongSize Size
		{
			get { return (CpcaStructUlongSize)base[ SIZE ]; }
			set { base[ SIZE ] = value; }
		}

		public byte Unit
		{
			get { return ((CpcaUnsignedByte)base[UNIT]).Value; }
			set { ((CpcaUnsignedByte)base[UNIT]).Value = value; }
		}

		public byte Orientation
		{
			get { return ( (CpcaUnsignedByte)base[ ORIENTATION ] ).Value; }
			set { ( (CpcaUnsignedByte)base[ ORIENTATION ] ).Value = value; }
		}

		public byte Linger
		{
			get { return ((CpcaUnsignedByte)base[LINGER]).Value; }
			set { ((CpcaUnsignedByte)base[LINGER]).Value = value; }
		}

		public byte DetectLevel
		{
			get { return ((CpcaUnsignedByte)base[DETECT_LEVEL]).Value; }
			set { ((CpcaUnsignedByte)base[DETECT_LEVEL]).Value = value; }
		}

		public const string TRAY_NUMBER = "TrayNumber";
		public const string DETECT_FLAG = "DetectFlag";
		public const string MEDIUM_ID = "MediumID";
		public const string SIZE = "Size";
		public const string UNIT = "Unit";
		public const string ORIENTATION = "Orientation";
		public const string LINGER = "Linger";
		public const string DETECT_LEVEL = "DetectLevel";

		// メンバ
		private CpcaObject[] m_objects = { 
									 new CpcaUnsignedByte(), 
									 new CpcaUnsignedByte(),
									 new CpcaStructMediumId(),
									 new CpcaStructUlongSize(),
									 new CpcaUnsignedByte(),
									 new CpcaUnsignedByte(),
									 new CpcaUnsignedByte(),
									 new CpcaUnsignedByte(),
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{ 
										TRAY_NUMBER,
										DETECT_FLAG, 
										MEDIUM_ID,
										SIZE,
										UNIT,
										ORIENTATION,
										LINGER,
										DETECT_LEVEL
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			// m_objects and m_names each hold eight entries in matching order, from TrayNumber to
			// DetectLevel. A member added to one list must be added to the other at the same
			// position.
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			get { return m_names; }
		}
	}
}

/*
 * Defines the input-tray medium structure as four named fields held in two arrays. m_names lists
 * each name at the same index as its object in m_objects, and the CpcaStructure base reaches both
 * through Names and Objects. Typed properties look a field up by name and cast it: the byte fields
 * are read and written inside their CpcaUnsignedByte, while the nested MediumID and Size
 * structures are returned or replaced whole.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
	/// <summary>インプットトレイ媒体設定</summary>
	public class CpcaStructSetInputTrayMedium : CpcaStructure
	{
		/// <summary>UnitID</summary>
		public const String UNIT_ID = "UnitID";
		/// <summary>MediumID</summary>
		public const String MEDIUM_ID = "MediumID";
		/// <summary>Size</summary>
		public const String SIZE = "Size";
		/// <summary>Orientation</summary>
		public const String ORIENTATION = "Orientation";
		/// <summary>UnitID</summary>
		public byte UnitID 
		{
			get { return ((CpcaUnsignedByte)this[UNIT_ID]).Value; }
			set { ((CpcaUnsignedByte)this[UNIT_ID]).Value = value; }
		}
		/// <summary>MediumID</summary>
		public CpcaStructMediumId MediumID 
		{
			get { return (CpcaStructMediumId)this[MEDIUM_ID]; }
			set { this[MEDIUM_ID] = value; }
		}
		/// <summary>Size</summary>
		public CpcaStructUlongSize Size 
		{
			get { return (CpcaStructUlongSize)this[SIZE]; }
			set { this[SIZE] = value; }
		}
		/// <summary>Orientation</summary>
		public byte Orientation 
		{
			get { return ((CpcaUnsignedByte)this[ORIENTATION]).Value; }
			set { ((CpcaUnsignedByte)this[ORIENTATION]).Value = value; }
		}
		/// <summary>オブジェクト配列</summary>
		private CpcaObject[] m_objects = new CpcaObject[]
		{
			new CpcaUnsignedByte(), // 0-255
			new CpcaStructMediumId(), // メディアID
			new CpcaStructUlongSize(),
			new CpcaUnsignedByte(), // 0-255
		};

		/// <summary>名前配列</summary>
		private static readonly string[] m_names = 
			new string[]
			{
				UNIT_ID,
				MEDIUM_ID,
				SIZE,
				ORIENTATION,
			};

		///<summary>名前配列プロパティ</summary>
		protected override System.Collections.Generic.IList<String> Names
		{
			// The names array is static and shared by every instance, while Objects is per
			// instance, so each structure keeps its own values under the same names. Keep both
			// arrays the same length and order.
			get { return m_names; }
		}

		///<summary>オブジェクト配列プロパティ</summary>
		protected override System.Collections.Generic.IList<CpcaObject> Objects
		{
			get { return m_objects; }
		}
	}
}

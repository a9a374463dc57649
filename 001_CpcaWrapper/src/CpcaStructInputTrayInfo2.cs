/*
 * Describes one input tray as six named members: number, name, type, alias list, orientation and
 * maximum capacity. Names and wire objects are kept in parallel arrays listed in the same order,
 * and each property looks up its member by name and casts it. The name is a nested code-set string
 * structure, and the aliases are a list of unsigned bytes with helpers to add, read and copy them.
 */
using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
	public class CpcaStructInputTrayInfo2 : CpcaStructure
	{
		/// <summary>プロパティ名</summary>
		public const string TRAY_NUMBER = "TrayNumber";
        /// <summary>プロパティ名</summary>
		public const string TRAY_NAME = "TrayName";
        /// <summary>プロパティ名</summary>
		public const string TRAY_TYPE = "TrayType";
        /// <summary>プロパティ名</summary>
		public const string ARIAS = "Alias";
        /// <summary>プロパティ名</summary>
		public const string TRAY_ORIENTATION = "TrayOrientation";
        /// <summary>プロパティ名</summary>
		public const string MAX_COUNT_CAPACITY = "MaxCountCapacity";


		/// <summary>
		/// 給紙トレイ１～255
		/// </summary>
		public Byte TrayNumber
		{
			get
			{
				return ((CpcaUnsignedByte)this[TRAY_NUMBER]).Value;
			}
			set
			{
				((CpcaUnsignedByte)this[TRAY_NUMBER]).Value = value;
			}
		}

        /// <summary>
        /// トレイ名（８Ｂ）
        /// </summary>
        public String TrayNameText
        {
            get
            {
                // Reads and writes the Text of the nested code-set string, leaving the object
                // itself in place.
                return ((CpcaString8CodeSet)this[TRAY_NAME]).Text;
            }
            set
            {
                ((CpcaString8CodeSet)this[TRAY_NAME]).Text = value;
            }
        }

		/// <summary>
		/// トレイ名（８Ｂ）
		/// </summary>
		public CpcaString8CodeSet TrayName
		{
			get
			{
				return ((CpcaString8CodeSet)this[TRAY_NAME]);
			}
			set
			{
				// Replaces the whole member object, so any reference taken earlier through this
				// getter no longer belongs to the structure.
				this[TRAY_NAME] = value;
			}
		}

		/// <summary>
		/// トレイタイプ
		/// </summary>
		public Byte TrayType
		{
			get
			{
				return ((CpcaUnsignedByte)this[TRAY_TYPE]).Value;
			}
			set
			{
				((CpcaUnsignedByte)this[TRAY_TYPE]).Value = value;
			}
		}

		/// <summary>
		/// 別名
		/// </summary>
		public CpcaValiableLengthList TrayAliasList
		{
			get
			{
				// The alias member was created as a CpcaList8 of CpcaUnsignedByte and is returned
				// as the variable-length list type, which is live.
				return (CpcaValiableLengthList)this[ARIAS];
			}
		}

        /// <summary>
        /// 別名の個数
        /// </summary>
        public int TrayAliasListCount
        {
            get
            {
                // Reads the count from the live list on each call.
                return this.TrayAliasList.Count;
            }
        }

        /// <summary>
        /// 別名の追加
        /// </summary>
        public void TrayAliasListAdd(Byte i_inputTray)
        {
            // Each alias byte is wrapped in a new CpcaUnsignedByte before being appended.
            this.TrayAliasList.Add(new CpcaUnsignedByte(i_inputTray));
        }

        /// <summary>
        /// 指定位置の別名
        /// </summary>
        public Byte GetTrayAliasListAt(int i_index)
        {
            // The stored element is cast back to CpcaUnsignedByte, so only byte aliases are
            // expected in the list.
            return ((CpcaUnsignedByte)this.TrayAliasList[i_index]).Value;
        }

        public IList<CpcaUnsignedByte> GetTrayAliasList()
        {
            // Builds new CpcaUnsignedByte objects from the values, so changing the returned items
            // leaves the tray unchanged. For example, aliases 2 and 5 give a two-item list holding
            // 2 and 5, and no aliases gives an empty list.
            List<CpcaUnsignedByte> list = new List<CpcaUnsignedByte>();

            for (int i = 0; i < this.TrayAliasListCount; i++)
            {
                list.Add(new CpcaUnsignedByte(this.GetTrayAliasListAt(i)));
            }
            return list;
        }

		/// <summary>
		/// 給紙口方向
		/// </summary>
		public Byte TrayOrientation
		{
			get
			{
				return ((CpcaUnsignedByte)this[TRAY_ORIENTATION]).Value;
			}
			set
			{
				((CpcaUnsignedByte)this[TRAY_ORIENTATION]).Value = value;
			}
		}

		/// <summary>
		/// 最大容量
		/// </summary>
		public UInt32 MaxCountCapacity
		{
			get
			{
				// The capacity is a 32-bit unsigned value in a CpcaUnsignedLong.
				return ((CpcaUnsignedLong)this[MAX_COUNT_CAPACITY]).Value;
			}
			set
			{
				((CpcaUnsignedLong)this[MAX_COUNT_CAPACITY]).Value = value;
			}
		}


		/// <summary>
		/// メンバーのリスト
		/// </summary>
		protected override IList<String> Names
		{
			// The names array is static and shared by all instances; its order matches m_objects.
			get { return m_names; }
		}

		/// <summary>
		/// メンバーのオブジェクト
		/// </summary>
		protected override IList<CpcaObject> Objects
		{
			// The object array is per instance, so each tray entry keeps its own values.
			get { return m_objects; }
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CpcaStructInputTrayInfo2()
			: base()
		{

		}

		#region Privates

		/// <summary>オブジェクトのリスト</summary>
		/// <remarks>生ポインタ型使用しないでください</remarks>
		private CpcaObject[] m_objects = new CpcaObject[] {
            new CpcaUnsignedByte(), //給紙トレイ１～255（TrayNumber）
            new CpcaString8CodeSet (), //トレイ名（TrayName）
            new CpcaUnsignedByte(), //トレイタイプ（TrayType）
            new CpcaList8(typeof(CpcaUnsignedByte)),    //別名（Alias）
            new CpcaUnsignedByte(), //給紙口方向（TrayOrientation）
            new CpcaUnsignedLong()  //最大容量（MaxCountCapacity）
        };

		/// <summary>プロパティ名のリスト</summary>
        private static readonly String[] m_names = new String[] { 
            TRAY_NUMBER, 
            TRAY_NAME, 
            TRAY_TYPE, 
            ARIAS, 
            TRAY_ORIENTATION, 
            MAX_COUNT_CAPACITY 
        };
		#endregion
	}
}

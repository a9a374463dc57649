/*
 * Defines a three-member structure of two CpcaUnsignedByte members and one CpcaString8, each
 * looked up by name through the base indexer.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructInputTray : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		/// <summary>
		/// The byte properties change Value on the existing member object in place, while the
		/// TrayName setter swaps in a new object.
		/// </summary>
		public byte TrayAlias
		{
			get { return ((CpcaUnsignedByte)base[TRAY_ALIAS]).Value; }
			set { ((CpcaUnsignedByte)base[TRAY_ALIAS]).Value = value; }
		}

		public byte TrayNumber
		{
			get { return ((CpcaUnsignedByte)base[TRAY_NUMBER]).Value; }
			set { ((CpcaUnsignedByte)base[TRAY_NUMBER]).Value = value; }
		}

		public CpcaString8 TrayName
		{
			get { return (CpcaString8)base[TRAY_NAME]; }
			set { base[TRAY_NAME] = value; }
		}

		public const string TRAY_ALIAS = "TrayAlias";
		public const string TRAY_NUMBER = "TrayNumber";
		public const string TRAY_NAME = "TrayName";

		// メンバ
		private CpcaObject[] m_objects = { 
									 new CpcaUnsignedByte(), 
									 new CpcaUnsignedByte(),
									 new CpcaString8(),
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{ 
										TRAY_ALIAS,
										TRAY_NUMBER, 
										TRAY_NAME,
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			// These names match m_objects in count and order: TrayAlias, TrayNumber, then
			// TrayName. Change both lists together.
			get { return m_names; }
		}
	}
}

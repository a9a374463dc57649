/*
 * Defines a four-member structure: a CpcaStructMediumLibraryID, a CpcaString16CodeSet brand name,
 * and two CpcaList16 lists of CpcaShort. Members are reached by name through the base indexer, and
 * each list has Add, At, Count and a Get method that copies it out.
 */
namespace CpcaWrapper
{
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	public class CpcaStructMediumLibrary3 : Selnevel.PelneNex.Protocol.Cpca.Data.CpcaStructure
	{
		public CpcaStructMediumLibraryID Medium
		{
			get
			{
				return (CpcaStructMediumLibraryID)base[ MEDIUM ];
			}
			set
			{
				base[ MEDIUM ] = value;
			}
		}

		/// <summary>
		/// BrandNameText edits the Text of the stored CpcaString16CodeSet in place, whereas the
		/// BrandName setter replaces that whole object.
		/// </summary>
		public string BrandNameText
		{
			get
			{
				return ((CpcaString16CodeSet)base[ BRANDNAME ]).Text;
			}
			set
			{
				((CpcaString16CodeSet)base[ BRANDNAME ]).Text = value;
			}
		}

		public CpcaString16CodeSet BrandName
		{
			get
			{
				return (CpcaString16CodeSet)base[ BRANDNAME ];
			}
			set
			{
				base[ BRANDNAME ] = value;
			}
		}

		public void EngineParameters1ListAdd( short i_engineParameters1 )
		{
			// Each short is wrapped in a new CpcaShort. For example, after
			// EngineParameters1ListAdd(-4) on an empty list, EngineParameters1ListAt(0) returns -4
			// and the count is 1.
			this.EngineParameters1List.Add( new CpcaShort( i_engineParameters1 ) );
		}

		public short EngineParameters1ListAt( int i_index )
		{
			// The cast relies on every entry being a CpcaShort, which ListAdd guarantees and which
			// matches the element type given in m_objects.
			return ( (CpcaShort)this.EngineParameters1List[ i_index ] ).Value;
		}

		public IList< CpcaShort > GetEngineParameters1List()
		{
			// Builds new CpcaShort objects from the values, so editing the returned list or its
			// items leaves this structure unchanged.
			List< CpcaShort > value = new List< CpcaShort >();
			for ( int index = 0; index < this.EngineParameters1ListCount; index++ )
			{
				value.Add( new CpcaShort( this.EngineParameters1ListAt( index ) ) );
			}
			return value;
		}

		public CpcaValiableLengthList EngineParameters1List
		{
			// Returns the stored list itself, so adding through it bypasses
			// EngineParameters1ListAdd and changes this structure directly.
			get { return (CpcaValiableLengthList)base[ ENGINEPARAMETERS1 ]; }
		}
		public int EngineParameters1ListCount
		{
			get { return this.EngineParameters1List.Count; }
		}

		public void EngineParameters2ListAdd( short i_engineParameters2 )
		{
			// This follows the same pattern as the first list, applied to the ENGINEPARAMETERS2
			// member.
			this.EngineParameters2List.Add( new CpcaShort( i_engineParameters2 ) );
		}

		public short EngineParameters2ListAt( int i_index )
		{
			return ( (CpcaShort)this.EngineParameters2List[ i_index ] ).Value;
		}

		public IList< CpcaShort > GetEngineParameters2List()
		{
			List< CpcaShort > value = new List< CpcaShort >();
			for ( int index = 0; index < this.EngineParameters2ListCount; index++ )
			{
				value.Add( new CpcaShort( this.EngineParameters2ListAt( index ) ) );
			}
			return value;
		}

		public CpcaValiableLengthList EngineParameters2List
		{
			get { return (CpcaValiableLengthList)base[ ENGINEPARAMETERS2 ]; }
		}
		public int EngineParameters2ListCount
		{
			get { return this.EngineParameters2List.Count; }
		}

		public const string MEDIUM = "Medium";
		public const string BRANDNAME = "BrandName";
		public const string ENGINEPARAMETERS1 = "EngineParameters1";
		public const string ENGINEPARAMETERS2 = "EngineParameters2";

		// メンバ
		private CpcaObject[] m_objects = { 
									 new CpcaStructMediumLibraryID(),
									 new CpcaString16CodeSet(),
									 new CpcaList16( typeof(CpcaShort) ),
									 new CpcaList16( typeof(CpcaShort) ),
		};
		// メンバ名
		private static readonly string[] m_names = new[] 
									{ 
										MEDIUM,
										BRANDNAME,
										ENGINEPARAMETERS1,
										ENGINEPARAMETERS2,
										};
		// オブジェクトリスト
		protected override IList<CpcaObject> Objects
		{
			get { return m_objects; }
		}
		// 名前リスト
		protected override IList<string> Names
		{
			get { return m_names; }
		}
	}
}

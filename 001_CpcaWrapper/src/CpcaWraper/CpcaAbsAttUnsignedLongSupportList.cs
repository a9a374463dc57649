/*
 * Stores id and support-flag pairs in the list a subclass returns from Data, which must be a
 * CpcaValiableLengthList of CpcaStructUnsignedLongSupport or the casts throw InvalidCastException.
 * Add inserts or overwrites by id, IsSupport reads one flag, and ToDictionary copies every pair
 * into a new dictionary.
 */
namespace CpcaWrapper
{
	using System;
	using System.Collections.Generic;
	using Selnevel.PelneNex.Protocol.Cpca;
	using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

	/// <summary>属性情報(Status)  対応情報(Support)リスト</summary>
	public abstract class CpcaAbsAttUnsignedLongSupportList : CpcaAttribute
	{
		/// <summary>対応情報参照</summary>
		///
		/// <param name="i_id">ID指定</param>
		/// 
		/// <returns>対応有無情報bool値</returns>
		public bool IsSupport( uint i_id )
		{
			// This is a linear scan where the first entry with a matching Id decides the result.
			// An empty list or an unknown id ends in ArgumentOutOfRangeException rather than
			// false.
			CpcaValiableLengthList data = (CpcaValiableLengthList)this.Data;
			for ( int i = 0; i < data.Count; i++ )
			{
				if ( i_id == ( (CpcaStructUnsignedLongSupport)data[ i ] ).Id )
				{
					return ( (CpcaStructUnsignedLongSupport)data[ i ] ).Support;
				}
			}
			throw new System.ArgumentOutOfRangeException();
		}

		/// <summary>対応有無対比表から対応情報を登録</summary>
		/// <param name="i_id">属性(パラメータ)ID</param>
		/// <param name="i_ready">対応有無情報</param>
		public void Add( uint i_id, bool i_ready )
		{
			// Add works as an upsert: Add(5, true) then Add(5, false) leaves one entry for 5 with
			// Support false. Ids therefore stay unique, and ToDictionary relies on this because
			// Dictionary.Add throws on a repeated key.
			CpcaValiableLengthList data = (CpcaValiableLengthList)this.Data;
			for ( int i = 0; i < data.Count; i++ )
			{
				if ( i_id == ( (CpcaStructUnsignedLongSupport)data[ i ] ).Id )
				{
					( (CpcaStructUnsignedLongSupport)data[ i ] ).Support = i_ready;
					return;
				}
			}
			CpcaStructUnsignedLongSupport status = new CpcaStructUnsignedLongSupport();
			status.Id = i_id;
			status.Support = i_ready;
			data.Add( status );
		}

		/// <summary>Dictionaryに変換</summary>
		/// <returns>対応有無対比表</returns>
		public IDictionary< uint, bool > ToDictionary()
		{
			Dictionary< uint, bool > dictionary = new Dictionary< uint, bool >();
			CpcaValiableLengthList data = (CpcaValiableLengthList)this.Data;
			for ( int i = 0; i < data.Count; i++ )
			{
				dictionary.Add( ( (CpcaStructUnsignedLongSupport)data[ i ] ).Id, ( (CpcaStructUnsignedLongSupport)data[ i ] ).Support );
			}
			return dictionary;
		}
	}
}

/*
 * Decodes a counted list of attribute entries, then turns the stored entry bytes into attributes
 * on request; subclasses set the width of the count field and its upper limit. Decode reads the
 * count, checks it against MaxLength and keeps every byte after the count field in Data.
 * ToDictionary later walks Data Count times and builds each attribute through CpcaAttributeFactory
 * from the caller's id map. Decode must run before ToDictionary, because Count starts at zero and
 * the walk does nothing until a decode sets it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;


namespace Selnevel.PelneNex.Protocol.Cpca.Attribute
{
  public abstract class CpcaAbsStructEventInformationList : CpcaObject
  {
    #region - OVERRIDE -
    /// <summary>
    /// エンコードする.
    /// </summary>
    /// <returns>エンコードしたバイト配列</returns>
    public override byte[] Encode()
    {
      // The list is decode-only, and encoding always throws.
      throw new InvalidOperationException();
    }


    /// <summary>
    /// デコードする.
    /// </summary>
    /// <param name="i_buffer">デコードするバッファ</param>
    /// <param name="i_start">デコードを開始する位置</param>
    /// <returns>デコードしたデータの長さを返す</returns>
    public override int Decode( byte[] i_buffer, int i_start )
    {
      ValidateDecodeParameters( i_buffer, i_start );
      
      int l_next_start = i_start;
      l_next_start += DecodeLength( i_buffer, l_next_start, out m_count );

      if( MaxLength < m_count )
      {
        throw new InvalidDataException();
      }
      
      // The list takes the rest of the buffer, not a length worked out from the count.
      int l_length = i_buffer.Length - l_next_start;
      this.Data = new byte[ l_length ];
      System.Array.ConstrainedCopy( i_buffer, l_next_start, this.Data, 0, l_length );

      // The return value covers the count field and all copied bytes. With a 10-byte buffer, start
      // 2 and a one-byte count field, 7 bytes are copied and 8 is returned.
      return (i_buffer.Length - i_start);

    }
    #endregion

    #region - PUBLIC FUNCTION -
    /// <summary>
    /// Dictionaryを生成する.
    /// Dictionaryに入る属性は要素数分になるが、
    /// 未知属性が存在する場合は、取得可能な属性までしかDictionaryには入らないので注意すること
    /// </summary>
    /// <param name="i_map">属性受信用のMap</param>
    /// <param name="i_dictionary">Dictionary</param>
    /// <returns>属性を格納したDictionary</returns>
    public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, Type> i_map, IDictionary<ushort, CpcaAttribute> i_dictionary)
    {
      if (i_map == null)
      {
        throw new ArgumentNullException();
      }

      IDictionary<ushort, CpcaAttribute> l_dictionary = i_dictionary;
      if (l_dictionary == null)
      {
        l_dictionary = new Dictionary<ushort, CpcaAttribute>();
      }

      int l_next_start = 0;
      for (int l_cnt = 0; l_cnt < Count; l_cnt++)
      {
        try
        {
          int l_tmp_lenght;
          // The 16-bit value read here is passed to the factory as the attribute id.
          l_next_start += Cpca.Data.CpcaListHelper.DecodeLength16(Data, l_next_start, out l_tmp_lenght);
          l_next_start++;   // 型分飛ばす
          var l_attr = CpcaAttributeFactory.CreateCpcaAttribute(i_map, (ushort)l_tmp_lenght);
          l_next_start += l_attr.Decode(Data, l_next_start);

          // A repeated id overwrites the earlier entry.
          l_dictionary[l_attr.AttributeId] = l_attr;
        }
        catch (ArgumentOutOfRangeException)
        {
          // The factory throws this for an id missing from the map, so reading stops at the first
          // unknown id and the entries already decoded stay in the dictionary.
          break;
        }
      }

      return l_dictionary;
    }



    /// <summary>
    /// Counter
    /// </summary>
    public int Count
    {
      get
      {
        return m_count;
      }
    }
    #endregion

    #region - PROTECTED FUNCTION -
    protected abstract int DecodeLength( byte[] i_buffer, int i_start, out int o_length );
    protected abstract int MaxLength{ get; }
    protected abstract int LengthByteLength{ get; }
    #endregion
    
    #region - FIELDS -
    private int m_count = 0;
    private byte[] m_data;
    #endregion
    #region - PROPERTIES -
    protected byte[] Data
    {
      get
      {
        return m_data;
      }
      set
      {
        m_data = value;
      }
    }
    #endregion
  }
}

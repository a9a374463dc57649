/*
 * Builds an id-to-type map and creates attribute objects from it by id, optionally decoding them
 * from a buffer straight away. Each type is instantiated through its parameterless constructor, so
 * each mapped type needs one and must derive from CpcaAttribute.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace Selnevel.PelneNex.Protocol.Cpca.Attribute
{
  /// <summary>
  /// 属性データの生成を担う。
  /// </summary>
  public static class CpcaAttributeFactory
  {
    /// <summary>
    /// Map<id, Type> を作成する
    /// </summary>
    /// <param name="i_ids">属性IDのリスト</param>
    /// <param name="i_types">属性クラスのリスト</param>
    /// <returns>属性IDと属性クラスの対を保存したDictionary</returns>
    public static IDictionary<ushort, Type> CreateAttributeFactoryDictionary(IList<ushort> i_ids, IList<Type> i_types)
    {
      if (i_ids == null || i_types == null)
      {
        throw new ArgumentNullException();
      }

      // Ids and types are paired by index, so both lists must be the same length.
      if (i_ids.Count != i_types.Count)
      {
        throw new ArgumentException();
      }

      Dictionary<ushort, Type> l_map = new Dictionary<ushort, Type>();
      for (int l_cnt = 0; l_cnt < i_ids.Count; l_cnt++)
      {
        // Dictionary.Add throws ArgumentException on a repeated id.
        l_map.Add(i_ids[l_cnt], i_types[l_cnt]);
      }

      return l_map;
    }

    /// <summary>
    /// 属性データを生成する。
    /// </summary>
    /// <param name="i_map">User Type IDと属性クラスの対<Keyはid>を保存しているDictionaly</param>
    /// <param name="i_id">属性ID</param>
    /// <returns>生成した属性データ</returns>
    public static CpcaAttribute CreateCpcaAttribute(IDictionary<ushort, Type> i_map, ushort i_id)
    {
      if (i_map == null)
      {
        throw new ArgumentNullException();
      }

      if (!i_map.ContainsKey(i_id))
      {
        // ToDictionary in the list classes catches this exception to stop reading at the first
        // unknown id.
        throw new ArgumentOutOfRangeException();
      }

      // If a mapped type is not a CpcaAttribute, the cast throws InvalidCastException.
      return (CpcaAttribute)Activator.CreateInstance(i_map[i_id]);
    }


    /// <summary>
    /// 属性データを生成する。
    /// </summary>
    /// <param name="i_map">User Type IDと属性クラスの対<Keyはid>を保存しているDictionaly</param>
    /// <param name="i_id">属性ID</param>
    /// <param name="i_data">デコードするバッファ</param>
    /// <param name="i_start">デコードを開始する位置</param>
    /// <returns>生成した属性データ</returns>
    public static CpcaAttribute CreateCpcaAttribute(IDictionary<ushort, Type> i_map, ushort i_id, byte[] i_data, int i_start)
    {
      CpcaAttribute l_attribute = CpcaAttributeFactory.CreateCpcaAttribute(i_map, i_id);
      // The byte count returned by Decode is dropped, so callers cannot learn where the attribute
      // ended.
      l_attribute.Decode(i_data, i_start);
      return l_attribute;
    }

  
    /// <summary>
    /// 属性データを生成する。
    /// </summary>
    /// <param name="i_map">User Type IDと属性クラスの対<Keyはid>を保存しているDictionaly</param>
    /// <param name="i_id">属性ID</param>
    /// <param name="i_data">デコードするバッファ</param>
    /// <returns>生成した属性データ</returns>
    public static CpcaAttribute CreateCpcaAttribute(IDictionary<ushort, Type> i_map, ushort i_id, byte[] i_data)
    {
      CpcaAttribute l_attribute = CpcaAttributeFactory.CreateCpcaAttribute(i_map, i_id);
      // Decoding always starts at offset 0 of the buffer.
      l_attribute.Decode(i_data, 0);
      return l_attribute;
    }
  }
}

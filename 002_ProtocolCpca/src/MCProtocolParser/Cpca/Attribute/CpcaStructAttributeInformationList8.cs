/*
 * Holds attribute entries in an 8-bit counted list and wraps each added attribute in a
 * CpcaAttributeInformation.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca.Data;


namespace Selnevel.PelneNex.Protocol.Cpca.Attribute
{
  /// <summary>
  /// 属性リスト
  /// </summary>
  public class CpcaStructAttributeInformationList8 : CpcaAbsStructAttributeInformationList
  {
    protected override CpcaValiableLengthList AttributeInformationList
    {
      get
      {
        return m_list;
      }
    }

    /// <summary>
    /// 属性を追加する.
    /// </summary>
    /// <param name="i_attribute">属性</param>
    public override void Add(CpcaAttribute i_attribute)
    {
      m_list.Add(new CpcaAttributeInformation(i_attribute));
    }

    /// <summary>
    /// The list is created for CpcaAttributeInformation elements, which matches what Add stores and
    /// what the base indexer casts to.
    /// </summary>
    private CpcaList8 m_list = new CpcaList8( typeof(CpcaAttributeInformation ));
  }
}

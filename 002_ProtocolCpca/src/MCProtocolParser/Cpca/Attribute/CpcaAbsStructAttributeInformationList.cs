/*
 * Exposes a read-only indexer that returns each entry of the attribute information list typed as
 * CpcaAttributeInformation.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca.Data;


namespace Selnevel.PelneNex.Protocol.Cpca.Attribute
{
  /// <summary>
  /// 属性リスト
  /// </summary>
  public abstract class CpcaAbsStructAttributeInformationList : CpcaAbsStructAttributeEventInformationList
  {
    /// <summary>
    /// 属性情報
    /// </summary>
    public CpcaAttributeInformation this[int i_index]
    {
      get
      {
        // If an element is of another type, this cast throws InvalidCastException.
        return (CpcaAttributeInformation)AttributeInformationList[i_index];
      }
    }
  }
}

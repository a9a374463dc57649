/*-----------------------------------------------------------------------------
 * CpcaStructGet2RxData.cs - class CpcaStructGet2RxData
 *
 * 
 *
 *---------------------------------------------------------------------------*/

using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
  public class CpcaStructGet2RxData : CpcaStructure
  {
    /// <summary>
    /// <para>
    /// Name of Components of the Get2 Rx Data.
    /// </para>
    /// </summary>
    public const string OBJECT_ATTRIBUTE_LIST = "ObjectAttributeList";

    /// <summary>
    /// <para>
    /// Get Object Attributes thourgh the list.
    /// </para>
    /// </summary>
    public CpcaStructRecord GetObjectAttribute(int i_recordIndex)
    {     
      return (CpcaStructRecord)ObjectAttributeList[i_recordIndex];
    }

    /// <summary>
    /// <para>
    /// Transform the set of information contained in Get2 packet into a dictionnary.
    /// </para>
    /// <para>
    /// Thanks to the map given at the function call,
    /// from all attributes contained in the Get2 packet,
    /// the attributes specified by the map (Attribute identifier and type associated) will be retained
    /// and inserted into dictionary.      
    /// </para>
    /// <para>
    /// The dictionary can be put as parameter to update an existing dictionary.
    /// </para>
    /// <para>
    /// In this case, the attributes from Get2 Packet specifies by the map will be inserted into the existing dictionary.
    /// Only those is the ones that will be updated.
    /// </para>
    /// </summary>
    /// <param name="i_map">map to discriminate attribute of interest (used to allocate attribute)</param>
    /// <param name="i_dictionary">existing dictionary to update</param>
    /// <returns>dictionary (new dictionary or the exiting one updated)</returns>
    public IDictionary<uint, IDictionary<ushort, CpcaAttribute>> ToDictionary(IDictionary<ushort, Type> i_map, IDictionary<uint, IDictionary<ushort, CpcaAttribute>> i_dictionary)
    {
      if(null == i_map)
        throw new System.ArgumentNullException();

      IDictionary<uint, IDictionary<ushort, CpcaAttribute>> result = i_dictionary;
      if (null==result)
        result = new Dictionary<uint, IDictionary<ushort, CpcaAttribute>>();


      int size = ObjectAttributeList.Count;
      for (int i = 0; i < size; ++i)
      {
        CpcaStructRecord rec = (CpcaStructRecord)ObjectAttributeList[i];

        uint objectHandle = rec.ObjectHandle;
        if (!result.ContainsKey(objectHandle))
          result.Add(objectHandle, new Dictionary<ushort,CpcaAttribute>());
        
        IDictionary<ushort, CpcaAttribute> attributeDictionnary = result[objectHandle];

        rec.AttributeInformationList.ToDictionary(i_map, attributeDictionnary);
      }

      return result;
    }

    public CpcaValiableLengthList ObjectAttributeList
    {
      get
      {
        return (CpcaValiableLengthList) this[OBJECT_ATTRIBUTE_LIST];
      }
    }

    private static readonly string[] m_names = { OBJECT_ATTRIBUTE_LIST };

    private readonly CpcaObject[] m_objects =
      {
        new CpcaList16(typeof(CpcaStructRecord))
      };

    protected override System.Collections.Generic.IList<string> Names
    {
      get
      {
        return m_names;
      }
    }

    protected override System.Collections.Generic.IList<CpcaObject> Objects
    {
      get 
      {
        return m_objects;
      }
    }
  }
}

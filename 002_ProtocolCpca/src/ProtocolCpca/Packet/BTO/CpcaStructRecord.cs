/*-----------------------------------------------------------------------------
 * CpcaStructRecord.cs - class CpcaStructRecord
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/

using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
  /// <summary>
  /// One object entry in a Get2 reply: a 32-bit handle followed by that object's attribute
  /// information list.
  /// </summary>
  public class CpcaStructRecord : CpcaStructure
  {
    /// <summary>
    /// Names of Components of the Get2 Rx Data.
    /// </summary>
    public const string RECORD_NUMBER = "RecordNumber";
    public const string ATTRIBUTES = "Attributes";

    /// <summary>
    /// Delegates to the attribute list, which keeps only attributes whose ids appear in i_map and
    /// writes them into i_dictionary.
    /// </summary>
    public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, Type> i_map, IDictionary<ushort, CpcaAttribute> i_dictionary)
    {
      return AttributeInformationList.ToDictionary(i_map, i_dictionary);
    }

    public uint RecordNumber
    {
      get
      {
        return ((CpcaUnsignedLong) this[RECORD_NUMBER]).Value;
      }
      set
      {
        ((CpcaUnsignedLong) this[RECORD_NUMBER]).Value = value;
      }
    }

    /// <summary>
    /// Another name for RecordNumber, backed by the same stored component, so setting one changes
    /// the other.
    /// </summary>
    public uint ObjectHandle
    {
      get { return RecordNumber; }
      set { RecordNumber = value; }
    }

    public CpcaAbsStructAttributeInformationList AttributeInformationList
    {
      get
      {
        return (CpcaAbsStructAttributeInformationList)this[ATTRIBUTES];
      }
    }

    /// <summary>
    /// Name order matches m_objects index by index: the handle comes first, then the attributes.
    /// </summary>
    private static readonly string[] m_names = { RECORD_NUMBER, ATTRIBUTES };

    /// <summary>
    /// Held per instance, so each decoded record keeps its own handle and attribute list.
    /// </summary>
    private readonly CpcaObject[] m_objects =
      {
        new CpcaUnsignedLong(),
         new CpcaStructAttributeInformationList16()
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

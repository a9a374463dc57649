/*-----------------------------------------------------------------------------
 * CpcaGet2TxData.cs - class CpcaGet2TxData
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/

using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
  /// <summary>
  /// Request body of the Get2 operation: its components are reached by name through the inherited
  /// indexer and cast to their concrete types.
  /// </summary>
  public class CpcaGet2TxData : CpcaStructure 
  {
    /// <summary>
    /// Names of Components of the Get2 Tx Data.
    /// </summary>
    public const string SEPARATION_SIZE = "SeparationSize";
    public const string OPTIONAL_TYPE = "OptionalType";
    public const string OPTIONAL_PARAMETER = "OptionalParameter";
    public const string OBJECT_LIST = "ObjectList";
    public const string ATTRIBUTE_LIST = "AttributeList";

    /// <summary>
    /// Stored in the CpcaUnsignedShort that m_objects holds at index 0.
    /// </summary>
    public ushort SeparationSize
    {
      get
      {
        return ((CpcaUnsignedShort) this[SEPARATION_SIZE]).Value;
      }
      set
      {
        ((CpcaUnsignedShort) this[SEPARATION_SIZE]).Value = value;
      }
    }

    public byte OptionalType
    {
      get
      {
        return ((CpcaUnsignedByte) this[OPTIONAL_TYPE]).Value;
      }
      set
      {
        ((CpcaUnsignedByte) this[OPTIONAL_TYPE]).Value = value;
      }
    }
    
    public byte[] OptionalParameter
    {
      get
      {
        return ((CpcaField8)this[OPTIONAL_PARAMETER]).Value;
      }
      // Goes through CpcaField8, so null throws ArgumentNullException and more than 255 bytes
      // throws InvalidOperationException.
      set
      {
        ((CpcaField8)this[OPTIONAL_PARAMETER]).Value = value;
      }
    }

    /// <summary>
    /// Elements are CpcaUnsignedLong object handles, the type given to the list below.
    /// </summary>
    public CpcaValiableLengthList ObjectHandleList
    {
      get
      {
        return (CpcaValiableLengthList) this[OBJECT_LIST];
      }
    }

    /// <summary>
    /// Elements are CpcaUnsignedShort attribute ids.
    /// </summary>
    public CpcaValiableLengthList AttributeList
    {
      get
      {
        return (CpcaValiableLengthList) this[ATTRIBUTE_LIST];
      }
    }

    /// <summary>
    /// Each name pairs with the object at the same index in m_objects, so both arrays must change
    /// together.
    /// </summary>
    private static readonly string[] m_names = { SEPARATION_SIZE, OPTIONAL_TYPE, OPTIONAL_PARAMETER, OBJECT_LIST, ATTRIBUTE_LIST};

    /// <summary>
    /// Held per instance, unlike the shared names, so every request owns its values; it starts with
    /// an empty optional parameter and empty lists.
    /// </summary>
    private readonly CpcaObject[] m_objects =
      {
        new CpcaUnsignedShort(),
        new CpcaUnsignedByte(),
        new CpcaField8(),
        new CpcaList16(typeof(CpcaUnsignedLong)),
        new CpcaList16(typeof(CpcaUnsignedShort))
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

/*-----------------------------------------------------------------------------
 * CpcaGet2.cs - class CpcaGet2
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/

using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
  /// <summary>
  /// CpcaGet2 - CPCA Get2 Operation
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter))</para>
  /// <para>This class allow to access to BTO Get2 Operation</para>
  /// <para>Attributes Values may be retrieved for one or more objects</para>
  /// </summary>
  public class CpcaGet2 : CpcaPacket
  {
    public const ushort ID = 0x66;

    public CpcaGet2()
    {
      OptionalType = CpcaID.OptionalParameterType.NONE;
      OperationId = ID;
      FlagRequestReply = true;
    }

    /// <summary>
    /// <para>Add Object to list of Object for which you want to get their attributes.</para>
    /// <para>(Transmission Mode Only)</para>
    /// <para>Object are identified by their handle</para>
    /// </summary>
    public void AddObjectHandle(uint i_handle)
    {
      if(Direction.REQUEST != TxRx)
        throw new System.InvalidOperationException();

      ((CpcaGet2TxData)Data).ObjectHandleList.Add(new CpcaUnsignedLong(i_handle));
    }

    /// <summary>
    /// <para>Add Attribute to list of Attribute for which you want to get their value. </para>
    /// <para>(Transmission Mode Only)</para>
    /// <para>Attribute are identified by their id</para>
    /// </summary>
    public void AddAttributeId(ushort i_attributeId)
    {
      if(Direction.REQUEST != TxRx)
        throw new System.InvalidOperationException();

      ((CpcaGet2TxData)Data).AttributeList.Add(new CpcaUnsignedShort(i_attributeId));
    }

    /// <summary>
    /// <para>Get informations about object specified by ObjectIndex parameter.</para>
    /// <para>(Reception Mode Only)</para>
    /// <para>Object are specified by their index.</para>
    /// </summary>
    public CpcaStructRecord GetObjectAttribute(int i_index)
    {
      if(Direction.REPLY != TxRx)
        throw new System.InvalidOperationException();

      return (CpcaStructRecord)((CpcaStructGet2RxData)this.Data).ObjectAttributeList[i_index];
    }

    /// <summary>
    /// <para>Get informations about attribute specified by AttributeIndex parameter.</para>
    /// <para>(Reception Mode Only)</para>
    /// <para>objects are specified by their index.</para>
    /// </summary>
    public CpcaAttributeInformation GetAttributeInformation(int i_objectIndex, int i_attributeIndex)
    {
      if(Direction.REPLY != TxRx)
        throw new System.InvalidOperationException();
      
      return this.GetObjectAttribute(i_objectIndex).AttributeInformationList[i_attributeIndex];
    }

    /// <summary>
    /// <para>
    /// Transform the set of information contained in Get2 packet into a dictionnary (Reception Mode Only).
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
      if(Direction.REPLY != TxRx)
        throw new System.InvalidOperationException();

      return ((CpcaStructGet2RxData)Data).ToDictionary(i_map, i_dictionary);
    }    
    
    /// <summary>
    /// <para>
    /// Transform the set of information contained in Get2 packet into a dictionnary (Reception Mode Only).
    /// </para>
    /// <para>
    /// Thanks to the map given at the function call,
    /// from all attributes contained in the Get2 packet,
    /// the attributes specified by the map (Attribute identifier and type associated) will be retained
    /// and inserted into dictionary.      
    /// </para>
    /// </summary>
    /// <param name="i_map">map to discriminate attribute of interest (used to allocate attribute)</param>
    /// <returns>new dictionary</returns>    
    public IDictionary<uint, IDictionary<ushort, CpcaAttribute>> ToDictionary(IDictionary<ushort, Type> i_map)
    {
      return ToDictionary(i_map, null);
    }    

    protected override void SetPacketMode()
    {
      CpcaObject data; 
      if(Direction.REQUEST != TxRx)
        data = new CpcaStructGet2RxData();
      else
        data = new CpcaGet2TxData();
        
      Data = data;
    }


    public ushort SeparationSize
    {
      get
      {
        if(Direction.REQUEST != TxRx)
          throw new System.InvalidOperationException();

        return ((CpcaGet2TxData)Data).SeparationSize;
      }
      set
      {
        if(Direction.REQUEST != TxRx)
          throw new System.InvalidOperationException();

        ((CpcaGet2TxData)Data).SeparationSize = value;
      }
    }

    public byte[] OptionalParameter
    {
      get
      {
        if(Direction.REQUEST != TxRx)
          throw new System.InvalidOperationException();

        return ((CpcaGet2TxData)Data).OptionalParameter;
      }
      set
      {
        if(Direction.REQUEST != TxRx)
          throw new System.InvalidOperationException();

        if((null == value) || (0 == value.Length))
          throw new System.ArgumentException();

        ((CpcaGet2TxData)Data).OptionalParameter = value;
      }
    }

    public CpcaID.OptionalParameterType OptionalType
    {
      get
      {
        if(Direction.REQUEST != TxRx)
          throw new System.InvalidOperationException();

        return (Selnevel.PelneNex.Protocol.Cpca.CpcaID.OptionalParameterType)((CpcaGet2TxData)Data).OptionalType;
      }
      set
      {
        if(Direction.REQUEST != TxRx)
          throw new System.InvalidOperationException();
        
        ((CpcaGet2TxData)Data).OptionalType = (byte)value;
        if(value == Selnevel.PelneNex.Protocol.Cpca.CpcaID.OptionalParameterType.NONE)
          ((CpcaGet2TxData)Data).OptionalParameter = new byte[]{};
      }
    }

    public int ObjectCount
    {
      get
      {
        if(Direction.REPLY != TxRx)
          throw new System.InvalidOperationException();

        return ((CpcaStructGet2RxData)Data).ObjectAttributeList.Count;
      }
    }
  }
}

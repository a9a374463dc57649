/*-----------------------------------------------------------------------------
 * CpcaIdTypeMap.cs - class CpcaIdTypeMap
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/

using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
  /// <summary>
  /// CpcaIdTypeMap
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// <para>Defines the BTO Attribute Map
  ///   which defines standard Attribute ID's and the
  ///   to their data structure types.</para>
  /// </summary>
  public class CpcaIdTypeMap
  {
    private static

    ushort[] m_AttributeIds = {
      //Standard Attribute BTO Id
      CpcaAtt01045_EndPointFamiliesSupported.ID
    };

    private static System.Type[] m_AttributeTypes = {
      typeof(CpcaAtt01045_EndPointFamiliesSupported)
    };

    public static IDictionary<ushort, System.Type> AttributeMap
    {
      get { return m_AttributeMap; }
    }

    private static readonly IDictionary<ushort, System.Type> m_AttributeMap = CpcaAttributeFactory.CreateAttributeFactoryDictionary(m_AttributeIds, m_AttributeTypes);

    private static

    ushort[] m_OperationIds = {
      //Standard Operation BTO Id
      CpcaGet2.ID  
    };

    private static System.Type[] m_OperationTypes = {
      typeof(CpcaGet2)
    };

    public static IDictionary<ushort, System.Type> OperationMap
    {
      get { return m_OperationMap; }
    }

    private static readonly IDictionary<ushort, System.Type> m_OperationMap = CpcaPacketFactory.CreatePacketFactoryDictionary(m_OperationIds, m_OperationTypes);
  }
}

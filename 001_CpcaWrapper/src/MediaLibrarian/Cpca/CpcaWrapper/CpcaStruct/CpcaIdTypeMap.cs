/*
 * Builds three static lookup tables that map numeric protocol ids to the .NET types that represent
 * them: one for operations, one for attributes and one for events. Each table comes from a pair of
 * parallel arrays, where the id at index i is paired with the type at index i. Operations go
 * through CpcaPacketFactory, while attributes and events both go through CpcaAttributeFactory.
 * Each dictionary is built once during static initialization and exposed through a read-only
 * property.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Packet;
namespace CpcaWrapper
{
    public class CpcaIdTypeMap 
    {
        /// <summary>
        /// Must stay in step with m_OperationTypes: 103 at index 0 pairs with CpcaGetListElement,
        /// and 131 at index 9 pairs with CpcaCheckUserPassword2. Adding an operation means
        /// appending to both arrays at the same position.
        /// </summary>
        static ushort[] m_OperationIds = new ushort[] {103,
                                                       29,
                                                       106,
                                                       2,
                                                       63,
                                                       10,
                                                       102,
                                                       110,
                                                       80,
                                                       131};
        static Type[] m_OperationTypes = new Type[] {  typeof(CpcaGetListElement),
                                                       typeof(CpcaExecuteMethod),
                                                       typeof(CpcaSetListElement),
                                                       typeof(CpcaReserve),
                                                       typeof(CpcaUnreserve),
                                                       typeof(CpcaNotify),
                                                       typeof(CpcaGet2),
                                                       typeof(CpcaAcquireRecords2),
                                                       typeof(CpcaCheckUserPassword),
                                                       typeof(CpcaCheckUserPassword2)};

        /// <summary>
        /// Static field initializers run in textual order, so the id and type arrays above must
        /// stay declared before this field. If this field moved above them, the factory would
        /// receive null arrays.
        /// </summary>
        static private readonly IDictionary<ushort, Type> m_OperationMap
            = CpcaPacketFactory.CreatePacketFactoryDictionary(m_OperationIds, m_OperationTypes);

        /// <summary>
        /// Returns the single dictionary instance built at type initialization, not a new one for
        /// each call.
        /// </summary>
        static public IDictionary<ushort, Type> OperationMap { get { return m_OperationMap; } }

        /// <summary>
        /// Twenty-three ids, matched one-to-one by position with the twenty-three entries of
        /// m_AttributeTypes. Entries named CpcaMtd... sit alongside CpcaAtt... entries and end up
        /// in the same map. The trailing comma after the last id is allowed in C# array
        /// initializers.
        /// </summary>
        static ushort[] m_AttributeIds = new ushort[] { 2150,
                                                        2425,
                                                        350,
                                                        351,
                                                        352,
                                                        177,
                                                        2152,
                                                        175,
                                                        1003,
                                                        80,
                                                        2,
                                                        2151,
                                                        1083,
                                                        1093,
                                                        6001,
                                                        11517,
                                                        11512,
                                                        105,
                                                        11523,
                                                        11522,
                                                        2315,
                                                        1060,
                                                        2297,
        };


        /// <summary>
        /// Position decides the pairing. For example, index 5 pairs id 177 with
        /// CpcaMtd00177_SetInputTrayMediumLibrary3, and index 17 pairs 105 with
        /// CpcaMtd00105_SetInputTrayMedium. Inserting or removing an entry here without the
        /// matching change in m_AttributeIds shifts every later pairing.
        /// </summary>
        static Type[] m_AttributeTypes = new Type[] { typeof(CpcaAtt02150_InputTrayInfo2),           
                                                      typeof(CpcaAtt02425_InputTrayMediumLibrary3), 
                                                      typeof(CpcaAtt00350_MediumLibraryType13),     
                                                      typeof(CpcaAtt00351_MediumLibraryType23),     
                                                      typeof(CpcaAtt00352_MediumLibraryType33),     
                                                      typeof(CpcaMtd00177_SetInputTrayMediumLibrary3),
                                                       typeof(CpcaAtt02152_InputTrayMediaState),    
                                                        typeof(CpcaMtd00175_InputTrayOpen),
                                                       typeof(CpcaAtt01003_SupervisorAttributesSupported),
                                                        typeof(CpcaAtt00080_EventsSupported),
                                                        typeof(CpcaAtt00002_NotificationProfile),
                                                        typeof (CpcaAtt02151_InputTrayState),
                                                        typeof(CpcaAtt01083_ProductName),
                                                        typeof (CpcaAtt01093_DeviceNumber2),
                                                        typeof(CpcaAtt06001_LogRecordTime),
                                                        typeof(CpcaAtt11517_LogRecordFieldSupportedByAcquireRecords2),
                                                        typeof(CpcaAtt11512_LogRecordWritePointer),
                                                         typeof(CpcaMtd00105_SetInputTrayMedium),  
                                                        typeof(CpcaAtt11523_CalibrationCompleteState),
                                                        typeof(CpcaAtt11522_CalibrationExecutionInfo),
                                                        typeof(CpcaAtt02315_FeedingUnitInfo),
                                                        typeof(CpcaAtt01060_ManagementPrivileged),
                                                        typeof(CpcaAtt02297_FinisherInfo2),
    };
        /// <summary>
        /// The same ordering constraint as the operation map applies: both attribute arrays must be
        /// initialized before this line runs.
        /// </summary>
        private static readonly IDictionary<ushort, Type> m_AttributeMap
            = CpcaAttributeFactory.CreateAttributeFactoryDictionary(m_AttributeIds, m_AttributeTypes);
        static public IDictionary<ushort, Type> AttributeMap { get { return m_AttributeMap; } }

        /// <summary>
        /// Ids 185 and 197 pair by position with the two event types below.
        /// </summary>
        static ushort[] m_EventIds = new ushort[] { 185,
                                                    197 };
        static Type[] m_EventTypes = new Type[] { typeof(CpcaEvent00185_ReportInputStateChangedPlus),
                                                  typeof(CpcaEvent00197_ReportMediumLibraryChanged) };
        /// <summary>
        /// Built with the attribute factory rather than the packet factory, so events take the same
        /// construction path as m_AttributeMap.
        /// </summary>
        private static readonly IDictionary<ushort, Type> m_EventMap
            = CpcaAttributeFactory.CreateAttributeFactoryDictionary(m_EventIds, m_EventTypes);
        static public IDictionary<ushort, Type> EventMap { get { return m_EventMap; } }
    }
}

/*
 * Builds and reads the AcquireRecords2 command (ID 0x6E). SetPacketMode uses the packet's
 * direction to decide what Data holds: a CpcaAcquireRecords2TxData request in the transmit
 * direction, or a CpcaStructGet2RxData reply otherwise. On the request side, callers set
 * LogObject, ReadType, StartRecord, ReadCount and ReadFlag and append field IDs with AddFieldId,
 * and all of these forward to the request structure. On the reply side, RecordCount, GetRecord,
 * GetAttributeInformation and ToDictionary read the returned record list. Each accessor checks the
 * direction first and throws InvalidOperationException on a mismatch, so its cast matches the
 * object SetPacketMode created.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    /// <summary>
    /// Wrapper class for AcquireRecords2 command.
    /// </summary>
    public class CpcaAcquireRecords2 : CpcaPacket
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const ushort ID = 0x6E;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CpcaAcquireRecords2()
        {
            // Set on every instance before any data is built, so each packet of this class carries
            // this command's ID and the reply flag.
            OperationId = ID;
            FlagRequestReply = true;
        }

        /// <summary>
        /// Operation not support.
        /// </summary>
        /// <param name="i_dictionary">Unimplemented.</param>
        /// <param name="i_target">Unimplemented.</param>
        /// <returns>Unimplemented.</returns>
        /// <exception cref="InvalidOperationException">Any times.</exception>
        public override CpcaPacket GetUdpResponse(IDictionary<ushort, Type> i_dictionary, IPAddress i_target)
        {
            // Both UDP response overloads throw unconditionally, so this command cannot use the
            // base class's UDP response path.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Operation not support.
        /// </summary>
        /// <param name="i_dictionary">Unimplemented.</param>
        /// <param name="i_client">Unimplemented.</param>
        /// <returns>Unimplemented.</returns>
        /// <exception cref="InvalidOperationException">Any times.</exception>
        public override CpcaPacket GetUdpResponse(IDictionary<ushort, Type> i_dictionary, UdpClient i_client)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Add FieldId.
        /// </summary>
        /// <param name="i_fieldId">FieldId.</param>
        public void AddFieldId(ushort i_fieldId)
        {
            // Only a transmit-direction packet holds the request structure; any other direction
            // would make the cast below fail, so it is rejected here instead.
            if (Direction.TxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            var data = (CpcaAcquireRecords2TxData) Data;
            // Each call appends one 16-bit field ID to the request's list; this code does not
            // filter duplicates.
            data.FieldIdList.Add(new CpcaUnsignedShort(i_fieldId));
        }

        /// <summary>
        /// Get record.
        /// </summary>
        /// <param name="i_index">Record index.</param>
        /// <returns>Record</returns>
        public CpcaStructRecord GetRecord(int i_index)
        {
            if (Direction.RxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            var data = (CpcaStructGet2RxData) Data;
            // The reply's ObjectAttributeList is indexed as a CpcaList and the entry is cast to
            // CpcaStructRecord; an index outside 0..RecordCount-1 is left to the list's own
            // indexer.
            return (CpcaStructRecord) ((CpcaList) data.ObjectAttributeList)[i_index];
        }

        /// <summary>
        /// Get attribute information.
        /// </summary>
        /// <param name="i_recordIndex">Record index.</param>
        /// <param name="i_fieldIndex">Attribute information index.</param>
        /// <returns>Attribute information.</returns>
        public CpcaAttributeInformation GetAttributeInformation(int i_recordIndex, int i_fieldIndex)
        {
            // Checked here and again in GetRecord. The record index is resolved first, then the
            // field index within that record's attribute list, so (2, 0) gives the first attribute
            // of the third record.
            if (Direction.RxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            CpcaStructRecord record = GetRecord(i_recordIndex);

            return record.AttributeInformationList[i_fieldIndex];
        }

        /// <summary>
        /// Convert to dictionary.
        /// </summary>
        /// <param name="i_map">Type map.</param>
        /// <param name="i_dictionary">Additional dictionary to merge.</param>
        /// <returns>Attribute dictionary.</returns>
        public IDictionary<uint, IDictionary<ushort, CpcaAttribute>> ToDictionary(IDictionary<ushort, Type> i_map,
                                                                                  IDictionary<uint, IDictionary<ushort, CpcaAttribute>> i_dictionary)
        {
            if (Direction.RxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            var data = (CpcaStructGet2RxData) Data;
            // Conversion is delegated to the reply structure: the map supplies attribute types by
            // ushort key, and i_dictionary is passed through unchanged to be merged.
            return data.ToDictionary(i_map, i_dictionary);
        }

        /// <summary>
        /// Convert to dictionary.
        /// </summary>
        /// <param name="i_map">Type map.</param>
        /// <returns>Attribute dictionary.</returns>
        public IDictionary<uint, IDictionary<ushort, CpcaAttribute>> ToDictionary(IDictionary<ushort, Type> i_map)
        {
            // Behaves like the two-argument overload with null passed as the dictionary to merge.
            return ToDictionary(i_map, null);
        }

        /// <summary>
        /// Set packet mode.
        /// </summary>
        protected override void SetPacketMode()
        {
            CpcaObject data;

            // The transmit direction gets an empty request structure; every other direction gets
            // the reply structure that the Rx accessors cast Data to.
            if (Direction.TxData != TxRx)
            {
                data = new CpcaStructGet2RxData();
            }
            else
            {
                data = new CpcaAcquireRecords2TxData();
            }

            // Data is replaced with a new object, so values set through the request properties
            // before a mode change are not carried over.
            Data = data;
        }

        /// <summary>
        /// Log object.
        /// </summary>
        public uint LogObject
        {
            get
            {
                // Like every request property below, both accessors check the direction before
                // casting, then read or write straight through the request structure; this class
                // keeps no copy of the value.
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                return data.LogObject;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                data.LogObject = value;
            }
        }

        /// <summary>
        /// Read type.
        /// </summary>
        public byte ReadType
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                return data.ReadType;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                data.ReadType = value;
            }
        }

        /// <summary>
        /// Start record.
        /// </summary>
        public uint StartRecord
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                return data.StartRecord;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                data.StartRecord = value;
            }
        }

        /// <summary>
        /// Read count.
        /// </summary>
        public uint ReadCount
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                return data.ReadCount;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                data.ReadCount = value;
            }
        }

        /// <summary>
        /// Read flags
        /// </summary>
        public byte ReadFlag
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                return data.ReadFlag;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaAcquireRecords2TxData) Data;
                data.ReadFlag = value;
            }
        }

        /// <summary>
        /// Record count.
        /// </summary>
        public int RecordCount
        {
            get
            {
                if (Direction.RxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaStructGet2RxData) Data;
                // This is the number of entries in the reply's attribute list and sets the valid
                // range for GetRecord's index: a count of 3 allows 0, 1 and 2.
                return ((CpcaList) data.ObjectAttributeList).Count;
            }
        }
    }

    /// <summary>
    /// Class for AcquireRecords2 transmit data.
    /// </summary>
    public class CpcaAcquireRecords2TxData : CpcaStructure
    {
        /// <summary>
        /// Log object name.
        /// </summary>
        public const string LOG_OBJECT = "LogObejct";

        /// <summary>
        /// Read type name.
        /// </summary>
        public const string READ_TYPE = "ReadType";

        /// <summary>
        /// Start record name.
        /// </summary>
        public const string START_RECORD = "StartRecord";

        /// <summary>
        /// Read count name.
        /// </summary>
        public const string READ_COUNT = "ReadCount";

        /// <summary>
        /// Read flags name.
        /// </summary>
        public const string READ_FLAG = "ReadFlag";

        /// <summary>
        /// FieldId list name.
        /// </summary>
        public const string FIELD_IDS = "FieldIds";

        /// <summary>
        /// Paired by position with m_objects. Each property looks up its object by name and casts
        /// it to the type at the same position; for example, READ_TYPE at index 1 pairs with the
        /// CpcaUnsignedByte at index 1. Both arrays must therefore keep the same order and length.
        /// </summary>
        private static readonly string[] m_names = new[]
        {
            LOG_OBJECT,
            READ_TYPE,
            START_RECORD,
            READ_COUNT,
            READ_FLAG,
            FIELD_IDS,
        };

        /// <summary>
        /// Held per instance, unlike the static names, so each request keeps its own values.
        /// LogObject, StartRecord and ReadCount are CpcaUnsignedLong values read as uint, ReadType
        /// and ReadFlag are single bytes, and the last entry is a CpcaList16 of CpcaUnsignedShort
        /// elements.
        /// </summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedLong(),
            new CpcaUnsignedByte(),
            new CpcaUnsignedLong(),
            new CpcaUnsignedLong(),
            new CpcaUnsignedByte(),
            new CpcaList16(typeof(CpcaUnsignedShort)),
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        public CpcaAcquireRecords2TxData()
        {
        }

        /// <summary>
        /// Log object.
        /// </summary>
        public uint LogObject
        {
            get { return ((CpcaUnsignedLong) this[LOG_OBJECT]).Value; }
            set { ((CpcaUnsignedLong) this[LOG_OBJECT]).Value = value; }
        }

        /// <summary>
        /// Read type.
        /// </summary>
        public byte ReadType
        {
            get { return ((CpcaUnsignedByte) this[READ_TYPE]).Value; }
            set { ((CpcaUnsignedByte) this[READ_TYPE]).Value = value; }
        }

        /// <summary>
        /// Start record.
        /// </summary>
        public uint StartRecord
        {
            get { return ((CpcaUnsignedLong) this[START_RECORD]).Value; }
            set { ((CpcaUnsignedLong) this[START_RECORD]).Value = value; }
        }

        /// <summary>
        /// Read count.
        /// </summary>
        public uint ReadCount
        {
            get { return ((CpcaUnsignedLong) this[READ_COUNT]).Value; }
            set { ((CpcaUnsignedLong) this[READ_COUNT]).Value = value; }
        }

        /// <summary>
        /// Read flag.
        /// </summary>
        public byte ReadFlag
        {
            get { return ((CpcaUnsignedByte) this[READ_FLAG]).Value; }
            set { ((CpcaUnsignedByte) this[READ_FLAG]).Value = value; }
        }

        /// <summary>
        /// FieldId list.
        /// </summary>
        public CpcaValiableLengthList FieldIdList
        {
            // Returns the object stored under FIELD_IDS, cast to the list type; AddFieldId appends
            // field IDs through this property.
            get { return (CpcaValiableLengthList) this[FIELD_IDS]; }
        }

        /// <summary>
        /// Names.
        /// </summary>
        protected override IList<string> Names
        {
            // Names and Objects give the base structure the two position-paired lists that the
            // name indexer used by the properties works from.
            get { return m_names; }
        }

        /// <summary>
        /// Objects.
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
    }
}

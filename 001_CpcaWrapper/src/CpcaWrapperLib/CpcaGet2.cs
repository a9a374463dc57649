/*
 * Builds Get2 request packets (operation 102) and reads their replies. CpcaGet2 keeps either a
 * transmit or a receive structure in Data, chosen by SetPacketMode from TxRx. Its request-side
 * members demand TxData mode and its reply-side members demand RxData mode, and each throws
 * InvalidOperationException when the mode does not match. The transmit structure carries a
 * separation size, an optional type and parameter, and lists of object handles and attribute ids.
 * The receive structure carries records, and ToDictionary folds these into a map keyed by record
 * number and then by attribute id.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    /// <summary>
    /// Wrapper class for Get2 command
    /// </summary>
    public class CpcaGet2 : CpcaPacket
    {
        /// <summary>
        /// Command ID
        /// </summary>
        public const ushort ID = 102;

        /// <summary>
        /// Constructor
        /// </summary>
        public CpcaGet2()
        {
            // This goes through the OptionalType setter, which throws unless TxRx is TxData and
            // casts Data to CpcaGet2TxData, so construction only succeeds when the packet is
            // already in transmit mode with its transmit structure in place; the setter also
            // empties the optional parameter when the value's byte is zero.
            OptionalType = CpcaID.OptionalParameterType.NONE;
            OperationId = ID;
            FlagRequestReply = true;
        }

        /// <summary>
        /// Add object handle
        /// </summary>
        /// <param name="i_handle">Object handle</param>
        public void AddObjectHandle(uint i_handle)
        {
            // Data holds a CpcaGet2TxData only in TxData mode (see SetPacketMode), so this guard
            // keeps the cast below from failing on a reply structure.
            if (Direction.TxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            var data = (CpcaGet2TxData) Data;
            // The handle is wrapped as CpcaUnsignedLong to match the element type declared for the
            // object list in CpcaGet2TxData; duplicate handles are not filtered and are appended
            // as given.
            data.ObjectHandleList.Add(new CpcaUnsignedLong(i_handle));
        }

        /// <summary>
        /// Add attribute Id
        /// </summary>
        /// <param name="i_attributeId">Attribute Id</param>
        public void AddAttributeId(ushort i_attributeId)
        {
            if (Direction.TxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            var data = (CpcaGet2TxData) Data;
            // Attribute ids are wrapped as CpcaUnsignedShort, the element type of the attribute
            // list; as with handles, order of calls is the order in the list.
            data.AttributeList.Add(new CpcaUnsignedShort(i_attributeId));
        }

        /// <summary>
        /// Get record.
        /// </summary>
        /// <param name="i_index">Record index.</param>
        /// <returns>Record</returns>
        public CpcaStructRecord GetObjectAttribute(int i_index)
        {
            if (Direction.RxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            var data = (CpcaStructGet2RxData) Data;
            // The index goes straight to the list indexer with no range check here; ObjectCount
            // gives the valid bound, so indexes run from 0 to ObjectCount - 1.
            return (CpcaStructRecord) ((CpcaList) data.ObjectAttributeList)[i_index];
        }
        
        /// <summary>
        /// Get attribute information.
        /// </summary>
        /// <param name="i_objectIndex">Record index.</param>
        /// <param name="i_attributeIndex">Attribute information index.</param>
        /// <returns>Attribute information.</returns>
        public CpcaAttributeInformation GetAttributeInformation(int i_objectIndex, int i_attributeIndex)
        {
            if (Direction.RxData != TxRx)
            {
                throw new InvalidOperationException();
            }

            // GetObjectAttribute repeats the same direction check, then the attribute index is
            // applied to that record's own attribute list.
            CpcaStructRecord record = GetObjectAttribute(i_objectIndex);

            return record.AttributeInformationList[i_attributeIndex];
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
            // Conversion is delegated to the receive structure; i_dictionary may be null, in which
            // case a new map is built there.
            return data.ToDictionary(i_map, i_dictionary);
        }

        /// <summary>
        /// Convert to dictionary.
        /// </summary>
        /// <param name="i_map">Type map.</param>
        /// <returns>Attribute dictionary.</returns>
        public IDictionary<uint, IDictionary<ushort, CpcaAttribute>> ToDictionary(IDictionary<ushort, Type> i_map)
        {
            // Passing null makes the receive structure create and return a fresh dictionary
            // instead of merging into an existing one.
            return ToDictionary(i_map, null);
        }

        /// <summary>
        /// Set packet mode.
        /// </summary>
        protected override void SetPacketMode()
        {
            CpcaObject data;

            // Any mode other than TxData gets the receive structure, not only RxData; each call
            // replaces Data with a new structure, so handles, attribute ids and options set
            // earlier are not carried over.
            if (Direction.TxData != TxRx)
            {
                data = new CpcaStructGet2RxData();
            }
            else
            {
                data = new CpcaGet2TxData();
            }

            Data = data;
        }

        /// <summary>
        /// Separation size.
        /// </summary>
        public ushort SeparationSize
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }
                
                var data = (CpcaGet2TxData) Data;
                return data.SeparationSize;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaGet2TxData) Data;
                data.SeparationSize = value;
            }
        }

        /// <summary>
        /// Optional parameter.
        /// </summary>
        public byte[] OptionalParameter
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaGet2TxData) Data;
                return data.OptionalParameter;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                // Null or empty arrays are rejected here; the parameter is emptied instead by
                // setting OptionalType to a value whose byte is zero.
                if (null == value || 0 == value.Length)
                {
                    throw new ArgumentException();
                }

                var data = (CpcaGet2TxData) Data;
                data.OptionalParameter = value;
            }
        }

        /// <summary>
        /// Optional type.
        /// </summary>
        public CpcaID.OptionalParameterType OptionalType
        {
            get
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaGet2TxData) Data;
                // The byte stored on the wire structure is cast back to the enum as is, so a byte
                // with no named member still comes back as that number.
                return (CpcaID.OptionalParameterType) data.OptionalType;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaGet2TxData) Data;

                data.OptionalType = (byte) value;
                // Only a zero type resets the parameter to an empty array; a non-zero type leaves
                // any earlier parameter untouched, so it must be set separately through
                // OptionalParameter.
                if (0 == (byte) value)
                {
                    data.OptionalParameter = new byte[0];
                }
            }
        }

        /// <summary>
        /// ObjectHandle count
        /// </summary>
        public int ObjectCount
        {
            get
            {
                if (Direction.RxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaStructGet2RxData) Data;
                // This is the number of records in the reply and the upper bound for the record
                // index taken by GetObjectAttribute and GetAttributeInformation.
                return ((CpcaList) data.ObjectAttributeList).Count;
            }
        }
    }

    /// <summary>
    /// Calss for Get2 transmit data.
    /// </summary>
    public class CpcaGet2TxData : CpcaStructure
    {
        /// <summary>
        /// Seperation size name.
        /// </summary>
        public const string SEPARATION_SIZE = "SeparationSize";

        /// <summary>
        /// Optional type name.
        /// </summary>
        public const string OPTIONAL_TYPE = "OptionalType";

        /// <summary>
        /// Optional parameter name.
        /// </summary>
        public const string OPTIONAL_PARAMETER = "OptionalParameter";

        /// <summary>
        /// Object handle list name.
        /// </summary>
        public const string OBJECT_LIST = "ObjectList";

        /// <summary>
        /// Attribute id list name.
        /// </summary>
        public const string ATTRIBUTE_LIST = "AttributeList";

        /// <summary>
        /// Each name pairs with the object at the same position in m_objects; the property getters
        /// cast whatever this[name] returns to that object's type, so the two arrays must stay in
        /// the same order and length.
        /// </summary>
        private static readonly string[] m_names = new[]
        {
            SEPARATION_SIZE,
            OPTIONAL_TYPE,
            OPTIONAL_PARAMETER,
            OBJECT_LIST,
            ATTRIBUTE_LIST
        };

        /// <summary>
        /// An instance field, unlike m_names, so each transmit structure owns its own values; the
        /// two list entries fix the element types, unsigned long for handles and unsigned short for
        /// attribute ids.
        /// </summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedShort(),
            new CpcaUnsignedByte(),
            new CpcaField8(),
            new CpcaList16(typeof(CpcaUnsignedLong)),
            new CpcaList16(typeof(CpcaUnsignedShort)),
        };

        /// <summary>
        /// Constructor.
        /// </summary>
        public CpcaGet2TxData()
        {
        }

        /// <summary>
        /// Seperation size.
        /// </summary>
        public ushort SeparationSize
        {
            get { return ((CpcaUnsignedShort) this[SEPARATION_SIZE]).Value; }
            set { ((CpcaUnsignedShort) this[SEPARATION_SIZE]).Value = value; }
        }

        /// <summary>
        /// Optional type.
        /// </summary>
        public byte OptionalType
        {
            get { return ((CpcaUnsignedByte) this[OPTIONAL_TYPE]).Value; }
            set { ((CpcaUnsignedByte) this[OPTIONAL_TYPE]).Value = value; }
        }

        /// <summary>
        /// Optional parameter.
        /// </summary>
        public byte[] OptionalParameter
        {
            get { return ((CpcaField8) this[OPTIONAL_PARAMETER]).Value; }
            set { ((CpcaField8) this[OPTIONAL_PARAMETER]).Value = value; }
        }

        /// <summary>
        /// List of object handles.
        /// </summary>
        public CpcaValiableLengthList ObjectHandleList
        {
            // Callers add to this list directly, as CpcaGet2.AddObjectHandle does, rather than
            // replacing it.
            get { return (CpcaValiableLengthList) this[OBJECT_LIST]; }
        }

        /// <summary>
        /// List of attribute Ids.
        /// </summary>
        public CpcaValiableLengthList AttributeList
        {
            get { return (CpcaValiableLengthList) this[ATTRIBUTE_LIST]; }
        }

        /// <summary>
        /// Names.
        /// </summary>
        protected override IList<string> Names
        {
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

    /// <summary>
    /// Class for Get2 packet record.
    /// </summary>
    public class CpcaStructRecord : CpcaStructure
    {
        /// <summary>
        /// Record number name.
        /// </summary>
        public const string RECORD_NUMBER = "RecordNumber";

        /// <summary>
        /// Attributes name.
        /// </summary>
        public const string ATTRIBUTES = "Attributes";

        /// <summary>
        /// A record is its number followed by its attribute information list, matching
        /// RECORD_NUMBER and ATTRIBUTES at the same positions in m_names.
        /// </summary>
        private readonly CpcaObject[] m_objects =
        {
            new CpcaUnsignedLong(),
            new CpcaStructAttributeInformationList16()
        };

        private static readonly string[] m_names =
        {
            RECORD_NUMBER,
            ATTRIBUTES
        };

        /// <summary>
        /// Convert to dictionary.
        /// </summary>
        /// <param name="i_map">Type map.</param>
        /// <param name="i_dictionary">Additional dictionary to merge.</param>
        /// <returns>Attribute dictionary.</returns>
        public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, Type> i_map,
                                                               IDictionary<ushort, CpcaAttribute> i_dictionary)
        {
            // The attribute list is cast to the event-information list type to use its
            // ToDictionary, and i_dictionary is passed through so the attributes land in the
            // caller's map.
            var info = (CpcaAbsStructAttributeEventInformationList) AttributeInformationList;
            return info.ToDictionary(i_map, i_dictionary);
        }

        /// <summary>
        /// Record number.
        /// </summary>
        public uint RecordNumber
        {
            get { return ((CpcaUnsignedLong) this[RECORD_NUMBER]).Value; }
            set { ((CpcaUnsignedLong) this[RECORD_NUMBER]).Value = value; }
        }

        /// <summary>
        /// Record number.
        /// </summary>
        public uint ObjectHandle
        {
            // ObjectHandle reads and writes the same stored value as RecordNumber; the receive
            // structure's ToDictionary keys records by it.
            get { return RecordNumber; }
            set { RecordNumber = value; }
        }

        /// <summary>
        /// Attribute information list.
        /// </summary>
        public CpcaAbsStructAttributeInformationList AttributeInformationList
        {
            get { return (CpcaAbsStructAttributeInformationList) this[ATTRIBUTES]; }
        }

        /// <summary>
        /// Names.
        /// </summary>
        protected override IList<string> Names
        {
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

    /// <summary>
    /// Calss for Get2 receive data.
    /// </summary>
    public class CpcaStructGet2RxData : CpcaStructure
    {
        /// <summary>
        /// Object Attribute list name.
        /// </summary>
        public const string OBJECT_ATTRIBUTE_LIST = "ObjectAttributeList";

        /// <summary>
        /// The reply has a single field, a list whose elements are CpcaStructRecord;
        /// OBJECT_ATTRIBUTE_LIST names it at the same position.
        /// </summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaList16(typeof(CpcaStructRecord)),
        };

        private static readonly string[] m_names = new[]
        {
            OBJECT_ATTRIBUTE_LIST,
        };

        /// <summary>
        /// Get record.
        /// </summary>
        /// <param name="i_recordIndex">Record index.</param>
        /// <returns>Archived record.</returns>
        public CpcaStructRecord GetObjectAttribute(int i_recordIndex)
        {
            // Same lookup as CpcaGet2.GetObjectAttribute, but with no direction check, since this
            // type holds reply data only.
            return (CpcaStructRecord) ((CpcaList) ObjectAttributeList)[i_recordIndex];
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
            // The type map is required, while the target dictionary is optional.
            if (null == i_map)
            {
                throw new ArgumentNullException();
            }

            IDictionary<uint, IDictionary<ushort, CpcaAttribute>> dic = i_dictionary;
            // When a dictionary is supplied it is filled in place and returned as the same
            // instance, so the caller's map is changed.
            if (null == i_dictionary)
            {
                dic = new Dictionary<uint, IDictionary<ushort, CpcaAttribute>>();
            }

            int count = ((CpcaList) ObjectAttributeList).Count;
            for (int i = 0; i < count; ++i)
            {
                var record = (CpcaStructRecord) ((CpcaList) ObjectAttributeList)[i];
                
                uint handle = record.ObjectHandle;

                // Records sharing a handle reuse one inner dictionary, so their attributes merge:
                // a record for handle 5 with attributes 1 and 2 followed by another for handle 5
                // with attribute 3 gives one entry, 5 → {1, 2, 3}. What happens when the same
                // attribute id repeats depends on the record's ToDictionary.
                if (!dic.ContainsKey(handle))
                {
                    dic.Add(handle, new Dictionary<ushort, CpcaAttribute>());
                }

                IDictionary<ushort, CpcaAttribute> attributes = dic[handle];
                record.ToDictionary(i_map, attributes);
            }

            // With no records the loop does nothing, and the result is an empty new map or the
            // caller's map unchanged.
            return dic;
        }

        /// <summary>
        /// Object Attribute list.
        /// </summary>
        public CpcaValiableLengthList ObjectAttributeList
        {
            get { return (CpcaValiableLengthList) this[OBJECT_ATTRIBUTE_LIST]; }
        }

        /// <summary>
        /// Names.
        /// </summary>
        protected override IList<string> Names
        {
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

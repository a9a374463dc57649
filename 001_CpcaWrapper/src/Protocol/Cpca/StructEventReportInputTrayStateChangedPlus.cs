/*
 * Describes an input tray state report as a structure of nine named fields, running from tray
 * number and state through medium, size and orientation to an extended attribute list. Scalar
 * properties read and write the value inside the stored field object, while the MediumID and Size
 * setters put a new object into the slot. ToDictionary and Add both reach the ninth field by name
 * and act on that list. The list has no setter, so added attributes stay with the structure.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaStructEventReportInputTrayStateChangedPlus : CpcaStructure
    {
        //----------------------------------------------------
        //	name
        //----------------------------------------------------
        public const string NUMBER = "Number";
        public const string STATE = "State";
        public const string ERROR_DETAIL = "ErrorDetail";
        public const string MEDIUM_ID = "MediumID";
        public const string SIZE = "Size";
        public const string UNIT = "Unit";
        public const string ORIENTATION = "Orientation";
        public const string LINGER = "Linger";
        public const string EXTENDED = "Extended";

        //----------------------------------------------------
        //	method
        //----------------------------------------------------
        public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, Type> i_map)
        {
            // Casts the Extended field to its list type and lets the list build the dictionary
            // from the given map.
            return ((CpcaStructAttributeInformationList16)this[EXTENDED]).ToDictionary(i_map);
        }

        /// <summary>
        /// Appends to the same Extended list that ToDictionary reads, so attributes added here show
        /// up in its result.
        /// </summary>
        public void Add(CpcaAttribute i_attribute)
        {
            ((CpcaStructAttributeInformationList16)this[EXTENDED]).Add(i_attribute);
        }

        //----------------------------------------------------
        //	name - element conversion
        //----------------------------------------------------
        private static readonly string[] m_names =
            new string[] { NUMBER, STATE, ERROR_DETAIL,
                MEDIUM_ID, SIZE, UNIT, ORIENTATION, LINGER, EXTENDED };
        /// <summary>
        /// Must stay in the order of m_names, since both describe the same nine fields. The last
        /// entry is the Extended list, and each instance gets its own objects.
        /// </summary>
        private CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedByte(),                         // number
            new CpcaUnsignedByte(),                         // state
            new CpcaUnsignedLong(),                         // errorDetail
            new CpcaStructMediumIdPlus(),                   // mediumID
            new CpcaStructUlongSize(),                      // size
            new CpcaUnsignedByte(),                         // unit
            new CpcaUnsignedByte(),                         // orientation
            new CpcaUnsignedByte(),                         // linger
            new CpcaStructAttributeInformationList16()
        };

        //----------------------------------------------------
        //	override
        //----------------------------------------------------
        protected override IList<string> Names
        {
            get { return m_names; }
        }
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        //----------------------------------------------------
        //	element
        //----------------------------------------------------
        //	set
        public byte Number
        {
            get { return ((CpcaUnsignedByte)this[NUMBER]).Value; }
            set { ((CpcaUnsignedByte)this[NUMBER]).Value = value; }
        }
        //	get
        public byte State
        {
            get { return ((CpcaUnsignedByte)this[STATE]).Value; }
            set { ((CpcaUnsignedByte)this[STATE]).Value = value; }
        }
        //	set
        public uint ErrorDetail
        {
            get { return ((CpcaUnsignedLong)this[ERROR_DETAIL]).Value; }
            // ErrorDetail is held in a CpcaUnsignedLong whose Value is read and written as a uint.
            set { ((CpcaUnsignedLong)this[ERROR_DETAIL]).Value = value; }
        }
        //	get
        public CpcaStructMediumIdPlus MediumID
        {
            get { return (CpcaStructMediumIdPlus)this[MEDIUM_ID]; }
            // Replaces the stored object, so a MediumID obtained before the set no longer belongs
            // to this structure.
            set { this[MEDIUM_ID] = value; }
        }
        //	set
        public CpcaStructUlongSize Size
        {
            get { return (CpcaStructUlongSize)this[SIZE]; }
            // Replaces the size object the same way; later reads return the new one.
            set { this[SIZE] = value; }
        }
        //	get
        public byte Unit
        {
            get { return ((CpcaUnsignedByte)this[UNIT]).Value; }
            set { ((CpcaUnsignedByte)this[UNIT]).Value = value; }
        }
        //	set
        public byte Orientation
        {
            get { return ((CpcaUnsignedByte)this[ORIENTATION]).Value; }
            set { ((CpcaUnsignedByte)this[ORIENTATION]).Value = value; }
        }
        //	get
        public byte Linger
        {
            get { return ((CpcaUnsignedByte)this[LINGER]).Value; }
            set { ((CpcaUnsignedByte)this[LINGER]).Value = value; }
        }
        /// <summary>
        /// Read-only, so the list object created with the structure is the one Add and ToDictionary
        /// use.
        /// </summary>
        public CpcaStructAttributeInformationList16 Extended
        {
            get { return (CpcaStructAttributeInformationList16)this[EXTENDED]; }
        }
    }
}

/*
 * Describes a medium type as four fields: a type key byte, a nested library ID structure, a name
 * string and a uint index. The name field can be reached two ways: as text through NameText, or as
 * the CpcaString8CodeSet object through Name.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaStructMediumTypePlus : CpcaStructure
    {
        //----------------------------------------------------
        //	name
        //----------------------------------------------------
        public const string TYPE_KEY = "TypeKey";
        public const string LIBRARY_ID = "LibraryID";
        public const string NAME = "Name";
        public const string INDEX = "Index";

        //----------------------------------------------------
        //	name - element conversion
        //----------------------------------------------------
        private static readonly string[] m_names =
            new string[] { TYPE_KEY, LIBRARY_ID,
                NAME, INDEX };
        /// <summary>
        /// Same order as m_names, with a separate set of objects for each instance.
        /// </summary>
        private CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedByte(),             // TypeKey
            new CpcaStructMediumLibraryID(),    // LibraryID
            new CpcaString8CodeSet(),           // name
            new CpcaUnsignedLong()              // index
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
        //	get
        public byte TypeKey
        {
            get { return ((CpcaUnsignedByte)this[TYPE_KEY]).Value; }
            set { ((CpcaUnsignedByte)this[TYPE_KEY]).Value = value; }
        }
        //	set
        public CpcaStructMediumLibraryID LibraryID
        {
            get { return (CpcaStructMediumLibraryID)this[LIBRARY_ID]; }
            // Replaces the nested library ID object rather than editing the current one.
            set { this[LIBRARY_ID] = value; }
        }

        /// <summary>
        /// Edits the text of whatever string object currently sits in the name slot, including one
        /// put there through Name.
        /// </summary>
        public string NameText
        {
            get { return ((CpcaString8CodeSet)this[NAME]).Text; }
            set { ((CpcaString8CodeSet)this[NAME]).Text = value; }
        }

        /// <summary>
        /// Setting this swaps in a new string object, after which NameText reads and writes that
        /// object.
        /// </summary>
        public CpcaString8CodeSet Name
        {
            get { return (CpcaString8CodeSet)this[NAME]; }
            set { this[NAME] = value; }
        }

        public uint Index
        {
            // Index is held in a CpcaUnsignedLong whose Value is a uint.
            get { return ((CpcaUnsignedLong)this[INDEX]).Value; }
            set { ((CpcaUnsignedLong)this[INDEX]).Value = value; }
        }
    }
}

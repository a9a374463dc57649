/*
 * Describes a medium identity as three fields in fixed order: a nested medium type structure, a
 * color byte and a size held as an unsigned short. The medium type property swaps the nested
 * object, while color and size change the value in place.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaStructMediumIdPlus2 : CpcaStructure
    {
        //----------------------------------------------------
        //	name
        //----------------------------------------------------
        public const string MEDIUM_TYPE = "MediumType";
        public const string COLOR = "Color";
        public const string SIZE = "Size";


        //----------------------------------------------------
        //	name - element conversion
        //----------------------------------------------------
        private static readonly string[] m_names =
            new string[] { MEDIUM_TYPE,
                COLOR, SIZE };
        /// <summary>
        /// Matches m_names position for position; each instance owns its own three objects.
        /// </summary>
        private CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaStructMediumTypePlus2(),    // MediumType
            new CpcaUnsignedByte(),     // Color
            new CpcaUnsignedShort()     // Size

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
        public CpcaStructMediumTypePlus2 MediumType
        {
            get { return (CpcaStructMediumTypePlus2)this[MEDIUM_TYPE]; }
            // Setting this puts a different nested structure in the slot. Reading it first and
            // editing the returned object changes the stored one instead.
            set { this[MEDIUM_TYPE] = value; }
        }
        //	set
        public byte Color
        {
            get { return ((CpcaUnsignedByte)this[COLOR]).Value; }
            set { ((CpcaUnsignedByte)this[COLOR]).Value = value; }
        }
        //	get
        public ushort Size
        {
            // Size here is a ushort field, unlike the CpcaStructUlongSize structure the input tray
            // report uses for size.
            get { return ((CpcaUnsignedShort)this[SIZE]).Value; }
            set { ((CpcaUnsignedShort)this[SIZE]).Value = value; }
        }
    }
}

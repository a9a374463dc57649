/*
 * Describes one feeding unit as a structure of five fields: number, name, type, type option and a
 * list of input tray bytes. Unlike the finisher structure, the type option comes before the list
 * here, so the field order differs between the two. The inherited name indexer returns each field,
 * and scalar setters change values in place. The tray list is reached and extended through
 * InputTrayGroups.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaStructFeedingUnitInfo : CpcaStructure
    {
        public const string FEEDING_UNIT_NUMBER = "FeedingUnitNumber";
        public const string FEEDING_UNIT_NAME = "FeedingUnitName";
        public const string FEEDING_UNIT_TYPE = "FeedingUnitType";
        public const string FEEDING_UNIT_TYPE_OPTION = "FeedingUnitTypeOption";
        public const string INPUT_TRAY_GROUP = "InputTrayGroup";

        //----------------------------------------------------
        //	name - element conversion
        //----------------------------------------------------

        private static readonly string[] m_names = new string[]
        {
            FEEDING_UNIT_NUMBER,
            FEEDING_UNIT_NAME,
            FEEDING_UNIT_TYPE,
            FEEDING_UNIT_TYPE_OPTION,
            INPUT_TRAY_GROUP
        };
        /// <summary>
        /// Must line up with m_names entry for entry. Each instance has its own five objects, while
        /// the names array is shared.
        /// </summary>
        private CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedByte(),
            new CpcaString8CodeSet(),
            new CpcaUnsignedByte(),
			new CpcaUnsignedByte(),
            new CpcaList8(typeof(CpcaUnsignedByte))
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

        public void InputTrayGroupAdd(byte i_inputTray)
        {
            // Each byte becomes a new CpcaUnsignedByte appended to the stored tray list.
            this.InputTrayGroups.Add(new CpcaUnsignedByte(i_inputTray));
        }

        public byte GetInputTrayGroupAt(int i_index)
        {
            return ((CpcaUnsignedByte)this.InputTrayGroups[i_index]).Value;
        }

        /// <summary>
        /// Returns new CpcaUnsignedByte copies in a new list. With trays 1 and 2 stored, the result
        /// has two fresh objects holding 1 and 2, and editing them leaves the structure unchanged.
        /// </summary>
        public IList<CpcaUnsignedByte> GetInputTrayGroups()
        {
            List<CpcaUnsignedByte> list = new List<CpcaUnsignedByte>();
            for (int i = 0; i < this.InputTrayGroupCount; i++)
            {
                list.Add(new CpcaUnsignedByte(GetInputTrayGroupAt(i)));
            }

            return list;
        }

        //----------------------------------------------------
        //	element
        //----------------------------------------------------
        //	set
        public byte FeedingUnitNumber
        {
            get { return ((CpcaUnsignedByte)this[FEEDING_UNIT_NUMBER]).Value; }
            // Writes into the existing byte object instead of replacing it.
            set { ((CpcaUnsignedByte)this[FEEDING_UNIT_NUMBER]).Value = value; }
        }

        //	get
        public string FeedingUnitName
        {
            get { return ((CpcaString8CodeSet)this[FEEDING_UNIT_NAME]).Text; }
            set { ((CpcaString8CodeSet)this[FEEDING_UNIT_NAME]).Text = value; }
        }
        //	set
        public byte FeedingUnitType
        {
            get { return ((CpcaUnsignedByte)this[FEEDING_UNIT_TYPE]).Value; }
            set { ((CpcaUnsignedByte)this[FEEDING_UNIT_TYPE]).Value = value; }
        }
        //	set
        public byte FeedingUnitTypeOption
        {
            get { return ((CpcaUnsignedByte)this[FEEDING_UNIT_TYPE_OPTION]).Value; }
            set { ((CpcaUnsignedByte)this[FEEDING_UNIT_TYPE_OPTION]).Value = value; }
        }
        //	get
        public CpcaValiableLengthList InputTrayGroups
        {
            get
            {
                // Returns the stored list itself, not a copy.
                return (CpcaValiableLengthList)this[INPUT_TRAY_GROUP];
            }
        }

        public int InputTrayGroupCount
        {
            // Counts the same list that GetInputTrayGroupAt indexes, so the loop above covers
            // every stored tray.
            get { return InputTrayGroups.Count; }
        }
    }
}

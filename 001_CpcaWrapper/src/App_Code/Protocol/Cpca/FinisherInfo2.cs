/*
 * Describes one finisher entry as a structure of five fields: a number, a name, a type, a list of
 * output bin bytes and a type option. The inherited name indexer reaches each field through the
 * Names and Objects lists this class supplies, and every property casts the result to that field's
 * own type. Scalar setters change the value inside the stored field object rather than replacing
 * it.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaStructFinisherInfo2 : CpcaStructure
    {
        public const string FINISHER_NUMBER = "FinisherNumber";
        public const string FINISHER_NAME = "FinisherName";
        public const string FINISHER_TYPE = "FinisherType";
        public const string OUT_PUT_BIN_GROUP = "OutPutBinGroup";
        public const string FINISHER_TYPE_OPTION = "FinisherTypeOption";



        //----------------------------------------------------
        //	name - element conversion
        //----------------------------------------------------

        private static readonly string[] m_names = new string[]
        {
            FINISHER_NUMBER,
            FINISHER_NAME,
            FINISHER_TYPE,
            OUT_PUT_BIN_GROUP,
			FINISHER_TYPE_OPTION
        };

        /// <summary>
        /// Kept in the same order as m_names, position by position. This array is per instance
        /// while the names are static, so each entry owns its own field objects.
        /// </summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedByte(),
            new CpcaString8CodeSet(),
            new CpcaUnsignedByte(),
            new CpcaList8(typeof(CpcaUnsignedByte)),
            new CpcaUnsignedByte()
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

        /// <summary>
        /// Wraps the byte in a new CpcaUnsignedByte and appends it to the stored bin list.
        /// </summary>
        public void OutPutBinGroupAdd(byte i_outPutBin)
        {
            this.OutPutBinGroups.Add(new CpcaUnsignedByte(i_outPutBin));
        }

        public byte GetOutPutBinGroupAt(int i_index)
        {
            return ((CpcaUnsignedByte)this.OutPutBinGroups[i_index]).Value;
        }

        /// <summary>
        /// Builds a fresh list of new CpcaUnsignedByte copies, so changing the returned list or its
        /// items leaves this structure untouched. With bins 3 and 5 stored, it returns two new
        /// objects holding 3 and 5.
        /// </summary>
        public IList<CpcaUnsignedByte> GetOutPutBinGroups()
        {
            List<CpcaUnsignedByte> list = new List<CpcaUnsignedByte>();
            for (int i = 0; i < this.OutPutBinGroupCount; i++)
            {
                list.Add(new CpcaUnsignedByte(GetOutPutBinGroupAt(i)));
            }

            return list;
        }
        //----------------------------------------------------
        //	element
        //----------------------------------------------------
        //	set
        public byte FinisherNumber
        {
            get { return ((CpcaUnsignedByte)this[FINISHER_NUMBER]).Value; }
            set { ((CpcaUnsignedByte)this[FINISHER_NUMBER]).Value = value; }
        }

        //	get
        public string FinisherName
        {
            get { return ((CpcaString8CodeSet)this[FINISHER_NAME]).Text; }
            set { ((CpcaString8CodeSet)this[FINISHER_NAME]).Text = value; }
        }
        //	set
        public byte FinisherType
        {
            get { return ((CpcaUnsignedByte)this[FINISHER_TYPE]).Value; }
            set { ((CpcaUnsignedByte)this[FINISHER_TYPE]).Value = value; }
        }
        //	get
        public CpcaValiableLengthList OutPutBinGroups
        {
            get
            {
                // Returns the stored list object itself, so adding to it changes this structure.
                return (CpcaValiableLengthList)this[OUT_PUT_BIN_GROUP];
            }
        }

        /// <summary>
        /// Counts through OutPutBinGroups, the same list GetOutPutBinGroupAt indexes.
        /// </summary>
        public int OutPutBinGroupCount
        {
            get { return OutPutBinGroups.Count; }
        }

        //	set
        public byte FinisherTypeOption
        {
            get { return ((CpcaUnsignedByte)this[FINISHER_TYPE_OPTION]).Value; }
            set { ((CpcaUnsignedByte)this[FINISHER_TYPE_OPTION]).Value = value; }
        }
    }
}

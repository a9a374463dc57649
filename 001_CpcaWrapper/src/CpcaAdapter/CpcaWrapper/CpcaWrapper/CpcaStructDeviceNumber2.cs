//-- CpcaStructDeviceNumber2
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- デバイスナンバー
    //
    //-- デバイスナンバーを取得するクラス
    //
    public class CpcaStructDeviceNumber2 : CpcaStructure
    {
        // Name List of class member
        //-- Type : unsigned byte
        //-- DeviceNumber : String8
        //-- Name : String8CodeSet
        public const string TYPE = "Type";
        public const string DEVICE_NUMBER = "DeviceNumber";
        public const string NAME = "Name";

        // Variable member
        //-- It makes CpcaStructDeviceNumber2 that a member is changeble.
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedByte(),
            new CpcaString8(),
            new CpcaString8CodeSet(),
        };

        // Overridable methdo
        public override int Decode(byte[] i_buffer, int i_start)
        {
            int count = base.Decode(i_buffer, i_start);

            // To change the default encoding from Unicode to ASCII,
            // because the device name might be set by ASCII.
            // Subsequently the other encoding property like EncodingTypeProperty
            // determine the encoding type.
            if (((CpcaString8CodeSet)this[NAME]).Encoder.CodePage == Encoding.ASCII.CodePage)
            {
                ((CpcaString8CodeSet)this[NAME]).Code = 17;
            }

            return count;
        }

        //
        // Properties
        //
        // Device type
        public byte Type
        {
            get { return ((CpcaUnsignedByte)this[TYPE]).Value; }
            set { ((CpcaUnsignedByte)this[TYPE]).Value = value; }
        }

        // Name of device number
        public string DeviceNumber
        {
            get { return ((CpcaString8)this[DEVICE_NUMBER]).Value; }
            set { ((CpcaString8)this[DEVICE_NUMBER]).Value = value; }
        }

        // Device name
        public string Name
        {
            get { return ((CpcaString8CodeSet)this[NAME]).Text; }
            set { ((CpcaString8CodeSet)this[NAME]).Text = value; }
        }

        //
        // Protected Method
        //
        // get the list of member name
        protected override IList<string> Names
        {
            get { return m_names; }
        }

        // get the list of member object
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        //
        // Private Fields
        //
        // Name list of this class
        static private readonly string[] m_names = new string[]
        {
            TYPE,
            DEVICE_NUMBER,
            NAME,
        };
    }   
}

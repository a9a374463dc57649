//-- CpcaStructInputTrayState
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- 給紙トレイ状態構造体
    //
    //-- 給紙トレイ状態構造体を定義する。
    //-- For detail argument. refer to 2.4 MOBILECPCAV30xP18.pdf.
    // 
    public class CpcaStructInputTrayState : CpcaStructure
    {
        //
        // Properties
        //
        // Tray No
        public byte TrayNumber
        {
            get { return ((CpcaUnsignedByte)this[TRAY_NUMBER]).Value; }
            set { ((CpcaUnsignedByte)this[TRAY_NUMBER]).Value = value; }
        }

        // Tray State
        public byte TrayState
        {
            get { return ((CpcaUnsignedByte)this[TRAY_STATE]).Value; }
            set { ((CpcaUnsignedByte)this[TRAY_STATE]).Value = value; }
        }

        // Substance of error
        public UInt32 ErrorDetail
        {
            get { return ((CpcaUnsignedLong)this[ERROR_DETAIL]).Value; }
            set { ((CpcaUnsignedLong)this[ERROR_DETAIL]).Value = value; }
        }

        /* Name List of class member */
        public const string TRAY_NUMBER = "TrayNumber";
        public const string TRAY_STATE = "TrayState";
        public const string ERROR_DETAIL = "ErrorDetail";

        /* Substance of member */
        private CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedByte(),
            new CpcaUnsignedByte(),
            new CpcaUnsignedLong(),
        };

        //
        // Protected Method
        //
        //-- get the list of member name
        protected override IList<String> Names
        {
            get { return m_names; }
        }

        //-- get the list of member object
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        // Name list of the CpcaStructInputTrayState
        readonly private static string[] m_names = new string[]
        {
            TRAY_NUMBER,
            TRAY_STATE,
            ERROR_DETAIL,
        };
    }
}

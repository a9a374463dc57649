//-- CpcaStructUnsignedLongSupport
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- 項目・有効状態構造体(unsignedLong)
    //
    //-- 項目・有効状態構造体(unsignedLong)で使用するクラス
    //
    public class CpcaStructUnsignedLongSupport : CpcaStructObjectSupport
    {
        //
        // Const Fields
        //
        public const string OBJECT_ID = "Id";
        /// <summary>
        /// OBJECT_ID and SUPPORT are listed in m_names in the same order as m_objects, so the
        /// indexer pairs Id with the unsigned long and Support with the byte.
        /// </summary>
        public const string SUPPORT = "Support";

        /// <summary>
        /// The support byte starts at READY, so a new entry reads as supported until Support is set
        /// to false, which stores NOT_READY (2).
        /// </summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedLong(),
            new CpcaUnsignedByte(READY),
        };

        //
        // Properties
        //
        public UInt32 Id
        {
            // The Id is read from and written to the CpcaUnsignedLong, the first member.
            get { return ((CpcaUnsignedLong)this[OBJECT_ID]).Value; }
            set { ((CpcaUnsignedLong)this[OBJECT_ID]).Value = value; }
        }

        //
        // Protected Fields
        //
        protected override CpcaUnsignedByte CpcaSupport
        {
            // Supplies the byte that the base Support property maps. READY (1) reads as true; any
            // other value, including NOT_READY (2) or 0, reads as false.
            get { return ((CpcaUnsignedByte)this[SUPPORT]); }
        }

        //
        // Protected Method
        //
        //-- get the list of member name
        protected override IList<String> Names
        {
            // The names are shared through a static array, while each instance keeps its own
            // m_objects.
            get { return m_names; }
        }

        //-- get the list of member object
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        //
        // Private Fields
        //
        static private readonly string[] m_names = new string[]
            {
                OBJECT_ID,
                SUPPORT,
            };
    }
}

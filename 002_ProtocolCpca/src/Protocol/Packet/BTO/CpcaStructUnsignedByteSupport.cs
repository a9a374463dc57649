/*
 * Pairs a one-byte ID with a support byte, both named for the CpcaStructure lookups. The bool
 * Support property it inherits from CpcaStructObjectSupport works on that byte.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
    /// <summary>
    /// UnsignedByteを扱うStructSupport
    /// </summary>
    public class CpcaStructUnsignedByteSupport : CpcaStructObjectSupport
    {
        #region Name

        public const string OBJECT_ID = "Id";
        public const string SUPPORT = "Support";

        #endregion

        #region Object

        /// <summary>
        /// The support byte starts as READY, so a new entry reads Support as true until it is set.
        /// The order matches m_names: Id first, then Support.
        /// </summary>
        readonly CpcaObject[] m_objects = 
        { 
            new CpcaUnsignedByte(), new CpcaUnsignedByte(READY)
        };
        #endregion
        #region Public Property

        /// <summary>
        /// 対応したいやつのオペID
        /// </summary>
        public byte Id
        {
            get { return ((CpcaUnsignedByte)this[OBJECT_ID]).Value; }
            set { ((CpcaUnsignedByte)this[OBJECT_ID]).Value = value; }
        }

        protected override CpcaUnsignedByte CpcaSupport
        {
            // Hands the base class this structure's own support byte, so reading or writing
            // Support changes this structure's data.
            get { return (CpcaUnsignedByte)this[SUPPORT]; }
        }
        #endregion
        #region Override

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
        #endregion
        #region Init

        private static readonly string[] m_names =
        {
            OBJECT_ID, SUPPORT
        };

        #endregion
    }
}

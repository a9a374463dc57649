/*
 * Same shape as the byte variant but with a 32-bit ID: the Id field is a CpcaUnsignedLong read and
 * written as uint. The support byte is reached through the inherited Support property.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
    /// <summary>
    /// UnsignedLongを扱うCpcaStructSupport
    /// </summary>
    public class CpcaStructUnsignedLongSupport : CpcaStructObjectSupport
    {
        #region Name

        public const string OBJECT_ID = "Id";
        public const string SUPPORT = "Support";

        #endregion

        #region Object

        /// <summary>
        /// The ID starts at its default and the support byte at READY, so Support is true for a new
        /// entry. This order must stay aligned with m_names.
        /// </summary>
        readonly CpcaObject[] m_objects = 
        { 
            new CpcaUnsignedLong(), new CpcaUnsignedByte(READY)
        };
        #endregion
        #region Public Property

        /// <summary>
        /// 対応したいやつのオペID
        /// </summary>
        public uint Id
        {
            get { return ((CpcaUnsignedLong)this[OBJECT_ID]).Value; }
            set { ((CpcaUnsignedLong)this[OBJECT_ID]).Value = value; }
        }

        /// <summary>
        /// 対応状況
        /// </summary>
        protected override CpcaUnsignedByte CpcaSupport
        {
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

        /// <summary>
        /// Shared by every instance; only m_objects is per instance.
        /// </summary>
        private static readonly string[] m_names =
        {
            OBJECT_ID, SUPPORT
        };

        #endregion
    }
}

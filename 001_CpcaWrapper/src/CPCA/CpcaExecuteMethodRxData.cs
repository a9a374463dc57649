/*
 * Holds the reply body of an execute-method exchange as three named fields: a 32-bit object
 * handle, a 16-bit method ID and a method data block whose size is only known at run time. The
 * handle and method fields are created up front. The data slot starts empty and is filled either
 * by SetDataSize, which allocates a zeroed buffer, or by assigning MethodData directly. The typed
 * properties reach each field through the base indexer by name and cast it to its concrete type,
 * with m_names kept in the same order as m_objects.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// Executemethod service reply data
    /// </summary>
    public class CpcaExecuteMethodRxData : CpcaStructure
    {
        #region Constants

        public const string HANDLE = "Handle";
        public const string METHOD = "Method";
        public const string DATA = "Data";

        /// <summary>
        /// The third slot stays null until SetDataSize or the MethodData setter places an object
        /// there, so one of them must run before MethodDataBytes is read.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedLong(),
			new CpcaUnsignedShort(),
			null, // filled later
		};

        /// <summary>
        /// Allocates a zero-filled buffer of the given length for the data slot; for example, 12
        /// gives 12 zero bytes. As a ushort, the length tops out at 65535.
        /// </summary>
        internal void SetDataSize(ushort i_size)
        {
            m_objects[2] = new CpcaAny(new byte[i_size]);
        }

        private static readonly string[] m_names =
            new string[]
		{
            HANDLE,
			METHOD,
			DATA
		};

        #endregion

        #region Public Functions

        /// <summary>
        /// 対象オブジェクトハンドルGet
        /// </summary>
        public uint ObjectHandle
        {
            get
            {
                return ((CpcaUnsignedLong)this[HANDLE]).Value;
            }
            set
            {
                ((CpcaUnsignedLong)this[HANDLE]).Value = value;
            }
        }

        /// <summary>
        /// メソッドID Get
        /// </summary>
        public ushort MethodId
        {
            get
            {
                return ((CpcaUnsignedShort)this[METHOD]).Value;
            }
            set
            {
                ((CpcaUnsignedShort)this[METHOD]).Value = value;
            }
        }

        /// <summary>
        /// Set MethodData
        /// </summary>
        public CpcaObject MethodData
        {
            set
            {
                this[DATA] = value;
            }
        }

        /// <summary>
        /// Get MethodData as bytes
        /// </summary>
        public byte[] MethodDataBytes
        {
            // Casts the data slot to CpcaAny, so this works only when the slot was filled by
            // SetDataSize or with a CpcaAny through MethodData; any other object type gives an
            // InvalidCastException.
            get
            {
                return ((CpcaAny)this[DATA]).Value;
            }
        }

        #endregion

        #region Implementations of CpcaStructure

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        #endregion
    }
}

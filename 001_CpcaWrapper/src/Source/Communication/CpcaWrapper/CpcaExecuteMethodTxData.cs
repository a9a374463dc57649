using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// Execute Method variable data of the packet(Sent).
    /// </summary>
    /// <remarks>
    /// <![CDATA[
    /// Offset: (byte x 2)(ushor x 1)(Command Header)
    /// Packet:
    ///   * [ObjectHandle]
    ///   * [MethodId]
    ///   * [MethodDataBytes]
    /// ]]>
    /// </remarks>
    public class CpcaExecuteMethodTxData : CpcaStructure
    {
        /// <summary>
        /// Name of the structure member for Object Handle.
        /// </summary>
        public const string HANDLE = "Handle";

        /// <summary>
        /// Name of the structure member for Method Id.
        /// </summary>
        public const string METHOD = "Method";

        /// <summary>
        /// Name of the structure member for Method Data.
        /// </summary>
        public const string DATA = "Data";

        /// <summary>
        /// Gets or sets the Object Handle.
        /// </summary>
        public uint ObjectHandle
        {
            get { return ((CpcaUnsignedLong)this[CpcaExecuteMethodTxData.HANDLE]).Value; }
            set { ((CpcaUnsignedLong)this[CpcaExecuteMethodTxData.HANDLE]).Value = value; }
        }

        /// <summary>
        /// Gets or sets the Method ID.
        /// </summary>
        public ushort MethodId
        {
            get { return ((CpcaUnsignedShort)this[CpcaExecuteMethodTxData.METHOD]).Value; }
            set { ((CpcaUnsignedShort)this[CpcaExecuteMethodTxData.METHOD]).Value = value; }
        }

        /// <summary>
        /// Sets the Method Data structure.
        /// </summary>
        public CpcaObject MethodData
        {
            set { this[CpcaExecuteMethodTxData.DATA] = value; }
        }

        /// <summary>
        /// Names of the structure members.
        /// </summary>
        protected override System.Collections.Generic.IList<string> Names
        {
            get { return m_names; }
        }

        /// <summary>
        /// Objects of the structure members. (in the same order in the Names)
        /// </summary>
        protected override System.Collections.Generic.IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        /// <summary>
        /// Objects in the structure.
        /// </summary>
        /// <remarks>
        /// The lifetime of the names and objects are the same as the Structure.
        /// </remarks>
        private readonly CpcaObject[] m_objects = 
        {
            new CpcaUnsignedLong(),
            new CpcaUnsignedShort(),
            null,
        };

        /// <summary>
        ///  Constructor
        /// </summary>
        public CpcaExecuteMethodTxData() { }

        /// <summary>
        /// Names of the structures.
        /// </summary>
        /// <remarks>
        /// The lifetime of the names and objects are the same as the Structure.
        /// </remarks>
        private static readonly string[] m_names =
        {
            CpcaExecuteMethodTxData.HANDLE,
            CpcaExecuteMethodTxData.METHOD,
            CpcaExecuteMethodTxData.DATA,
        };
    }
}

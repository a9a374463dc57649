/*
 * Describes the request body of a list-element operation: a handling-mode byte, an
 * optional-parameter type byte and an optional-parameter byte field, followed by the handle,
 * attribute ID and attribute data named in CpcaAbsStructSetData. The data slot starts null and is
 * filled when an attribute is assigned. Assigning an attribute flags its list data for list
 * operations before encoding it.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;


namespace CpcaWrapper
{
    public class CpcaSetListElementTxData : CpcaAbsStructSetData
    {
        #region Constants

        public const string HANDLING_MODE = "Handling Mode ";
        public const string OPTIONAL_PARAMETER_TYPE = "OpParameterType";
        public const string OPTIONAL_PARAMETER = "OpParameter";

        /// <summary>
        /// Six slots in the same order as m_names. The last one, ATTRIBUTE_DATA, is null until
        /// Attribute or SetDataSize puts a CpcaAny there.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedByte(),
			new CpcaUnsignedByte(),
            new CpcaField8(),
			new CpcaUnsignedLong(),
			new CpcaUnsignedShort(),
			null
		};

        private static readonly string[] m_names =
            new string[]
		{
             HANDLING_MODE,
             OPTIONAL_PARAMETER_TYPE,
             OPTIONAL_PARAMETER,
            OBJECT_HANDLE,
			ATTRIBUTE_ID,
			ATTRIBUTE_DATA
		};

        #endregion

        #region Public Functions

        /// <summary>
        /// 拡張動作モード Get, Set
        /// </summary>
        public byte HandlingMode
        {
            get
            {
                return ((CpcaUnsignedByte)this[HANDLING_MODE]).Value;
            }
            set
            {
                ((CpcaUnsignedByte)this[HANDLING_MODE]).Value = value;
            }
        }

        /// <summary>
        /// オプションパラメータタイプ
        /// </summary>
        public byte OptionalParameterType
        {
            get
            {
                return ((CpcaUnsignedByte)this[OPTIONAL_PARAMETER_TYPE]).Value;
            }
            set
            {
                ((CpcaUnsignedByte)this[OPTIONAL_PARAMETER_TYPE]).Value = value;
            }
        }

        /// <summary>
        /// オプションパラメータ
        /// </summary>
        public byte[] OptionalParameter
        {
            get
            {
                return ((CpcaField8)this[OPTIONAL_PARAMETER]).Value;
            }
            set
            {
                ((CpcaField8)this[OPTIONAL_PARAMETER]).Value = value; ;
            }
        }


        /// <summary>
        /// CpcaAttributeを拡張するメソッドです。
        /// </summary>
        public override CpcaAttribute Attribute
        {
            set
            {
                // Requires value.Data to be a CpcaList; any other data type fails the cast below
                // with InvalidCastException, after AttributeId has already been changed.
                AttributeId = value.AttributeId;
                // SetListElementメソッドを使用するには必要だった。
                ((CpcaList)value.Data).IsForListOpe = true;
                // Encoding happens after the flag is set, so the bytes are produced with the flag
                // on. The flag remains set on the caller's attribute afterwards.
                this[ATTRIBUTE_DATA] = new CpcaAny(value.Data.Encode());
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

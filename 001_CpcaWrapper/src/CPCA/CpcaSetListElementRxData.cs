/*
 * Describes the reply body of a list-element operation as three named fields: a 32-bit object
 * handle, a 16-bit attribute ID and a 16-bit index giving where the element was added. Each
 * property casts its named field to the type created for it in m_objects and reads or writes the
 * value in place.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using System;


namespace CpcaWrapper
{
    public class CpcaSetListElementRxData : CpcaStructure
    {
        #region Constants

        public const string OBJECT_HANDLE = "ObjectHandle";
        public const string ATTRIBUTE_ID = "AttributeId";
        public const string INDEX = "Index";

        /// <summary>
        /// Handle, attribute ID and index, in that order. Attribute ID and index are both unsigned
        /// shorts, so only their names in m_names tell them apart.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedLong(),
			new CpcaUnsignedShort(),
			new CpcaUnsignedShort()
		};

        private static readonly string[] m_names =
            new string[]
		{
            OBJECT_HANDLE,
            ATTRIBUTE_ID,
            INDEX
		};

        #endregion

        #region

        /// <summary>
        /// 対象オブジェクトのハンドル
        /// </summary>
        public uint ObjectHandle
        {
            get
            {
                return ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value;
            }
            set
            {
                ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value = value;
            }
        }

        /// <summary>
        /// 操作を行ったリストアトリビュートのID
        /// </summary>
        public ushort AttributeId
        {
            get
            {
                return ((CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value;
            }
            set
            {
                ((CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value = value;
            }
        }

        /// <summary>
        /// 追加を行った場所
        /// </summary>
        public ushort Index
        {
            get
            {
                // Read back by CpcaSetListElement.Index, which allows it only in receive mode.
                return ((CpcaUnsignedShort)this[INDEX]).Value;
            }
            set
            {
                ((CpcaUnsignedShort)this[INDEX]).Value = value;
            }
        }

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

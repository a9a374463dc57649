/*
 * Provides the shared handle, attribute ID and attribute data fields for set-component requests
 * and replies, plus a concrete layout of exactly those three fields. The abstract base reaches
 * each field by name, so a subclass supplies Names and Objects containing the three base names and
 * may add fields of its own, as CpcaSetListElementTxData does. Attribute data moves in and out as
 * raw bytes: the Attribute setter encodes an attribute, SetDataSize allocates a buffer to be
 * filled, and GetAttribute turns the bytes back into an attribute through CpcaAttributeFactory
 * using a caller-supplied ID-to-type map.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// \class		CpcaWrapper::CpcaAbsStructSetData
    /// \brief		setcomponentリクエスト/応答 とgetcomponent応答 を扱う基本クラス
    /// ||<SizeCol=2> データ構成
    /// ||Field 	||	Field名	||
    /// ||4バイト	||	Handle				||	
    /// ||2バイト	||	AttributeID			||
    /// ||任意		||	Attribute			||
    /// 
    public abstract class CpcaAbsStructSetData : CpcaStructure
    {
        #region Constants

        public const string OBJECT_HANDLE = "ObjectHandle";
        public const string ATTRIBUTE_ID = "AttributeId";
        public const string ATTRIBUTE_DATA = "AttributeData";

        #endregion
        #region public Functions
        /// \brief 属性変換処理
        /// 属性IDと属性バイト列から属性を生成します。
        /// \attention 対象外の属性IDの場合は例外がスローされます。
        public CpcaAttribute GetAttribute(IDictionary<ushort, Type> i_map)
        {
            if (i_map == null)
            {
                throw new ArgumentNullException();
            }
            // The short-circuit keeps AttributeData from being read when the slot is null. An
            // empty buffer, such as the zero-length one CpcaStructSetData starts with, is refused
            // the same way.
            if (this[ATTRIBUTE_DATA] == null || AttributeData.Length == 0)
            {
                throw new InvalidOperationException();
            }
            // Uses the current AttributeId to pick the type from i_map and the stored bytes as its
            // data, so both fields must describe the same attribute.
            return CpcaAttributeFactory.CreateCpcaAttribute(i_map, AttributeId, AttributeData);
        }


        /// <summary>属性データ領域を指定サイズで確保します。</summary>	
        public void SetDataSize(int i_size)
        {
            // Replaces the data slot with a zero-filled buffer; for example, 6 gives six zero
            // bytes. A negative size throws OverflowException, and a size of 0 leaves a buffer
            // that GetAttribute rejects.
            this[ATTRIBUTE_DATA] = new CpcaAny(new byte[i_size]);

        }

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
        ///  属性ID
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
        /// CpcaAttributeを拡張するメソッドです。
        /// </summary>
        public virtual CpcaAttribute Attribute
        {
            set
            {
                // AttributeId is copied first, and then the encoded bytes replace the whole data
                // slot, so any buffer made by SetDataSize is discarded.
                AttributeId = value.AttributeId;
                this[ATTRIBUTE_DATA] = new CpcaAny(value.Data.Encode());
            }
        }

        /// <summary>
        /// 属性バイト列
        /// </summary>
        public byte[] AttributeData
        {
            get
            {
                // Needs the slot to already hold a CpcaAny; any other type fails the cast.
                return ((CpcaAny)this[ATTRIBUTE_DATA]).Value;
            }
            // Replaces the bytes inside the existing CpcaAny rather than the slot itself, so the
            // slot must already hold one.
            set
            {
                ((CpcaAny)this[ATTRIBUTE_DATA]).Value = value;
            }
        }

        #endregion

        protected CpcaAbsStructSetData()
        {
        }
    }

    /// <summary>
    /// ハンドル・属性ID・属性データからなる標準のデータ構成
    /// </summary>
    public class CpcaStructSetData : CpcaAbsStructSetData
    {
        #region Constants

        /// <summary>
        /// Starts with a zero-length data buffer so that AttributeData can be read and set right
        /// away, though GetAttribute refuses it until non-empty bytes arrive.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedLong(),
			new CpcaUnsignedShort(),
			new CpcaAny(new byte[0])
		};

        private static readonly string[] m_names =
            new string[]
		{
			OBJECT_HANDLE,
			ATTRIBUTE_ID,
			ATTRIBUTE_DATA
		};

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

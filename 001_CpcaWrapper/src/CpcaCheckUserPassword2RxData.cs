/*
 * Holds the response payload of the password-check command as six named members. The names and the
 * wire objects are kept in two parallel arrays whose entries are listed in the same order. Each
 * typed property looks up its member by name and casts it to the CPCA primitive placed at the
 * matching position. CpcaCheckUserPassword2 creates this class when its direction is RX and reads
 * Result, UserType and the token through it.
 */
using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca;

namespace CpcaWrapper
{
    /// <summary>
    /// ユーザパスワード認証コマンド
    /// </summary>
    /// <remarks>このクラスはワイルド対応暗号化パスワード認証機能を使用します。</remarks>
    public class CpcaCheckUserPassword2RxData : CpcaStructure
    {
        /// <summary>プロパティ名</summary>
        public const string AUTHENTICATION_TYPE = "AuthenticationType";

        /// <summary>プロパティ名</summary>
        public const string USER_ID = "UserID";

        /// <summary>プロパティ名</summary>
        public const string USER_NAME = "UserName";

        /// <summary>プロパティ名</summary>
        public const string TYPE = "Type";

        /// <summary>プロパティ名</summary>
        public const string RESULT = "Result";

        /// <summary>プロパティ名</summary>
        public const string AUTHENTICATION_DATA = "AuthenticationData";

        /// <summary>
        /// 認証データの種別
        /// </summary>
        public Byte AuthenticationType
        {
            get
            {
                // Indexing by name and casting to CpcaUnsignedByte matches the first entry of
                // m_objects. Changing an object's type there means changing this cast too.
                return ((CpcaUnsignedByte)this[AUTHENTICATION_TYPE]).Value;
            }
            set
            {
                ((CpcaUnsignedByte)this[AUTHENTICATION_TYPE]).Value = value;
            }
        }

        /// <summary>
        /// 認証対象の ConsapWorks ユーザーID 
        /// </summary>
        public UInt32 UserID
        {
            get
            {
                // The user ID is a 32-bit unsigned value held in a CpcaUnsignedLong.
                return ((CpcaUnsignedLong)this[USER_ID]).Value;
            }
            set
            {
                ((CpcaUnsignedLong)this[USER_ID]).Value = value;
            }
        }

        /// <summary>
        /// 認証対象のユーザー名
        /// </summary>
        public String UserName
        {
            get
            {
                // This CpcaString8 is built with its default constructor, whereas the TX payload
                // passes UTF-8 explicitly.
                return ((CpcaString8)this[USER_NAME]).Value;
            }
            set
            {
                ((CpcaString8)this[USER_NAME]).Value = value;
            }
        }

        /// <summary>
        /// 認証を行ったユーザーのタイプ
        /// </summary>
        public Byte UserType
        {
            get
            {
                // The member named "Type" is exposed under the property name UserType.
                return ((CpcaUnsignedByte)this[TYPE]).Value;
            }
            set
            {
                ((CpcaUnsignedByte)this[TYPE]).Value = value;
            }
        }

        /// <summary>
        /// 認証結果
        /// </summary>
        public Boolean Result
        {
            get
            {
                // Result is stored as an unsigned byte and read through IsTrue rather than as its
                // numeric value.
                return ((CpcaUnsignedByte)this[RESULT]).IsTrue;
            }
            set
            {
                ((CpcaUnsignedByte)this[RESULT]).IsTrue = value;
            }
        }

        /// <summary>
        /// 認証トークン
        /// </summary>
        public Byte[] AuthenticationData
        {
            get
            {
                // CopyToken in the packet class splits the first 8 bytes of this array into a user
                // ID and a password.
                return ((CpcaField8)this[AUTHENTICATION_DATA]).Value;
            }
            set
            {
                ((CpcaField8)this[AUTHENTICATION_DATA]).Value = value;
            }
        }

        /// <summary>
        /// メンバーのリスト
        /// </summary>
        protected override IList<String> Names
        {
            // The names array is static and shared by every instance; adding a member means
            // inserting its name at the same position as its object.
            get { return m_names; }
        }

        /// <summary>
        /// メンバーのオブジェクト
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            // The object array is per instance, so each payload holds its own values.
            get { return m_objects; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaCheckUserPassword2RxData() : base() { }

        #region Privates
        /// <summary>オブジェクトのリスト</summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[] {
            new CpcaUnsignedByte(),     //認証データの種別（AuthenticationType）
            new CpcaUnsignedLong(),     //認証対象の ConsapWorks ユーザーID（UserID）
            new CpcaString8(),          //認証対象のユーザー名（UserName）
            new CpcaUnsignedByte(),     //認証を行ったユーザーのタイプ（Type）
            new CpcaUnsignedByte(),     //認証結果（Result）
            new CpcaField8()            //認証トークン（AuthenticationData）
        };

        /// <summary>プロパティ名のリスト</summary>
        private static readonly String[] m_names = new String[] { 
            AUTHENTICATION_TYPE, 
            USER_ID, 
            USER_NAME, 
            TYPE, 
            RESULT, 
            AUTHENTICATION_DATA 
        };
        #endregion
    }
}

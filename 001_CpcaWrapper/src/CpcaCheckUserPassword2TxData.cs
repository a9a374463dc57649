/*
 * Holds the request payload of the password-check command as five named members: authentication
 * type, user ID, user name, salt and hash. The names and the wire objects sit in two parallel
 * arrays listed in the same order, and each typed property looks its member up by name and casts
 * it to the CPCA primitive at the matching position. CpcaCheckUserPassword2 creates this class
 * when its direction is TX, and its PrepareHash methods fill Salt and Hash.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca;

namespace CpcaWrapper
{
    /// <summary>
    /// ユーザパスワード認証コマンド（TX専用）
    /// </summary>
    /// <remarks>このクラスはワイルド対応暗号化パスワード認証機能を使用します。</remarks>
    public class CpcaCheckUserPassword2TxData : CpcaStructure
    {
        /// <summary>プロパティ名</summary>
        public const string AUTHENTICATION_TYPE = "AuthenticationType";

        /// <summary>プロパティ名</summary>
        public const string USER_ID = "UserID";

        /// <summary>プロパティ名</summary>
        public const string USER_NAME = "UserName";

        /// <summary>プロパティ名</summary>
        public const string SALT = "Salt";

        /// <summary>プロパティ名</summary>
        public const string HASH = "Hash";

        /// <summary>
        /// 認証データの種別
        /// </summary>
        public Byte AuthenticationType
        {
            get
            {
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
                // The user name object is built with UTF-8, so names are encoded with that
                // encoding.
                return ((CpcaString8)this[USER_NAME]).Value;
            }
            set
            {
                ((CpcaString8)this[USER_NAME]).Value = value;
            }
        }


        /// <summary>
        /// Salt値
        /// </summary>
        public Byte[] Salt
        {
            get
            {
                // When filled by CpcaCheckUserPassword2.PrepareHash, this holds 8 random bytes.
                return ((CpcaField8)this[SALT]).Value;
            }
            set
            {
                ((CpcaField8)this[SALT]).Value = value;
            }
        }

        /// <summary>
        /// Hash値
        /// </summary>
        public Byte[] Hash
        {
            get
            {
                // When filled by CpcaCheckUserPassword2.PrepareHash, this holds a 32-byte SHA-256
                // value computed over the data plus the salt.
                return ((CpcaField8)this[HASH]).Value;
            }
            set
            {
                ((CpcaField8)this[HASH]).Value = value;
            }
        }

        /// <summary>
        /// メンバーのリスト
        /// </summary>
        protected override IList<String> Names
        {
            // The names array is static and shared by all instances; its order must stay aligned
            // with m_objects.
            get { return m_names; }
        }

        /// <summary>
        /// メンバーのオブジェクト
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            // The object array is per instance, so each request keeps its own salt and hash.
            get { return m_objects; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaCheckUserPassword2TxData() : base() { }

        #region Privates
        /// <summary>オブジェクトのリスト</summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[] {
            new CpcaUnsignedByte(), //認証データの種別（AuthenticationType）
            new CpcaUnsignedLong(), //認証対象の ConsapWorks ユーザーID（UserID）
            new CpcaString8(Encoding.UTF8), //認証対象のユーザー名（UserName）
            new CpcaField8(),   //Salt値（Salt）
            new CpcaField8()    //Hash値（Hash）
        };

        /// <summary>プロパティ名のリスト</summary>
        private static readonly String[] m_names = new String[] { 
            AUTHENTICATION_TYPE, 
            USER_ID, 
            USER_NAME, 
            SALT, 
            HASH 
        };
        #endregion
    }
}

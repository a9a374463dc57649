/*
 * Holds the response of a user-password check as three members: user ID, user type and result.
 * Their names and wire objects are kept in parallel arrays listed in the same order, and each
 * property looks up its member by name and casts it to the matching CPCA primitive.
 */
using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca;


namespace CpcaWrapper
{
    /// <summary>
    /// ユーザーパスワード認証チェックのレスポンスデータ
    /// </summary>
    public class CpcaCheckUserPasswordRxData : CpcaStructure
    {
        /// <summary>
        /// プロパティ名
        /// </summary>
        public const string USER_ID = "UserID";

        /// <summary>
        /// プロパティ名
        /// </summary>
        public const string TYPE = "Type";

        /// <summary>
        /// プロパティ名
        /// </summary>
        public const string RESULT = "Result";
     
        /// <summary>
        /// 認証を行ったユーザーID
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
        /// 認証を行ったユーザーのタイプ
        /// </summary>
        public Byte UserType
        {
            get
            {
                // The member named "Type" is exposed as UserType.
                return ((CpcaUnsignedByte)this[TYPE]).Value ;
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
                // number.
                return ((CpcaUnsignedByte)this[RESULT]).IsTrue;
            }
            set
            {
                ((CpcaUnsignedByte)this[RESULT]).IsTrue = value;
            }
        }

        /// <summary>
        /// メンバーのリスト
        /// </summary>
        protected override IList<string> Names
        {
            // The names array is static and shared; it lists USER_ID, TYPE and RESULT in the same
            // order as m_objects.
            get { return m_names; }
        }

        /// <summary>
        /// メンバーのオブジェクト
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            // The object array is per instance, so each response holds its own values.
            get { return m_objects; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaCheckUserPasswordRxData() : base() { }

        #region Privates
        /// <summary>オブジェクトのリスト</summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[] {
            new CpcaUnsignedLong(),     // USER_ID
            new CpcaUnsignedByte(),     // TYPE
            new CpcaUnsignedByte()      // RESULT
        };

        /// <summary>プロパティ名のリスト</summary>
        private static readonly string[] m_names = new string[] { USER_ID, TYPE,RESULT };
        #endregion
    }
}

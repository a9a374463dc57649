/*
 * Builds and reads the user-password check command, operation 0x83, which goes out as a request.
 * The packet direction chooses the payload: SetPacketMode creates the TX structure (type, user ID,
 * name, salt, hash) or the RX structure (type, user ID, name, user type, result, token), and each
 * property casts Data to the class that matches TxRx. On TX, PrepareHash fills Salt and Hash; on
 * RX, CopyToken moves the token's user ID and password into another packet. Properties that exist
 * on only one side throw InvalidOperationException on the other, and the hex-string getters cache
 * their output in the str_ fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

using System.Security.Cryptography;

namespace CpcaWrapper
{
    /// <summary>
    /// ユーザパスワード認証パケット
    /// </summary>
    /// <remarks>このクラスはワイルド対応暗号化パスワード認証機能を使用します。</remarks>
    public class CpcaCheckUserPassword2 : CpcaPacket
    {
        /// <summary>認証コマンドのオペレーションID定義</summary>
        public const UInt16 ID = 0x83;

        /// <summary>Hash値の16進数で表された文字列</summary>
        protected String str_hash;

        /// <summary>Salt値の10進数表された文字列</summary>
        protected String str_salt;

        /// <summary>真正データの16進数表された文字列</summary>
        protected String str_authdata;

        /// <summary>
        /// 生成（デフォルト） 
        /// それぞれのサブクラスにおいて値を設定してください。
        /// </summary>
        public CpcaCheckUserPassword2()
            : base() 
        {
            // オペレーションID
            this.OperationId = ID;

            // リクエスト
            this.FlagRequestReply = true;

            // hash,salt作成フラグ初期化
            str_hash = str_salt = null;
        }

        #region Methods
        /// <summary>
        /// ハッシュ値作成(PIN)
        /// </summary>
        /// <remarks>hashオブジェクトにハッシュ値を生成し、saltオブジェクトにはコマンド毎の値をセットしてください。なおハッシュ値の作成は、「ハッシュ値＝SHA-256(D+S)」で行います。</remarks>
        /// <param name="i_pin">パスワードとしてつかうPIN(unsigned int)</param>
        /// <remarks>このメソッドはTX専用のメソッドです。RXで利用した場合は、InvalidOperationExceptionが発生します。</remarks>
        public virtual void PrepareHash(UInt32 i_pin)
        {
            // S:Salt値作成
            Byte[] salt = new Byte[8];
            // Each call draws a new 8-byte salt from the cryptographic random generator, so the
            // same PIN hashes differently every time. Example: PIN 1234 (0x000004D2) becomes bytes
            // 00 00 04 D2 after the reversal below on a little-endian host. The 8 salt bytes
            // follow, and the resulting 12-byte buffer is hashed into a 32-byte SHA-256 value.
            new RNGCryptoServiceProvider().GetBytes(salt);
            // Salt値セット
            this.Salt = salt;

            // バイナリPIN
            Byte[] d = BitConverter.GetBytes(i_pin);
            // PINをbigエンディアンへ
            if (Boolean.Parse(BitConverter.IsLittleEndian.ToString()))
                Array.Reverse(d);

            // D+S 連結準備
            Byte[] dsalt = new Byte[d.Length + salt.Length];
            // Dをコピー
            d.CopyTo(dsalt, 0);
            // Sをコピー（Dの後にコピー）
            salt.CopyTo(dsalt, d.Length);

            // SHA256準備
            using (SHA256Managed hash = new SHA256Managed())
            {
                // SHA-256(D+S)
                this.Hash = hash.ComputeHash(dsalt);
            }
        }

        /// <summary>
        /// ハッシュ値作成
        /// </summary>
        /// <remarks>hashオブジェクトにハッシュ値を生成し、saltオブジェクトにはコマンド毎の値をセットしてください。なおハッシュ値の作成は、「ハッシュ値＝SHA-256(D+S)」で行います。</remarks>
        /// <param name="i_password">パスワードとしてつかう文字列</param>
        /// <remarks>このメソッドはTX専用のメソッドです。RXで利用した場合は、InvalidOperationExceptionが発生します。</remarks>
        public virtual void PrepareHash(String i_password)
        {
            // Salt値作成
            Byte[] salt = new Byte[8];
            // A fresh random salt is drawn per call, just as in the PIN overload.
            new RNGCryptoServiceProvider().GetBytes(salt);
            // The Salt setter clears str_salt, so GetSaltAsHexString renders the new salt rather
            // than a cached old one.
            this.Salt = salt;

            // D+S 連結準備
            Byte[] dsalt = salt;

            // With a null or empty password the buffer stays as the salt alone, so the hash is
            // SHA-256(S). Otherwise the password's UTF-8 bytes come first: "ab" gives 61 62
            // followed by the 8 salt bytes, and those 10 bytes are hashed.
            if (!String.IsNullOrEmpty(i_password))
            {
                // D(string)をバイナリ化
                Byte[] d = Encoding.UTF8.GetBytes(i_password);
                // D+S変数作成
                dsalt = new Byte[d.Length + salt.Length];
                // Dをコピー
                d.CopyTo(dsalt, 0);
                // Sをコピー（Dの後にコピー）
                salt.CopyTo(dsalt, d.Length);
            }

            // SHA256準備
            using (SHA256Managed hash = new SHA256Managed())
            {
                // SHA-256(S) OR SHA-256(D+S)
                this.Hash = hash.ComputeHash(dsalt);
            }
        }

        /// <summary>
        /// 認証トークンのコピー
        /// </summary>
        /// <param name="i_destination">コピー先パケットデータ</param>
        public virtual void CopyToken ( CpcaPacket i_destination) 
        {
            // 引数チェック
            if (null == this.AuthenticationData || this.AuthenticationData.Length < 8) throw new InvalidOperationException();

            // 真正データからユーザーIDとパスワードを取り出して、転送用バッファにコピー
            Byte[] array0 = new Byte[4], array1 = new Byte[4];
            // Bytes 0 to 3 of the token hold the user ID and bytes 4 to 7 the password, and any
            // bytes after the eighth are ignored. The check above already rejected a null or
            // shorter token; reading AuthenticationData also throws if this packet is TX.
            Array.Copy(this.AuthenticationData, 0, array0, 0, 4);
            Array.Copy(this.AuthenticationData, 4, array1, 0, 4);

            // CPCA仕様書では SOH のバイトオーダーはリトルエンディアンだが、
            // CPCAAPI はバイトオーダーを反転させてからインスタンスに格納している
            if (Boolean.Parse(BitConverter.IsLittleEndian.ToString()))
            {
                // Reversing on a little-endian host makes BitConverter read each 4-byte group as
                // big-endian; token bytes 00 00 00 07 yield a UserId of 7.
                Array.Reverse(array0);
                Array.Reverse(array1);
            }

            // Only the destination's UserId and Password are written; its other fields are left as
            // they were.
            i_destination.UserId = BitConverter.ToUInt32(array0, 0);
            i_destination.Password = BitConverter.ToUInt32(array1, 0);
        }

        #region Methods_protected

        /// <summary>
        /// 16進文字列に変換(ハッシュ値)
        /// </summary>
        /// <returns>16進で表されたハッシュ値文字列</returns>
        /// <remarks>
        /// このメソッドはTX専用のメソッドです。RXで利用した場合は、InvalidOperationExceptionが発生します。
        /// </remarks>
        public virtual String GetHashAsHexString()
        {
            // A null hash returns an empty string rather than a hex string; reading Hash throws on
            // an RX packet.
            if (this.Hash == null)
                return String.Empty;

            if (this.Hash.Length == 0)
                return String.Empty;

            // The hex form is built once and kept in str_hash until the Hash setter clears it.
            if (String.IsNullOrEmpty(this.str_hash))
                this.str_hash = this.PrintByteArray(this.Hash);

            return this.str_hash;
        }

        /// <summary>
        /// 16進文字列に変換(salt値)
        /// </summary>
        /// <returns>16進で表されたsalt値文字列</returns>
        /// <remarks>
        /// このメソッドはTX専用のメソッドです。RXで利用した場合は、InvalidOperationExceptionが発生します。
        /// </remarks>
        public virtual String GetSaltAsHexString()
        {
            // A null salt returns an empty string rather than a hex string; reading Salt throws on
            // an RX packet.
            if (this.Salt == null)
                return String.Empty;

            if (this.Salt.Length == 0)
                return String.Empty;

            // The hex form is built once and kept in str_salt until the Salt setter clears it.
            if (String.IsNullOrEmpty(this.str_salt))
                this.str_salt = this.PrintByteArray(this.Salt);

            return this.str_salt;
        }

        /// <summary>
        /// 16進文字列に変換(真正データ)
        /// </summary>
        /// <returns>16進で表された真正データ文字列</returns>
        /// <remarks>
        /// このメソッドはRX専用のメソッドです。TXで利用した場合は、InvalidOperationExceptionが発生します。
        /// </remarks>
        public virtual String GetAuthDataAsHexString()
        {
            // A null token returns an empty string; reading AuthenticationData throws on a TX
            // packet.
            if (this.AuthenticationData == null)
                return String.Empty;

            if (this.AuthenticationData.Length == 0)
                return String.Empty;

            // The token's hex form is built on the first call that finds str_authdata empty and is
            // returned from then on.
            if (String.IsNullOrEmpty(this.str_authdata))
                this.str_authdata = this.PrintByteArray(this.AuthenticationData);

            return this.str_authdata;
        }

        #endregion


        #endregion

        #region PROPERTIES

        /// <summary>
        /// 認証データの種別
        /// </summary>
        public Byte AuthenticationType {
            get
            {
                // Both payloads carry AuthenticationType, so the cast is chosen by direction; this
                // relies on Data holding the class SetPacketMode created for the current TxRx.
                return this.TxRx == Direction.TX ?
                    ((CpcaCheckUserPassword2TxData)this.Data).AuthenticationType :
                    ((CpcaCheckUserPassword2RxData)this.Data).AuthenticationType;
            }
            set
            {
                if (this.TxRx == Direction.TX)
                    ((CpcaCheckUserPassword2TxData)this.Data).AuthenticationType = value;
                else
                    ((CpcaCheckUserPassword2RxData)this.Data).AuthenticationType = value;
            }
        }

        /// <summary>
        /// 認証対象の ConsapWorks ユーザーID 
        /// </summary>
        public UInt32 UserIdToCheck
        {
            get
            {
                // The user ID sits in both payloads, so the same direction-based cast applies.
                return this.TxRx == Direction.TX ?
                    ((CpcaCheckUserPassword2TxData)this.Data).UserID :
                    ((CpcaCheckUserPassword2RxData)this.Data).UserID;
            }
            set
            {
                if (this.TxRx == Direction.TX)
                    ((CpcaCheckUserPassword2TxData)this.Data).UserID = value;
                else
                    ((CpcaCheckUserPassword2RxData)this.Data).UserID = value;
            }
        }

        /// <summary>
        /// 認証対象のユーザー名
        /// </summary>
        public String UserName
        {
            get
            {
                // The user name sits in both payloads; only the TX side declares UTF-8 explicitly
                // for its string object.
                return this.TxRx == Direction.TX ?
                    ((CpcaCheckUserPassword2TxData)this.Data).UserName :
                    ((CpcaCheckUserPassword2RxData)this.Data).UserName;
            }
            set
            {
                if (this.TxRx == Direction.TX)
                    ((CpcaCheckUserPassword2TxData)this.Data).UserName = value;
                else
                    ((CpcaCheckUserPassword2RxData)this.Data).UserName = value;
            }
        }


        /// <summary>
        /// Salt値
        /// </summary>
        public Byte[] Salt
        {
            get
            {
                // Salt exists only in the TX payload, so both accessors throw
                // InvalidOperationException on RX.
                if (this.TxRx != Direction.TX)
                    throw new InvalidOperationException();

                return ((CpcaCheckUserPassword2TxData)this.Data).Salt;
            }
            set
            {
                if (this.TxRx != Direction.TX)
                    throw new InvalidOperationException();

                // Clearing the cache before storing keeps GetSaltAsHexString from returning the
                // previous salt's hex.
                this.str_salt = null;
                ((CpcaCheckUserPassword2TxData)this.Data).Salt = value;
            }
        }

        /// <summary>
        /// Hash値
        /// </summary>
        public Byte[] Hash
        {
            get
            {
                // Hash exists only in the TX payload, so both accessors throw
                // InvalidOperationException on RX.
                if (this.TxRx != Direction.TX)
                    throw new InvalidOperationException();

                return ((CpcaCheckUserPassword2TxData)this.Data).Hash;
            }
            set
            {
                if (this.TxRx != Direction.TX)
                    throw new InvalidOperationException();

                // Clearing the cache before storing keeps GetHashAsHexString from returning the
                // previous hash's hex.
                this.str_hash = null;
                ((CpcaCheckUserPassword2TxData)this.Data).Hash = value;
            }
        }

        /// <summary>
        /// ユーザーのタイプ
        /// </summary>
        public Byte UserType {
            get
            {
                // UserType, Result and AuthenticationData exist only in the RX payload, so the
                // throw expression makes the getter fail on TX.
                return this.TxRx == Direction.RX ?
                    ((CpcaCheckUserPassword2RxData)this.Data).UserType :
                    throw new InvalidOperationException();
            }
            set
            {
                if (this.TxRx != Direction.RX)
                    throw new InvalidOperationException();

                ((CpcaCheckUserPassword2RxData)this.Data).UserType = value;
            }
        }

        /// <summary>
        /// ユーザー認証結果
        /// </summary>
        public Boolean Result
        {
            get
            {
                return this.TxRx == Direction.RX ?
                    ((CpcaCheckUserPassword2RxData)this.Data).Result :
                    throw new InvalidOperationException();
            }
            set
            {
                if (this.TxRx != Direction.RX)
                    throw new InvalidOperationException();
                    
                ((CpcaCheckUserPassword2RxData)this.Data).Result = value;
            }
        }

        /// <summary>
        /// 認証トークン
        /// </summary>
        /// <remarks>server側の処理でIDとパスワードを入力完了時にセットされてきます。</remarks>
        public Byte[] AuthenticationData
        {
            get
            {
                // The token is what CopyToken reads; it has to be at least 8 bytes long for that
                // copy to proceed.
                return this.TxRx == Direction.RX ?
                    ((CpcaCheckUserPassword2RxData)this.Data).AuthenticationData :
                    throw new InvalidOperationException();
            }

            set
            {
                if (this.TxRx != Direction.RX)
                    throw new InvalidOperationException();

                ((CpcaCheckUserPassword2RxData)this.Data).AuthenticationData = value;
            }
        }
        #endregion

        #region Methods_protected

        /// <summary>
        /// データ部のインスタンスを作成
        /// </summary>
        /// <remarks>内部関数です。他のソフトからは呼び出さないでください。</remarks>
        protected override void SetPacketMode()
        {
            // ペイロード部の種類を設定
            this.Data = this.TxRx == Direction.TX ? (CpcaObject)new CpcaCheckUserPassword2TxData() : new CpcaCheckUserPassword2RxData();
        }

        /// <summary>
        /// 16進文字列に変換
        /// </summary>
        /// <param name="i_bin">文字列に変換するバイナリ</param>
        /// <returns>16進で表された文字列</returns>
        /// <remarks>内部関数です。他のソフトからは呼び出さないでください。</remarks>
        protected virtual String PrintByteArray(Byte[] i_bin)
        {
            // Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF", an 8-byte
            // salt gives 16 characters and a 32-byte hash gives 64. An empty array gives an empty
            // string.
            StringBuilder sb = new StringBuilder();

            foreach (Byte b in i_bin)
            {
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }
        #endregion
    }
}

/*
 * Stores a string as raw bytes together with the encoding used to turn them into text, giving the
 * string types a shared Data and Value pair. Data is the stored form that encoding and decoding
 * work on. Value converts through the current encoding each time it is read or written.
 */
using System;
using System.Text;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    /// <summary>
    /// 文字列を表すCPCAオブジェクトの抽象基本クラスです。
    /// </summary>
    public abstract class CpcaStringBase: CpcaObject {
        /// <summary>
        /// Default encoding: ascii character 
        /// </summary>
        protected static readonly Encoding DEFAULT_ENCODING = Encoding.ASCII;
        private byte[] m_data = new byte[0];
        private Encoding m_encoding = DEFAULT_ENCODING;

        /// <summary>
        /// 空の文字列で<see cref="Data"/>と<see cref="Encoder"/>を初期化します。
        /// </summary>
        protected CpcaStringBase() {
            
        }

        /// <summary>
        /// 指定された初期値で初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        protected CpcaStringBase(String i_init) {
            // This constructor always uses ASCII, whatever Encoder is later set to.
            this.m_data = DEFAULT_ENCODING.GetBytes(i_init);
        }

        protected CpcaStringBase(Encoding i_encoding) {
            this.m_encoding = i_encoding;
        }

        protected CpcaStringBase(String i_init, Encoding i_encoding) {
            this.m_encoding = i_encoding;
            this.m_data = this.m_encoding.GetBytes(i_init);
            
        }

        /// <summary>
        /// データを文字列として扱うためのアクセサです。
        /// </summary>
        public virtual String Value {
            // Trailing NUL characters are removed, so zero padding in the bytes does not show in
            // the text.
            get { return this.m_encoding.GetString( this.Data ).TrimEnd( '\0' ); }
            set { this.Data = this.m_encoding.GetBytes( value ); }
        }
        /// <summary>
        /// データを文字列にするためのエンコーダです。
        /// </summary>
        public virtual Encoding Encoder 
        {
            get { return this.m_encoding; }
            set
            {
                if (null == value)
                {
                    // Null is rejected because Value uses the encoding on every read and write.
                    throw new ArgumentNullException();
                }
                this.m_encoding = value;
            }
        }

        /// <summary>
        /// 文字列のデータを取得または設定します。
        /// </summary>
        public virtual byte[] Data {
            get { return this.m_data; }
            // Keeps the caller's array itself, not a copy.
            set { this.m_data = value; }
        }
    }
}

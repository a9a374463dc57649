/*
 * Keeps a string as exactly m_length bytes, padding with zero bytes or cutting off the end
 * whenever the data changes. Encode and ByteLength therefore always match the fixed length, and no
 * length prefix is written. Every path that changes the bytes ends in adjustLength: the
 * constructors through Init, the Value and Data setters, and Decode through the Data setter. Value
 * reads strip the trailing zero padding.
 */
using System;
using System.Text;
using System.IO;

namespace Selnevel.PelneNex.Protocol.Cpca.Data {
    /// <summary>
    /// 固定長の文字列を表すクラス
    /// </summary>
    public class CpcaFixedLengthString : CpcaStringBase {
        /// <summary>
        /// Fixed byte count; only Init sets it, so it never changes after construction and can be
        /// zero but not negative.
        /// </summary>
        private Int32 m_length;

        /// <summary>
        /// 指定した長さの空の文字列の初期化を行います。
        /// </summary>
        /// <param name="i_length">初期化する文字列の長さ</param>
        /// <exception cref="ArgumentOutOfRangeException">文字列の長さにマイナスが設定されている場合</exception>
        public CpcaFixedLengthString(Int32 i_length) {
            this.Init(i_length);
        }

        /// <summary>
        /// 指定した長さと初期値の文字列の初期化を行います。
        /// </summary>
        /// <param name="i_length">文字列の長さ</param>
        /// <param name="i_init">文字列の初期値</param>
        public CpcaFixedLengthString(Int32 i_length, String i_init) 
            : base(i_init){
            this.Init( i_length );
        }

        /// <summary>
        /// 指定した長さとエンコーダの空の文字列の初期化を行います。
        /// </summary>
        /// <param name="i_length">文字列の長さ</param>
        /// <param name="i_encoding">文字列を変換するエンコーダ</param>
        public CpcaFixedLengthString(Int32 i_length, Encoding i_encoding) 
            : base(i_encoding){
            this.Init(i_length);
        }

        /// <summary>
        /// 指定した長さと初期値とエンコーダの文字列の初期化を行います。
        /// </summary>
        /// <param name="i_length">文字列の長さ</param>
        /// <param name="i_init">文字列の初期値</param>
        /// <param name="i_encoding">文字列を変換するエンコーダ</param>
        /// <exception cref="ArgumentOutOfRangeException">文字列の長さにマイナスが設定されている場合</exception>
        public CpcaFixedLengthString(Int32 i_length, String i_init, Encoding i_encoding) 
            : base(i_init, i_encoding) {
            this.Init(i_length);
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // Returns a copy, so callers cannot change the stored bytes through the result.
            return (byte[])this.Data.Clone();
        }

        /// <summary>
        /// 指定された配列の位置からデータの復号を行います。
        /// </summary>
        /// <param name="i_buffer">復号するバイトの配列</param>
        /// <param name="i_start">復号を開始する配列のオフセット番号</param>
        /// <returns>複合したバイトの配列の大きさ</returns>
        /// <exception cref="InvalidDataException">配列に復号をするための十分な含有量がない場合</exception>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);

            // Requires m_length bytes from i_start; for a length of 8 at offset 4, the buffer
            // needs at least 12 bytes.
            if (i_buffer.Length < (i_start + this.m_length)) {
                throw new InvalidDataException();
            }

            this.Data = new byte[this.m_length];
            Array.ConstrainedCopy(i_buffer, i_start, this.Data, 0, this.m_length);
            return this.m_length;
        }
        /// <summary>
        /// 文字列のデータを取得または設定します。
        /// </summary>
        public override String Value {
            get { return base.Value.TrimEnd( '\0' ); }
            set { 
                // Encoding the new value can give more or fewer bytes than m_length, so the result
                // is padded or truncated right after. With a length of 4 and the default ASCII
                // encoding, "ABCDEF" is stored as ABCD.
                base.Value = value;
                this.adjustLength();
            }
        }
        /// <summary>
        /// 文字列のデータを取得または設定します。0が埋められます。
        /// </summary>
        public override byte[] Data {
            get { return base.Data; }
            set { 
                // Setting Data calls adjustLength, which may set Data again with a resized array.
                // The second call finds the sizes equal and stops, so the recursion is one level
                // deep.
                base.Data = value;
                    this.adjustLength(); 
            }
        }
        /// <summary>
        /// データのバイナリ列のデータ長を返します。
        /// </summary>
        public override int ByteLength {
            get { return this.m_length; }
        }
        /// <summary>
        /// 文字列の長さを取得します。
        /// </summary>
        public Int32 Length {
            get { return this.m_length; }
        }

        /// <summary>
        /// 文字列の長さを初期化します。
        /// </summary>
        /// <param name="i_length">初期化する長さ</param>
        private void Init(Int32 i_length) {
            if (i_length < 0) {
                throw new ArgumentOutOfRangeException();
            }
            this.m_length = i_length;
            this.adjustLength();
        }

        /// <summary>
        /// 文字列の初期値の長さを、実際に登録されている文字列と同じになるようにします。
        /// </summary>
        private void adjustLength() {
            // Growing copies the old bytes to the front of a zeroed array, so a 2-byte value with
            // a length of 5 becomes those bytes followed by three zero bytes.
            if (this.m_length > this.Data.Length) {
                Byte[] newData = new Byte[this.m_length];
                Array.ConstrainedCopy(this.Data, 0, newData, 0, this.Data.Length);
                this.Data = newData;
            }
            if (this.m_length < this.Data.Length) {
                Byte[] newData = new Byte[this.m_length];
                Array.ConstrainedCopy(this.Data, 0, newData, 0, this.m_length);
                this.Data = newData;
            }
        }
    }
}

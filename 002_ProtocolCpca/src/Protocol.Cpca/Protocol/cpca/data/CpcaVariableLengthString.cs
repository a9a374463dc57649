/*
 * Encodes a string as a length field followed by its bytes, with subclasses choosing the field
 * width and MaxLength. Data longer than MaxLength is cut to MaxLength when encoded. Length and
 * ByteLength report that cut size, so the length field always matches the bytes written.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Selnevel.PelneNex.Protocol.Cpca.Data {
    /// <summary>
    /// 長さが変化する文字列。
    /// </summary>
    public abstract class CpcaVariableLengthString: CpcaStringBase {

        /// <summary>
        /// 引数で示した長さフィールドの符号化を行います。
        /// </summary>
        /// <param name="i_length">長さ</param>
        /// <returns>符号化されたバイナリ配列</returns>
        protected abstract byte[] EncodeLength(int i_length);

        /// <summary>
        /// バイナリ列から長さフィールドを復号し、指定した配列の位置から復号した長さのフィールドを返します。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">複号を開始するバイナリ列の位置</param>
        /// <returns>複号したバイナリ列の長さ</returns>
        /// <param name="o_length">長さ</param>
        protected abstract int DecodeLength(byte[] i_buffer, int i_start, out int o_length);

        protected abstract int LengthByteLength {
            get;
        }

        protected abstract int MaxLength {
            get;
        }

        /// <summary>
        /// 空の文字列で<see cref="CpcaVariableLengthString"/>のインスタンスを初期化します。
        /// </summary>
        protected CpcaVariableLengthString() 
            : base() {
            // nop.
        }

        protected CpcaVariableLengthString(String i_init) 
            : base(i_init){
        }

        protected CpcaVariableLengthString(Encoding i_encoding)
            : base(i_encoding) {
        }

        protected CpcaVariableLengthString(String i_init, Encoding i_encoding)
            : base(i_init, i_encoding) {
        }
        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            ByteArrayBuilder builder = new ByteArrayBuilder();
            // Length already applies the MaxLength cut, so the written count and the bytes after
            // it agree.
            builder.Add(this.EncodeLength(this.Length));
            builder.Add(this.encodeBytes(this.MaxLength));
            return builder.ToArray();
        }

        /// <summary>
        /// 指定された配列における位置から、復号を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            this.ValidateDecodeParameters(i_buffer, i_start);

            int length = i_start;

            length += this.DecodeLength(i_buffer, length, out var l);
            // A length field above MaxLength is rejected before any bytes are copied.
            if (this.MaxLength < l) {

                throw new InvalidDataException();
            }

            // The declared length must fit in the buffer after the length field; with a one-byte
            // field at offset 0 declaring 5, the buffer needs at least 6 bytes.
            if (i_buffer.Length < length + l) { 
                throw new InvalidDataException();
            }

            this.Data = new byte[l];
            Array.ConstrainedCopy(i_buffer, length, this.Data, 0, l);
            // Returns the field size plus the data size, 6 in the example above.
            return ((length + l) - i_start); 
        }

        /// <summary>
        /// 指定した長さで、文字列の符号化を行います。
        /// </summary>
        /// <param name="i_maxLength">最大データ長</param>
        /// <returns>最大データ長までのバイナリ列</returns>
        protected byte[] encodeBytes(int i_maxLength) {

            // Works on a copy, so callers get an array they can change without touching Data.
            byte[] b = new byte[this.Data.Length];
            Array.ConstrainedCopy(this.Data, 0, b, 0, this.Data.Length);

            if (b.Length <= i_maxLength) {
                return b;
            }
            // Keeps the first i_maxLength bytes; for CpcaString8, 300 bytes of data become 255.
            byte[] o = new byte[i_maxLength];
            Array.ConstrainedCopy(b, 0, o, 0, i_maxLength);
            return o; 

        }

        /// <summary>
        /// インスタンスのバイト数を返します。
        /// </summary>
        public override int ByteLength {
            get { 
                return (this.LengthByteLength + this.Length); 
            }
        }

        /// <summary>
        /// データのバイト数を取得します。
        /// </summary>
        public int Length {
            // Computed by building the cut copy on each call, so it is never more than MaxLength.
            get { return this.encodeBytes( this.MaxLength ).Length; }
        }
    }
}

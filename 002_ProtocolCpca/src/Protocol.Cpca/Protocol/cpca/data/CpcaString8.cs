/*
 * Variable-length string whose length field is one byte, so at most 255 data bytes are written.
 * Encode, Decode and ByteLength come from CpcaVariableLengthString, which calls back into the four
 * members defined here.
 */
using System;
using System.Text;

namespace Selnevel.PelneNex.Protocol.Cpca.Data {
    /// <summary>
    /// 長さフィールドが8ビットの長さのある文字列。
    /// </summary>
    public class CpcaString8 : CpcaVariableLengthString {
        /// <summary>
        /// 新しいインスタンスを空で初期化します。
        /// </summary>
        public CpcaString8()
            : base() {
        }

        /// <summary>
        /// 指定した値で新しいインステンスを初期化します。
        /// </summary>
        /// <param name="i_init">初期値</param>
        public CpcaString8(String i_init) 
            : base(i_init) {
        }

        /// <summary>
        /// Uses the given encoding instead of ASCII when converting Value to and from bytes.
        /// </summary>
        public CpcaString8(Encoding i_encoding)
            : base(i_encoding) {
        }

        /// <summary>
        /// Encodes i_init with i_encoding, so the stored bytes and later Value reads use the same
        /// encoding.
        /// </summary>
        public CpcaString8(String i_init, Encoding i_encoding)
            : base(i_init, i_encoding) {
        }

        /// <summary>
        /// 長さを符号化します。
        /// </summary>
        /// <param name="i_length">長さ</param>
        /// <returns>バイナリ列</returns>
        protected override byte[] EncodeLength(int i_length) {
            return CpcaListHelper.EncodeLength8(i_length);
        }

        /// <summary>
        /// 長さを復号します。
        /// </summary>
        /// <param name="i_buffer">バイナリ列</param>
        /// <param name="i_start">バイナリ列中の開始位置</param>
        /// <param name="o_length">長さ</param>
        /// <returns>アタッシュド・プロパティ値のバイト数</returns>
        protected override int DecodeLength(byte[] i_buffer, int i_start, out int o_length) {
            return CpcaListHelper.DecodeLength8(i_buffer, i_start, out o_length);
        }

        /// <summary>
        /// データ長フィールドのバイト長を取得します。
        /// </summary>
        protected override int LengthByteLength {
            get { return 1; }
        }

        /// <summary>
        /// 最大データ長を取得します。
        /// </summary>
        protected override int MaxLength {
            // Data longer than 255 bytes is cut to this size on Encode, and Decode rejects a
            // length field above it.
            get { return 0xFF; }
        }
    }
}

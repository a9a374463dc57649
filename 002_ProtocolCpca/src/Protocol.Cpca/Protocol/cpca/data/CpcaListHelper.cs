/*
 * Provides the 8-bit and 16-bit count fields shared by the variable-length lists and strings,
 * encoding them through CpcaUnsignedByte and CpcaUnsignedShort. Each decode method returns the
 * count through o_length. Its return value is the number of bytes the field itself took, so
 * callers can advance their read position.
 */
namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    /// <summary>
    /// 可変長リスト構造を処理補助する機能を持つ静的クラス
    /// </summary>
    internal static class CpcaListHelper
    {
        /// <summary>
        /// 指定した値によって長さを8ビットで符号化し、バイナリデータを返します。
        /// </summary>
        /// <param name="i_length">長さ</param>
        /// <returns>符号化されたバイナリデータ</returns>
        internal static byte[] EncodeLength8(int i_length)
        {
            // The cast keeps only the low 8 bits, so callers are expected to keep the length
            // within 0 to 255, as their MaxLength limits do.
            return new CpcaUnsignedByte((byte)i_length).Encode();
        }

        /// <summary>
        /// バイナリデータから成分数フィールドを8ビットで復号し、指定した配列の位置から復号した長さを返します。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリデータ</param>
        /// <param name="i_start">復号を行うバイナリデータの位置</param>
        /// <param name="o_length">アタッシュド・プロパティ値のバイト数</param>
        /// <returns>復号した成分数フィールドのバイト数</returns>
        internal static int DecodeLength8(byte[] i_buffer, int i_start, out int o_length)
        {
            CpcaUnsignedByte length = new CpcaUnsignedByte();
            length.Decode(i_buffer, i_start);
            o_length = length.Value;
            return length.ByteLength;
        }

        /// <summary>
        /// 指定した値によって長さを16ビットで符号化し、バイナリデータを返します。
        /// </summary>
        /// <param name="i_length">長さ</param>
        /// <returns>符号化されたバイナリデータ</returns>
        internal static byte[] EncodeLength16(int i_length)
        {
            return new CpcaUnsignedShort((ushort)i_length).Encode();
        }

        /// <summary>
        /// バイナリデータから成分数フィールドを16ビットで復号し、指定した配列の位置から復号した長さを返します。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリデータ</param>
        /// <param name="i_start">復号を行うバイナリデータの位置</param>
        /// <param name="o_length">アタッシュド・プロパティ値のバイト数</param>
        /// <returns>復号した成分数フィールドのバイト数</returns>
        internal static int DecodeLength16(byte[] i_buffer, int i_start, out int o_length)
        {
            CpcaUnsignedShort length = new CpcaUnsignedShort();
            length.Decode(i_buffer, i_start);
            // Read big-endian through CpcaUnsignedShort, so bytes 0x01 0x00 give a length of 256
            // and a return value of 2.
            o_length = length.Value;
            return length.ByteLength;
        }
    }
}

using System;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    /// <summary>
    /// 16bit用可変長リストのクラス
    /// </summary>
    public class CpcaList16 : CpcaValiableLengthList
    {
        /// <summary>
        /// 16bit用可変長リストクラスの実装
        /// </summary>
        /// <param name="i_type">このリスト内の要素になるオブジェクトの型</param>
        public CpcaList16(Type i_type)
            :base(i_type)
        {
        }

        /// <summary>
        /// 参照する長さを表すCPCAオブジェクトのバイト数を返します。
        /// </summary>
        /// <returns>長さを表すCPCAオブジェクトのバイト数</returns>
        protected override int LengthByteLength
        {
            get { return 2; }
        }

        /// <summary>
        /// 最大長を返します。
        /// </summary>
        /// <returns>最大定義数</returns>
        protected override int MaxLength
        {
            get { return 0xFFFF; }
        }

        /// <summary>
        /// 指定した値によって長さを符号化し、バイナリデータを返します。
        /// </summary>
        /// <param name="i_length">長さ</param>
        /// <returns>符号化されたバイナリデータ</returns>
        protected override byte[] EncodeLength(int i_length)
        {
            return CpcaListHelper.EncodeLength16(i_length);
        }

        /// <summary>
        /// バイナリデータから成分数フィールドを復号し、指定した配列の位置から復号した長さを返します。
        /// </summary>
        /// <param name="i_buffer">複号を行うバイナリデータ</param>
        /// <param name="i_start">復号を行うバイナリデータの位置</param>
        /// <param name="o_length">アタッシュド・プロパティ値のバイト数</param>
        /// <returns>復号した成分数フィールドのバイト数</returns>
        protected override int DecodeLength(byte[] i_buffer, int i_start, out int o_length)
        {
            return CpcaListHelper.DecodeLength16(i_buffer, i_start, out o_length);
        }
    }
}

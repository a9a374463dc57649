using System.IO;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    /// <summary>
    /// 基本型を作成するための抽象クラスです。
    /// 数値を扱う
    /// </summary>
    public abstract class CpcaPrimitive : CpcaObject
    {
        /// <summary>
        /// 指定された配列のバイト数が、オブジェクト部分のバイト数を参照するByteLengthプロパティの値以上であるかをチェックして、
        /// 指定したサイズのデータがあるかどうか確認します。
        /// </summary>
        /// <param name="i_buffer">データ部分</param>
        /// <param name="i_start">先頭</param>
        /// <exception cref="InvalidDataException">指定したサイズのデータがなかった場合</exception>
        protected void ValidateDataSize(byte[] i_buffer, int i_start)
        {
            if (i_buffer.Length < i_start + ByteLength)
            {
                throw new InvalidDataException();
            }
        }
    }
}

using System;

namespace Selnevel.PelneNex.Protocol.Cpca
{
    /// <summary>
    /// CPCAで送受信される全てのデータの基底クラスです。
    /// </summary>
    public abstract class CpcaObject
    {
        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        public abstract byte[] Encode();

        /// <summary>
        /// 指定された配列の位置から復号を行い、復号したバイト数を返します。
        /// </summary>
        public abstract int Decode(byte[] i_buffer, int i_start);

        /// <summary>
        /// 配列の先頭から復号を行います。
        /// </summary>
        public int Decode(byte[] i_buffer)
        {
            return Decode(i_buffer, 0);
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイト数を返します。
        /// </summary>
        public virtual int ByteLength
        {
            get { return Encode().Length; }
        }

        /// <summary>
        /// 復号の引数を確認します。
        /// </summary>
        /// <exception cref="ArgumentNullException">i_buffer が null の場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">i_start が配列の範囲外の場合</exception>
        protected void ValidateDecodeParameters(byte[] i_buffer, int i_start)
        {
            if (null == i_buffer)
            {
                throw new ArgumentNullException("i_buffer");
            }
            if (i_start < 0 || i_start > i_buffer.Length)
            {
                throw new ArgumentOutOfRangeException("i_start");
            }
        }
    }
}

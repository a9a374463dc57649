/*
 * Types the 16-bit-length list to CpcaUnsignedByte elements. Add wraps each byte in a new element,
 * and index access casts it back.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大65535内データ長-0-255の符号なし8bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttUnsignedByteList16 : CpcaAbsAttList16
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttUnsignedByteList16()
            : base(typeof (CpcaUnsignedByte))
        {
        }

        /// <summary>要素を追加</summary>
        /// <param name="i_item"></param>
        public void Add(byte i_item)
        {
            base.Add(new CpcaUnsignedByte(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        public byte this[int i_index]
        {
            get { return ((CpcaUnsignedByte) base[i_index]).Value; }
            // Sets Value on the existing element, which must already be present because the base
            // indexer's getter is read first.
            set { ((CpcaUnsignedByte) base[i_index]).Value = value; }
        }
    }
}

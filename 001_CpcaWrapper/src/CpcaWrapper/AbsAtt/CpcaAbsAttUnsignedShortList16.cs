/*
 * Types the 16-bit-length list to CpcaUnsignedShort elements. Add wraps each ushort in a new
 * element, and the indexer casts back and gets or sets that element's Value, so a set edits the
 * stored element in place.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大65535内データ長-0-65535の符号なし16bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttUnsignedShortList16 : CpcaAbsAttList16
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttUnsignedShortList16()
            : base(typeof (CpcaUnsignedShort))
        {
        }

        /// <summary>要素を追加</summary>
        public void Add(ushort i_item)
        {
            base.Add(new CpcaUnsignedShort(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        public ushort this[int i_index]
        {
            get { return ((CpcaUnsignedShort) base[i_index]).Value; }
            set { ((CpcaUnsignedShort) base[i_index]).Value = value; }
        }
    }
}

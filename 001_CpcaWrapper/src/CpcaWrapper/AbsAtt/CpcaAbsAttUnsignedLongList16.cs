/*
 * Types the 16-bit-length list to CpcaUnsignedLong elements. Add wraps each uint in a new element,
 * and the indexer casts back and gets or sets that element's Value, so a set changes the stored
 * element in place.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大65535内データ長-0-4294967295の符号なし32bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttUnsignedLongList16 : CpcaAbsAttList16
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttUnsignedLongList16()
            : base(typeof (CpcaUnsignedLong))
        {
        }

        /// <summary>要素を追加</summary>
        public void Add(uint i_item)
        {
            base.Add(new CpcaUnsignedLong(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        public uint this[int i_index]
        {
            get { return ((CpcaUnsignedLong) base[i_index]).Value; }
            set { ((CpcaUnsignedLong) base[i_index]).Value = value; }
        }
    }
}

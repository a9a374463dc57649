/*
 * Types the 8-bit-length list to CpcaLong elements. Add wraps each int in a new CpcaLong, and the
 * indexer casts it back, matching the element type passed to the base constructor.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大128内データ長--2147483648-2147483647の符号あり32bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttLongList8 : CpcaAbsAttList8
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttLongList8()
            : base(typeof (CpcaLong))
        {
        }

        /// <summary>要素を追加</summary>
        public void Add(int i_item)
        {
            base.Add(new CpcaLong(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        public int this[int i_index]
        {
            get { return ((CpcaLong) base[i_index]).Value; }
            // Changes the existing element's value in place.
            set { ((CpcaLong) base[i_index]).Value = value; }
        }
    }
}

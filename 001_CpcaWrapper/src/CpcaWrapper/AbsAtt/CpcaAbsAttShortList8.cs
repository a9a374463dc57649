/*
 * Applies the same short-element mapping as the 16-bit-length variant, backed by CpcaList8
 * instead. Add wraps each value in a new CpcaShort, and the indexer unwraps it by cast.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大128内データ長--32768-32767の符号あり16bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttShortList8 : CpcaAbsAttList8
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttShortList8()
            : base(typeof (CpcaShort))
        {
        }

        /// <summary>要素を追加</summary>
        public void Add(short i_item)
        {
            base.Add(new CpcaShort(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        /// <param name="i_index"></param>
        /// <returns></returns>
        public short this[int i_index]
        {
            get { return ((CpcaShort) base[i_index]).Value; }
            // Writes into the existing CpcaShort rather than storing a new element.
            set { ((CpcaShort) base[i_index]).Value = value; }
        }
    }
}

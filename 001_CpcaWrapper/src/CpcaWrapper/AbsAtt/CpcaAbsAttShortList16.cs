/*
 * Types the 16-bit-length list to CpcaShort elements. Add wraps each short in a new CpcaShort, and
 * the indexer casts elements back, throwing InvalidCastException if an element of another type was
 * stored through the base indexer.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大65535内データ長--32768-32767の符号あり16bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttShortList16 : CpcaAbsAttList16
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttShortList16()
            : base(typeof (CpcaShort))
        {
        }

        /// <summary>要素を追加</summary>
        public void Add(short i_item)
        {
            base.Add(new CpcaShort(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        public short this[int i_index]
        {
            get { return ((CpcaShort) base[i_index]).Value; }
            set { ((CpcaShort) base[i_index]).Value = value; }
        }
    }
}

/*
 * Specializes the 8-bit-length list to CpcaByte elements. Add wraps each sbyte in a new CpcaByte,
 * and the indexer unwraps it by cast.
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大128内データ長--128-127の符号あり8bit列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttByteList8 : CpcaAbsAttList8
    {
        /// <summary>コンストラクタ</summary>
        public CpcaAbsAttByteList8()
            : base(typeof (CpcaByte))
        {
        }

        /// <summary>要素を追加</summary>
        public void Add(sbyte i_item)
        {
            base.Add(new CpcaByte(i_item));
        }

        /// <summary>要素へ直接アクセス</summary>
        public sbyte this[int i_index]
        {
            get { return ((CpcaByte) base[i_index]).Value; }
            // Changes the existing element's Value in place, so the element at i_index must
            // already exist.
            set { ((CpcaByte) base[i_index]).Value = value; }
        }
    }
}

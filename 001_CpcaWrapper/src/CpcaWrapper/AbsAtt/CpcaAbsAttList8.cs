/*
 * Chooses CpcaList8 as the backing list, the 8-bit-length counterpart of CpcaAbsAttList16. The
 * element type given here is passed straight to that list.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// ビッグエンディアン-最大128内データ長-リスト属性の抽象クラス
    /// </summary>
    public abstract class CpcaAbsAttList8 : CpcaAbsAttList
    {

        /// <summary>要素の型を指定するコンストラクタ</summary>
        /// <param name="i_type">要素の型</param>
        public CpcaAbsAttList8(Type i_type)
        {
            m_data = new CpcaList8(i_type);
        }
    }
}

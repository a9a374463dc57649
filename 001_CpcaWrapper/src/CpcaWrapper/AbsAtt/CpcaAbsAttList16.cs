/*
 * Chooses CpcaList16 as the backing list and passes the element type on to it. Subclasses then
 * share the forwarding members of CpcaAbsAttList.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>
    /// ビッグエンディアン-最大65535内データ長-リスト属性の抽象クラス
    /// </summary>
    public abstract class CpcaAbsAttList16 : CpcaAbsAttList
    {
        /// <summary>要素の型を指定するコンストラクタ</summary>
        /// <param name="i_type">要素の型</param>
        public CpcaAbsAttList16(Type i_type)
        {
            m_data = new CpcaList16(i_type);
        }
    }
}

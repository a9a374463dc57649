/*
 * Binds the tray-info-2 list attribute base to CPCA attribute ID 2150, so an instance reports that
 * ID while its list handling comes from the base class.
 */
using System;

using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    /// <summary>
    /// 給紙トレイ情報２
    /// </summary>
    public class CpcaAtt02150_InputTrayInfo2 : CpcaAbsAttInputTrayInfo2List8
    {
        /// <summary>CPCA 属性ID</summary>
        public const UInt16 ID = 2150;

        /// <summary>属性ID</summary>
        /// <value>2150</value>
        public override UInt16 AttributeId
        {
            // Returns the constant instead of storing it, so every instance reports 2150.
            get { return CpcaAtt02150_InputTrayInfo2.ID; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaAtt02150_InputTrayInfo2() : base() { }
    }
}

//-- CpcaAtt02151_InputTrayState
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;

    //-- 給紙トレイリスト
    //
    //-- 給紙トレイリストを定義したクラス
    //-- For detail argument. refer to 2.4 MOBILECPCAV30xP18.pdf.
    // 
    public class CpcaAtt02151_InputTrayState : CpcaAbsAttInputTrayStateList8
    {
        public const ushort ID = 0x0867;
        public override UInt16 AttributeId
        {
            get { return ID; }
        }
    }
}

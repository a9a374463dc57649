//-- CpcaAtt06001_LogRecordTime
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- 履歴情報取得時刻
    //
    //-- 履歴情報取得時刻を取得するクラス
    //-- For detail argument. refer to 2.18.3 MCCPCA2VxxxP36.pdf.
    //
    public class CpcaAtt06001_LogRecordTime : CpcaAbsAttLogRecordTime
    {
        public const ushort ID = 0x1771;
        public override ushort AttributeId
        {
            get { return ID; }
        }
    }
}

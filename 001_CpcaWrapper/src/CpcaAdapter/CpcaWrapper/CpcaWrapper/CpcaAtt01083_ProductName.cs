//-- CpcaAtt01083_ProductName
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;

    //-- 製品名
    //
    //-- 製品名を取得するクラス
    //-- For detail argument, refer to 2.2.22 MOBILECPCAV30xP18.pdf.
    //

    public class CpcaAtt01083_ProductName : CpcaAbsAttString8CodeSet
    {
        public const ushort ID = 0x043B;
        public override ushort AttributeId
        {
            get { return ID; }
        }


    }
}

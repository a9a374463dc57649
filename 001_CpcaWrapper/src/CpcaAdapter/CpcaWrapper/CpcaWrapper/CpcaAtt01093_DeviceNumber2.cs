//-- CpcaAtt01093_DeviceNumber2
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;

    //-- デバイスナンバー
    //
    //-- デバイスナンバーを取得するクラス
    //-- For detail argument. refer to 2.5.5 MOBILECPCAV30xP18.pdf.
    public class CpcaAtt01093_DeviceNumber2 : CpcaAbsAttDeviceNumber2List8
    {
        //
        // Const Fields
        //
        public const ushort ID = 0x0445;

        //
        // Properties
        //
        public override ushort AttributeId
        {
            get { return ID; }
        }
    }
}

//-- CpcaAtt00080_EventsSupported
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- サポートしているイベント
    //
    //-- Create Map of event that has support status.
    //-- For detail argument. refer to 4.12.16 MCCPCA2VxxxP36.pdf.
    //
    public class CpcaAtt00080_EventsSupported : CpcaAbsAttUnsignedShortSupportList16
    {
        public const ushort ID = 0x0050;
        public override ushort AttributeId
        {
            get { return ID; }
        }


    }
}

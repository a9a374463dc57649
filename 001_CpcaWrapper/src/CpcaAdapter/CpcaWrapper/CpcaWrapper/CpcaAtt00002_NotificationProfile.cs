//-- CpcaAtt00002_NotificationProfile
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- 通知プロファイルリスト
    //
    //-- 通知先を管理するテーブル
    //-- For detail argument, refer to 4.13.3 "UI状態通知設定属性の状態" on MCCPCA2VxxxP36.pdf.
    //
    public class CpcaAtt00002_NotificationProfile : CpcaAbsAttNotificationProfileList8
    {
        public const ushort ID = 0x0002;
        public override ushort AttributeId
        {
            get { return ID; }
        }


    }
}

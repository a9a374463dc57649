/*
 * Identifies the supported log-record fields attribute by ID. It takes its list of unsigned 16-bit
 * values, with a 16-bit length, from CpcaAbsAttUnsignedShortList16, and elements are added and
 * read as ushort.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ログ記録フィールドサポート2</summary>
    public class CpcaAtt11517_LogRecordFieldSupportedByAcquireRecords2 : CpcaAbsAttUnsignedShortList16
    {
        /// <summary>ID</summary>
        public new const ushort ID = 0x2cfd;

#region CpcaAttribute メンバ

        public override ushort AttributeId
        {
            get { return ID; }
        }

        /// <summary>ログ記録フィールドサポート2を取得する</summary>
        public CpcaAtt11517_LogRecordFieldSupportedByAcquireRecords2()
        {
        }

#endregion
    }
}

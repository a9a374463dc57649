/*
 * Identifies the log-record write-pointer attribute by its ID. Its unsigned 32-bit Value, Data and
 * storage all come from CpcaAbsAttUnsignedLong.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ログ記録書込み位置</summary>
    public class CpcaAtt11512_LogRecordWritePointer : CpcaAbsAttUnsignedLong
    {
        /// <summary>ID</summary>
        public new const ushort ID = 0x2cf8;

#region CpcaAttribute メンバ

        /// <summary>
        /// Reports this class's own ID constant rather than the inherited member it hides.
        /// </summary>
        public override ushort AttributeId
        {
            get { return ID; }
        }

        /// <summary>ログ記録書込み位置を取得する</summary>
        public CpcaAtt11512_LogRecordWritePointer()
        {
        }

#endregion
    }
}

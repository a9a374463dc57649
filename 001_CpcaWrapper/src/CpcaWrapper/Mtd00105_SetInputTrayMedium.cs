/*
 * Binds the input-tray medium setting to its method ID. AttributeId returns the literal directly,
 * which equals the ID constant, and all fields come from CpcaAbsMtdSetInputTrayMedium.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>インプットトレイ媒体設定</summary>
    public class CpcaMtd00105_SetInputTrayMedium : CpcaAbsMtdSetInputTrayMedium
    {
        /// <summary>メソッドID</summary>
        public new const ushort ID = 0x0069;

        #region メンバ
        /// <summary>メソッドID</summary>
        public override ushort AttributeId
        {
            get { return 0x0069; }
        }
        #endregion
    }
}

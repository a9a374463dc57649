/*
 * Binds the feeding-unit information list attribute to its ID by overriding AttributeId. All data
 * handling comes from CpcaAbsAttFeedingUnitInfoList8.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>給紙ユニット情報</summary>
    public class CpcaAtt02315_FeedingUnitInfo : CpcaAbsAttFeedingUnitInfoList8
    {
        /// <summary>ID</summary>
        public new const ushort ID = 0x090b;

#region CpcaAttribute メンバ

        /// <summary>
        /// Returns the constant above, which hides the inherited ID member.
        /// </summary>
        public override ushort AttributeId
        {
            get { return ID; }
        }

        /// <summary>給紙ユニット情報を取得する</summary>
        public CpcaAtt02315_FeedingUnitInfo()
        {
        }

#endregion
    }
}

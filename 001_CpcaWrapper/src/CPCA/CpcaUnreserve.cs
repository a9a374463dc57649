/*
 * Builds the packet that cancels a notification reservation for an endpoint. One CpcaUnreserveData
 * body is attached in the constructor and used for both sending and receiving. As a result,
 * SetPacketMode does nothing, and each property reads or writes that same object directly.
 */
using System.Net;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    /// <summary>
    /// 
    /// \brief 予約解除通知受信要求
    /// インターネット経由の通知受信予約解除を依頼する CpcaUnreserve クラスです。
    /// </summary>
    /// 
    public class CpcaUnreserve : CpcaPacket
    {
        /// \brief オペレーションID
        public const ushort ID = 0x003F;

        private readonly CpcaUnreserveData m_data = new CpcaUnreserveData();

        /// \brief 初期化／割り当て
        /// 
        public CpcaUnreserve()
        {
            OperationId = ID;
            FlagRequestReply = true;
            Data = m_data;
        }

        #region CpcaPacket Overrides
        /// <summary>
        /// Empty: the body set in the constructor serves both directions, so there is nothing to
        /// swap.
        /// </summary>
        protected override void SetPacketMode()
        {
        }
        #endregion
        /// \brief エンドポイント・アドレスファミリを指定／取得します。
        /// 現在の仕様では IPv4 を指定、
        /// または IPv4 で応答が返ってきます。
        /// 
        public ushort EndPointFamily
        {
            get
            {
                return m_data.EndPointFamily;
            }
            set
            {
                m_data.EndPointFamily = value;
            }
        }

        /// \brief エンドポイントを指定／取得します。
        /// まず、EndPointFamilyでアドレスファミリを指定した後に
        /// このプロパティで何のエンドポイントかを指定します。
        /// 
        public IPEndPoint IpEndPoint
        {
            get
            {
                return m_data.IpEndPoint;
            }
            set
            {
                m_data.IpEndPoint = value;
            }
        }
    }
}

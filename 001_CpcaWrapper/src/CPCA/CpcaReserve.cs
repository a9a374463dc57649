/*
 * Builds and reads the packet that reserves or cancels notification delivery to an endpoint.
 * Depending on the packet direction, SetPacketMode installs either a send-side body with service,
 * handle and address family, or a receive-side body that also carries the endpoint. Every property
 * checks the current direction and casts Data to the matching body type, so the direction and the
 * body built by SetPacketMode must agree before any property is used. The endpoint property exists
 * only on the receive body and is refused when sending.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    /// \addtogroup CpcaWrapper
    //@{

    /// <summary>
    /// \brief 予約要求／応答
    /// インターネット経由の通知受信を予約する CpcaReserve クラスです。
    /// </summary>
    /// 予約の情報の送信と応答の解析を受け持つクラスです。
    /// 
    public class CpcaReserve : CpcaPacket
    {
        /// \brief オペレーションID
        public const ushort ID = 0x0002;

        /// \brief 初期化／割り当て
        /// オペレーションIDを CpcaReserve::ID に(Reserve リクエスト用に)、
        /// FlagRequestReply を true に設定します。
        public CpcaReserve()
        {
            OperationId = ID;
            FlagRequestReply = true;
        }

        #region CpcaPacket Overrides
        /// <summary>
        /// Builds a fresh, empty body each time it runs, so values set through the properties
        /// before a mode change are not carried over.
        /// </summary>
        protected override void SetPacketMode()
        {
            CpcaObject tmpData;
            // Any direction value other than Rx gets the send-side body.
            if (Direction.Rx == TxRx)
            {
                tmpData = new CpcaReserveRxData();
            }
            else
            {
                // Tx mode
                tmpData = new CpcaReserveTxData();
            }

            Data = tmpData;
        }
        #endregion

        /// \brief サービスを指定／取得します。
        /// 送信時は予約または解除のサービス種別を設定します。
        public ushort Service
        {
            get
            {
                // The accessors below test for Tx while SetPacketMode tests for Rx; both assume
                // that Data currently holds the body for the same direction, otherwise the cast
                // throws InvalidCastException.
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaReserveTxData)Data).Service;
                }
                else
                {
                    return ((CpcaReserveRxData)Data).Service;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaReserveTxData)Data).Service = value;
                }
                else
                {
                    ((CpcaReserveRxData)Data).Service = value;
                }
            }
        }
        /// \brief オブジェクト・ハンドルを指定／取得します。
        /// 送信時は CpcaConnectionRequest::Handle
        /// (CpcaConnectionRequest::Connect() の戻り値)
        /// を指定します。
        public uint ObjectHandle
        {
            get
            {
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaReserveTxData)Data).ObjectHandle;
                }
                else
                {
                    return ((CpcaReserveRxData)Data).ObjectHandle;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaReserveTxData)Data).ObjectHandle = value;
                }
                else
                {
                    ((CpcaReserveRxData)Data).ObjectHandle = value;
                }
            }
        }

        /// \brief エンドポイント・アドレスファミリを指定／取得します。
        /// 現在の仕様では IPv4 を指定、
        /// または IPv4 で応答が返ってきます。
        public ushort EndPointFamily
        {
            get
            {
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaReserveTxData)Data).EndPointFamily;
                }
                else
                {
                    return ((CpcaReserveRxData)Data).EndPointFamily;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaReserveTxData)Data).EndPointFamily = value;
                }
                else
                {
                    ((CpcaReserveRxData)Data).EndPointFamily = value;
                }
            }
        }

        /// \brief エンドポイントを指定／取得します。
        /// まず、EndPointFamilyでアドレスファミリを指定した後に
        /// このプロパティで何のエンドポイントかを指定します。
        /// <exception cref="System.InvalidOperationException" />
        public System.Net.IPEndPoint IpEndPoint
        {
            get
            {
                // The send-side body has no endpoint field, so the endpoint can only be read or
                // written in receive mode.
                if (Direction.Tx == TxRx)
                {
                    throw new System.InvalidOperationException();
                }
                // Goes through CpcaReserveRxData, which decodes the stored bytes into an
                // IPEndPoint on every read.
                return ((CpcaReserveRxData)Data).IpEndPoint;
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    throw new System.InvalidOperationException();
                }
                ((CpcaReserveRxData)Data).IpEndPoint = value;
            }
        }
    }

    //@}
}

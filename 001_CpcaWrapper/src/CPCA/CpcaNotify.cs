/*
 * Wraps a received notification packet. The constructor fixes the operation ID, the request-reply
 * flag and the receive direction, and attaches one CpcaNotifyRxData instance as the packet data
 * for the object's whole life. The handle and event list are read through that instance.
 * ToDictionary hands the event list a map of attribute IDs to attribute types so that it can turn
 * the events into attribute objects keyed by ID.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Packet;



namespace CpcaWrapper
{
    /// <summary>
    /// CpcaNotify通知Packetクラス
    /// </summary>
    /// CpcaWatchEventクラスが出す通知を受信するパケットを作るクラス。
    /// 
    public class CpcaNotify : CpcaPacket
    {
        #region Constants and Fields
        /// \brief オペレーションID
        public const ushort ID = 0x000A;

        /// <summary>
        /// Created once and assigned to Data in the constructor; the properties read this field
        /// directly instead of casting Data.
        /// </summary>
        private readonly CpcaNotifyRxData m_data = new CpcaNotifyRxData();
        #endregion

        /// \brief 初期化／割り当て
        /// 
        public CpcaNotify()
        {
            OperationId = ID;
            FlagRequestReply = true;
            // The packet only ever receives, so the direction is fixed here and SetPacketMode has
            // nothing to choose between.
            TxRx = Direction.Rx;
            Data = m_data;
        }


        #region Properties

        public CpcaAbsStructEventInformationList EventInformationList
        {
            get
            {
                return m_data.EventInformationList;
            }
        }

        /// \brief 通知の数を返す
        public int Count
        {
            get
            {
                return EventInformationList.Count;
            }
        }

        
        public uint ObjectHandle
        {
            get
            {
                return m_data.ObjectHandle;
            }
            set
            {
                m_data.ObjectHandle = value;
            }
        }
        #endregion
        #region Public Methods

        /// \brief ハッシュに変換
        /// \param i_map 属性IDと属性型の対応表
        /// \param i_dictionary 格納先の辞書
        public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, System.Type> i_map, IDictionary<ushort, CpcaAttribute> i_dictionary)
        {
            return EventInformationList.ToDictionary(i_map, i_dictionary);
        }
        
        /// \brief ハッシュに変換 オーバーロード
        /// \param i_map 属性IDと属性型の対応表
        public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, System.Type> i_map)
        {
            // Passes null as the target dictionary, leaving what happens then to the event list's
            // ToDictionary.
            return ToDictionary(i_map, null);
        }

        #endregion

        #region CpcaPacket Overrides
        /// <summary>
        /// Left empty: unlike the two-direction packets, which build a fresh data object here, this
        /// one keeps the instance assigned in the constructor.
        /// </summary>
        protected override void SetPacketMode()
        {
            // 受信モードしかありえない
        }
        #endregion

    }
}

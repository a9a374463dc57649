/*
 * Wraps list-style CPCA operations with a readiness gate and a failure fallback around the base
 * send methods. Every send method first requires an attribute map that contains the current
 * AttributeId, then delegates to the base class. The single-response UDP and TCP methods catch any
 * failure from the base, log it, show a modal network-error form and return null. The two
 * multi-response UDP methods reset StartIndex to 0 and let base exceptions propagate. ObjectHandle
 * and AttributeId reach whichever data object matches the packet direction, and the map set here
 * is copied into received packets before decoding.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Exception;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    // abstract class for CpcaGetList, CpcaGetListNext, and CpcaGetInfo
    public abstract class CpcaAbsOpList : CpcaAbsOpContinuable
    {
        /// <summary>
        /// Attribute map shared with received packets; it is null until AttributeMap is set, and
        /// while it is null every send method throws.
        /// </summary>
        private IDictionary<ushort, Type> m_attributeMap;

        // overriding for extra functionality
        public override IList<CpcaAbsOpContinuable> GetUdpResponses
            (IDictionary<ushort, Type> i_dictionary, System.Net.IPAddress i_target)
        {
            // Readiness is checked before anything else, so a missing map or an AttributeId absent
            // from it raises InvalidOperationException and nothing is sent.
            if (!isReadyToSend())
            {
                throw new InvalidOperationException();
            }
            // Forces StartIndex to 0 before delegating, so the base always gets 0 whatever value
            // was set earlier.
            StartIndex = 0;

            return (base.GetUdpResponses(i_dictionary, i_target));
        }

        /// <summary>
        /// Same gate and StartIndex reset as the IPAddress overload, for a caller-supplied
        /// UdpClient; there is no try/catch here either, so base failures reach the caller.
        /// </summary>
        public override IList<CpcaAbsOpContinuable> GetUdpResponses
            (IDictionary<ushort, Type> i_dictionary, System.Net.Sockets.UdpClient i_client)
        {
            if (!isReadyToSend())
            {
                throw new InvalidOperationException();
            }
            StartIndex = 0;

            return (base.GetUdpResponses(i_dictionary, i_client));
        }

        /// <summary>
        /// The readiness check sits outside the try, so its InvalidOperationException still reaches
        /// the caller; only exceptions from the base call are caught and turned into a null return.
        /// </summary>
        public override CpcaPacket GetUdpResponse(IDictionary<ushort, Type> i_dictionary, System.Net.IPAddress i_target)
        {
            if (!isReadyToSend())
            {
                throw new InvalidOperationException();
            }
            try
            {
                return (base.GetUdpResponse(i_dictionary, i_target));
            }
            catch (Exception)
            {
                // On failure the same fixed text goes to the console and to the system log at LOG
                // level before the form is shown.
                System.Console.WriteLine("CPCA: GetUdpResponse(IPAddress) Error. (接続断など)");
                MediaConcierge.SystemLog.getInstance().writeSystemlog(MediaConcierge.SystemLog.LOG_LEVEL.LOG, "CPCA: GetUdpResponse(IPAddress) Error. (接続断など)");

                MediaConcierge.FrmEngineInitializing fei = new MediaConcierge.FrmEngineInitializing(MediaConcierge.FrmEngineInitializing.NW_ERROR);
                // ShowDialog is modal, so the calling thread waits here until the form is closed;
                // the form is then disposed and the caller gets null instead of a packet, which it
                // must check for.
                fei.ShowDialog();
                fei.Dispose();
                return (null);
            }
        }

        public override CpcaPacket GetUdpResponse(IDictionary<ushort, Type> i_dictionary,
                                                  System.Net.Sockets.UdpClient i_client)
        {
            if (!isReadyToSend())
            {
                throw new InvalidOperationException();
            }
            try
            {
                return (base.GetUdpResponse(i_dictionary, i_client));
            }
            catch (Exception)
            {
                System.Console.WriteLine("CPCA: GetUdpResponse(UdpClient) Error. (接続断など)");
                MediaConcierge.SystemLog.getInstance().writeSystemlog(MediaConcierge.SystemLog.LOG_LEVEL.LOG, "CPCA: GetUdpResponse(UdpClient) Error. (接続断など)");

                MediaConcierge.FrmEngineInitializing fei = new MediaConcierge.FrmEngineInitializing(MediaConcierge.FrmEngineInitializing.NW_ERROR);
                fei.ShowDialog();
                fei.Dispose();
                return (null);

            }
        }

        /// <summary>
        /// TCP counterpart of GetUdpResponse, with the same gate and the same logging and dialog on
        /// failure, returning null instead of a list; i_trail is passed to the base unchanged.
        /// </summary>
        public override IList<CpcaPacket> GetTcpResponse(IDictionary<ushort, Type> i_dictionary,
                                                         System.Net.IPAddress i_target,
                                                         params CpcaPacket[] i_trail)
        {
            if (!isReadyToSend())
            {
                throw new InvalidOperationException();
            }
            try
            {
                return (base.GetTcpResponse(i_dictionary, i_target, i_trail));
            }
            catch (Exception)
            {
                System.Console.WriteLine("CPCA: GetTcpResponse(IPAddress) Error. (接続断など)");
                MediaConcierge.SystemLog.getInstance().writeSystemlog(MediaConcierge.SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse(IPAddress) Error. (接続断など)");

                MediaConcierge.FrmEngineInitializing fei = new MediaConcierge.FrmEngineInitializing(MediaConcierge.FrmEngineInitializing.NW_ERROR);
                fei.ShowDialog();
                fei.Dispose();
                return (null);
            }
        }

        /// <summary>
        /// Identical to the IPAddress overload except that the caller supplies the TcpClient.
        /// </summary>
        public override IList<CpcaPacket> GetTcpResponse(IDictionary<ushort, Type> i_dictionary,
                                                         System.Net.Sockets.TcpClient i_client,
                                                         params CpcaPacket[] i_trail)
        {
            if (!isReadyToSend())
            {
                throw new InvalidOperationException();
            }
            try
            {
                return (base.GetTcpResponse(i_dictionary, i_client, i_trail));
            }
            catch (Exception)
            {
                System.Console.WriteLine("CPCA: GetTcpResponse(TcpClient) Error. (接続断など)");
                MediaConcierge.SystemLog.getInstance().writeSystemlog(MediaConcierge.SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse(TcpClient) Error. (接続断など)");

                MediaConcierge.FrmEngineInitializing fei = new MediaConcierge.FrmEngineInitializing(MediaConcierge.FrmEngineInitializing.NW_ERROR);
                fei.ShowDialog();
                fei.Dispose();
                return (null);
            }

        }

        /// <summary>
        /// Uses the TX data object when TxRx is TX and the RX data object otherwise; if Data is not
        /// of the type cast for that direction, the cast throws InvalidCastException.
        /// </summary>
        public uint ObjectHandle
        {
            get
            {
                if (CpcaPacket.Direction.TX == TxRx)
                {
                    return (((CpcaAbsStructListTxData)Data).ObjectHandle);
                }
                return (((CpcaListRxData)Data).ObjectHandle);
            }
            set
            {
                if (CpcaPacket.Direction.TX == TxRx)
                {
                    ((CpcaAbsStructListTxData)Data).ObjectHandle = value;
                }
                else
                {
                    ((CpcaListRxData)Data).ObjectHandle = value;
                }
            }
        }

        /// <summary>
        /// Same direction routing as ObjectHandle; this value is also the key isReadyToSend looks
        /// up in the map.
        /// </summary>
        public ushort AttributeId
        {
            get
            {
                if (CpcaPacket.Direction.TX == TxRx)
                {
                    return (((CpcaAbsStructListTxData)Data).AttributeId);
                }
                return (((CpcaListRxData)Data).AttributeId);
            }
            set
            {
                if (CpcaPacket.Direction.TX == TxRx)
                {
                    ((CpcaAbsStructListTxData)Data).AttributeId = value;
                }
                else
                {
                    ((CpcaListRxData)Data).AttributeId = value;
                }
            }
        }

        /// <summary>
        /// Only valid on a received packet; for any other direction both accessors throw
        /// InvalidOperationException.
        /// </summary>
        public virtual CpcaAttribute Attribute
        {
            get
            {
                if (CpcaPacket.Direction.RX != TxRx)
                {
                    throw new InvalidOperationException();
                }
                return (((CpcaListRxData) Data).Attribute);
            }
            set
            {
                if (CpcaPacket.Direction.RX != TxRx)
                {
                    throw new InvalidOperationException();
                }
                ((CpcaListRxData) Data).Attribute = value;
            }
        }

        /// <summary>
        /// The setter always stores the map locally but pushes it into the data object only when
        /// TxRx is RX; on a TX packet it is kept for the readiness check, OnBeforeDecode and
        /// subclasses through the protected getter.
        /// </summary>
        public IDictionary<ushort, Type> AttributeMap
        {
            protected get
            {
                return (m_attributeMap);
            }
            set
            {
                m_attributeMap = value;
                if (CpcaPacket.Direction.RX == TxRx)
                {
                    ((CpcaListRxData) Data).AttributeMap = value;
                }
            }
        }

        public bool IsList16 { get; set; }

        /// <summary>
        /// True only when a map is set and has the current AttributeId as a key: AttributeId 5 with
        /// keys {1, 5} passes, while with keys {1, 2} it fails.
        /// </summary>
        private bool isReadyToSend()
        {
            return (null != m_attributeMap && m_attributeMap.ContainsKey(AttributeId));
        }

        /// <summary>
        /// Hands this packet's map to the received packet through its AttributeMap setter, which
        /// forwards it to that packet's RX data when its direction is RX; a received packet that is
        /// not a CpcaAbsOpList makes the cast throw.
        /// </summary>
        protected override void OnBeforeDecode(CpcaPacket i_rxPacket)
        {
            ((CpcaAbsOpList)i_rxPacket).AttributeMap = m_attributeMap;
        }
    }
}

/*
 * Base class for CPCA request and reply packets. Header fields are forwarded to a private
 * CpcaHeader, and the payload is the Data object supplied by a subclass. Encode writes the header,
 * with DataLength recomputed, followed by the payload. Decode reads the header, calls a hook, then
 * decodes the payload into the existing Data. The transport methods encode the packet and send it
 * over UDP or TCP. Each reply is built through CpcaPacketFactory from a dictionary of packet
 * types, set to RX and passed to the sender's OnBeforeDecode hook before it is decoded.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Selnevel.PelneNex.Protocol.Cpca.Exception;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    /// <summary>
    /// CPCAのオペレーションパケット(20バイトのヘッダ + データ)の基底クラスです。
    /// 送受信(UDP/TCP)の機能も提供します。
    /// </summary>
    public abstract class CpcaPacket : CpcaObject
    {
        /// <summary>
        /// パケットの方向。世代ごとの綴りは同じ値の別名です。
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// The five names on each line share one value, so they compare equal; only the values
            /// 0 and 1 exist.
            /// </summary>
            TX = 0, Tx = 0, TxData = 0, REQUEST = 0, Transmit = 0,
            RX = 1, Rx = 1, RxData = 1, REPLY = 1, Receive = 1
        }

        /// <summary>
        /// CPCAのポート番号(TCP/UDP共通)。アプリケーション設定 "CpcaPort" で変更できます。
        /// </summary>
        public static int Port { get; set; } = ReadPortSetting();

        /// <summary>
        /// One header per packet, changed through the property wrappers below; Encode overwrites
        /// its DataLength each time.
        /// </summary>
        private readonly CpcaHeader m_header = new CpcaHeader();
        private Direction m_txRx;

        protected CpcaPacket()
        {
            // The default is 10000 ms; it is applied to the socket only when a send method runs.
            ReceiveTimeout = 10000;
            // Going through the property calls SetPacketMode from the base constructor, so a
            // subclass override runs before that subclass's constructor body.
            TxRx = Direction.TX;
        }

        public Direction TxRx
        {
            get { return m_txRx; }
            set
            {
                // The direction is stored first so that SetPacketMode sees the new value.
                m_txRx = value;
                SetPacketMode();
            }
        }

        public CpcaObject Data { get; protected set; }

        public ushort OperationId
        {
            get { return m_header.OperationId; }
            set { m_header.OperationId = value; }
        }

        public bool FlagRequestReply
        {
            get { return m_header.FlagRequestReply; }
            set { m_header.FlagRequestReply = value; }
        }

        public bool FlagReply
        {
            get { return m_header.FlagReply; }
            set { m_header.FlagReply = value; }
        }

        public bool FlagContinue
        {
            get { return m_header.FlagContinue; }
            set { m_header.FlagContinue = value; }
        }

        public ushort BlockNumber
        {
            get { return m_header.BlockNumber; }
            set { m_header.BlockNumber = value; }
        }

        public uint UserId
        {
            get { return m_header.UserId; }
            set { m_header.UserId = value; }
        }

        public uint Password
        {
            get { return m_header.Password; }
            set { m_header.Password = value; }
        }

        public ushort StatusCode
        {
            get { return m_header.StatusCode; }
            set { m_header.StatusCode = value; }
        }

        /// <summary>
        /// Read-only here; it holds whatever the last Encode computed or the last Decode read.
        /// </summary>
        protected ushort DataLength
        {
            get { return m_header.DataLength; }
        }

        /// <summary>
        /// 受信タイムアウト(ミリ秒)。
        /// </summary>
        public int ReceiveTimeout { get; set; }

        protected abstract void SetPacketMode();

        protected virtual void OnHeaderDecoded()
        {
        }

        protected virtual void OnBeforeDecode(CpcaPacket i_rxPacket)
        {
        }

        public override byte[] Encode()
        {
            // A null Data gives an empty payload and DataLength 0; the length is recomputed on
            // every Encode so the header matches the current payload.
            var data = null == Data ? new byte[0] : Data.Encode();
            m_header.DataLength = (ushort)data.Length;
            var builder = new ByteArrayBuilder();
            builder.Add(m_header.Encode());
            builder.Add(data);
            return builder.ToArray();
        }

        public override int Decode(byte[] i_buffer, int i_start)
        {
            ValidateDecodeParameters(i_buffer, i_start);
            int length = m_header.Decode(i_buffer, i_start);
            // Runs after the header fields are filled in and before the payload is read, so a
            // subclass can set or replace Data based on them.
            OnHeaderDecoded();
            // When Data is null or DataLength is 0, the payload is not decoded but its bytes still
            // count in the return value.
            if (null != Data && 0 < DataLength)
            {
                var data = new byte[DataLength];
                Array.Copy(i_buffer, i_start + length, data, 0, DataLength);
                Data.Decode(data, 0);
            }
            // For example, a 20-byte header followed by 12 payload bytes returns 32.
            return length + DataLength;
        }

        public override int ByteLength
        {
            // Adds the two parts instead of encoding the whole packet.
            get { return m_header.ByteLength + (null == Data ? 0 : Data.ByteLength); }
        }

        #region Transport

        /// <summary>
        /// 対象のCPCAポートに接続したUDPクライアントを作成します。
        /// </summary>
        public static UdpClient BindByUdp(IPAddress i_target)
        {
            // The client is created for the target's address family so IPv6 targets also work;
            // Connect fixes the remote end so Send needs no endpoint.
            var client = new UdpClient(i_target.AddressFamily);
            client.Connect(i_target, Port);
            return client;
        }

        public virtual CpcaPacket GetUdpResponse(IDictionary<ushort, Type> i_dictionary, IPAddress i_target)
        {
            using (var client = BindByUdp(i_target))
            {
                return GetUdpResponse(i_dictionary, client);
            }
        }

        public virtual CpcaPacket GetUdpResponse(IDictionary<ushort, Type> i_dictionary, UdpClient i_client)
        {
            CheckEnabled();
            // The timeout is applied on each call, so a change to ReceiveTimeout takes effect on
            // the next request; Receive throws SocketException when it expires.
            i_client.Client.ReceiveTimeout = ReceiveTimeout;
            var request = Encode();
            i_client.Send(request, request.Length);
            IPEndPoint source = null;
            // Only one datagram is read, so continuation blocks are not collected here as they are
            // over TCP.
            var reply = i_client.Receive(ref source);
            return CreateReply(i_dictionary, reply);
        }

        public virtual IList<CpcaPacket> GetTcpResponse(IDictionary<ushort, Type> i_dictionary, IPAddress i_target, params CpcaPacket[] i_trail)
        {
            CheckEnabled();
            using (var client = new TcpClient(i_target.AddressFamily))
            {
                client.Connect(i_target, Port);
                return GetTcpResponse(i_dictionary, client, i_trail);
            }
        }

        /// <summary>
        /// このパケットと補助パケット列を送り、送ったパケットごとの応答(継続ブロックを含む)を全て返します。
        /// </summary>
        public virtual IList<CpcaPacket> GetTcpResponse(IDictionary<ushort, Type> i_dictionary, TcpClient i_client, params CpcaPacket[] i_trail)
        {
            CheckEnabled();
            i_client.ReceiveTimeout = ReceiveTimeout;
            var stream = new TcpStreamFactory(i_client).GetStream();
            var sent = new List<CpcaPacket> { this };
            if (null != i_trail)
            {
                sent.AddRange(i_trail);
            }
            // All requests are written before any reply is read; replies are then taken in the
            // same order as the packets were sent.
            foreach (var packet in sent)
            {
                var bytes = packet.Encode();
                stream.Write(bytes, 0, bytes.Length);
            }
            stream.Flush();

            var replies = new List<CpcaPacket>();
            foreach (var packet in sent)
            {
                CpcaPacket reply;
                // Blocks are read until one arrives without FlagContinue, and each block is stored
                // as its own reply. If request A is answered with three blocks and request B with
                // one, the list holds four entries, A's first.
                do
                {
                    var header = ReadExactly(stream, 20);
                    // Bytes 8 and 9 of the header give the payload length, high byte first: 0x01,
                    // 0x2C means 300, so 320 bytes make up the reply.
                    var length = (header[8] << 8) | header[9];
                    var buffer = new byte[20 + length];
                    Array.Copy(header, buffer, 20);
                    Array.Copy(ReadExactly(stream, length), 0, buffer, 20, length);
                    // Called on the request packet, so that packet's OnBeforeDecode hook sees its
                    // own reply.
                    reply = packet.CreateReply(i_dictionary, buffer);
                    replies.Add(reply);
                } while (reply.FlagContinue);
            }
            return replies;
        }

        private CpcaPacket CreateReply(IDictionary<ushort, Type> i_dictionary, byte[] i_buffer)
        {
            var reply = CpcaPacketFactory.CreateCpcaPacket(i_dictionary, i_buffer, i_buffer.Length);
            // RX is set before the hook and Decode, so the reply's SetPacketMode has prepared it
            // for receiving.
            reply.TxRx = Direction.RX;
            OnBeforeDecode(reply);
            reply.Decode(i_buffer);
            return reply;
        }

        private static byte[] ReadExactly(Stream i_stream, int i_count)
        {
            var buffer = new byte[i_count];
            int offset = 0;
            while (offset < i_count)
            {
                // Read can return fewer bytes than asked, so the loop continues until the count is
                // reached; a return of 0 means the peer closed the connection.
                int read = i_stream.Read(buffer, offset, i_count - offset);
                if (0 == read)
                {
                    throw new CpcaException("connection closed");
                }
                offset += read;
            }
            return buffer;
        }

        private static void CheckEnabled()
        {
            // Checked before every send, so the setting is read again on each exchange.
            if (!PacketConfig.CpcaEnabled())
            {
                throw new CpcaException("CPCA disabled");
            }
        }

        private static int ReadPortSetting()
        {
            int port;
            // A missing or non-integer setting falls back to 47545; the value is read once, when
            // the Port property is first initialised.
            return int.TryParse(ConfigurationManager.AppSettings["CpcaPort"], out port) ? port : 47545;
        }

        #endregion
    }
}

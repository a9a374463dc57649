// Stand-in for the printer (engine): the TUIF ports, 20000 (commands) and 20010 (statuses), as reached through the
// TUIF client stand-in stubs/tuif (libyzTotClientApi.so). Framing (see stubs/tuif/yzTotClientApi.c): each message is
// YZ_IF_HEAD (16 bytes little-endian: u16 FuncId, u16 Command, u32 RspMsgQueId, u32 AppHandle, u32 Length) + Length
// body bytes. Commands with RspMsgQueId != 0xFFFF get one reply message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EngineStandIn
{
    public class TuifServer
    {
        public const int COMMAND_PORT = 20000;
        public const int STATUS_PORT = 20010;

        public const ushort FUNC_USER_MODE = 432;
        public const ushort FUNC_SERVICE_MODE = 433;
        public const ushort COMMAND_JOB_STOP = 0x0100;

        public const ushort STATUS_JOB_TRIGGER = 2010;      // YS_SUID_USER2_TRG
        public const ushort STATUS_SENSING_UNIT = 2634;     // YSID_SENSING_UNIT_STATUS

        private const int IF_HEAD_LENGTH = 16;
        private const uint NO_REPLY = 0xFFFF;

        private readonly IPAddress m_address;
        private readonly List<NetworkStream> m_statusClients = new List<NetworkStream>();

        public TuifServer(IPAddress i_address)
        {
            m_address = i_address;
        }

        public TuifServer(IPAddress i_address, Engine i_engine) : this(i_address)
        {
            Engine = i_engine;
        }

        /// <summary>自動調整の結果を保存する用紙ライブラリの持ち主 (null なら保存しない)。</summary>
        public Engine Engine { get; set; }

        /// <summary>ジョブ応答の ComResult (0 = OK, 1 = チャート印刷エラー)。</summary>
        public ushort JobResult { get; set; }

        /// <summary>センシングユニットの CIS 状態 (0 = 正常, 1 = エラー)。</summary>
        public ushort SensorStatus { get; set; }

        /// <summary>ジョブ開始から「印刷終了」(JobTrg 0) までの時間。</summary>
        public int JobMilliseconds { get; set; } = 2000;

        public void Start()
        {
            var commands = new TcpListener(m_address, COMMAND_PORT);
            commands.Start();
            var statuses = new TcpListener(m_address, STATUS_PORT);
            statuses.Start();
            CpcaServer.Background(() => { while (true) { TcpClient c = commands.AcceptTcpClient(); CpcaServer.Background(() => ServeCommands(c), "tuif-cmd"); } }, "tuif-cmd-accept");
            CpcaServer.Background(() => { while (true) { AddStatusClient(statuses.AcceptTcpClient()); } }, "tuif-sts-accept");
            Engine.Log("TUIF on {0}:{1} (commands) and {0}:{2} (statuses)", m_address, COMMAND_PORT, STATUS_PORT);
        }

        private void ServeCommands(TcpClient i_client)
        {
            using (i_client)
            {
                NetworkStream stream = i_client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] head = ReadExactly(stream, IF_HEAD_LENGTH);
                        if (null == head)
                        {
                            return;
                        }
                        uint length = BitConverter.ToUInt32(head, 12);
                        byte[] body = 0 == length ? new byte[0] : ReadExactly(stream, (int)length);
                        if (null == body)
                        {
                            return;
                        }
                        byte[] reply = Handle(head, body);
                        if (null != reply)
                        {
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (IOException)
                {
                    // 接続断
                }
            }
        }

        /// <summary>
        /// コマンドを1つ処理し、応答メッセージ(不要なら null)を返します。
        /// </summary>
        private byte[] Handle(byte[] i_head, byte[] i_body)
        {
            ushort funcId = BitConverter.ToUInt16(i_head, 0);
            ushort command = BitConverter.ToUInt16(i_head, 2);
            uint queue = BitConverter.ToUInt32(i_head, 4);
            Engine.Log("TUIF command func {0} command 0x{1:X4} ({2} body bytes)", funcId, command, i_body.Length);

            if (FUNC_SERVICE_MODE == funcId)
            {
                // SERVICEMODE_PARAM_CMD_RESPONSE_SHORT: YE_RETURN_HEAD{Result 0, Reserve} + {i16 設定値, dummy}。設定値は要求の末尾 i32 をそのまま返す
                short value = i_body.Length >= 4 ? (short)BitConverter.ToInt32(i_body, i_body.Length - 4) : (short)0;
                return NO_REPLY == queue ? null : Message(i_head, 0, 0, (ushort)value, 0);
            }
            if (FUNC_USER_MODE == funcId && COMMAND_JOB_STOP != command)
            {
                // ユーザーモードジョブ(チャート印刷/自動調整): 応答のあと「印刷中」「印刷終了」を通知する
                ushort result = JobResult;
                if (0 == result)
                {
                    CpcaServer.Background(() =>
                    {
                        PushStatus(STATUS_JOB_TRIGGER, 1);
                        Thread.Sleep(JobMilliseconds / 2);
                        StoreAutoAdjustment(command, i_body);
                        Thread.Sleep(JobMilliseconds / 2);
                        PushStatus(STATUS_JOB_TRIGGER, 0);
                    }, "tuif-job");
                }
                return NO_REPLY == queue ? null : Message(i_head, result, 0);
            }
            // 停止指示、サイズ登録など: YP_REPLY{ComResult 0}
            return NO_REPLY == queue ? null : Message(i_head, 0, 0);
        }

        /// <summary>
        /// 自動調整ジョブ(2次転写電圧 0x0084、画像位置 0xF06C/0xF040)では、センシングユニットがチャートを読んだ結果を
        /// ジョブの段(本体 YE_POSITION_TOP + {ReviseMode, CastId, SideFlg, Copies} の CastId)の用紙に保存します。
        /// 段はプログラムと同じ CommonFunctions.GetTuifDeckID の表で引きます。この代役のセンサは、印刷した面ごとに
        /// 1段階ずれた値を読み取ります。
        /// </summary>
        private void StoreAutoAdjustment(ushort i_command, byte[] i_body)
        {
            bool transfer = (ushort)TUIFWrapper.YZ_MMITX_USER.YZ_TXUSER_2TURNELEC_SENSING_DFE == i_command;
            bool registration = (ushort)TUIFWrapper.YZ_MMITX_USER.YZ_TXUSER_AUTOREGI1PRINT_DFE == i_command
                             || (ushort)TUIFWrapper.YZ_MMITX_USER.YZ_TXUSER_AUTOREGI1PRINT == i_command;
            if (null == Engine || (!transfer && !registration) || i_body.Length < 12)
            {
                return;
            }
            var deck = (TUIFWrapper.YZ_CAST_ENUM)BitConverter.ToUInt16(i_body, 6);
            bool duplex = (ushort)TUIFWrapper.YP_SIDEFLG.YP_SIDEFLG_DOUBLE == BitConverter.ToUInt16(i_body, 8);
            var deltas = new Dictionary<MediaConcierge.MediaParamConst.ADJ_PARAM, short>();
            if (transfer)
            {
                deltas[MediaConcierge.MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER] = 1;
                if (duplex)
                {
                    deltas[MediaConcierge.MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER] = 1;
                }
            }
            else
            {
                deltas[MediaConcierge.MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST] = 1;
                deltas[MediaConcierge.MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST] = 1;
                if (duplex)
                {
                    deltas[MediaConcierge.MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST] = 1;
                    deltas[MediaConcierge.MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST] = 1;
                }
            }
            var cf = new MediaConcierge.CommonFunctions();
            lock (Engine.State.Lock)
            {
                Tray tray = Engine.State.Trays.Find(t => cf.GetTuifDeckID(t.Alias) == deck);
                if (null == tray)
                {
                    Engine.Log("TUIF deck {0}: no tray", deck);
                    return;
                }
                Engine.StoreAdjustment(tray, deltas);
            }
        }

        private void AddStatusClient(TcpClient i_client)
        {
            lock (m_statusClients)
            {
                m_statusClients.Add(i_client.GetStream());
            }
            Engine.Log("TUIF status channel connected");
            // 接続時にセンシングユニットの状態を知らせる
            PushStatus(STATUS_SENSING_UNIT, SensorStatus);
        }

        /// <summary>
        /// ステータス YS_STS_TOP{head, S_id, Count} + YS_STS_HEAD{S_id, Length} + 本体{u16 値, dummy} を全接続に送ります。
        /// </summary>
        public void PushStatus(ushort i_statusId, ushort i_value)
        {
            byte[] head = new byte[IF_HEAD_LENGTH];
            byte[] message = Message(head, i_statusId, 1, i_statusId, 4, i_value, 0);
            lock (m_statusClients)
            {
                foreach (var stream in m_statusClients.ToArray())
                {
                    try
                    {
                        stream.Write(message, 0, message.Length);
                    }
                    catch (Exception)
                    {
                        m_statusClients.Remove(stream);
                    }
                }
                Engine.Log("TUIF status {0} = {1} -> {2} client(s)", i_statusId, i_value, m_statusClients.Count);
            }
        }

        /// <summary>
        /// 要求ヘッダを写したヘッダ + u16 値の本体からなるメッセージ(Length = 本体長)。
        /// </summary>
        private static byte[] Message(byte[] i_head, params ushort[] i_body)
        {
            var message = new byte[IF_HEAD_LENGTH + i_body.Length * 2];
            Array.Copy(i_head, message, IF_HEAD_LENGTH);
            BitConverter.GetBytes((uint)(i_body.Length * 2)).CopyTo(message, 12);
            for (int i = 0; i < i_body.Length; i++)
            {
                BitConverter.GetBytes(i_body[i]).CopyTo(message, IF_HEAD_LENGTH + i * 2);
            }
            return message;
        }

        private static byte[] ReadExactly(Stream i_stream, int i_count)
        {
            var buffer = new byte[i_count];
            int offset = 0;
            while (offset < i_count)
            {
                int read = i_stream.Read(buffer, offset, i_count - offset);
                if (0 == read)
                {
                    return null;
                }
                offset += read;
            }
            return buffer;
        }
    }
}

// Stand-in for the printer (engine): serves the CPCA operations the program sends, changes the stand-in's state
// and raises the events (CPCA Notify over UDP, APEX over TCP) a real printer would raise.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using CpcaWrapper;
using CpcaID = CpcaWrapper.CpcaID;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace EngineStandIn
{
    public class Engine
    {
        public const int APEX_PORT = 29943;
        public const ushort APEX_MEDIALIB_UPDATE = 849;
        public const ushort APEX_SESSION_DISCONNECT = 1281;

        private const int HEADER_LENGTH = 20;

        private readonly EngineState m_state;

        public Engine(EngineState i_state)
        {
            m_state = i_state;
        }

        public EngineState State
        {
            get { return m_state; }
        }

        #region Operations

        /// <summary>
        /// 要求パケット(ヘッダ + データ)を1つ処理して応答パケットを返します。
        /// </summary>
        public byte[] Handle(byte[] i_request)
        {
            ushort operationId = (ushort)((i_request[4] << 8) | i_request[5]);
            try
            {
                if (!CpcaIdTypeMap.OperationMap.ContainsKey(operationId) || CpcaNotify.ID == operationId)
                {
                    return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_OPERATION);
                }
                CpcaPacket request = CpcaPacketFactory.CreateCpcaPacket(CpcaIdTypeMap.OperationMap, i_request, i_request.Length);
                byte[] data = new byte[i_request.Length - HEADER_LENGTH];
                Array.Copy(i_request, HEADER_LENGTH, data, 0, data.Length);
                // ヘッダは生のまま使い、データ部だけを送信用(TX)の構造で復号する
                request.Data.Decode(data, 0);

                lock (m_state.Lock)
                {
                    switch (operationId)
                    {
                        case CpcaGetListElement.ID:
                            return GetListElement((CpcaGetListElement)request);
                        case CpcaSetListElement.ID:
                            return SetListElement((CpcaSetListElement)request, data);
                        case CpcaExecuteMethod.ID:
                            return ExecuteMethod((CpcaExecuteMethod)request, data);
                        case CpcaGet2.ID:
                            return Get2((CpcaGet2)request);
                        case CpcaCheckUserPassword2.ID:
                            return CheckUserPassword2((CpcaCheckUserPassword2)request);
                        default:
                            return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_OPERATION);
                    }
                }
            }
            catch (Exception e)
            {
                Log("op {0}: {1}", operationId, e.Message);
                return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_PARAMETER);
            }
        }

        private byte[] GetListElement(CpcaGetListElement i_request)
        {
            var tx = (CpcaGetListElementTxData)i_request.Data;
            CpcaAttribute attribute = Cpca.BuildAttribute(m_state, tx.AttributeId);
            if (null == attribute || !(attribute.Data is CpcaList))
            {
                Log("GetListElement object {0} attribute {1}: unknown", tx.ObjectHandle, tx.AttributeId);
                return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_ATTRIBUTE);
            }

            // 継続IDには「次の開始位置 + 1」を入れる
            int start = (3 == tx.ContinuationMode && 0 != tx.ContinuationId) ? tx.ContinuationId - 1 : tx.StartIndex;
            int separation = 0 == tx.SeparationSize ? 0xFFFF : tx.SeparationSize;
            int next, total;
            byte[] elements = Cpca.EncodeListElements(attribute, start, separation - 13, out next, out total);
            bool more = next < total;

            var reply = (CpcaGetListElement)Reply(i_request, more ? Cpca.STATUS_OK_WITH_CONTINUE : Cpca.STATUS_OK);
            var rx = (CpcaListRxData)reply.Data;
            rx.ContinuationId = more ? (ushort)(next + 1) : (ushort)0;
            rx.ListChanged = 0;
            rx.ObjectHandle = tx.ObjectHandle;
            rx.AttributeId = tx.AttributeId;
            rx.TotalCount = (ushort)total;
            rx.StartIndex = (ushort)start;
            rx[CpcaListRxData.ATTRIBUTES] = new CpcaAny(elements);
            Log("GetListElement object {0} attribute {1}: {2} of {3} from {4}", tx.ObjectHandle, tx.AttributeId, next - start, total, start);
            return reply.Encode();
        }

        private byte[] SetListElement(CpcaSetListElement i_request, byte[] i_data)
        {
            var tx = (CpcaSetListElementTxData)i_request.Data;
            byte mode = tx.HandlingMode;
            bool delete = (byte)CpcaID.HandlingMode.DELETE_MODE_COMPULSORY == mode || (byte)CpcaID.HandlingMode.DELETE_MODE_BY_KEY == mode;
            int offset = tx.Encode().Length;   // 要素データ(個数なし)はデータ部の固定部分の後
            int index = 0;

            switch (tx.AttributeId)
            {
                case CpcaAtt00002_NotificationProfile.ID:
                    while (offset < i_data.Length)
                    {
                        var profile = new CpcaStructNotificationProfile();
                        offset += profile.Decode(i_data, offset);
                        index = delete ? DeleteProfile(profile) : AddProfile(profile);
                    }
                    break;
                case CpcaAtt00350_MediumLibraryType13.ID:
                case CpcaAtt00351_MediumLibraryType23.ID:
                case CpcaAtt00352_MediumLibraryType33.ID:
                    List<Medium> library = m_state.Libraries[tx.AttributeId - CpcaAtt00350_MediumLibraryType13.ID];
                    while (offset < i_data.Length)
                    {
                        var st = new CpcaStructMediumLibrary3();
                        offset += st.Decode(i_data, offset);
                        index = ChangeLibrary(library, Medium.FromStruct(st), mode, delete);
                        if (index < 0)
                        {
                            return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_IDENTIFICATION);   // 削除対象なし
                        }
                    }
                    SendLibraryChanged();
                    break;
                default:
                    Log("SetListElement attribute {0}: unknown", tx.AttributeId);
                    return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_ATTRIBUTE);
            }

            var reply = (CpcaSetListElement)Reply(i_request, Cpca.STATUS_OK);
            reply.ObjectHandle = tx.ObjectHandle;
            reply.AttributeId = tx.AttributeId;
            reply.Index = (ushort)index;
            return reply.Encode();
        }

        /// <summary>
        /// ライブラリへの追加(1)・更新(2)・削除(3,4)。キーは LocalID/OriginalID。戻り値は位置(-1 は対象なし)。
        /// </summary>
        private int ChangeLibrary(List<Medium> i_library, Medium i_medium, byte i_mode, bool i_delete)
        {
            int index = i_library.FindIndex(m => m.LocalId == i_medium.LocalId && m.OriginalId == i_medium.OriginalId);
            if (i_delete)
            {
                if (index < 0)
                {
                    return -1;
                }
                i_library.RemoveAt(index);
                Log("library: removed {0}/{1} \"{2}\"", i_medium.LocalId, i_medium.OriginalId, i_medium.Name);
                return index;
            }
            if (0 == i_medium.LocalId)
            {
                // 新規メディア: エンジンがローカルIDを振る
                i_medium.LocalId = (ushort)(m_state.Libraries.SelectMany(l => l).Select(m => (int)m.LocalId).DefaultIfEmpty(0).Max() + 1);
                index = -1;
            }
            if (index < 0)
            {
                i_library.Add(i_medium);
                Log("library: added {0}/{1} \"{2}\" (mode {3})", i_medium.LocalId, i_medium.OriginalId, i_medium.Name, i_mode);
                return i_library.Count - 1;
            }
            i_library[index] = i_medium;
            Log("library: updated {0}/{1} \"{2}\" (mode {3})", i_medium.LocalId, i_medium.OriginalId, i_medium.Name, i_mode);
            return index;
        }

        private byte[] ExecuteMethod(CpcaExecuteMethod i_request, byte[] i_data)
        {
            var tx = (CpcaExecuteMethodTxData)i_request.Data;
            ushort methodId = tx.MethodId;
            if (!CpcaIdTypeMap.AttributeMap.ContainsKey(methodId))
            {
                return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_METHOD);
            }
            CpcaAttribute method = CpcaAttributeFactory.CreateCpcaAttribute(CpcaIdTypeMap.AttributeMap, methodId, i_data, 6);
            Tray tray;
            switch (methodId)
            {
                case CpcaMtd00105_SetInputTrayMedium.ID:
                    {
                        var m = (CpcaMtd00105_SetInputTrayMedium)method;
                        tray = m_state.FindTrayByNumber(m.UnitID);
                        if (null == tray)
                        {
                            return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_PARAMETER);
                        }
                        tray.MediumType = m.MediumID.Type;
                        tray.MediumColor = m.MediumID.Color;
                        tray.PaperSize = m.MediumID.Size;
                        // 1/600インチ → 0.1mm (プログラムは 0.1mm * 600 / 254 を送る)
                        tray.Width = (m.Size.Width * 254 + 300) / 600;
                        tray.Height = (m.Size.Height * 254 + 300) / 600;
                        tray.Orientation = m.Orientation;
                        Log("method 105: tray {0} size {1} {2}x{3} orientation {4}", tray.Alias, tray.PaperSize, tray.Width, tray.Height, tray.Orientation);
                        break;
                    }
                case CpcaMtd00177_SetInputTrayMediumLibrary3.ID:
                    {
                        var m = (CpcaMtd00177_SetInputTrayMediumLibrary3)method;
                        tray = m_state.FindTrayByNumber(m.TrayNumber);
                        if (null == tray)
                        {
                            return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_PARAMETER);
                        }
                        tray.Assigned = Medium.FromStruct(m.MediumLibrary);
                        Log("method 177: tray {0} <- {1}/{2} \"{3}\"", tray.Alias, tray.Assigned.LocalId, tray.Assigned.OriginalId, tray.Assigned.Name);
                        SendEvents(new List<CpcaAttribute> { new CpcaEvent00197_ReportMediumLibraryChanged() });
                        break;
                    }
                case CpcaMtd00175_InputTrayOpen.ID:
                    {
                        var m = (CpcaMtd00175_InputTrayOpen)method;
                        tray = m_state.FindTrayByAlias(m.TrayAlias) ?? m_state.FindTrayByNumber(m.TrayNumber);
                        if (null == tray)
                        {
                            return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_PARAMETER);
                        }
                        Log("method 175: open tray {0}", tray.Alias);
                        OpenTray(tray);
                        break;
                    }
                default:
                    return StatusOnly(i_request, Cpca.STATUS_UNKNOWN_METHOD);
            }

            var reply = (CpcaExecuteMethod)Reply(i_request, Cpca.STATUS_OK);
            reply.ObjectHandle = tx.ObjectHandle;
            reply.MethodId = methodId;
            return reply.Encode();
        }

        private byte[] Get2(CpcaGet2 i_request)
        {
            var tx = (CpcaGet2TxData)i_request.Data;
            var reply = (CpcaGet2)Reply(i_request, Cpca.STATUS_OK);
            var rx = (CpcaStructGet2RxData)reply.Data;
            int found = 0;
            foreach (CpcaUnsignedLong handle in tx.ObjectHandleList.Value)
            {
                var record = new CpcaStructRecord();
                record.ObjectHandle = handle.Value;
                foreach (CpcaUnsignedShort attributeId in tx.AttributeList.Value)
                {
                    CpcaAttribute attribute = Cpca.BuildAttribute(m_state, attributeId.Value);
                    if (null != attribute)
                    {
                        ((CpcaAbsStructAttributeEventInformationList)record.AttributeInformationList).Add(attribute);
                        found++;
                    }
                }
                rx.ObjectAttributeList.Add(record);
            }
            Log("Get2: {0} attribute(s)", found);
            return 0 == found ? StatusOnly(i_request, Cpca.STATUS_UNKNOWN_ATTRIBUTE) : reply.Encode();
        }

        private byte[] CheckUserPassword2(CpcaCheckUserPassword2 i_request)
        {
            var tx = (CpcaCheckUserPassword2TxData)i_request.Data;
            bool ok = null != m_state.AdminPassword
                      && (tx.UserID == m_state.AdminId || m_state.AdminId.ToString() == tx.UserName)
                      && HashMatches(tx.Salt, tx.Hash);
            Log("CheckUserPassword2: user {0} \"{1}\" -> {2}", tx.UserID, tx.UserName, ok ? "OK" : "NG");

            var reply = (CpcaCheckUserPassword2)Reply(i_request, Cpca.STATUS_OK);
            reply.AuthenticationType = tx.AuthenticationType;
            reply.UserIdToCheck = tx.UserID;
            reply.UserName = tx.UserName;
            reply.UserType = (byte)(ok ? CpcaID.UserType.ADMINISTRATOR : CpcaID.UserType.GENERIC);
            reply.Result = ok;
            var token = new byte[8];
            if (ok)
            {
                new RNGCryptoServiceProvider().GetBytes(token);
            }
            reply.AuthenticationData = token;
            return reply.Encode();
        }

        /// <summary>
        /// Hash = SHA-256(PIN(u32 BE) + Salt) または SHA-256(UTF-8 パスワード + Salt)。
        /// </summary>
        private bool HashMatches(byte[] i_salt, byte[] i_hash)
        {
            var candidates = new List<byte[]> { Encoding.UTF8.GetBytes(m_state.AdminPassword) };
            uint pin;
            if (uint.TryParse(m_state.AdminPassword, out pin))
            {
                candidates.Add(new CpcaUnsignedLong(pin).Encode());
            }
            using (var sha = new SHA256Managed())
            {
                return candidates.Any(d => sha.ComputeHash(d.Concat(i_salt).ToArray()).SequenceEqual(i_hash));
            }
        }

        /// <summary>
        /// 要求と同じ種類の応答パケット(RX)を作ります。オペレーションIDとブロック番号は要求のまま。
        /// </summary>
        private static CpcaPacket Reply(CpcaPacket i_request, ushort i_status)
        {
            var reply = (CpcaPacket)Activator.CreateInstance(i_request.GetType());
            reply.TxRx = CpcaPacket.Direction.RX;
            reply.BlockNumber = i_request.BlockNumber;
            reply.FlagRequestReply = false;
            reply.FlagReply = true;
            reply.StatusCode = i_status;
            return reply;
        }

        private static byte[] StatusOnly(CpcaPacket i_request, ushort i_status)
        {
            var header = new byte[HEADER_LENGTH];
            Array.Copy(i_request.Encode(), header, HEADER_LENGTH);
            return StatusOnly(header, i_status);
        }

        /// <summary>
        /// データなしの応答(エラー用)。要求ヘッダの REPLY フラグを立て、データ長 0 とステータスを入れます。
        /// </summary>
        private static byte[] StatusOnly(byte[] i_request, ushort i_status)
        {
            var reply = new byte[HEADER_LENGTH];
            Array.Copy(i_request, reply, HEADER_LENGTH);
            reply[3] = 0x01;
            reply[8] = 0;
            reply[9] = 0;
            reply[18] = (byte)(i_status >> 8);
            reply[19] = (byte)i_status;
            return reply;
        }

        #endregion

        #region Notification profiles

        private int AddProfile(CpcaStructNotificationProfile i_profile)
        {
            IPEndPoint endPoint = i_profile.IpEndPoint;
            // 別のPC(別アドレス)が登録したら、前のクライアントにセッション切断を知らせる
            foreach (var old in m_state.Profiles.Where(p => !p.IpEndPoint.Address.Equals(endPoint.Address)).ToList())
            {
                Log("profile: {0} replaced by {1}; session disconnect", old.IpEndPoint, endPoint);
                SendApex(APEX_SESSION_DISCONNECT, old.IpEndPoint.Address);
                m_state.Profiles.Remove(old);
            }
            m_state.Profiles.RemoveAll(p => p.IpEndPoint.Address.Equals(endPoint.Address));
            m_state.Profiles.Add(i_profile);
            Log("profile: added {0} (events {1})", endPoint, string.Join(",", i_profile.GetEvents()));
            return m_state.Profiles.Count - 1;
        }

        private int DeleteProfile(CpcaStructNotificationProfile i_profile)
        {
            int index = m_state.Profiles.FindIndex(p => p.IpEndPoint.Equals(i_profile.IpEndPoint));
            if (0 <= index)
            {
                m_state.Profiles.RemoveAt(index);
            }
            Log("profile: deleted {0}", i_profile.IpEndPoint);
            return Math.Max(index, 0);
        }

        #endregion

        #region State changes (also used by the console)

        /// <summary>
        /// トレイを開き(状態7)、OpenSeconds 秒後に閉じます(状態10)。それぞれでイベント185。
        /// </summary>
        public void OpenTray(Tray i_tray)
        {
            SetTrayState(i_tray, (byte)CpcaID.InputTrayState.TRAY_OPEN);
            var timer = new Timer(_ =>
            {
                lock (m_state.Lock)
                {
                    if ((byte)CpcaID.InputTrayState.TRAY_OPEN == i_tray.State)
                    {
                        SetTrayState(i_tray, (byte)CpcaID.InputTrayState.STANDBY);
                    }
                }
            });
            timer.Change(m_state.OpenSeconds * 1000, Timeout.Infinite);
            m_timers.Add(timer);
        }

        private readonly List<Timer> m_timers = new List<Timer>();

        public void SetTrayState(Tray i_tray, byte i_state)
        {
            i_tray.State = i_state;
            if (2 == i_state)
            {
                i_tray.Linger = 0;   // 空(EMPTY)を知らせるトレイは同じイベントで残量なし
            }
            Log("tray {0}: state {1}", i_tray.Alias, i_state);
            SendEvents(new List<CpcaAttribute> { Cpca.BuildTrayEvent(i_tray) });
        }

        public void SetLinger(Tray i_tray, byte i_linger)
        {
            i_tray.Linger = i_linger;
            Log("tray {0}: linger {1}", i_tray.Alias, i_linger);
            SendEvents(new List<CpcaAttribute> { Cpca.BuildTrayEvent(i_tray) });
        }

        /// <summary>
        /// メディアライブラリが変わったことを知らせます (CPCA 197 と APEX 849)。
        /// </summary>
        public void SendLibraryChanged()
        {
            SendEvents(new List<CpcaAttribute> { new CpcaEvent00197_ReportMediumLibraryChanged() });
            SendApex(APEX_MEDIALIB_UPDATE);
        }

        /// <summary>
        /// 自動調整の結果をトレイの用紙の EngineParameters2 (調整値のスロット) に保存し、197 + APEX 849 を送ります。
        /// スロットはプログラムと同じ MediaParamConst.PARAM_TABLE で決まります。
        /// </summary>
        public void StoreAdjustment(Tray i_tray, IDictionary<MediaConcierge.MediaParamConst.ADJ_PARAM, short> i_deltas)
        {
            Medium medium = null == i_tray.Assigned ? null : m_state.FindMedium(i_tray.Assigned.LocalId, i_tray.Assigned.OriginalId);
            if (null == medium)
            {
                Log("tray {0}: no medium to store the adjustment", i_tray.Alias);
                return;
            }
            short engine = MediaConcierge.MediaParamConst.DeviceListTable[m_state.DeviceName];
            for (int slot = 0; slot < MediaConcierge.MediaParamConst.PARAM_TABLE.GetLength(0); slot++)
            {
                short delta;
                if (!i_deltas.TryGetValue(MediaConcierge.MediaParamConst.PARAM_TABLE[slot, engine], out delta))
                {
                    continue;
                }
                while (medium.Parameters2.Count <= slot)
                {
                    medium.Parameters2.Add(0);
                }
                medium.Parameters2[slot] = Math.Min(MediaConcierge.MediaParamConst.MAX_VALUES[slot, engine],
                    Math.Max(MediaConcierge.MediaParamConst.MIN_VALUES[slot, engine], (short)(medium.Parameters2[slot] + delta)));
                Log("medium {0}/{1}: EngineParameters2[{2}] ({3}) = {4}", medium.LocalId, medium.OriginalId, slot,
                    MediaConcierge.MediaParamConst.PARAM_TABLE[slot, engine], medium.Parameters2[slot]);
            }
            foreach (var t in m_state.Trays.Where(t => null != t.Assigned && t.Assigned.LocalId == medium.LocalId && t.Assigned.OriginalId == medium.OriginalId))
            {
                t.Assigned = medium.Clone();
            }
            SendLibraryChanged();
        }

        #endregion

        #region Events

        /// <summary>
        /// Notify (op 10) を登録された全エンドポイントへ UDP で送ります。
        /// </summary>
        public void SendEvents(IList<CpcaAttribute> i_events)
        {
            byte[] packet = Cpca.EncodeNotify(i_events);
            string ids = string.Join(",", i_events.Select(e => e.AttributeId));
            using (var udp = new UdpClient())
            {
                foreach (var profile in m_state.Profiles)
                {
                    IPEndPoint target = Target(profile.IpEndPoint);
                    try
                    {
                        udp.Send(packet, packet.Length, target);
                        Log("event {0} -> {1}", ids, target);
                    }
                    catch (SocketException e)
                    {
                        Log("event {0} -> {1}: {2}", ids, target, e.Message);
                    }
                }
            }
            if (0 == m_state.Profiles.Count)
            {
                Log("event {0}: no notification profile registered", ids);
            }
        }

        /// <summary>
        /// APEX パケット (8バイト: [2..3]=0x6969, [6..7]=ID) を登録先アドレスの TCP 29943 へ送ります。
        /// </summary>
        public void SendApex(ushort i_id)
        {
            var addresses = m_state.Profiles.Select(p => Target(p.IpEndPoint).Address).Distinct().ToList();
            if (0 == addresses.Count)
            {
                addresses.Add(IPAddress.Loopback);
            }
            addresses.ForEach(a => SendApex(i_id, a));
        }

        public void SendApex(ushort i_id, IPAddress i_address)
        {
            IPAddress address = Target(new IPEndPoint(i_address, 0)).Address;
            var packet = new byte[] { 0, 0, 0x69, 0x69, 0, 0, (byte)(i_id >> 8), (byte)i_id };
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(address, APEX_PORT);
                        client.GetStream().Write(packet, 0, packet.Length);
                        Thread.Sleep(200);
                    }
                    Log("apex {0} -> {1}:{2}", i_id, address, APEX_PORT);
                }
                catch (Exception e)
                {
                    Log("apex {0} -> {1}:{2}: {3}", i_id, address, APEX_PORT, e.Message);
                }
            });
        }

        private static IPEndPoint Target(IPEndPoint i_endPoint)
        {
            return IPAddress.Any.Equals(i_endPoint.Address) ? new IPEndPoint(IPAddress.Loopback, i_endPoint.Port) : i_endPoint;
        }

        #endregion

        public static void Log(string i_format, params object[] i_args)
        {
            Console.WriteLine("[engine {0:HH:mm:ss}] {1}", DateTime.Now, string.Format(i_format, i_args));
        }
    }
}

/*
 * Collects shared helpers: localized text, fonts and help paths; resolving the engine address;
 * reading engine attributes over CPCA Get2; probing and opening TUIF and MiRA connections and
 * registering for APEX media-library events; and media and auto-adjustment checks. Instances have
 * no fields, so every new CommonFunctions() shares the static engine address and the cached device
 * name and serial number. Each network call resolves its target through getEngineIpAddress, where
 * the address file wins over the value from setEngineIpAddress. Changing that value drops both
 * caches, so the next lookup queries the new engine.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.EventListener;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace MediaConcierge
{
    /// <summary>
    /// アプリケーション共通関数
    /// （文言取得、接続先エンジン情報、TUIF/MiRAポート、用紙・調整の判定など）
    /// </summary>
    public class CommonFunctions
    {
        /// <summary>コントローラー世代：XPT1（iPC800/iPC910/iPC10K/iPC10010）</summary>
        public const int Gen_XPT1 = 1;
        /// <summary>コントローラー世代：XPT2（iPV10K/iPC270）</summary>
        public const int Gen_XPT2 = 2;
        /// <summary>コントローラー世代：不明（デバイス名が取得できない）</summary>
        private const int Gen_UNKNOWN = 0;

        /// <summary>自動調整：実行可能</summary>
        public const int CE_OK = 0;
        /// <summary>自動調整：実行不可</summary>
        public const int CE_NG = 1;

        /// <summary>
        /// カスタムサイズのチェック結果
        /// </summary>
        public enum CUSTUM_SIZE_ERR
        {
            /// <summary>
            /// UNKNOWN covers both a unit type other than 0 or 1 and an engine whose maximum width
            /// or length reads as 0.
            /// </summary>
            UNKNOWN,
            OK,
            OUTOFRANGE_WIDTH,
            OUTOFRANGE_LENGTH,
        }

        /// <summary>Fiery上で動作する場合のエンジンアドレスファイル</summary>
        private const string FIERY_ENGINE_ADDR_FILE = "E:\\EFI\\server\\config_files\\engineAddr";

        /// <summary>TUIFコマンドポート / ステータスポート</summary>
        private const int TUIF_CMD_PORT = 20000;
        private const int TUIF_STS_PORT = 20010;

        /// <summary>APEXイベント受信ポート（本PC側、EngineEventReceiver）</summary>
        private const int APEX_RECV_PORT = 29943;
        /// <summary>APEXパケット識別子</summary>
        private const ushort APEX_PACKET_ID = 0x6969;
        /// <summary>MiRAポート（エンジン側）の既定値。アプリケーション設定 "MiRAPort" で変更できる</summary>
        private const int MIRA_PORT_DEFAULT = 29944;

        /// <summary>ポート確認の接続タイムアウト(ms)</summary>
        private const int PORT_CHECK_TIMEOUT = 1000;

        /// <summary>用紙坪量の区分（g/m2 の下限・上限）。Type1の原型用紙はこの区分ごとにある</summary>
        private static readonly short[,] WEIGHT_TABLE =
        {
            {  52,  63 },
            {  64,  79 },
            {  80, 105 },
            { 106, 135 },
            { 136, 163 },
            { 164, 220 },
            { 221, 256 },
            { 257, 300 },
            { 301, 350 },
            { 351, 400 },
        };

        // 接続先エンジンのIPアドレス（setEngineIpAddressで設定）
        private static IPAddress engineIpAddress;
        // エンジンから取得したデバイス名・シリアル番号（接続先ごとにキャッシュ）
        private static string cachedDeviceName;
        /// <summary>
        /// Cached values last until setEngineIpAddress changes the address; failed lookups are
        /// never stored, so a later call queries again.
        /// </summary>
        private static string cachedSerialNumber;
        /// <summary>
        /// Guards the caches and the address write; Get2 queries run outside the lock, so two
        /// threads may both query and the later store wins.
        /// </summary>
        private static readonly object cacheLock = new object();

        #region 文言・フォント・コントロール

        /// <summary>
        /// メッセージIDから現在の言語の文言を取得する
        /// </summary>
        /// <param name="messageID">メッセージID（MCT_*）</param>
        /// <returns>文言（未定義の場合は "#"+ID）</returns>
        public string GetMessageFromMessage_ID(string messageID)
        {
            // A new Localize is created per call; the lookup and its fallback text come from
            // localizedString.
            return new Localize().localizedString(messageID);
        }

        /// <summary>
        /// 表示言語に合わせた画面用フォントを返す
        /// </summary>
        /// <param name="baseFont">元のフォント（サイズとスタイルを引き継ぐ）</param>
        public Font getFormFont(Font baseFont)
        {
            string familyName;
            // Only whole culture names match, so a neutral "ja" or any other culture gets the
            // default family.
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "ja-JP":
                    familyName = "Meiryo UI";
                    break;
                case "zh-CN":
                    familyName = "Microsoft YaHei UI";
                    break;
                case "zh-TW":
                    familyName = "Microsoft JhengHei UI";
                    break;
                case "ko-KR":
                    familyName = "Malgun Gothic";
                    break;
                default:
                    familyName = "Segoe UI";
                    break;
            }
            // Returns a new Font on each call; only the family changes, while size and style come
            // from baseFont.
            return new Font(familyName, baseFont.Size, baseFont.Style);
        }

        /// <summary>
        /// 画面とその全コントロールに言語別のフォントを設定する（新規の画面用）
        /// </summary>
        public void SetFormFont(Control top)
        {
            // One Font instance is assigned to the top control and to every descendant.
            Font font = getFormFont(Control.DefaultFont);
            top.Font = font;
            foreach (Control c in GetAllControls(top))
            {
                if (c != null)
                {
                    c.Font = font;
                }
            }
        }

        /// <summary>
        /// 指定コントロール配下の全コントロールを（入れ子も含めて）返す
        /// </summary>
        public Control[] GetAllControls(Control top)
        {
            // Depth-first pre-order: each child is added before its own descendants, e.g. form →
            // panel → button yields [panel, button].
            List<Control> controls = new List<Control>();
            foreach (Control child in top.Controls)
            {
                controls.Add(child);
                controls.AddRange(GetAllControls(child));
            }
            return controls.ToArray();
        }

        /// <summary>
        /// ヘルプ（HTML）を既定のブラウザで表示する
        /// </summary>
        /// <param name="helpPath">言語フォルダからの相対パス（例 "mlh_pp\\contents\\index.html"）</param>
        public void ShowHelp(string helpPath)
        {
            string path = GetHelpFilePath(helpPath);
            // A missing file is only logged; the user sees nothing.
            if (!File.Exists(path))
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "help file not found: " + path);
                return;
            }
            System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// 調整ヒント集（HTML）のパスを返す
        /// </summary>
        public string GetHintPath()
        {
            return GetHelpFilePath("mlh_hint\\contents\\index.html");
        }

        // 言語フォルダ内のヘルプファイルの絶対パス（区切り文字はOSに合わせる）
        private string GetHelpFilePath(string helpPath)
        {
            // Backslashes become the platform separator; on Windows the path is unchanged.
            return new Localize().HelpStrPath(helpPath).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 未処理例外発生時の処理：エンジンとの接続断として通信エラー画面を表示する
        /// </summary>
        public void CatchEngineOff()
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "CatchEngineOff: unhandled exception");
            // The address comes from the address file or the last set value; with neither, a null
            // local address is handed to the error form.
            IPAddress serverIp = getServerIpAddressByEngineIP(getEngineIpAddress(FIERY_ENGINE_ADDR_FILE));
            // The error form is modal and disposed when closed, so this call blocks until the user
            // dismisses it.
            using (FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, serverIp))
            {
                frmNWError.ShowDialog();
            }
        }

        #endregion

        #region 接続先IPアドレス

        /// <summary>
        /// 接続先エンジンのIPアドレスを返す。
        /// Fiery上ではアドレスファイルから読み、それ以外は setEngineIpAddress で設定された値を返す
        /// </summary>
        /// <param name="fieryAddrFile">Fieryのエンジンアドレスファイル</param>
        public IPAddress getEngineIpAddress(string fieryAddrFile)
        {
            // The file's presence alone selects it; its trimmed text must parse as an address, or
            // IPAddress.Parse throws FormatException to the caller.
            if (File.Exists(fieryAddrFile))
            {
                return IPAddress.Parse(File.ReadAllText(fieryAddrFile).Trim());
            }
            // Null until setEngineIpAddress has been called with an address.
            return engineIpAddress;
        }

        /// <summary>
        /// 接続先エンジンのIPアドレスを設定する
        /// </summary>
        public void setEngineIpAddress(IPAddress ipAddress)
        {
            lock (cacheLock)
            {
                // Static object.Equals handles null on either side and compares addresses by
                // value, so setting the same address keeps both caches.
                if (!Equals(engineIpAddress, ipAddress))
                {
                    cachedDeviceName = null;
                    cachedSerialNumber = null;
                }
                engineIpAddress = ipAddress;
            }
        }

        /// <summary>
        /// エンジンと通信するための本PC側のIPアドレスを返す
        /// </summary>
        public IPAddress getServerIpAddressByEngineIP(IPAddress engineIp)
        {
            // Null input returns null without asking the listener for a local address.
            if (engineIp == null)
            {
                return null;
            }
            return UdpEventListener.GetLocalIPAddress(engineIp);
        }

        /// <summary>
        /// デバッグ用の接続先エンジン一覧（TargetIPAddress.txt：1行に "IPアドレス,コメント,既定フラグ"）
        /// </summary>
        public List<TargetIPAddress> setTargetIPAddressList()
        {
            List<TargetIPAddress> list = new List<TargetIPAddress>();
            // The relative file name resolves against the current working directory; a missing
            // file gives an empty list.
            if (File.Exists("TargetIPAddress.txt"))
            {
                foreach (string line in File.ReadAllLines("TargetIPAddress.txt", Encoding.UTF8))
                {
                    // Lines are split at every comma, so a comment containing a comma is cut at
                    // its first one. Lines with fewer than three fields or an unparsable address
                    // are skipped. Example: "<addr>, lab ,1" gives comment "lab" and flag 1; a
                    // flag of "2" or "yes" becomes 0.
                    string[] items = line.Split(',');
                    IPAddress address;
                    if (items.Length >= 3 && IPAddress.TryParse(items[0].Trim(), out address))
                    {
                        list.Add(new TargetIPAddress(address, items[1].Trim(), items[2].Trim() == "1" ? 1 : 0));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// デバッグモード（デバッグビルドで1）
        /// </summary>
        public int getDEBUGmode()
        {
            return new CommonFunctionsDebug().GetBuildMode();
        }

        #endregion

        #region エンジン情報（CPCA Get2）

        /// <summary>
        /// デバイス名（CPCA 1083 ProductName）を返す。
        /// エンジンに接続できない場合は null、通信エラーの場合は "UNKNOWN"
        /// </summary>
        public string getDeviceName()
        {
            // A cache hit returns without a network call; a miss releases the lock before
            // querying.
            lock (cacheLock)
            {
                if (cachedDeviceName != null)
                {
                    return cachedDeviceName;
                }
            }
            try
            {
                var attribute = (CpcaWrapper.CpcaAtt01083_ProductName)GetAttributeByGet2(
                    (uint)CpcaWrapper.CpcaID.ObjectHandle.SUPERVISOR, CpcaWrapper.CpcaAtt01083_ProductName.ID);
                // A missing attribute or non-OK status returns DEVICE_NAME_UNKNOWN without caching
                // it.
                if (attribute == null)
                {
                    return EngineInfo.DEVICE_NAME_UNKNOWN;
                }
                // Strips trailing NUL padding and spaces, e.g. "ABC\0\0 " becomes "ABC"; the
                // trimmed text is what gets cached.
                string deviceName = attribute.Text.TrimEnd('\0', ' ');
                lock (cacheLock)
                {
                    cachedDeviceName = deviceName;
                }
                return deviceName;
            }
            catch (SocketException e)
            {
                // エンジンに接続できない
                Console.WriteLine("getDeviceName: " + e.Message);
                // SocketException means the engine was not reached and yields null, which callers
                // can tell apart from UNKNOWN; this catch must stay ahead of the general one.
                return null;
            }
            catch (Exception e)
            {
                // 接続後の通信エラー
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "getDeviceName: " + e.Message);
                return EngineInfo.DEVICE_NAME_UNKNOWN;
            }
        }

        /// <summary>
        /// シリアル番号（CPCA 1093 DeviceNumber2 の本体のデバイスナンバー）を返す。取得できない場合は null
        /// </summary>
        public string getDeviceSerialNumber()
        {
            lock (cacheLock)
            {
                if (cachedSerialNumber != null)
                {
                    return cachedSerialNumber;
                }
            }
            try
            {
                var attribute = (CpcaWrapper.CpcaAtt01093_DeviceNumber2)GetAttributeByGet2(
                    (uint)CpcaWrapper.CpcaID.ObjectHandle.SUPERVISOR, CpcaWrapper.CpcaAtt01093_DeviceNumber2.ID);
                // A missing or empty list returns null without caching.
                if (attribute == null || attribute.Count == 0)
                {
                    return null;
                }
                // Starts from the first entry and takes the first entry whose Type is MAIN
                // instead; with entries [option, main], the main unit's number is returned.
                string serialNumber = attribute[0].DeviceNumber;
                for (int i = 0; i < attribute.Count; i++)
                {
                    if (attribute[i].Type == (byte)CpcaWrapper.CpcaID.DeviceType.MAIN)
                    {
                        serialNumber = attribute[i].DeviceNumber;
                        break;
                    }
                }
                lock (cacheLock)
                {
                    cachedSerialNumber = serialNumber;
                }
                return serialNumber;
            }
            catch (Exception e)
            {
                // Every failure, including an unreachable engine, gives null here, unlike
                // getDeviceName.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "getDeviceSerialNumber: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 接続先のコントローラー世代を返す（Gen_XPT1 / Gen_XPT2）
        /// </summary>
        public int GetDeviceGen()
        {
            // Goes through getDeviceName, so an uncached call costs one Get2 round trip.
            string deviceName = getDeviceName();
            if (deviceName == EngineInfo.DEVICE_NAME_A388 || deviceName == EngineInfo.DEVICE_NAME_A388X
                || deviceName == EngineInfo.DEVICE_NAME_A394 || deviceName == EngineInfo.DEVICE_NAME_A394Q)
            {
                return Gen_XPT1;
            }
            if (deviceName == EngineInfo.DEVICE_NAME_A365 || deviceName == EngineInfo.DEVICE_NAME_E339YK)
            {
                return Gen_XPT2;
            }
            // Null, UNKNOWN and any unlisted name end here with 0; Gen_UNKNOWN is private, so
            // callers can only compare against Gen_XPT1 and Gen_XPT2.
            return Gen_UNKNOWN;
        }

        /// <summary>
        /// 管理者IDが本体に登録されているか（CPCA 1060 ManagementPrivileged）
        /// </summary>
        public bool CheckAdminRegistered()
        {
            try
            {
                var attribute = (CpcaWrapper.CpcaAtt01060_ManagementPrivileged)GetAttributeByGet2(
                    (uint)CpcaWrapper.CpcaID.ObjectHandle.SUPERVISOR, CpcaWrapper.CpcaAtt01060_ManagementPrivileged.ID);
                // A missing attribute counts as not registered, as does any exception below.
                return attribute != null
                    && attribute.Value != (byte)CpcaWrapper.CpcaID.ManagementPrivilege.ADMINISTRATOR_UNREGISTERED;
            }
            catch (Exception e)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CheckAdminRegistered: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// センシングユニット（インライン読取りユニット）が接続されているか（CPCA 2297 FinisherInfo2）
        /// </summary>
        public bool CheckSensingUnitConnected()
        {
            try
            {
                // Queries PRINTER_FIRST rather than SUPERVISOR and is not cached, so each call,
                // including each CanExecute check, makes one round trip.
                var attribute = (CpcaWrapper.CpcaAtt02297_FinisherInfo2)GetAttributeByGet2(
                    (uint)CpcaWrapper.CpcaID.ObjectHandle.PRINTER_FIRST, CpcaWrapper.CpcaAtt02297_FinisherInfo2.ID);
                if (attribute != null)
                {
                    for (int i = 0; i < attribute.Count; i++)
                    {
                        // The first entry whose FinisherType is SENSING_UNIT returns true; an
                        // empty list falls through to false.
                        if (attribute[i].FinisherType == (byte)CpcaWrapper.CpcaID.FinisherType.SENSING_UNIT)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CheckSensingUnitConnected: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// 用紙ライブラリ（Type2）のエンジン関数1にサイズ情報を持てるか
        /// （持てない機種ではサイズをエンジン関数2に保管する）
        /// </summary>
        public bool IsSupportedType2WithSize()
        {
            // A null name (engine unreachable) is replaced by DEVICE_NAME_UNKNOWN so the key is
            // never null; only names listed in DeviceNameIdxTable give true.
            return EngineInfo.DeviceNameIdxTable.ContainsKey(getDeviceName() ?? EngineInfo.DEVICE_NAME_UNKNOWN);
        }

        /// <summary>
        /// 現在の表示言語の文字コードに対応するCPCAコードセット（用紙名用）
        /// </summary>
        public ushort GetCPCACodeSet()
        {
            // Takes the ANSI code page of the UI culture, e.g. 932 for ja-JP, and converts that
            // Encoding to a CPCA code set.
            Encoding encoding = Encoding.GetEncoding(CultureInfo.CurrentUICulture.TextInfo.ANSICodePage);
            return CodeSet.EncodingToCodeSet(encoding);
        }

        // エンジンに Get2 を送り、指定オブジェクトの属性を取得する（無い場合は null）
        private CpcaAttribute GetAttributeByGet2(uint objectHandle, ushort attributeId)
        {
            CpcaWrapper.CpcaGet2 get2 = new CpcaWrapper.CpcaGet2();
            get2.SeparationSize = 0xFFFF;
            // One object handle and one attribute ID per request, so the reply holds at most the
            // single attribute looked up below.
            get2.AddObjectHandle(objectHandle);
            get2.AddAttributeId(attributeId);

            // Exceptions from GetTcpResponse are not caught here; each public caller catches them.
            IList<CpcaPacket> packetList = get2.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap,
                getEngineIpAddress(FIERY_ENGINE_ADDR_FILE));
            // Only the first reply packet is read; an empty reply or a non-OK status gives null.
            if (packetList.Count == 0 || packetList[0].StatusCode != (ushort)CpcaWrapper.CpcaID.StatusCode.OK)
            {
                return null;
            }

            // The reply is regrouped as object handle → attribute ID → attribute; both lookups
            // must hit for a non-null result.
            IDictionary<uint, IDictionary<ushort, CpcaAttribute>> objects =
                ((CpcaWrapper.CpcaGet2)packetList[0]).ToDictionary(CpcaWrapper.CpcaIdTypeMap.AttributeMap);
            IDictionary<ushort, CpcaAttribute> attributes;
            CpcaAttribute attribute;
            if (objects.TryGetValue(objectHandle, out attributes) && attributes.TryGetValue(attributeId, out attribute))
            {
                return attribute;
            }
            return null;
        }

        #endregion

        #region TUIF / MiRA ポート

        /// <summary>
        /// TUIFのコマンドポート・ステータスポートが開いているか（TCP接続で確認）
        /// </summary>
        public bool CheckTUIFPortsOpened()
        {
            IPAddress engineIp = getEngineIpAddress(FIERY_ENGINE_ADDR_FILE);
            // && short-circuits, so the status port is probed only if the command port connects;
            // each probe waits up to 1000 ms, about 2 s at worst.
            return IsPortOpened(engineIp, TUIF_CMD_PORT) && IsPortOpened(engineIp, TUIF_STS_PORT);
        }

        /// <summary>
        /// MiRAポートが開いているか（XPT1のみ。TCP接続で確認）
        /// </summary>
        public bool CheckMiRAPortsOpened()
        {
            // The port comes from the "MiRAPort" setting or defaults to 29944.
            return IsPortOpened(getEngineIpAddress(FIERY_ENGINE_ADDR_FILE), GetMiRAPort());
        }

        /// <summary>
        /// TUIFのコマンド・ステータスの接続を開く（両方開くか、キャンセルされるまで繰り返す）
        /// </summary>
        public void connectTUIFPort(CancellationToken token)
        {
            TUIFWrapper.TUIFWrapper tuif = new TUIFWrapper.TUIFWrapper();
            string engineIp = getEngineIpAddress(FIERY_ENGINE_ADDR_FILE).ToString();

            // Only the side that is down is reopened, so a command connection that succeeded
            // survives a retry of the status port.
            while (!token.IsCancellationRequested)
            {
                if (!tuif.isConnectedCmdPort())
                {
                    tuif.openTUIFCmdConnection2(engineIp);
                }
                if (!tuif.isConnectedStsPort())
                {
                    tuif.openTUIFStatsConnection2(engineIp);
                }
                if (tuif.isConnectedCmdPort() && tuif.isConnectedStsPort())
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "TUIF connected");
                    return;
                }
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "TUIF connection failed. retry");
                // Cancellation is checked only at the loop top, so it takes effect after the
                // current connect attempts and up to one 1 s sleep; a cancelled call returns
                // without logging success.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// TUIFの接続を閉じる
        /// </summary>
        public void disconnectTUIFPort()
        {
            TUIFWrapper.TUIFWrapper tuif = new TUIFWrapper.TUIFWrapper();
            // Each side is closed only if reported connected, so calling this with nothing open
            // does nothing.
            if (tuif.isConnectedCmdPort())
            {
                tuif.closeTUIFCmdConnection2();
            }
            if (tuif.isConnectedStsPort())
            {
                tuif.closeTUIFStatsConnection2();
            }
        }

        /// <summary>
        /// 用紙ライブラリ更新通知（APEX MedialibUpdate）の送信先として本PCをエンジンに登録する（XPT1のみ）。
        /// MiRAポートへ APEX パケット（[2..3]=0x6969, [4..5]=受信ポート, [6..7]=849）を送り、同じIDの応答で成功
        /// </summary>
        public bool registerMediaLibUpdateEvent()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // Connect has no explicit timeout; ReceiveTimeout of 10 s bounds each Read,
                    // and a timeout surfaces as an IOException caught below, returning false.
                    client.Connect(getEngineIpAddress(FIERY_ENGINE_ADDR_FILE), GetMiRAPort());
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();

                    // Fields are big-endian 16-bit values and bytes 0–1 stay 0: 0x6969 fills bytes
                    // 2–3 with 0x69, 0x69, and port 29943 (0x74F7) fills bytes 4–5 with 0x74,
                    // 0xF7.
                    byte[] request = new byte[8];
                    SetUInt16(request, 2, APEX_PACKET_ID);
                    SetUInt16(request, 4, APEX_RECV_PORT);
                    SetUInt16(request, 6, (ushort)EngineEventReceiver.ApexComID.MedialibUpdate);
                    stream.Write(request, 0, request.Length);

                    byte[] reply = new byte[8];
                    int read = 0;
                    // Read may return fewer bytes than asked, so this loops until 8 bytes arrive;
                    // a 0 return means the peer closed early, and registration counts as failed.
                    while (read < reply.Length)
                    {
                        int count = stream.Read(reply, read, reply.Length - read);
                        if (count == 0)
                        {
                            return false;
                        }
                        read += count;
                    }
                    // Only the packet ID and command ID are compared; bytes 0–1 and 4–5 of the
                    // reply are ignored.
                    return GetUInt16(reply, 2) == APEX_PACKET_ID
                        && GetUInt16(reply, 6) == (ushort)EngineEventReceiver.ApexComID.MedialibUpdate;
                }
            }
            catch (Exception e)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "registerMediaLibUpdateEvent: " + e.Message);
                return false;
            }
        }

        // MiRAポート番号（アプリケーション設定 "MiRAPort"）
        private static int GetMiRAPort()
        {
            int port;
            // A missing or non-integer setting falls back to 29944, while "30000" gives 30000; the
            // parsed value is not range-checked.
            return int.TryParse(ConfigurationManager.AppSettings["MiRAPort"], out port) ? port : MIRA_PORT_DEFAULT;
        }

        // TCP接続できるかどうか
        private static bool IsPortOpened(IPAddress address, int port)
        {
            if (address == null)
            {
                return false;
            }
            try
            {
                // The socket uses the address's family, so both IPv4 and IPv6 targets get a
                // matching socket.
                using (TcpClient client = new TcpClient(address.AddressFamily))
                {
                    // Wait(1000) returns false on timeout, and the using block disposes the
                    // socket. A refused connection faults the task, so Wait throws
                    // AggregateException and the catch returns false.
                    return client.ConnectAsync(address, port).Wait(PORT_CHECK_TIMEOUT) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes big-endian: 0x1234 becomes buffer[index] = 0x12 and buffer[index + 1] = 0x34;
        /// GetUInt16 reverses this.
        /// </summary>
        private static void SetUInt16(byte[] buffer, int index, ushort value)
        {
            buffer[index] = (byte)(value >> 8);
            buffer[index + 1] = (byte)value;
        }

        private static ushort GetUInt16(byte[] buffer, int index)
        {
            return (ushort)((buffer[index] << 8) | buffer[index + 1]);
        }

        /// <summary>
        /// CPCAのトレイIDをTUIFのデッキIDに変換する
        /// </summary>
        public TUIFWrapper.YZ_CAST_ENUM GetTuifDeckID(byte trayID)
        {
            // Any tray ID not listed, including unknown ones, maps to YZ_CAST_NONE_E.
            switch (trayID)
            {
                case (byte)Constants.TrayIdList.TRAY_ID_MANUAL: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_MULTI_E;
                case (byte)Constants.TrayIdList.TRAY_ID_DRW1: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_CST1_E;
                case (byte)Constants.TrayIdList.TRAY_ID_DRW2: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_CST2_E;
                case (byte)Constants.TrayIdList.TRAY_ID_DRW3: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_CST3_E;
                case (byte)Constants.TrayIdList.TRAY_ID_DK1: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_DECK1_E;
                case (byte)Constants.TrayIdList.TRAY_ID_DK2: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_DECK2_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ODK1: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_OPTDECK1_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ODK2: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_OPTDECK2_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ODK3: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_OPTDECK3_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ODK4: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_OPTDECK4_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ODK5: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_OPTDECK5_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ODK6: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_OPTDECK6_E;
                // EMB, LF and ENVL map to the post-inserter and the inserter 1 and 2 decks, the
                // same three trays CanPrintFromTheDeck rejects.
                case (byte)Constants.TrayIdList.TRAY_ID_EMB: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_POSTINSERTER_E;
                case (byte)Constants.TrayIdList.TRAY_ID_LF: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_INSERTER1_E;
                case (byte)Constants.TrayIdList.TRAY_ID_ENVL: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_INSERTER2_E;
                case (byte)Constants.TrayIdList.TRAY_ID_EFD: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_EFD_E;
                default: return TUIFWrapper.YZ_CAST_ENUM.YZ_CAST_NONE_E;
            }
        }

        /// <summary>
        /// 指定トレイからチャートを印刷できるか（インサーターからは印刷できない）
        /// </summary>
        public bool CanPrintFromTheDeck(byte trayID)
        {
            // Only these three IDs are rejected; every other value, including unknown IDs, returns
            // true.
            return trayID != (byte)Constants.TrayIdList.TRAY_ID_EMB
                && trayID != (byte)Constants.TrayIdList.TRAY_ID_LF
                && trayID != (byte)Constants.TrayIdList.TRAY_ID_ENVL;
        }

        #endregion

        #region 用紙・自動調整

        /// <summary>
        /// 2次転写電圧の自動調整が実行できる用紙か（センシングユニットが必要）
        /// </summary>
        public int CanExecuteAutoAdj2ndTransV(Media media)
        {
            // The media is checked first, so unsuitable media returns CE_NG without querying the
            // engine.
            if (!IsSensingMedia(media) || !CheckSensingUnitConnected())
            {
                return CE_NG;
            }
            return CE_OK;
        }

        /// <summary>
        /// 画像位置の自動調整が実行できる用紙か（両面チャートを読むため両面印刷できること）
        /// </summary>
        public int CanExecuteAutoAdjImagePosition(Media media)
        {
            // The local checks run first; the sensing-unit query is the only network call and runs
            // last.
            if (!IsSensingMedia(media) || !EngineInfo.CanExecuteDuplexPrint(media) || !CheckSensingUnitConnected())
            {
                return CE_NG;
            }
            return CE_OK;
        }

        // センシングユニットで読み取れる用紙か（タブ紙・封筒・ラベル・OHP・透明/半透明は不可）
        private bool IsSensingMedia(Media media)
        {
            // Null media counts as unreadable, so both CanExecute methods return CE_NG for null.
            return media != null && media.Shape != Media.Shape_Tab && media.Shape != Media.Shape_Envelope
                && media.Surface != Media.Surface_Label && media.Surface != Media.Surface_OHP
                && media.Color != Media.Color_Clear && media.Color != Media.Color_Translucent;
        }

        /// <summary>
        /// 用紙にトレイの用紙サイズを反映した複製を作る（サイズ指定なしの用紙の場合）。
        /// トレイの用紙サイズはエンジンから取得し直す
        /// </summary>
        public Media MakeMediaFromMediaAndInputTraySize(Media media, byte trayID)
        {
            // Size 0 means no fixed size; only then is the tray's paper size fetched again from
            // the engine before copying.
            if (media != null && media.Size == 0)
            {
                new InputTrayListViewModel().getInstanceInputTrayList().updateInputTrayPaperSizeInfo(trayID);
            }
            return MakeMediaFromMediaAndInputTraySizeOnly(media, trayID);
        }

        /// <summary>
        /// 用紙にトレイの用紙サイズを反映した複製を作る（保持しているトレイ情報のみ使用）
        /// </summary>
        public Media MakeMediaFromMediaAndInputTraySizeOnly(Media media, byte trayID)
        {
            // Null media gives null; otherwise the fields are set on the object returned by Clone.
            Media result = media?.Clone();
            // Media with a nonzero size is returned as cloned; an unknown tray leaves Size at 0.
            if (result != null && result.Size == 0)
            {
                InputTray inputTray = new InputTrayListViewModel().getInstanceInputTrayList().getInputTray(trayID);
                if (inputTray != null)
                {
                    result.Size = inputTray.InputtrayPaperSize;
                    result.Width = inputTray.InputtrayPaperWidth;
                    result.Length = inputTray.InputtrayPaperLength;
                    result.Direction = inputTray.InputtrayPaperDirection;
                }
            }
            return result;
        }

        /// <summary>
        /// 用紙属性の変更で、給紙可能トレイの再判定が必要か
        /// </summary>
        public bool NeedsSetRegisterableInputTray(Media current, Media previous)
        {
            // True when any of size, width, length, direction, weight or shape differs; a change
            // of surface or color alone returns false.
            return current.Size != previous.Size || current.Width != previous.Width
                || current.Length != previous.Length || current.Direction != previous.Direction
                || current.Weight != previous.Weight || current.Shape != previous.Shape;
        }

        /// <summary>
        /// カスタムサイズ（不定形）の用紙か
        /// </summary>
        public bool IsCustomSize(Media media)
        {
            return media.Size == Media.Size_Custom;
        }

        /// <summary>
        /// 0.1mm単位の長さを 0.01inch単位に変換する
        /// </summary>
        public int convertMmToInch(short mm)
        {
            // Input is in 0.1 mm: 2970 × 100 / 254 = 1169.29 → 1169. The multiplication is done as
            // int, so no short value overflows.
            return (int)Math.Round(mm * 100 / 254.0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 0.01inch単位の長さを 0.1mm単位に変換する
        /// </summary>
        public int convertInchToMm(short inch)
        {
            // Example: 1169 × 254 / 100 = 2969.26 → 2969, so a round trip from 2970 loses 0.1 mm;
            // exact midpoints round away from zero.
            return (int)Math.Round(inch * 254 / 100.0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// カスタムサイズが接続機種の範囲内か
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="length">長さ</param>
        /// <param name="unitType">0:0.1mm単位 1:0.01inch単位</param>
        public CUSTUM_SIZE_ERR checkCustumSizeAllLimit(short width, short length, int unitType)
        {
            short minWidth, maxWidth, minLength, maxLength;
            // The limits come from EngineInfo in the unit chosen here, so width and length must
            // already be in the unit named by unitType.
            if (unitType == 0)
            {
                minWidth = EngineInfo.GetSupportedMinWidth_1_10mm();
                maxWidth = EngineInfo.GetSupportedMaxWidth_1_10mm();
                minLength = EngineInfo.GetSupportedMinHeight_1_10mm();
                maxLength = EngineInfo.GetSupportedMaxHeight_1_10mm();
            }
            else if (unitType == 1)
            {
                minWidth = EngineInfo.GetSupportedMinWidth_1_100inch();
                maxWidth = EngineInfo.GetSupportedMaxWidth_1_100inch();
                minLength = EngineInfo.GetSupportedMinHeight_1_100inch();
                maxLength = EngineInfo.GetSupportedMaxHeight_1_100inch();
            }
            else
            {
                return CUSTUM_SIZE_ERR.UNKNOWN;
            }

            // A zero maximum is treated as an unknown model, not as a limit.
            if (maxWidth == 0 || maxLength == 0)
            {
                // 機種不明
                return CUSTUM_SIZE_ERR.UNKNOWN;
            }
            // Bounds are inclusive, and width is tested first, so input out of range on both sides
            // reports OUTOFRANGE_WIDTH. With limits of 1000–3300, widths 1000 and 3300 pass and
            // 999 fails.
            if (width < minWidth || maxWidth < width)
            {
                return CUSTUM_SIZE_ERR.OUTOFRANGE_WIDTH;
            }
            if (length < minLength || maxLength < length)
            {
                return CUSTUM_SIZE_ERR.OUTOFRANGE_LENGTH;
            }
            return CUSTUM_SIZE_ERR.OK;
        }

        /// <summary>
        /// 坪量の区分番号を返す（区分外は -1）
        /// </summary>
        public int getWeightIndex(short weight)
        {
            // Rows are scanned in order with inclusive bounds and cover 52–400 without gaps, so
            // 105 → 2, 106 → 3, and 51 or 401 → -1.
            for (int i = 0; i < WEIGHT_TABLE.GetLength(0); i++)
            {
                if (WEIGHT_TABLE[i, 0] <= weight && weight <= WEIGHT_TABLE[i, 1])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 用紙と同じ表面性・形状・色の Type1（原型）用紙のオリジナルIDを、坪量区分ごとに返す（無い区分は0）
        /// </summary>
        public UInt16[] getType1Arr(Media media)
        {
            // One slot per weight row (10 slots), each 0 until filled.
            UInt16[] type1 = new UInt16[WEIGHT_TABLE.GetLength(0)];
            MediaCatalog catalogType1 = new MediaListViewModel().getInstanceMediaCatalogType1();
            foreach (Media prototype in catalogType1.getMediaList())
            {
                int index = getWeightIndex(prototype.Weight);
                // Only the first matching prototype in catalog order fills a slot; the media's own
                // weight is not used, so any weight row can be filled.
                if (index != -1 && type1[index] == 0
                    && prototype.Surface == media.Surface && prototype.Shape == media.Shape && prototype.Color == media.Color)
                {
                    type1[index] = prototype.OriginalID;
                }
            }
            return type1;
        }

        #endregion
    }
}

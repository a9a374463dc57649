/*
 * Models one media-library paper entry and carries it to and from the printer engine. The
 * constructor picks a MediaParam for the current device. setRegisterableInputTray derives the
 * feedable tray IDs from the device size limits and the per-tray rules in CanFeedFromTray, then
 * caches them for FeedableInfo and confirmTrayStateSetMediaOrNot. registerMediaToMediaLib packs
 * the entry with ToMediumLibrary3, sends it as a CPCA SetListElement over TCP, maps the returned
 * status and then refreshes the shared catalogs. CloneHelper supplies the deep copy behind Clone
 * and CopyAtribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace MediaConcierge
{
    /// <summary>
    /// 用紙（メディアライブラリの１件）
    /// エンジンの CpcaStructMediumLibrary3 に１対１で対応する
    ///   Medium(LocalID, OriginalID), BrandName(Name),
    ///   EngineParameters1 = Weight, Surface, Shape, Color, Size, Width, Length, Direction, Sukime, Uramen, EnvelopeFlap, Opt4
    ///   EngineParameters2 = Param（調整値）
    /// </summary>
    [Serializable]
    public class Media
    {
        /// <summary>メディアライブラリ操作</summary>
        public enum OPERATION_FOR_MEDIALIB
        {
            ADD,        // 追加（新規作成・複製）
            UPDATE,     // 更新（編集・調整）
            REMOVE,     // 削除
        }

        /// <summary>メディアライブラリ操作結果（SUCCESS は 0 固定）</summary>
        public enum OPERATION_RESULT_FOR_MEDIALIB
        {
            SUCCESS = 0,                // 成功
            /// <summary>
            /// Returned when ADD finds the name already in the type 2 catalog, when UPDATE or
            /// REMOVE finds no entry with the IDs, and when the engine answers
            /// UNKNOWN_IDENTIFICATION.
            /// </summary>
            FAILED_EXISTED,             // 同名（同一ID）の用紙がすでに存在する／存在しない
            /// <summary>
            /// Also returned when the TCP request throws, and for any engine status not listed in
            /// registerMediaToMediaLib's status switch.
            /// </summary>
            FAILED_UNKNOWN,             // 通信エラー等
            /// <summary>
            /// Returned for the (0,0) entry on UPDATE or REMOVE, and for the engine statuses
            /// ACCESS_DENIED, READ_ONLY, OVERFLOW, UNKNOWN_PARAMETER and UNAVAILABLE.
            /// </summary>
            FAILED_ILEAGAL_OPERATION,   // エンジンが受け付けない操作
        }

        // EngineParameters1 の値
        public const short Shape_Normal = 1;        // 形状：普通
        public const short Shape_Tab = 2;           // 形状：タブ紙
        /// <summary>
        /// Shape_Envelope bars the inserter trays in CanFeedFromTray. It is also the only shape for
        /// which the tooltip shows the flap position.
        /// </summary>
        public const short Shape_Envelope = 3;      // 形状：封筒
        public const short Shape_PrePunched = 4;    // 形状：穴あき紙
        public const short Surface_Label = 11;      // 表面性：ラベル紙
        public const short Surface_OHP = 12;        // 表面性：OHP
        public const short Color_White = 1;         // 色：白
        public const short Color_Clear = 17;        // 色：透明
        public const short Color_Translucent = 18;  // 色：半透明
        public const short Color_Unknown = 99;      // 色：不明
        /// <summary>
        /// Size_Custom matches the SizeTable row with zero width and length, so looking up its
        /// dimensions by size key yields 0.
        /// </summary>
        public const short Size_Custom = 19;        // サイズ：不定形

        /// <summary>
        /// デバイスごとのオプション項目のサポート有無 [デバイス(EngineInfo.DeviceNameIdxTable), SUPPORT_FUNC]
        /// </summary>
        public static readonly int[,] SupportedParamOpt =
        {
            //SUKIME,           URAMEN,             FLAP,               PREPRINT
            { (int)USE_FUNC.OFF, (int)USE_FUNC.ON,  (int)USE_FUNC.ON,  (int)USE_FUNC.OFF },  // iPC800
            { (int)USE_FUNC.OFF, (int)USE_FUNC.ON,  (int)USE_FUNC.ON,  (int)USE_FUNC.OFF },  // iPC910
            { (int)USE_FUNC.ON,  (int)USE_FUNC.ON,  (int)USE_FUNC.OFF, (int)USE_FUNC.OFF },  // iPC10K
            { (int)USE_FUNC.ON,  (int)USE_FUNC.ON,  (int)USE_FUNC.OFF, (int)USE_FUNC.OFF },  // iPC10010
            { (int)USE_FUNC.OFF, (int)USE_FUNC.ON,  (int)USE_FUNC.ON,  (int)USE_FUNC.ON  },  // iPV10K
            { (int)USE_FUNC.OFF, (int)USE_FUNC.ON,  (int)USE_FUNC.OFF, (int)USE_FUNC.ON  },  // iPC270
        };

        // 給紙口のトレイID（引き出し、デッキ、オプションデッキ、インサーター、マルチスタック、EFDトレイ）
        private static readonly byte[] InputTrayIDs = { 101, 102, 103, 141, 142, 161, 162, 163, 164, 165, 166, 194, 196, 197, 7, 212 };

        // confirmTrayStateSetMediaOrNot の結果
        private const int CAN_REGISTER = 1;
        /// <summary>
        /// confirmTrayStateSetMediaOrNot writes these two codes, not booleans, into its caller's
        /// array.
        /// </summary>
        private const int CANT_REGISTER = 2;

        private string name;
        private ushort localID;
        private ushort originalID;
        private short weight;
        private short surface;
        private short shape;
        private short color;
        private short size;
        private short width;
        private short length;
        private short direction;
        private short sukime;
        private short uramen;
        private short envelopeFlap;
        private short opt4;
        /// <summary>
        /// Sent as EngineParameters2. ToMediumLibrary3 also writes the size fields into it when the
        /// engine keeps size outside EngineParameters1.
        /// </summary>
        private MediaParam param;
        /// <summary>
        /// favorite and useHistoryCount are not packed by ToMediumLibrary3. MediaListViewModel
        /// keeps them in the attribute file, keyed by the two IDs.
        /// </summary>
        private uint favorite;
        private int useHistoryCount;
        /// <summary>
        /// null means the list has not been computed yet. FeedableInfo and
        /// confirmTrayStateSetMediaOrNot build it on first use and reuse it afterwards, so after
        /// changing size, width, length or shape, call setRegisterableInputTray again to recompute
        /// it.
        /// </summary>
        private List<byte> registerableInputTray;   // 給紙可能なトレイID（setRegisterableInputTray で作成）

        public Media(string name)
        {
            this.name = name;
            CommonFunctions cmn = new CommonFunctions();
            string deviceName = cmn.getDeviceName();
            short engine;
            // A null device name, or one absent from DeviceListTable, falls back to engine 0, so a
            // MediaParam is created in every case.
            if (deviceName == null || !MediaParamConst.DeviceListTable.TryGetValue(deviceName, out engine))
            {
                engine = 0;
            }
            // Each Media starts with its own MediaParam for that engine index.
            this.param = new MediaParam(engine);
        }

        public string Name { get { return name; } set { name = value; } }
        public ushort LocalID { get { return localID; } set { localID = value; } }
        public ushort OriginalID { get { return originalID; } set { originalID = value; } }
        public short Weight { get { return weight; } set { weight = value; } }
        public short Surface { get { return surface; } set { surface = value; } }
        public short Shape { get { return shape; } set { shape = value; } }
        public short Color { get { return color; } set { color = value; } }
        public short Size { get { return size; } set { size = value; } }
        /// <summary>幅（0.1mm）</summary>
        public short Width { get { return width; } set { width = value; } }
        /// <summary>長さ（0.1mm）</summary>
        public short Length { get { return length; } set { length = value; } }
        /// <summary>方向（0:幅 ≧ 長さ、1:幅 ＜ 長さ）</summary>
        public short Direction { get { return direction; } set { direction = value; } }
        public short Sukime { get { return sukime; } set { sukime = value; } }
        public short Uramen { get { return uramen; } set { uramen = value; } }
        public short EnvelopeFlap { get { return envelopeFlap; } set { envelopeFlap = value; } }
        public short Opt4 { get { return opt4; } set { opt4 = value; } }
        public MediaParam Param { get { return param; } set { param = value; } }
        /// <summary>お気に入りグループ（FAVORITE_GROUP のビット和）</summary>
        public uint Favorite { get { return favorite; } set { favorite = value; } }
        public int UseHistoryCount { get { return useHistoryCount; } set { useHistoryCount = value; } }

        /// <summary>
        /// 給紙可能なトレイの数（「指定なし」の用紙は 0）
        /// </summary>
        public int FeedableInfo
        {
            get
            {
                // Returns early for the (0,0) entry, which never gets a tray list of its own.
                if (localID == 0 && originalID == 0) return 0;
                // Builds the tray list on first access and reuses it on later reads.
                if (registerableInputTray == null) setRegisterableInputTray();
                return registerableInputTray.Count;
            }
        }

        /// <summary>
        /// Deep copy through CloneHelper. The copy gets its own MediaParam and tray list, and no
        /// constructor runs.
        /// </summary>
        public Media Clone()
        {
            return CloneHelper.Clone(this);
        }

        /// <summary>
        /// src の属性を全てこのインスタンスにコピーする
        /// </summary>
        public void CopyAtribute(Media src)
        {
            // Copies from a deep clone of src, so this instance ends up with its own MediaParam
            // and tray list rather than references shared with src. The cached tray list is
            // carried over as it is, including null.
            Media copy = src.Clone();
            this.name = copy.name;
            this.localID = copy.localID;
            this.originalID = copy.originalID;
            this.weight = copy.weight;
            this.surface = copy.surface;
            this.shape = copy.shape;
            this.color = copy.color;
            this.size = copy.size;
            this.width = copy.width;
            this.length = copy.length;
            this.direction = copy.direction;
            this.sukime = copy.sukime;
            this.uramen = copy.uramen;
            this.envelopeFlap = copy.envelopeFlap;
            this.opt4 = copy.opt4;
            this.param = copy.param;
            this.favorite = copy.favorite;
            this.useHistoryCount = copy.useHistoryCount;
            this.registerableInputTray = copy.registerableInputTray;
        }

        /// <summary>
        /// 用紙の属性から給紙可能なトレイを求めて保持する
        /// </summary>
        public void setRegisterableInputTray()
        {
            List<byte> trays = new List<byte>();
            // The (0,0) entry skips all checks and gets an empty list.
            if (localID != 0 || originalID != 0)
            {
                CommonFunctions cmn = new CommonFunctions();
                string deviceName = cmn.getDeviceName();
                EngineInfo engineInfo = new EngineInfo();
                // サイズ指定なし（0）の用紙は給紙段の用紙サイズで給紙する
                bool sizeOk = size == 0 || deviceName != null && EngineInfo.DeviceNameIdxTable.ContainsKey(deviceName)
                    && width >= engineInfo.GetSupportedMinWidth(deviceName) && width <= engineInfo.GetSupportedMaxWidth(deviceName)
                    && length >= engineInfo.GetSupportedMinHeight(deviceName) && length <= engineInfo.GetSupportedMaxHeight(deviceName);
                // sizeOk reads as size == 0 || (device known && width and length within the
                // device's min/max limits). For example, a 2100 x 2970 entry passes when both
                // values fall inside the limits, while any sized entry on an unknown device gets
                // no trays.
                if (sizeOk)
                {
                    // InputTrayIDs fixes both which trays are considered and the order of the
                    // result list. A tray missing from that array is never reported as feedable.
                    foreach (byte trayID in InputTrayIDs)
                    {
                        if (CanFeedFromTray(trayID))
                        {
                            trays.Add(trayID);
                        }
                    }
                }
            }
            // Replaces the cache even when the list is empty, so later callers see a non-null
            // list.
            registerableInputTray = trays;
        }

        /// <summary>
        /// トレイの種類ごとの給紙条件
        /// </summary>
        private bool CanFeedFromTray(byte trayID)
        {
            // Trays 7, 194, 196 and 197 count as inserters, and 141, 142, 161 to 166 and 212 as
            // decks. The other IDs in InputTrayIDs are neither, and only the length rule applies
            // to them.
            bool inserter = (trayID == 7 || trayID == 194 || trayID == 196 || trayID == 197);
            bool deck = (trayID == 141 || trayID == 142 || (trayID >= 161 && trayID <= 166) || trayID == 212);   // 212: 長尺デッキ
            // インサーターは封筒を給紙しない
            if (inserter && shape == Shape_Envelope)
            {
                return false;
            }
            // 長尺紙（487.8mm 超）はデッキのみ
            if (length > 4878 && !deck)
            {
                // Length is in 0.1 mm, so an entry of length 4879 is kept only for deck IDs, while
                // 4878 passes every tray.
                return false;
            }
            // Any tray passing both rules is feedable. For example, a 6000-long envelope is
            // accepted only by the deck IDs, none of which are inserters.
            return true;
        }

        /// <summary>
        /// トレイIDごとに、この用紙をセットできるか（1:可能 2:不可）を flags に設定する
        /// </summary>
        /// <param name="flags">トレイIDで引く 256 要素の配列</param>
        public void confirmTrayStateSetMediaOrNot(int[] flags)
        {
            // Every slot starts as CANT_REGISTER, so trays absent from the installed list stay at
            // 2.
            for (int i = 0; i < flags.Length; i++)
            {
                flags[i] = CANT_REGISTER;
            }
            if (registerableInputTray == null)
            {
                setRegisterableInputTray();
            }

            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            // Without a tray list, the array is left all 2.
            if (inputTrayList == null)
            {
                return;
            }
            foreach (InputTray inputTray in inputTrayList.getInputTrayList())
            {
                // The index guard skips tray IDs past the end of flags. With the expected
                // 256-element array, every byte tray ID fits.
                if (inputTray.TrayID < flags.Length && registerableInputTray.Contains(inputTray.TrayID))
                {
                    // A tray becomes 1 only if it is both installed (in the InputTrayList) and
                    // allowed by setRegisterableInputTray.
                    flags[inputTray.TrayID] = CAN_REGISTER;
                }
            }
        }

        /// <summary>
        /// ツールチップ表示用の文字列
        /// </summary>
        public string getTipToolString()
        {
            CommonFunctions cmn = new CommonFunctions();
            MediaListViewModel mlvm = new MediaListViewModel();
            StringBuilder sb = new StringBuilder();

            // The first line is the name. Size, basis weight, finish, type and color follow, each
            // as label : value.
            sb.AppendLine(name);
            string sizeString = mlvm.convertMediaSizeIdToStringInfo(size, direction).strSizeID;
            // Width and length go through convertMediaSizeMmInch. For 2100 x 2970, the bracket
            // shows (210 x 297) in mm mode or (8.27 x 11.69) in inch mode.
            sb.AppendLine(cmn.GetMessageFromMessage_ID("MCT_COM_SIZE_TX") + " : " + sizeString
                + " (" + mlvm.convertMediaSizeMmInch(width) + " x " + mlvm.convertMediaSizeMmInch(length) + ")");
            sb.AppendLine(cmn.GetMessageFromMessage_ID("MCT_COM_BASISWT_TX") + " : " + weight + cmn.GetMessageFromMessage_ID("MCT_COM_GPERM2_TX"));
            sb.AppendLine(cmn.GetMessageFromMessage_ID("MCT_COM_FINISH_TX") + " : " + mlvm.convertMediaSurfaceValueToString(surface));
            sb.AppendLine(cmn.GetMessageFromMessage_ID("MCT_COM_TYPE_TX") + " : " + mlvm.convertMediaShapeValueToString(shape));
            // Uses Append rather than AppendLine: each optional line below starts with its own
            // line break, so the text never ends with an empty line.
            sb.Append(cmn.GetMessageFromMessage_ID("MCT_COM_COLOR_TX") + " : " + mlvm.convertMediaColorValueToString(color));

            string deviceName = cmn.getDeviceName();
            short engine;
            // Optional lines appear only for a device found in DeviceNameIdxTable. Its index
            // selects the SupportedParamOpt row, and the SUPPORT_FUNC value selects the column.
            if (deviceName != null && EngineInfo.DeviceNameIdxTable.TryGetValue(deviceName, out engine))
            {
                if (SupportedParamOpt[engine, (int)SUPPORT_FUNC.SUKIME] == (int)USE_FUNC.ON)
                {
                    sb.AppendLine();
                    sb.Append(cmn.GetMessageFromMessage_ID("MCT_COM_PAFIBERDRC_TX") + " : " + mlvm.convertMediaSukimeValueToString(sukime));
                }
                if (SupportedParamOpt[engine, (int)SUPPORT_FUNC.URAMEN] == (int)USE_FUNC.ON)
                {
                    sb.AppendLine();
                    sb.Append(cmn.GetMessageFromMessage_ID("MCT_COM_2NDSIDE_TX") + " : " + mlvm.convertMediaUramenValueToString(uramen));
                }
                // The flap line also needs shape Shape_Envelope, even on devices whose row
                // supports flaps.
                if (SupportedParamOpt[engine, (int)SUPPORT_FUNC.FLAP] == (int)USE_FUNC.ON && shape == Shape_Envelope)
                {
                    sb.AppendLine();
                    sb.Append(cmn.GetMessageFromMessage_ID("MCT_COM_FLAP_TX") + " : " + EnvelopFlapPositionString());
                }
                if (SupportedParamOpt[engine, (int)SUPPORT_FUNC.PREPRINT] == (int)USE_FUNC.ON)
                {
                    sb.AppendLine();
                    sb.Append(cmn.GetMessageFromMessage_ID("MCT_COM_PREPRNTPPR_TX") + " : " + mlvm.convertMediaPreprintValueToString(opt4));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 封筒のフラップ位置の表示文字列
        /// </summary>
        public string EnvelopFlapPositionString()
        {
            MediaListViewModel mlvm = new MediaListViewModel();
            List<string> flapList = mlvm.getMediaEnvelopStringList();
            // envelopeFlap is used directly as an index into the localized flap list, so 2 gives
            // the third entry. A negative or too-large value yields an empty string.
            if (envelopeFlap >= 0 && envelopeFlap < flapList.Count)
            {
                return flapList[envelopeFlap];
            }
            return "";
        }

        /// <summary>
        /// エンジンのメディアライブラリ（タイプ2）に、この用紙を追加・更新・削除する
        /// SetListElement（属性 351 / オブジェクト 601）
        ///   ADD    : APPEND_MODE_COMPULSORY（LocalID はエンジンが採番する）
        ///   UPDATE : APPEND_MODE_BY_KEY（Medium をキーに置き換える）
        ///   REMOVE : DELETE_MODE_BY_KEY
        /// </summary>
        public OPERATION_RESULT_FOR_MEDIALIB registerMediaToMediaLib(OPERATION_FOR_MEDIALIB operation)
        {
            CommonFunctions cmn = new CommonFunctions();
            MediaListViewModel mlvm = new MediaListViewModel();
            MediaCatalog catalogType2 = mlvm.getInstanceMediaCatalogType2();
            // Both catalogs are the shared static instances, so these checks and the refresh at
            // the end act on the same data as the rest of the app. isType3 below is true only for
            // an UPDATE of an entry found in type 3 but not in type 2; ADD and REMOVE always
            // target the type 2 library.
            MediaCatalog catalogType3 = mlvm.getInstanceMediaCatalogType3();
            // 媒体データベースの追加済みメディア(タイプ3)の更新はタイプ3ライブラリに対して行う
            bool isType3 = operation == OPERATION_FOR_MEDIALIB.UPDATE
                && catalogType2.getMedia(localID, originalID) == null && catalogType3.getMedia(localID, originalID) != null;

            // 事前チェック
            switch (operation)
            {
                case OPERATION_FOR_MEDIALIB.ADD:
                    // Name uniqueness is checked only against the type 2 catalog, before anything
                    // is sent.
                    if (catalogType2.getMediaByName(name) != null)
                    {
                        return OPERATION_RESULT_FOR_MEDIALIB.FAILED_EXISTED;
                    }
                    break;
                case OPERATION_FOR_MEDIALIB.UPDATE:
                case OPERATION_FOR_MEDIALIB.REMOVE:
                    // The (0,0) entry cannot be changed or deleted.
                    if (localID == 0 && originalID == 0)
                    {
                        return OPERATION_RESULT_FOR_MEDIALIB.FAILED_ILEAGAL_OPERATION;
                    }
                    // A type 3 entry passes here only when updating. A REMOVE of an entry missing
                    // from type 2 fails with FAILED_EXISTED.
                    if (catalogType2.getMedia(localID, originalID) == null && !isType3)
                    {
                        return OPERATION_RESULT_FOR_MEDIALIB.FAILED_EXISTED;
                    }
                    break;
            }

            // Choosing attribute 352 (type 3) or 351 (type 2) decides which engine library
            // receives the single record built by ToMediumLibrary3.
            CpcaWrapper.CpcaAbsAttMediumLibrary3List16 attribute = isType3
                ? (CpcaWrapper.CpcaAbsAttMediumLibrary3List16)new CpcaWrapper.CpcaAtt00352_MediumLibraryType33()
                : new CpcaWrapper.CpcaAtt00351_MediumLibraryType23();
            // ToMediumLibrary3 may also write the size fields into param, so on engines without
            // size support in EngineParameters1, this call changes the instance's adjustment
            // values.
            attribute.Add(ToMediumLibrary3(cmn));

            CpcaWrapper.CpcaSetListElement sle = new CpcaWrapper.CpcaSetListElement();
            // Every request targets the PRINTER_FIRST object handle.
            sle.ObjectHandle = (uint)CpcaWrapper.CpcaID.ObjectHandle.PRINTER_FIRST;
            switch (operation)
            {
                case OPERATION_FOR_MEDIALIB.ADD:
                    sle.HandlingMode = (byte)CpcaWrapper.CpcaID.HandlingMode.APPEND_MODE_COMPULSORY;
                    break;
                case OPERATION_FOR_MEDIALIB.UPDATE:
                    sle.HandlingMode = (byte)CpcaWrapper.CpcaID.HandlingMode.APPEND_MODE_BY_KEY;
                    break;
                // Only REMOVE reaches default, since the operation enum has three members.
                default:
                    sle.HandlingMode = (byte)CpcaWrapper.CpcaID.HandlingMode.DELETE_MODE_BY_KEY;
                    break;
            }
            sle.Attribute = attribute;

            ushort status;
            try
            {
                // Sends the request over TCP to the address returned by getEngineIpAddress and
                // waits for the reply. Only the first response's status code is examined.
                var resList = sle.GetTcpResponse(
                    CpcaWrapper.CpcaIdTypeMap.OperationMap,
                    cmn.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));
                status = resList[0].StatusCode;
            }
            catch (Exception ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. " + ex.Message);
                // Any exception, including a failed connection or an empty response list, is
                // logged and reported as FAILED_UNKNOWN without touching the catalogs.
                return OPERATION_RESULT_FOR_MEDIALIB.FAILED_UNKNOWN;
            }
            // The status is logged before mapping, for every operation.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Media.registerMediaToMediaLib(" + operation + "):" + name + " status=" + status);

            switch (status)
            {
                // Only OK falls through to the catalog refresh below. Every other status returns
                // without changing local state.
                case (ushort)CpcaWrapper.CpcaID.StatusCode.OK:
                    break;
                case (ushort)CpcaWrapper.CpcaID.StatusCode.UNKNOWN_IDENTIFICATION:
                    return OPERATION_RESULT_FOR_MEDIALIB.FAILED_EXISTED;
                case (ushort)CpcaWrapper.CpcaID.StatusCode.ACCESS_DENIED:
                case (ushort)CpcaWrapper.CpcaID.StatusCode.READ_ONLY:
                case (ushort)CpcaWrapper.CpcaID.StatusCode.OVERFLOW:
                case (ushort)CpcaWrapper.CpcaID.StatusCode.UNKNOWN_PARAMETER:
                case (ushort)CpcaWrapper.CpcaID.StatusCode.UNAVAILABLE:
                    return OPERATION_RESULT_FOR_MEDIALIB.FAILED_ILEAGAL_OPERATION;
                default:
                    return OPERATION_RESULT_FOR_MEDIALIB.FAILED_UNKNOWN;
            }

            // 登録結果をカタログに反映する（追加時はエンジンが採番した LocalID を受け取る）
            if (isType3)
            {
                // A type 3 update rebuilds the whole type 3 catalog from the engine instead of
                // editing one item.
                catalogType3.getMediaList().Clear();
                catalogType3.createMediaCatalogType3ByEngineInfo();
                return OPERATION_RESULT_FOR_MEDIALIB.SUCCESS;
            }
            // The type 2 catalog is re-read from the engine library, which is how the LocalID
            // assigned on ADD becomes visible.
            catalogType2.updateType2MediaCatalogByMediaLib();
            if (operation == OPERATION_FOR_MEDIALIB.ADD)
            {
                // The new entry is found by name, which the ADD pre-check made unique. Its IDs are
                // copied into this instance, and this instance's favorite and use count go onto
                // the catalog entry, since ToMediumLibrary3 does not send those.
                Media registered = catalogType2.getMediaByName(name);
                if (registered != null)
                {
                    this.localID = registered.LocalID;
                    this.originalID = registered.OriginalID;
                    registered.Favorite = this.favorite;
                    registered.UseHistoryCount = this.useHistoryCount;
                }
            }
            return OPERATION_RESULT_FOR_MEDIALIB.SUCCESS;
        }

        /// <summary>
        /// CPCA の CpcaStructMediumLibrary3 を作る
        /// </summary>
        public CpcaWrapper.CpcaStructMediumLibrary3 ToMediumLibrary3(CommonFunctions cmn)
        {
            CpcaWrapper.CpcaStructMediumLibrary3 lib = new CpcaWrapper.CpcaStructMediumLibrary3();
            lib.Medium.LocalID = localID;
            lib.Medium.OriginalID = originalID;
            lib.BrandName.Code = cmn.GetCPCACodeSet();
            lib.BrandNameText = name;

            // EngineParameters1 is positional: weight, surface, shape and color, then four size
            // slots, then sukime, uramen, flap and opt4, for twelve values in all.
            lib.EngineParameters1ListAdd(weight);
            lib.EngineParameters1ListAdd(surface);
            lib.EngineParameters1ListAdd(shape);
            lib.EngineParameters1ListAdd(color);
            if (cmn.IsSupportedType2WithSize())
            {
                lib.EngineParameters1ListAdd(size);
                lib.EngineParameters1ListAdd(width);
                lib.EngineParameters1ListAdd(length);
                lib.EngineParameters1ListAdd(direction);
            }
            else
            {
                // サイズはエンジン関数パラメータに保管する
                lib.EngineParameters1ListAdd(0);
                // The four zeros keep sukime, uramen, flap and opt4 at the same positions as when
                // size is sent, while the real size values go into param.
                lib.EngineParameters1ListAdd(0);
                lib.EngineParameters1ListAdd(0);
                lib.EngineParameters1ListAdd(0);
                // These SetParam calls must come before the loop below so that the size values are
                // among the EngineParameters2 sent. They also stay in param afterwards.
                param.SetParam(MediaParamConst.ADJ_PARAM.SIZE_FOR_ML, size);
                param.SetParam(MediaParamConst.ADJ_PARAM.X_FOR_ML, width);
                param.SetParam(MediaParamConst.ADJ_PARAM.Y_FOR_ML, length);
                param.SetParam(MediaParamConst.ADJ_PARAM.DIRECTION_FOR_ML, direction);
            }
            lib.EngineParameters1ListAdd(sukime);
            lib.EngineParameters1ListAdd(uramen);
            lib.EngineParameters1ListAdd(envelopeFlap);
            lib.EngineParameters1ListAdd(opt4);

            // Appends every adjustment value in index order, from 0 to GetParamNum() - 1.
            for (short i = 0; i < param.GetParamNum(); i++)
            {
                lib.EngineParameters2ListAdd(param.GetParam(i));
            }
            return lib;
        }

        /// <summary>
        /// Returns only the name, so wherever ToString is used the entry displays by name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// リフレクションによるディープコピー（[Serializable] でないクラスにも使う）
        /// コントロール・画像など MarshalByRefObject とデリゲートは参照をそのまま共有する
        /// </summary>
        public static class CloneHelper
        {
            /// <summary>
            /// One dictionary per call maps each source object to its copy. Shared references in
            /// the source therefore stay shared in the copy, and cycles terminate.
            /// </summary>
            public static T Clone<T>(T source)
            {
                return (T)CopyObject(source, new Dictionary<object, object>(ReferenceComparer.Instance));
            }

            private static object CopyObject(object source, Dictionary<object, object> copied)
            {
                if (source == null)
                {
                    return null;
                }
                Type type = source.GetType();
                // Besides delegates and MarshalByRefObject, primitives, enums, strings, decimal,
                // DateTime, Type and Pointer also come back as the same value or reference.
                if (type.IsPrimitive || type.IsEnum || source is string || source is decimal || source is DateTime
                    || source is Delegate || source is MarshalByRefObject || source is Type || source is Pointer)
                {
                    return source;
                }
                object done;
                // A source already met in this call returns its existing copy, so repeated
                // references are copied once.
                if (copied.TryGetValue(source, out done))
                {
                    return done;
                }
                if (type.IsArray)
                {
                    Array array = (Array)source;
                    // Array.Clone gives a shallow copy with the same rank and bounds. For
                    // primitive element types, that is already a full copy.
                    Array arrayCopy = (Array)array.Clone();
                    // Registered before the elements are copied, so an element that refers back to
                    // this array gets the copy.
                    copied[source] = arrayCopy;
                    // Non-primitive elements, including strings and enums, are replaced one by one
                    // through CopyObject. The single index array is reused for every position.
                    if (!type.GetElementType().IsPrimitive)
                    {
                        int[] index = new int[array.Rank];
                        CopyArrayElements(array, arrayCopy, 0, index, copied);
                    }
                    return arrayCopy;
                }

                // Creates the instance without running any constructor, so Media's device lookup
                // and new MediaParam are skipped and every field comes from the source.
                object copy = FormatterServices.GetUninitializedObject(type);
                // Registered before the fields are filled, so a field pointing back to the source
                // resolves to this copy.
                copied[source] = copy;
                // Walks up the base types because GetFields with DeclaredOnly returns only each
                // level's own fields. This includes private fields of base classes, which a
                // derived type's GetFields would not return.
                for (Type t = type; t != null; t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(copy, CopyObject(field.GetValue(source), copied));
                    }
                }
                return copy;
            }

            private static void CopyArrayElements(Array source, Array dest, int dim, int[] index, Dictionary<object, object> copied)
            {
                // Loops over each dimension from its lower to its upper bound, so
                // multi-dimensional and non-zero-based arrays are covered. A 2 x 3 array visits
                // [0,0] through [1,2].
                for (int i = source.GetLowerBound(dim); i <= source.GetUpperBound(dim); i++)
                {
                    index[dim] = i;
                    if (dim + 1 < source.Rank)
                    {
                        CopyArrayElements(source, dest, dim + 1, index, copied);
                    }
                    else
                    {
                        // At the last dimension the full index is set, so each element is copied
                        // and stored at the same position.
                        dest.SetValue(CopyObject(source.GetValue(index), copied), index);
                    }
                }
            }

            /// <summary>
            /// Compares by reference identity rather than Equals, so objects that override equality
            /// still count as distinct sources.
            /// </summary>
            private class ReferenceComparer : IEqualityComparer<object>
            {
                public static readonly ReferenceComparer Instance = new ReferenceComparer();
                public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
                /// <summary>
                /// RuntimeHelpers.GetHashCode ignores any overridden GetHashCode, which matches the
                /// reference comparison.
                /// </summary>
                public int GetHashCode(object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
            }
        }
    }
}

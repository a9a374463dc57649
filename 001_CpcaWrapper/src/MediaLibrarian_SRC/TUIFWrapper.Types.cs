/*
 * Gives the native memory layouts of TUIF commands, replies and status records, and the numeric
 * codes they carry. Commands are built by nesting these structs behind a YZ_IF_HEAD and written
 * through pointers, so field order and size must match the native side exactly. The enums supply
 * tray, correction-mode, side and PG-pattern values, which are cast to UInt16 fields or passed to
 * wrapper methods.
 */
using System;
using System.Runtime.InteropServices;

/*
 * TUIF メッセージ/列挙型定義
 * すべて Pack=4, リトルエンディアン。メッセージは必ず YZ_IF_HEAD から始まり、
 * YZ_IF_HEAD.Length はヘッダを除いたボディ長。
 * (stubs/tuif/yzTotClientApi.c の先頭に同じレイアウトを記載)
 */
namespace TUIFWrapper
{
    /// <summary>TUIF IFヘッダ (16 byte)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YZ_IF_HEAD
    {
        /// <summary>
        /// At offsets 0 and 2, the two UInt16 fields share the first 4 bytes, which keeps
        /// RspMsgQueId aligned at offset 4.
        /// </summary>
        public UInt16 FuncId;       // 機能ID (0x0100:コア, 432:ユーザーモード, 433:サービスモード)
        public UInt16 Command;      // コマンドコード
        public UInt32 RspMsgQueId;  // 応答キューID (0xffff:応答不要)
        public UInt32 AppHandle;
        /// <summary>
        /// At offset 12, this ends the 16-byte header. For the 28-byte job command it holds 12.
        /// </summary>
        public UInt32 Length;       // ヘッダを除いたボディ長
    }

    /// <summary>コマンド応答 (ComResult 0:OK)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YP_REPLY
    {
        /// <summary>
        /// The user-mode job path checks only ComResult, 0 meaning accepted.
        /// </summary>
        public UInt16 ComResult;
        public UInt16 Detail;
    }

    /// <summary>ステータス先頭 (IFヘッダ + ステータスID)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YS_STS_TOP
    {
        /// <summary>
        /// The 16-byte header is followed by S_id and Count, 20 bytes in all.
        /// </summary>
        public YZ_IF_HEAD IfHead;
        public UInt16 S_id;
        public UInt16 Count;        // 後続の YS_STS_HEAD の数
    }

    /// <summary>個別ステータスヘッダ (直後にボディ)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YS_STS_HEAD
    {
        public UInt16 S_id;         // 2010:YS_SUID_USER2_TRG, 1978:YS_SUID_USER_TRG, 2634:YSID_SENSING_UNIT_STATUS
        public UInt16 Length;       // ボディ長
    }

    /// <summary>ジョブトリガ (0:印刷終了)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YS_JOBTRG
    {
        /// <summary>
        /// The padding field keeps the record 4 bytes long, a multiple of the packing.
        /// </summary>
        public UInt16 JobTrg;
        public UInt16 dummy;
    }

    /// <summary>センシングユニット状態 (1:CISエラー)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YS_SENSINGUNIT
    {
        /// <summary>
        /// The padding field keeps the record 4 bytes long.
        /// </summary>
        public UInt16 CisSensorSts;
        public UInt16 dummy;
    }

    /// <summary>項目位置 (サービスモード項目/ユーザーモード項目)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YE_POSITION_TOP
    {
        /// <summary>
        /// In user-mode job commands ItemId carries the job command code. In service-mode commands
        /// it carries a COPIER &gt; TEST item ID.
        /// </summary>
        public UInt16 ItemId;
        public UInt16 SubId;
    }

    /// <summary>リターンヘッダ (Result 0:OK)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YE_RETURN_HEAD
    {
        /// <summary>
        /// Service-mode replies carry this after the header. startPG passes Result back as its
        /// return value.
        /// </summary>
        public UInt16 Result;
        public UInt16 Reserve;
    }

    /// <summary>手差し/インサータ サイズ登録ボディ</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YP_SIZESET
    {
        /// <summary>
        /// Six UInt16 fields fill 12 bytes, so MediaType sits aligned at offset 12 and the body is
        /// 16 bytes.
        /// </summary>
        public UInt16 MediaSize;
        public UInt16 MediaOri;
        public UInt16 Xlength;
        public UInt16 Ylength;
        public UInt16 MediaPrmr;
        public UInt16 InsertStage;
        public UInt32 MediaType;
    }

    /// <summary>[0x0302/0x0303] サイズ登録コマンド</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SET_MULTI_SIZE
    {
        /// <summary>
        /// 32 bytes in all, so head.Length would be 16.
        /// </summary>
        public YZ_IF_HEAD head;
        public YP_SIZESET body;
    }

    /// <summary>サービスモード設定マーカー</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SERVICEMODE_SET_MARKER
    {
        /// <summary>
        /// Filled with SetMarker 1 and LoginContextId 0 for every service-mode set or exec.
        /// </summary>
        public UInt16 SetMarker;
        public UInt16 MarkerLength;
        public UInt32 LoginContextId;
    }

    /// <summary>サービスモード設定マーカー (V3: XPT2以降)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SERVICEMODE_SET_MARKER_V3
    {
        public UInt16 SetMarker;
        public UInt16 MarkerLength;
        public UInt32 LoginContextId;
        /// <summary>
        /// Type and its padding add 4 bytes, making the V3 marker 12 bytes instead of 8.
        /// </summary>
        public UInt16 Type;
        public UInt16 dummy;
    }

    /// <summary>サービスモード設定値</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SERVICEMODE_PARAM_DATA
    {
        /// <summary>
        /// Signed 32-bit, although the service-mode sender only writes UInt16 values into it.
        /// </summary>
        public Int32 FixedElementField;
    }

    /// <summary>サービスモード パラメータ設定コマンド (36 byte)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SET_SERVICEMODE_PARAM_CMD
    {
        public YZ_IF_HEAD head;
        public YE_POSITION_TOP position;
        public YE_RETURN_HEAD ret_head;
        public SERVICEMODE_SET_MARKER set;
        public SERVICEMODE_PARAM_DATA data;
    }

    /// <summary>サービスモード パラメータ設定コマンド V3 (40 byte)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SET_SERVICEMODE_PARAM_CMD_V3
    {
        public YZ_IF_HEAD head;
        public YE_POSITION_TOP position;
        public YE_RETURN_HEAD ret_head;
        public SERVICEMODE_SET_MARKER_V3 set;
        public SERVICEMODE_PARAM_DATA data;
    }

    /// <summary>サービスモード パラメータ設定応答 (Value:設定後の値)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SERVICEMODE_PARAM_CMD_RESPONSE_SHORT
    {
        public YZ_IF_HEAD head;
        public YE_RETURN_HEAD ret_head;
        /// <summary>
        /// Signed 16-bit, and the padding field makes the reply 24 bytes.
        /// </summary>
        public Int16 Value;
        public UInt16 dummy;
    }

    /// <summary>ユーザーモードジョブ パラメータ</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YP_UMD_JOB_PARAM
    {
        /// <summary>
        /// Each field holds an enum value cast to UInt16. Image-position jobs put 0 here, which is
        /// not a YP_REVISE_MODE member.
        /// </summary>
        public UInt16 ReviseMode;   // YP_REVISE_MODE
        public UInt16 CastId;       // YZ_CAST_ENUM
        public UInt16 SideFlg;      // YP_SIDEFLG
        public UInt16 Copies;
    }

    /// <summary>ユーザーモードジョブ コマンド (28 byte, 応答は cuRUA_PRTPAS_QUICK_RSPMSG)</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct YP_UMD_JOB_CMD
    {
        /// <summary>
        /// 16 + 4 + 8 bytes make up the 28-byte command.
        /// </summary>
        public YZ_IF_HEAD head;
        public YE_POSITION_TOP position;
        public YP_UMD_JOB_PARAM param;
    }

    /// <summary>TUIF 給紙段ID</summary>
    public enum YZ_CAST_ENUM : ushort
    {
        /// <summary>
        /// Values skip 4, 8, 12 and 13, so these IDs cannot be derived from a tray's position.
        /// </summary>
        YZ_CAST_NONE_E = 0,
        YZ_CAST_INSERTER1_E = 1,        // インサータ1 (InsertStage)
        YZ_CAST_INSERTER2_E = 2,        // インサータ2 (InsertStage)
        YZ_CAST_POSTINSERTER_E = 3,     // ポストインサータ
        YZ_CAST_MULTI_E = 5,            // 手差し
        YZ_CAST_DECK1_E = 6,            // デッキ1
        YZ_CAST_DECK2_E = 7,            // デッキ2
        YZ_CAST_CST1_E = 9,             // カセット1
        YZ_CAST_CST2_E = 10,            // カセット2
        YZ_CAST_CST3_E = 11,            // カセット3
        YZ_CAST_OPTDECK1_E = 14,        // オプションデッキ1
        YZ_CAST_OPTDECK2_E = 15,
        YZ_CAST_OPTDECK3_E = 16,
        YZ_CAST_OPTDECK4_E = 17,
        YZ_CAST_OPTDECK5_E = 18,
        YZ_CAST_OPTDECK6_E = 19,
        YZ_CAST_EFD_E = 20,             // EFDトレイ
    }

    /// <summary>チャート印刷できない段 (CPCA TrayID と比較される)</summary>
    public enum YZ_DKID_ENUM : byte
    {
        /// <summary>
        /// The byte type matches the byte CPCA tray ID taken by the TUIF chart print method.
        /// </summary>
        YZ_FIXED_DK_ENUM = 194,         // ポストインサータ
        YZ_DRW2_DK_ENUM = 196,          // インサータ トレイ1
        YZ_DRW3_DK_ENUM = 197,          // インサータ トレイ2
    }

    /// <summary>2次転写電圧 補正モード</summary>
    public enum YP_REVISE_MODE : ushort
    {
        /// <summary>
        /// Cast to UInt16 into YP_UMD_JOB_PARAM.ReviseMode for the transfer-voltage jobs.
        /// </summary>
        YP_2TURNELEC_FULL = 0x28,       // 全域
        YP_2TURNELEC_FINETUNE = 0x29,   // 微調整
        YP_2TURNELEC_ROUGHTUNE = 0x2A,  // 粗調整
    }

    /// <summary>印刷面</summary>
    public enum YP_SIDEFLG : ushort
    {
        /// <summary>
        /// Cast to UInt16 into SideFlg. 0 is not defined.
        /// </summary>
        YP_SIDEFLG_DOUBLE = 1,
        YP_SIDEFLG_SINGLE = 2,
    }

    /// <summary>PGパターン (valSetOfPG の行番号)</summary>
    public enum TUIF_PG_PATTERN
    {
        /// <summary>
        /// Unlike the other enums this one is int-based, and it is passed whole to printStartPG
        /// rather than written into a struct here.
        /// </summary>
        TUIF_PG_DEFAULT = 0,
        PG5_K255 = 1,
        PG5_CM255 = 2,
        PG5_CMY128 = 3,
        PG6 = 4,
        PG5_K128_2PAGE = 5,
        PG5_M128 = 6,
        PG5_K128_1PAGE = 7,
    }
}

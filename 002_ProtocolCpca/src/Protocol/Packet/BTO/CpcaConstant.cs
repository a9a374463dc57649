/*
 * Holds the protocol's numeric constants as enums nested in CpcaID: endpoint families, USB
 * endpoint types, interfaces, readiness values, object handles, status codes and
 * optional-parameter kinds. Each enum fixes its underlying type, so every value must fit that
 * type; ObjectHandle alone uses int, which lets it hold 200001. A member without an explicit value
 * takes the previous member's value plus one, and that rule decides many of the numbers below. For
 * example, the file-box handles after FILE_BOX_FOR_SCAN count on from 4035, so FILE_BOX_FOR_FAX is
 * 4036 and FILE_BOX_FOR_SUPER_BOX_PREVIEW is 4043.
 */
namespace Selnevel.PelneNex.Protocol.Cpca
{
    /// <summary>
    /// Cpcaで使われた定義
    /// </summary>
    /// <remarks>
    /// 関数の名前の最初に数字を使う場合は、アルファベットを頭に付ける。中間文字列に_を使う。
    /// （使用例）３ｒｄを３Ｒｄとして定義
    /// </remarks>
    public class CpcaID
    {
        /// <summary>
        /// プロトコルの実装レイヤー(アプリケーションの話)の定義です。
        /// Webサービスの仕様では、本オブジェクトIDを指定することは出来ません。
        /// </summary>
        public enum EndpointFamily : ushort
        {
            /// <summary>プロトコルで利用することを確認しています。</summary>
            TCPIP = 1,
            /// <summary>
            /// Numbered implicitly from TCPIP = 1: UDPIP is 2, IPX 3, and so on up to USB at 25.
            /// Inserting a member anywhere in this run changes the number of every member after it.
            /// </summary>
            UDPIP,
            IPX,
            SPX,
            SPXII,
            DOT4,
            APPLETALK,
            NETBIOS,
            IPV6,
            FUNCTION,
            INTERNAL,
            MESSAGE,
            UNKNOWN,
            LPR,
            DOR4_USB,
            FIREWIRE_STREAM_TEMPORARY,
            FIREWIRE_DATAGRAM_TEMPORARY,
            MEAP,
            TCP_IPV6,
            UDP_IPV6,
            TCP_IPV4_SENDER,
            UDP_IPV4_SENDER,
            TCP_IPV6_SENDER,
            UDP_IPV6_SENDER,
            USB,
            /// <summary>
            /// SSL is fixed at 101 and does not follow the run, so a member added after USB would
            /// get 26 and SSL would keep 101.
            /// </summary>
            SSL = 101
        };

        /// <summary>
        /// EndpointFamily::USB用。
        /// USBタイプ
        /// </summary>
        public enum EndpointUsbType : ushort
        {
            /// <summary>旧型のポート指定プリント。</summary>
            LEGACY_PORT = 1,
            /// <summary>アドレススリープ指定。</summary>
            ADDRESS_ENDPOINT,
        };

        /// <summary>
        /// プロトコルの実装レイヤー（アプリケーションの話）の定義です。
        /// エンドポイントが EndpointFamilyTCPIPでサポートしているインターフェイスです。
        /// </summary>
        public enum EndpointFamilyInterface : ushort
        {
            /// <summary>
            /// Values are not in declaration order. JOB is 2 and JOB_INTERRUPT is fixed at 6;
            /// RESOURCE resets to 3 and EVENT_NOTIFICATION follows it as 4. No member here has the
            /// value 5.
            /// </summary>
            SUPERVISOR = 1,
            JOB,
            JOB_INTERRUPT = 6,
            RESOURCE = 3,
            EVENT_NOTIFICATION
        };

        /// <summary>サポートしているオペレーションの定義です。</summary>
        public enum Ready : byte
        {
            /// <summary>
            /// These two values equal the READY and NOT_READY byte constants in
            /// CpcaStructObjectSupport, which its Support property writes. Changing one side
            /// without the other would make the two disagree.
            /// </summary>
            READY = 1,
            NOT_READY = 2
        };

        /// <summary>
        /// 特定のオブジェクトを示す予約領域です。
        /// それぞれの産業向け標準インタフェースのドキュメントで定義されます。
        /// </summary>
        public enum ObjectHandle : int
        {
            /// <summary>特定のオブジェクトを示しません。</summary>
            NULL = 0,
            /// <summary>スーパバイザオブジェクトを示します。</summary>
            SUPERVISOR = 101,
            /// <summary>バインダオブジェクトを示します。</summary>
            BINDER_ALL = 300,
            /// <summary>内部ドキュメントオブジェクトを示します。</summary>
            DOCUMENT_ALL = 400,
            /// <summary>PDLプリントジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_FIRST = 501,
            /// <summary>
            /// Shares 501 with PRINT_JOB_SERVICE_FIRST. C# allows equal values, but turning 501
            /// back into a name or string may give either member, so compare numbers rather than
            /// names.
            /// </summary>
            PRINT_JOB_SERVICE_PDL_PRINT = 501,
            /// <summary>ローカルスキャンジョブサービスを示します。</summary>
            SCAN_JOB_SERVICE_FIRST = 502,
            /// <summary>
            /// Alias of SCAN_JOB_SERVICE_FIRST at 502, with the same caveat about names.
            /// </summary>
            SCAN_JOB_SERVICE_LOCAL_SCAN = 502,
            /// <summary>送信側ファクスジョブサービスを示します。</summary>
            FAX_SEND_JOB_SERVICE_FIRST = 503,
            /// <summary>受信側ファクスジョブサービスを示します。</summary>
            FAX_RECEIVE_JOB_SERVICE_FIRST = 504,
            /// <summary>ローカルフォトコピージョブサービスを示します。</summary>
            SCAN_TO_PRINT_JOB_SERVICE_FIRST = 505,
            /// <summary>
            /// Alias of SCAN_TO_PRINT_JOB_SERVICE_FIRST at 505.
            /// </summary>
            SCAN_TO_PRINT_JOB_SERVICE_LOCAL_COPY = 505,
            /// <summary>スキャンtoファクスセンドジョブサービスを示します。</summary>
            SCAN_TO_FAX_SEND_JOB_SERVICE_FIRST = 506,
            /// <summary>受信ファクスtoプリントジョブサービスを示します。</summary>
            FAX_RECEIVE_TO_PRINT_JOB_SERVICE_FIRST = 507,
            /// <summary>ローカルプリントジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_LOCAL_PRINT = 509,
            /// <summary>印刷予約プリントジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_RECEIVE_PRINT = 510,
            /// <summary>リモートコピープリントジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_REMOTE_COPY_PRINT = 511,
            /// <summary>リモートプリントジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_REMOTE_PRINT = 512,
            /// <summary>レポート印刷ジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_REPORT_PRINT = 513,
            /// <summary>リモートコピースキャンジョブサービスを示します。</summary>
            SCAN_JOB_SERVICE_REMOTE_SCAN = 514,
            /// <summary>ファクスセンド中に全部キャンセルを可能にするため、ローカルスキャンジョブをセンドジョブ中に起動させる時のこのジョブを利用します。</summary>
            SCAN_JOB_SERVICE_FAX_SCAN = 516,
            /// <summary>自動で印刷するジョブで用います。ローカルプリントとは、スプールまでの扱いが異なります。</summary>
            PRINT_JOB_SERVICE_LOCAL_PRINT_2 = 517,
            /// <summary>センドジョブトゥプリントとして処理を行うときはSIDA制御では成立しないので新規に追加した敵ヤツです。</summary>
            PRINT_JOB_SERVICE_LOCAL_PRINT_3 = 518,
            /// <summary>JDF印刷ジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_JDF_PRINT = 519,
            /// <summary>PDLプリントジョブサービスを示します。</summary>
            PRINT_JOB_SERVICE_PDL_PRINT_2 = 520,
            /// <summary>プリンタオブジェクトを示します。</summary>
            PRINTER_FIRST = 601,
            /// <summary>
            /// SCANNER_FIRST and FAX_FIRST are set explicitly to 602 and 603; the remaining fax
            /// handles start at 610.
            /// </summary>
            SCANNER_FIRST = 602,
            FAX_FIRST = 603,
            FAX_2 = 610,
            /// <summary>
            /// Counted on from FAX_2 = 610, so FAX_3 is 611 and FAX_8 is 616.
            /// </summary>
            FAX_3,
            FAX_4,
            FAX_5,
            FAX_6,
            FAX_7,
            FAX_8,
            /// <summary>ファイルボックスリソースサービスを示します。</summary>
            FILE_BOX_RESOURCE_SERVICE_FIRST = 2002,
            /// <summary>フォントリソースサービスを示します。</summary>
            FONT_RESOURCE_SERVICE_FIRST = 2003,
            /// <summary>ディザパターンリソースサービスを示します。</summary>
            DITHER_PATTERN_RESOURCE_SERVICE_FIRST = 2006,
            /// <summary>ログリソースサービスを示します。</summary>
            LOG_RESOURCE_SERVICE_FIRST = 2012,
            /// <summary>校正パラメータリソースサービスを示します。</summary>
            CALIBRATION_RESOURCE_SERVICE_FIRST = 2013,
            /// <summary>ファイルリソースサービスを示します。</summary>
            FILE_RESOURCE_SERVICE_FIRST = 2014,
            /// <summary>フォルダリソースサービスを示します。</summary>
            FOLDER_RESOURCE_SERVICE_FIRST = 2015,
            /// <summary>色ルックアップテーブルリソースサービスを示します。</summary>
            COLOR_LOOK_UP_TABLE_RESOURCE_SERVICE_FIRST = 2021,
            /// <summary>PDLファイルリソースサービスを示します。</summary>
            PDL_FILE_RESOURCE_SERVICE_FIRST = 2022,
            /// <summary>ICCプロファイルリソースサービスを示します。</summary>
            ICC_PROFILE_RESOURCE_SERVICE_FIRST = 2023,
            /// <summary>スペックリソースサービスを示します。</summary>
            SPECIFICATION_RESOURCE_SERVICE_FIRST = 2024,
            /// <summary>カウントリソースサービスを示します。</summary>
            COUNTER_RESOURCE_SERVICE_FIRST = 2025,
            /// <summary>デバッグログリソースサービスを示します。</summary>
            DEBUG_LOG_RESOURCE_SERVICE_FIRST = 2026,
            //次の三つはファイルボックスのIDですが、このIDで保存の場所を決定するわけではないので、注意してください。
            /// <summary>すべての隠しボックスを含むファイルボックスの最上位のディレクトリを示します。</summary>
            FILE_BOX_ROOT = 4033,
            /// <summary>スキャンtoファイルボックスの規定保存先のファイルボックスを示します。</summary>
            FILE_BOX_FOR_SCAN = 4035,
            /// <summary>受信予約ファイルボックスを示します。</summary>
            FILE_BOX_FOR_FAX,
            /// <summary>フォームファイルボックスを示します。</summary>
            FILE_BOX_FOR_FORM,
            /// <summary>スキャン用ファイルボックスです。(F1対応Fコードファイルボックス)</summary>
            FILE_BOX_FOR_SCAN_2,
            /// <summary>MEAPファイルボックス。</summary>
            FILE_BOX_FOR_MEAP,
            /// <summary>SYSTEM専用ファイルボックスです。</summary>
            FILE_BOX_FOR_SYSTEM,
            /// <summary>印刷保留ファイルボックスに、印刷データを保存した直後にサードパーティー性が利用されます。</summary>
            FILE_BOX_FOR_HELD,
            /// <summary>フォーム页ファイルボックスのボックス番号２です。</summary>
            FILE_BOX_FOR_FORM_2,
            /// <summary>スーパーボックスのプレビュー用ファイルボックスです。</summary>
            FILE_BOX_FOR_SUPER_BOX_PREVIEW,
            /// <summary>あるユーザーが所有出来る全てのファイルボックスの総称です。個人、グループ、公開あるいは隠しを含みます。</summary>
            FILE_BOX_FOR_USER_ALL = 4090,
            /// <summary>送信スキャンジョブサービスを示します。</summary>
            SCAN_JOB_SERVICE_SEND_SCAN = 200001,
        };

        /// <summary>
        /// Cpcaで使われるステータスコードの列挙
        /// </summary>
        public enum StatusCode : ushort
        {
            /// <summary>
            /// NULL (0) lies below every defined code. Any ushort, such as CpcaHeader.StatusCode,
            /// can be cast to this enum even when no member has that number. The header also keeps
            /// its channel number in the high byte of that same field.
            /// </summary>
            NULL = 0,
            /// <summary>
            /// The codes count upward from OK = 1 by implicit numbering: UNAVAILABLE is 2,
            /// UNKNOWN_ERROR 6, TIMEOUT 20, OK_WITH_CONTINUE 29 and OVERFLOW_RETRY_ENABLED 37.
            /// Inserting a member in this run renumbers every member that follows.
            /// </summary>
            OK = 0x00000001,
            UNAVAILABLE,//サポートしていない状態場合。
            ACCESS_DENIED,
            OVERFLOW,
            UNDERFLOW,
            UNKNOWN_ERROR,
            UNKNOWN_OPERATION,
            UNKNOWN_OBJECT,
            UNKNOWN_ATTRIBUTE,
            UNKNOWN_IDENTIFICATION,
            UNKNOWN_PARAMETER,
            UNKNOWN_HEADER,
            UNKNOWN_CLASS,
            UNKNOWN_METHOD,
            READ_ONLY,
            OK_SCRIPT_RECEIVED,
            MISMATCH_START_END,
            OK_BIND_REQUEST,
            UNKNOWN_END_POINT,
            TIMEOUT,
            END_POINT_DISCONNECTED,
            AUTHENTICATION_FAILED,
            UNAVAILABLE_ATTRIBUTE,
            OK_JOB_QUEUEING,
            OK_JOB_EXECUTING,
            OK_REPLY_OVERFLOW,
            REPLY_OVERFLOW,
            SCRIPT_CANCELLED,
            OK_WITH_CONTINUE,
            FILE_ACCESS_DENIED,
            FILE_OVER,
            ACCOUNT_FULL,
            OK_IMPERFECT,
            OK_RETRIEVABLE,
            UNAVAILABLE_ACCOUNTING_JOB_EXECUTION,
            OVERFLOW_UNLIMITED_INSTANCE,
            OVERFLOW_RETRY_ENABLED,
            /// <summary>
            /// Jumps to 0xFFF0, and the fifteen members after it count up to UNKNOWN_ERROR15 =
            /// 0xFFFF, the top of ushort. One more member after it would not compile.
            /// </summary>
            UNKNOWN_ERROR0 = 0xFFF0,
            UNKNOWN_ERROR1,
            UNKNOWN_ERROR2,
            UNKNOWN_ERROR3,
            UNKNOWN_ERROR4,
            UNKNOWN_ERROR5,
            UNKNOWN_ERROR6,
            UNKNOWN_ERROR7,
            UNKNOWN_ERROR8,
            UNKNOWN_ERROR9,
            UNKNOWN_ERROR10,
            UNKNOWN_ERROR11,
            UNKNOWN_ERROR12,
            UNKNOWN_ERROR13,
            UNKNOWN_ERROR14,
            UNKNOWN_ERROR15,
        };

        /// <summary>
        /// あるプロパティに含まれる可能性のある値を定義した列挙型オプションパラメータの種類です。
        /// </summary>
        public enum OptionalParameterType : byte
        {
            /// <summary>意味のないOperationIDに含まれるオプションパラメータです。</summary>
            NONE = 0x00,        
            /// <summary>ファイルボックスパスワードの定義です。</summary>
            FILE_BOX_PASSWORD = 0x01,
            /// <summary>ユーザーIDの定義です。</summary>
            USER_ID = 0x02,
            /// <summary>SortedIdと番号の型の定義です。</summary>
            SPECIFIED_ID = 0x03,
        };
    }
}

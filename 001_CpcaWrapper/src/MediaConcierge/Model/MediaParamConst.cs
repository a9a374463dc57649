/*
 * Builds per-engine lookup tables for paper adjustment parameters, once per process in the static
 * constructor, from a single row list, PARAM_SPEC. Each row gives a parameter, its adjustment
 * item, its category, a bit mask of the engines that support it, and its lower limit, upper limit
 * and default. For each engine index the constructor walks the rows in order and packs the
 * supported ones into consecutive slots of PARAM_TABLE, DEFAULT_VALUES, MIN_VALUES and MAX_VALUES.
 * ENGINE_RANGE then replaces the limits for chosen parameter and engine pairs, and every remaining
 * slot is marked UNUSED. CORRESPONDENCE_TABLE is filled from the same rows and indexed by
 * parameter, so a slot's parameter leads to its item and category. CanAdjFineBlack stands apart
 * and reads the current device name each time it is called.
 */
using System.Collections.Generic;

namespace MediaConcierge
{
    /// <summary>
    /// 用紙の調整パラメータ（EngineParameters2）の定義テーブル
    ///   PARAM_TABLE[スロット, エンジン] : スロットに入る調整パラメータ（エンジンごとの並び）
    ///   DEFAULT_VALUES / MIN_VALUES / MAX_VALUES[スロット, エンジン] : 初期値・下限・上限
    ///   CORRESPONDENCE_TABLE[ADJ_PARAM] : 調整パラメータが属する調整項目と分類
    /// エンジンの番号は EngineInfo.DeviceNameIdxTable と同じ（iPC800=0, iPC910=1, iPC10K=2, iPC10010=3, iPV10K=4, iPC270=5）
    /// iPC800・iPC10K は 80 スロット、他は 160 スロット
    /// </summary>
    public static class MediaParamConst
    {
        /// <summary>調整項目（最大 46 項目、ADJ_IMG_POSITION が先頭）</summary>
        public enum ADJ_NAME
        {
            /// <summary>
            /// As value 0 this is also what a default-initialized ADJ_NAME holds, which is why the
            /// static constructor resets CORRESPONDENCE_TABLE entries to ADJ_UNUSED before filling
            /// them from the rows.
            /// </summary>
            ADJ_IMG_POSITION = 0,               // 画像位置
            ADJ_1ST_TRANS_VOLT,                 // 一次転写電圧
            ADJ_2ND_TRANS_VOLT,                 // 二次転写電圧
            ADJ_TRANSFER_BIAS,                  // 転写バイアス
            ADJ_END_TONNER,                     // 後端トナー
            ADJ_TOP_BIAS,                       // 先端バイアス
            ADJ_GROSS,                          // 光沢／ファインブラック
            ADJ_TONNER_QUANTITY,                // トナー量
            ADJ_ITB_CLEANING_BIAS,              // ITBクリーニングバイアス
            ADJ_PICKUP_AIR,                     // 給紙ファン
            ADJ_CARRIER_AIR,                    // 搬送ファン
            ADJ_DUPLICATE_DECURLER,             // 両面デカーラ
            ADJ_L_TRANS_BELT_SPD,               // 転写ベルト速度
            ADJ_L_FIX1_MOTOR_SPD,               // 第一定着モータ速度
            ADJ_TANDEM_MOTOR_SPD,               // タンデム搬送モータ速度
            ADJ_L_FIX2_MOTOR_SPD,               // 第二定着モータ速度
            ADJ_L_BYPASS_MOTOR_SPD,             // バイパスモータ速度
            ADJ_L_EXT_MOTOR_SPD,                // 排紙モータ速度
            ADJ_CONVEY_COOLING,                 // 搬送冷却
            ADJ_DOUBLEFEED_DETECT,              // 重送検知
            ADJ_FIX2_SEPARTE_PLATE,             // 第二定着分離板
            ADJ_CREASE,                         // シワ対策
            ADJ_SIDE2_POS,                      // 2面転写ローラ位置
            ADJ_PRINTSPD_LOSS,                  // 生産性ダウン
            ADJ_CURL_CORRECT_LEVEL,             // カール補正
            ADJ_GUTTER_SHIFT,                   // クリープ補正
            ADJ_SADDLE_FOLD,                    // 中折り位置
            ADJ_FOLD,                           // 折り位置
            ADJ_SADDLE,                         // 中綴じ位置
            ADJ_PUNCH_HOLE,                     // パンチ穴位置
            ADJ_TRENCH_DEPTH,                   // 溝の深さ
            ADJ_BLANK,                          // 余白
            ADJ_LOOP,                           // ループ量
            ADJ_FIX_SPEED,                      // 定着速度
            ADJ_FIX_PRESSURE,                   // 定着圧
            ADJ_REGIST_SPEED,                   // レジ速度
            ADJ_REG_ADJ_VMAG,                   // 副走査倍率
            ADJ_REVISE_SCRAPE,                  // 擦れ補正
            ADJ_SIDE_REGIST_AUTO,               // 横レジ自動補正
            ADJ_TRANSFER_BELT_SPEED,            // 二次転写ベルト速度
            ADJ_FRONT_BACK_REGIST_INTERVAL,     // 表裏レジ間隔
            /// <summary>
            /// The four rows that use this item carry CATEGORY_NONE in PARAM_SPEC, so they match
            /// none of the categories 1 to 5.
            /// </summary>
            ADJ_SIZE_FOR_ML,                    // メディアライブラリ用サイズ（調整項目ではない）
            /// <summary>
            /// Marks CORRESPONDENCE_TABLE entries that no PARAM_SPEC row fills; with the current
            /// rows ADJ_PARAM.UNUSED is the only parameter left with it.
            /// </summary>
            ADJ_UNUSED,                         // 未使用スロット
        }

        /// <summary>調整パラメータ（CORRESPONDENCE_TABLE の添字）</summary>
        public enum ADJ_PARAM
        {
            // 画質
            TRANSFER_Y = 0, TRANSFER_M, TRANSFER_C, TRANSFER_K,
            /// <summary>
            /// The numeric values of these members index CORRESPONDENCE_TABLE directly, so a member
            /// added before UNUSED also grows that table. The slot order on each engine comes from
            /// the row order of PARAM_SPEC, not from the order of this enum.
            /// </summary>
            SIDE1_TRANSFER, SIDE2_TRANSFER,
            TRANSFER_BIAS, TRANSFER_BIAS_SIDE2,
            SIDE1_END_TONNER_LEVEL, SIDE1_END_TONNER_VALUE, SIDE2_END_TONNER_LEVEL, SIDE2_END_TONNER_VALUE,
            SIDE1_TOP_BIAS_LEVEL, SIDE1_TOP_BIAS_VALUE, SIDE2_TOP_BIAS_LEVEL, SIDE2_TOP_BIAS_VALUE,
            GROSS, TONNER_QUANTITY, ITB_CLEANING_BIAS,
            // 画像位置
            SIDE1_TOP_REGIST, SIDE2_TOP_REGIST, SIDE1_SIDE_REGIST, SIDE2_SIDE_REGIST,
            SIDE1_VMAG, SIDE2_VMAG, SIDE1_HMAG, SIDE2_HMAG,
            SIDE1_TILT_BOTTOM, SIDE1_TILT_LEFT, SIDE1_TILT_RIGHT, SIDE2_TILT_BOTTOM, SIDE2_TILT_LEFT, SIDE2_TILT_RIGHT,
            SIDE1_TRAPEZ_HEIGHT, SIDE1_TRAPEZ_BOTTOM, SIDE1_TRAPEZ_TOP, SIDE2_TRAPEZ_HEIGHT, SIDE2_TRAPEZ_BOTTOM, SIDE2_TRAPEZ_TOP,
            SIDE1_RANGLE_LENGTH, SIDE1_RANGLE_BOTTOM, SIDE1_RANGLE_TOP, SIDE2_RANGLE_LENGTH, SIDE2_RANGLE_BOTTOM, SIDE2_RANGLE_TOP,
            SIDE2_TOP_AUTO_REG, SIDE1_SKEW, SIDE2_SKEW,
            SIDE1_L_SKEW_ROLLER, SIDE2_L_SKEW_ROLLER, SIDE1_L_SKEW_ROLLER_SPD, SIDE2_L_SKEW_ROLLER_SPD,
            TOP_BLANK, BOTTOM_BLANK, SIDE_REGIST_AUTO, REG_ADJ_VMAG, FRONT_BACK_REGIST_INTERVAL,
            // 用紙搬送
            PICKUP_AIR, PICKUP_AIR_SEPARATE, CARRIER_AIR, DUPLICATE_DECURLER,
            L_TRANS_BELT_SPD, L_FIX1_MOTOR_SPD, L_TANDEM_MOTOR_SPD, L_FIX2_MOTOR_SPD, L_BYPASS_MOTOR_SPD, L_EXT_MOTOR_SPD,
            AJSTPCNT, DOUBLE_FEED_DETECT, FIX2_SEPARTE_PLATE, CREASE, SIDE2_POS, BACKUP_SHEET, CHGPRCSSPD,
            LOOP, REGIST_SPEED, REVISE_SCRAPE, FIX_PRESSURE, FIX_SPEED, TRANSER_BELT_SPEED,
            // カール
            FACEUP_CURL, FACEDOWN_CURL, DUPLEX_CURL,
            // 後処理
            SADDLE_FOLD, FOLD, SADDLE, PUNCH_HOLE, GUTTER_SHIFT, TRENCH_DEPTH,
            // メディアライブラリ用サイズ（タイプ2にサイズを持たないエンジン）
            SIZE_FOR_ML, X_FOR_ML, Y_FOR_ML, DIRECTION_FOR_ML,
            // 未使用
            UNUSED,
        }

        /// <summary>調整パラメータの分類（用紙登録画面の絞り込みの並び）</summary>
        public const short CATEGORY_NONE = 0;
        /// <summary>
        /// These constants are short, so they are boxed as short inside PARAM_SPEC rows, and the
        /// constructor unboxes them with (short). A row holding an int literal in that position
        /// would throw InvalidCastException during type initialization.
        /// </summary>
        public const short CATEGORY_IMGQUAL = 1;    // 画質
        public const short CATEGORY_IMGPST = 2;     // 画像位置
        public const short CATEGORY_PACONV = 3;     // 用紙搬送
        public const short CATEGORY_CURL = 4;       // カール
        public const short CATEGORY_FINISHING = 5;  // 後処理

        /// <summary>調整パラメータと調整項目・分類の対応</summary>
        public struct Correspondence
        {
            /// <summary>
            /// A fresh Correspondence has Name 0, which is ADJ_IMG_POSITION, so every entry must be
            /// set explicitly.
            /// </summary>
            public ADJ_NAME Name;
            /// <summary>
            /// Holds one of the CATEGORY_ constants; it is CATEGORY_NONE for the media-library size
            /// rows and for UNUSED.
            /// </summary>
            public short Category;
        }

        /// <summary>エンジン数</summary>
        public const int ENGINE_NUM = 6;
        /// <summary>パラメータ数（最大）</summary>
        public const int PARAM_NUM = 160;

        /// <summary>デバイス名 → エンジン番号</summary>
        public static readonly Dictionary<string, short> DeviceListTable = EngineInfo.DeviceNameIdxTable;

        /// <summary>
        /// Indexed [slot, engine]. The same parameter can sit at different slots on different
        /// engines, because each engine packs only the rows its mask allows, so callers must look a
        /// slot up per engine. Slots left unfilled hold UNUSED.
        /// </summary>
        public static readonly ADJ_PARAM[,] PARAM_TABLE = new ADJ_PARAM[PARAM_NUM, ENGINE_NUM];
        /// <summary>
        /// Only slots that receive a row are written, so unused slots keep 0 here, as they do in
        /// MIN_VALUES and MAX_VALUES.
        /// </summary>
        public static readonly short[,] DEFAULT_VALUES = new short[PARAM_NUM, ENGINE_NUM];
        /// <summary>
        /// For a given parameter and engine, the values here and in MAX_VALUES can differ from the
        /// PARAM_SPEC row when ENGINE_RANGE has an entry for that pair.
        /// </summary>
        public static readonly short[,] MIN_VALUES = new short[PARAM_NUM, ENGINE_NUM];
        public static readonly short[,] MAX_VALUES = new short[PARAM_NUM, ENGINE_NUM];
        /// <summary>
        /// Sized UNUSED + 1 so that every ADJ_PARAM value, UNUSED included, is a valid index.
        /// </summary>
        public static readonly Correspondence[] CORRESPONDENCE_TABLE = new Correspondence[(int)ADJ_PARAM.UNUSED + 1];

        // 対応エンジン（ビット）
        private const int E800 = 1 << 0, E910 = 1 << 1, E10K = 1 << 2, E10010 = 1 << 3, EV10K = 1 << 4, E270 = 1 << 5;
        /// <summary>
        /// Bit n of a row's mask is tested against engine index n, so E800 is bit 0 and matches
        /// engine index 0. ALL sets bits 0 to 5, one for each of the ENGINE_NUM engines.
        /// </summary>
        private const int ALL = E800 | E910 | E10K | E10010 | EV10K | E270;

        /// <summary>
        /// 調整パラメータ定義：パラメータ, 調整項目, 分類, 対応エンジン, 下限, 上限, 初期値
        /// エンジンごとにこの順でスロットに詰める
        /// </summary>
        private static readonly object[][] PARAM_SPEC =
        {
            // 画質
            new object[] { ADJ_PARAM.TRANSFER_Y, ADJ_NAME.ADJ_1ST_TRANS_VOLT, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.TRANSFER_M, ADJ_NAME.ADJ_1ST_TRANS_VOLT, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.TRANSFER_C, ADJ_NAME.ADJ_1ST_TRANS_VOLT, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.TRANSFER_K, ADJ_NAME.ADJ_1ST_TRANS_VOLT, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE1_TRANSFER, ADJ_NAME.ADJ_2ND_TRANS_VOLT, CATEGORY_IMGQUAL, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.SIDE2_TRANSFER, ADJ_NAME.ADJ_2ND_TRANS_VOLT, CATEGORY_IMGQUAL, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.TRANSFER_BIAS, ADJ_NAME.ADJ_TRANSFER_BIAS, CATEGORY_IMGQUAL, ALL, -8, 6, 0 },
            new object[] { ADJ_PARAM.TRANSFER_BIAS_SIDE2, ADJ_NAME.ADJ_TRANSFER_BIAS, CATEGORY_IMGQUAL, ALL, -8, 6, 0 },
            new object[] { ADJ_PARAM.SIDE1_END_TONNER_LEVEL, ADJ_NAME.ADJ_END_TONNER, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE1_END_TONNER_VALUE, ADJ_NAME.ADJ_END_TONNER, CATEGORY_IMGQUAL, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.SIDE2_END_TONNER_LEVEL, ADJ_NAME.ADJ_END_TONNER, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE2_END_TONNER_VALUE, ADJ_NAME.ADJ_END_TONNER, CATEGORY_IMGQUAL, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.SIDE1_TOP_BIAS_LEVEL, ADJ_NAME.ADJ_TOP_BIAS, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE1_TOP_BIAS_VALUE, ADJ_NAME.ADJ_TOP_BIAS, CATEGORY_IMGQUAL, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.SIDE2_TOP_BIAS_LEVEL, ADJ_NAME.ADJ_TOP_BIAS, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE2_TOP_BIAS_VALUE, ADJ_NAME.ADJ_TOP_BIAS, CATEGORY_IMGQUAL, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.GROSS, ADJ_NAME.ADJ_GROSS, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.TONNER_QUANTITY, ADJ_NAME.ADJ_TONNER_QUANTITY, CATEGORY_IMGQUAL, ALL, 0, 1, 0 },
            new object[] { ADJ_PARAM.ITB_CLEANING_BIAS, ADJ_NAME.ADJ_ITB_CLEANING_BIAS, CATEGORY_IMGQUAL, ALL, -10, 10, 0 },
            // 画像位置（レジ・倍率 1/10mm・0.01%、歪みは 1/10mm）
            new object[] { ADJ_PARAM.SIDE1_TOP_REGIST, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE2_TOP_REGIST, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE1_SIDE_REGIST, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE2_SIDE_REGIST, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE1_VMAG, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE2_VMAG, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE1_HMAG, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE2_HMAG, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -100, 100, 0 },
            new object[] { ADJ_PARAM.SIDE1_TILT_BOTTOM, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 9999, 3600 },
            new object[] { ADJ_PARAM.SIDE1_TILT_LEFT, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 3302, 200 },
            new object[] { ADJ_PARAM.SIDE1_TILT_RIGHT, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 3302, 200 },
            new object[] { ADJ_PARAM.SIDE2_TILT_BOTTOM, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 9999, 3600 },
            new object[] { ADJ_PARAM.SIDE2_TILT_LEFT, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 3302, 200 },
            new object[] { ADJ_PARAM.SIDE2_TILT_RIGHT, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 3302, 200 },
            new object[] { ADJ_PARAM.SIDE1_TRAPEZ_HEIGHT, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 3302, 2500 },
            new object[] { ADJ_PARAM.SIDE1_TRAPEZ_BOTTOM, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 9999, 3600 },
            new object[] { ADJ_PARAM.SIDE1_TRAPEZ_TOP, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 9999, 3600 },
            new object[] { ADJ_PARAM.SIDE2_TRAPEZ_HEIGHT, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 3302, 2500 },
            new object[] { ADJ_PARAM.SIDE2_TRAPEZ_BOTTOM, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 9999, 3600 },
            new object[] { ADJ_PARAM.SIDE2_TRAPEZ_TOP, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 9999, 3600 },
            new object[] { ADJ_PARAM.SIDE1_RANGLE_LENGTH, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 3302, 2500 },
            new object[] { ADJ_PARAM.SIDE1_RANGLE_BOTTOM, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 9999, 200 },
            new object[] { ADJ_PARAM.SIDE1_RANGLE_TOP, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 9999, 200 },
            new object[] { ADJ_PARAM.SIDE2_RANGLE_LENGTH, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 500, 3302, 2500 },
            new object[] { ADJ_PARAM.SIDE2_RANGLE_BOTTOM, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 9999, 200 },
            new object[] { ADJ_PARAM.SIDE2_RANGLE_TOP, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 9999, 200 },
            new object[] { ADJ_PARAM.SIDE2_TOP_AUTO_REG, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, 0, 1, 0 },
            new object[] { ADJ_PARAM.SIDE1_SKEW, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -2, 2, 0 },
            new object[] { ADJ_PARAM.SIDE2_SKEW, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, ALL, -2, 2, 0 },
            new object[] { ADJ_PARAM.SIDE1_L_SKEW_ROLLER, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, E10010 | EV10K | E270, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE2_L_SKEW_ROLLER, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, E10010 | EV10K | E270, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE1_L_SKEW_ROLLER_SPD, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, E10010 | EV10K | E270, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE2_L_SKEW_ROLLER_SPD, ADJ_NAME.ADJ_IMG_POSITION, CATEGORY_IMGPST, E10010 | EV10K | E270, -10, 10, 0 },
            new object[] { ADJ_PARAM.TOP_BLANK, ADJ_NAME.ADJ_BLANK, CATEGORY_IMGPST, ALL, 0, 50, 0 },
            new object[] { ADJ_PARAM.BOTTOM_BLANK, ADJ_NAME.ADJ_BLANK, CATEGORY_IMGPST, ALL, 0, 50, 0 },
            new object[] { ADJ_PARAM.SIDE_REGIST_AUTO, ADJ_NAME.ADJ_SIDE_REGIST_AUTO, CATEGORY_IMGPST, ALL, 0, 1, 1 },
            new object[] { ADJ_PARAM.REG_ADJ_VMAG, ADJ_NAME.ADJ_REG_ADJ_VMAG, CATEGORY_IMGPST, E910 | E10010 | EV10K | E270, -100, 100, 0 },
            new object[] { ADJ_PARAM.FRONT_BACK_REGIST_INTERVAL, ADJ_NAME.ADJ_FRONT_BACK_REGIST_INTERVAL, CATEGORY_IMGPST, E910 | E10010 | EV10K | E270, -50, 50, 0 },
            // 用紙搬送
            new object[] { ADJ_PARAM.PICKUP_AIR, ADJ_NAME.ADJ_PICKUP_AIR, CATEGORY_PACONV, ALL, -5, 5, 0 },
            new object[] { ADJ_PARAM.PICKUP_AIR_SEPARATE, ADJ_NAME.ADJ_PICKUP_AIR, CATEGORY_PACONV, ALL, -5, 5, 0 },
            new object[] { ADJ_PARAM.CARRIER_AIR, ADJ_NAME.ADJ_CARRIER_AIR, CATEGORY_PACONV, E800 | E910 | EV10K | E270, -7, 7, 0 },
            new object[] { ADJ_PARAM.DUPLICATE_DECURLER, ADJ_NAME.ADJ_DUPLICATE_DECURLER, CATEGORY_PACONV, E10K | E10010, -3, 3, 0 },
            new object[] { ADJ_PARAM.L_TRANS_BELT_SPD, ADJ_NAME.ADJ_L_TRANS_BELT_SPD, CATEGORY_PACONV, E10K | E10010 | EV10K | E270, -128, 128, 0 },
            new object[] { ADJ_PARAM.L_FIX1_MOTOR_SPD, ADJ_NAME.ADJ_L_FIX1_MOTOR_SPD, CATEGORY_PACONV, E10K | E10010, -128, 128, 0 },
            new object[] { ADJ_PARAM.L_TANDEM_MOTOR_SPD, ADJ_NAME.ADJ_TANDEM_MOTOR_SPD, CATEGORY_PACONV, E10010, -128, 128, 0 },
            new object[] { ADJ_PARAM.L_FIX2_MOTOR_SPD, ADJ_NAME.ADJ_L_FIX2_MOTOR_SPD, CATEGORY_PACONV, E10K | E10010, -128, 128, 0 },
            new object[] { ADJ_PARAM.L_BYPASS_MOTOR_SPD, ADJ_NAME.ADJ_L_BYPASS_MOTOR_SPD, CATEGORY_PACONV, E10K | E10010, -128, 128, 0 },
            new object[] { ADJ_PARAM.L_EXT_MOTOR_SPD, ADJ_NAME.ADJ_L_EXT_MOTOR_SPD, CATEGORY_PACONV, E10K | E10010 | EV10K | E270, -128, 128, 0 },
            new object[] { ADJ_PARAM.AJSTPCNT, ADJ_NAME.ADJ_CONVEY_COOLING, CATEGORY_PACONV, EV10K, 0, 100, 0 },
            new object[] { ADJ_PARAM.DOUBLE_FEED_DETECT, ADJ_NAME.ADJ_DOUBLEFEED_DETECT, CATEGORY_PACONV, E910 | E10010 | EV10K, 0, 2, 0 },
            new object[] { ADJ_PARAM.FIX2_SEPARTE_PLATE, ADJ_NAME.ADJ_FIX2_SEPARTE_PLATE, CATEGORY_PACONV, E10010, 0, 1, 0 },
            new object[] { ADJ_PARAM.CREASE, ADJ_NAME.ADJ_CREASE, CATEGORY_PACONV, EV10K | E270, -10, 10, 0 },
            new object[] { ADJ_PARAM.SIDE2_POS, ADJ_NAME.ADJ_SIDE2_POS, CATEGORY_PACONV, EV10K, 0, 1, 0 },
            new object[] { ADJ_PARAM.BACKUP_SHEET, ADJ_NAME.ADJ_PRINTSPD_LOSS, CATEGORY_PACONV, EV10K, 0, 10, 0 },
            new object[] { ADJ_PARAM.CHGPRCSSPD, ADJ_NAME.ADJ_PRINTSPD_LOSS, CATEGORY_PACONV, EV10K, 0, 2, 0 },
            new object[] { ADJ_PARAM.LOOP, ADJ_NAME.ADJ_LOOP, CATEGORY_PACONV, ALL, -150, 150, 0 },
            new object[] { ADJ_PARAM.REGIST_SPEED, ADJ_NAME.ADJ_REGIST_SPEED, CATEGORY_PACONV, ALL, -30, 30, 0 },
            new object[] { ADJ_PARAM.REVISE_SCRAPE, ADJ_NAME.ADJ_REVISE_SCRAPE, CATEGORY_PACONV, ALL, 0, 1, 0 },
            new object[] { ADJ_PARAM.FIX_PRESSURE, ADJ_NAME.ADJ_FIX_PRESSURE, CATEGORY_PACONV, ALL, -3, 1, 0 },
            new object[] { ADJ_PARAM.FIX_SPEED, ADJ_NAME.ADJ_FIX_SPEED, CATEGORY_PACONV, ALL, -20, 20, 0 },
            new object[] { ADJ_PARAM.TRANSER_BELT_SPEED, ADJ_NAME.ADJ_TRANSFER_BELT_SPEED, CATEGORY_PACONV, ALL, -3, 3, 0 },
            // カール（iPC10K は ±15、他は ±10）
            new object[] { ADJ_PARAM.FACEUP_CURL, ADJ_NAME.ADJ_CURL_CORRECT_LEVEL, CATEGORY_CURL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.FACEDOWN_CURL, ADJ_NAME.ADJ_CURL_CORRECT_LEVEL, CATEGORY_CURL, ALL, -10, 10, 0 },
            new object[] { ADJ_PARAM.DUPLEX_CURL, ADJ_NAME.ADJ_CURL_CORRECT_LEVEL, CATEGORY_CURL, ALL, -10, 10, 0 },
            // 後処理（位置は 1/100mm）
            new object[] { ADJ_PARAM.SADDLE_FOLD, ADJ_NAME.ADJ_SADDLE_FOLD, CATEGORY_FINISHING, ALL, -3400, 3400, 0 },
            new object[] { ADJ_PARAM.FOLD, ADJ_NAME.ADJ_FOLD, CATEGORY_FINISHING, ALL, -200, 200, 0 },
            new object[] { ADJ_PARAM.SADDLE, ADJ_NAME.ADJ_SADDLE, CATEGORY_FINISHING, ALL, -200, 200, 0 },
            new object[] { ADJ_PARAM.PUNCH_HOLE, ADJ_NAME.ADJ_PUNCH_HOLE, CATEGORY_FINISHING, ALL, -40, 40, 0 },
            new object[] { ADJ_PARAM.GUTTER_SHIFT, ADJ_NAME.ADJ_GUTTER_SHIFT, CATEGORY_FINISHING, ALL, 0, 200, 0 },
            new object[] { ADJ_PARAM.TRENCH_DEPTH, ADJ_NAME.ADJ_TRENCH_DEPTH, CATEGORY_FINISHING, EV10K | E270, 0, 1, 0 },
            // メディアライブラリ用サイズ
            new object[] { ADJ_PARAM.SIZE_FOR_ML, ADJ_NAME.ADJ_SIZE_FOR_ML, CATEGORY_NONE, ALL, 0, 32767, 0 },
            new object[] { ADJ_PARAM.X_FOR_ML, ADJ_NAME.ADJ_SIZE_FOR_ML, CATEGORY_NONE, ALL, 0, 32767, 0 },
            new object[] { ADJ_PARAM.Y_FOR_ML, ADJ_NAME.ADJ_SIZE_FOR_ML, CATEGORY_NONE, ALL, 0, 32767, 0 },
            new object[] { ADJ_PARAM.DIRECTION_FOR_ML, ADJ_NAME.ADJ_SIZE_FOR_ML, CATEGORY_NONE, ALL, 0, 1, 0 },
        };

        /// <summary>
        /// エンジン固有の範囲 { パラメータ, エンジン, 下限, 上限 }
        /// </summary>
        private static readonly int[][] ENGINE_RANGE =
        {
            new[] { (int)ADJ_PARAM.CARRIER_AIR, EngineInfo.IDX_A388, -2, 5 },
            new[] { (int)ADJ_PARAM.FACEUP_CURL, EngineInfo.IDX_A394, -15, 15 },
            new[] { (int)ADJ_PARAM.FACEDOWN_CURL, EngineInfo.IDX_A394, -15, 15 },
            new[] { (int)ADJ_PARAM.DUPLEX_CURL, EngineInfo.IDX_A394, -15, 15 },
        };

        /// <summary>
        /// Runs once, before the first use of any member, after all the static field initializers
        /// above, PARAM_SPEC and ENGINE_RANGE included, have run. If a cast below fails, the
        /// exception surfaces as TypeInitializationException and every later access to the class
        /// fails as well.
        /// </summary>
        static MediaParamConst()
        {
            // Resets every entry first. A default Correspondence has Name ADJ_IMG_POSITION, so
            // without this step an entry with no row would look like an image-position parameter.
            for (int i = 0; i < CORRESPONDENCE_TABLE.Length; i++)
            {
                CORRESPONDENCE_TABLE[i].Name = ADJ_NAME.ADJ_UNUSED;
                CORRESPONDENCE_TABLE[i].Category = CATEGORY_NONE;
            }
            // A later row for the same parameter would overwrite an earlier one; in the current
            // list no parameter appears twice.
            foreach (object[] spec in PARAM_SPEC)
            {
                // CORRESPONDENCE_TABLE is an array of structs, so indexing it yields the stored
                // element itself, and this field assignment changes the entry in place.
                CORRESPONDENCE_TABLE[(int)(ADJ_PARAM)spec[0]].Name = (ADJ_NAME)spec[1];
                CORRESPONDENCE_TABLE[(int)(ADJ_PARAM)spec[0]].Category = (short)spec[2];
            }

            // PARAM_SPEC row order decides slot order. The first 19 rows are all ALL, so every
            // engine gets TRANSFER_Y to ITB_CLEANING_BIAS in slots 0 to 18 and SIDE1_TOP_REGIST in
            // slot 19. Engine index 0 skips the four L_SKEW rows and puts TOP_BLANK in slot 48,
            // while engine index 3 keeps them in slots 48 to 51 and puts TOP_BLANK in slot 52.
            for (int engine = 0; engine < ENGINE_NUM; engine++)
            {
                // Engines whose index equals EngineInfo.IDX_A388 or EngineInfo.IDX_A394 are capped
                // at 80 slots; every other engine may use all 160.
                int slotNum = (engine == EngineInfo.IDX_A388 || engine == EngineInfo.IDX_A394) ? 80 : PARAM_NUM;
                // Counts only rows actually placed, so it is the next free slot and, after the
                // loop, the number of parameters the engine has. Engine index 0 ends at 72: the 71
                // ALL rows plus CARRIER_AIR.
                int slot = 0;
                // Rows are read in declaration order on every pass, so reordering PARAM_SPEC
                // changes slot numbers on each engine that takes the moved rows.
                foreach (object[] spec in PARAM_SPEC)
                {
                    // A row is skipped when the engine's bit is clear in its mask, and also once
                    // slotNum slots are full. Rows past the cap are therefore dropped silently
                    // instead of being written beyond the engine's slot limit.
                    if ((((int)spec[3]) & (1 << engine)) == 0 || slot >= slotNum)
                    {
                        continue;
                    }
                    ADJ_PARAM prm = (ADJ_PARAM)spec[0];
                    PARAM_TABLE[slot, engine] = prm;
                    // Limits and defaults are boxed ints in the rows, so each is unboxed as int
                    // and then narrowed to short; unboxing straight to short would throw
                    // InvalidCastException. In the default unchecked context a value outside
                    // -32768 to 32767 would wrap rather than fail.
                    MIN_VALUES[slot, engine] = (short)(int)spec[4];
                    MAX_VALUES[slot, engine] = (short)(int)spec[5];
                    DEFAULT_VALUES[slot, engine] = (short)(int)spec[6];
                    // Overrides replace only the limits, never the default, and the whole list is
                    // scanned, so if two entries matched one pair the later would win. Example:
                    // FACEUP_CURL on the engine at index EngineInfo.IDX_A394 gets -15 to 15
                    // instead of the row's -10 to 10, and its default stays 0.
                    foreach (int[] range in ENGINE_RANGE)
                    {
                        if (range[0] == (int)prm && range[1] == engine)
                        {
                            MIN_VALUES[slot, engine] = (short)range[2];
                            MAX_VALUES[slot, engine] = (short)range[3];
                        }
                    }
                    slot++;
                }
                // Marks every slot from the engine's parameter count up to 160 as UNUSED,
                // including slots 80 to 159 on the capped engines; for engine index 0 that is
                // slots 72 to 159. This step is needed because an unset ADJ_PARAM element is 0,
                // which is TRANSFER_Y.
                for (; slot < PARAM_NUM; slot++)
                {
                    PARAM_TABLE[slot, engine] = ADJ_PARAM.UNUSED;
                }
            }
        }

        /// <summary>
        /// 光沢調整がファインブラック調整を兼ねるエンジンか（iPC10K系）
        /// </summary>
        public static bool CanAdjFineBlack()
        {
            // A new CommonFunctions is created and the device name is read on every call, with
            // nothing cached, so the answer reflects what getDeviceName returns at that moment.
            CommonFunctions cmn = new CommonFunctions();
            string deviceName = cmn.getDeviceName();
            // Ordinary string equality against the two device-name constants; any other value
            // gives false.
            return deviceName == EngineInfo.DEVICE_NAME_A394 || deviceName == EngineInfo.DEVICE_NAME_A394Q;
        }
    }
}

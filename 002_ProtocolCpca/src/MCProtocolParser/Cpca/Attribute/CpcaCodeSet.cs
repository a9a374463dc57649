namespace Selnevel.PelneNex.Protocol.Cpca
{
  /// <summary>
  /// コードセット。CPCA-TCPプロトコル仕様書v1.30 Fig.8.2.3.1-5
  /// </summary>
  public enum CpcaCodeSet : ushort
  {
    // 不明（コード値なし）
    UNKNOWN = 0x0000,
    // OTHER（コード値なし）
    OTHER = 0x0001,
    // ISO-UCS-2-Level2
    ISO_UCS_2_LEVEL2 = 0x0002,
    // ASCII
    ASCII = 0x0003,
    // ISO-8859-1 / ISO-Latin1
    ISO_8859_1 = 0x0004,
    ISO_LATIN1 = 0x0004,
    // ISO-8859-2 / ISO-Latin2
    ISO_8859_2 = 0x0005,
    ISO_LATIN2 = 0x0005,
    // ISO-8859-3 / ISO-Latin3
    ISO_8859_3 = 0x0006,
    ISO_LATIN3 = 0x0006,
    // ISO-8859-4 / ISO-Latin4
    ISO_8859_4 = 0x0007,
    ISO_LATIN4 = 0x0007,
    // ISO-8859-5 / ISO-Latin/Cyrillic
    ISO_8859_5 = 0x0008,
    ISO_LATIN_CYRILLIC = 0x0008,
    // ISO-8859-6 / ISO-Latin/Arabic
    ISO_8859_6 = 0x0009,
    ISO_LATIN_ARABIC = 0x0009,
    // ISO-8859-7 / ISO-Latin/Greek
    ISO_8859_7 = 0x000A,
    ISO_LATIN_GREEK = 0x000A,
    // ISO-8859-8 / ISO-Latin/Hebrew
    ISO_8859_8 = 0x000B,
    ISO_LATIN_HEBREW = 0x000B,
    // ISO-8859-9 / ISO-Latin5
    ISO_8859_9 = 0x000C,
    ISO_LATIN5 = 0x000C,
    // ISO-8859-10 / ISO-Latin6
    ISO_8859_10 = 0x000D,
    ISO_LATIN6 = 0x000D,
    // ISO-Text（ISO 646）Communication
    ISO_TEXT_COMMUNICATION = 0x000E,
    // Halt-width Katakana
    HALF_WIDTH_KATAKANA = 0x000F,
    // JIS Encoding
    JIS_ENCODING = 0x0010,
    // Shift JIS
    SHIFT_JIS = 0x0011,
    // EUC Packed Format (Japanese)
    EUC_PACKED_FORMAT_JAPANESE = 0x0012,
    //EUC Fixed-Width (Japanese)
    EUC_FIXED_WIDTH_JAPANESE = 0x0013,
    // ISO 646 Reg. 4 (United Kingdom)
    ISO_REG4_UNITED_KINGDOM = 0x0014,
    // ISO 646 Reg. 11 (Swedish for Names)
    ISO_REG11_SWEDISH_FOR_NAMES = 0x0015,
    // ISO 646 Reg. 15 (Italian)
    ISO_REG15_ITALIAN = 0x0016,
    // ISO 646 Reg. 17 (Spanish)
    ISO_REG17_SPANISH = 0x0017,
    // ISO 646 Reg. 21 (German)
    ISO_REG21_GERMAN = 0x0018,
    // ISO 646 Reg. 60 (Danish/Norwegian)
    ISO_REG60_DANISH_NORWEGIAN = 0x0019,
    // ISO 646 Reg. 69 (French)
    ISO_REG69_FRENCH = 0x001A,
    // ISO-8859-11
    ISO_8859_11 = 0x001B,
    // ISO-8859-12
    ISO_8859_12 = 0x001C,
    // ISO-8859-13
    ISO_8859_13 = 0x001D,
    // ISO-8859-15
    ISO_8859_15 = 0x001E,
    // KOI8-R
    KOI8R = 0x001F,
    // KOI8-U
    KOI8U = 0x0020,
    // GB18030
    GB18030 = 0x0021,
    // KSC
    KSC = 0x0022,

    // RFC 3492
    RFC_3492 = 0x0064,

    // Unicode（符号なしではない）
    UNICODE = 0x03E8,
    // UCS4
    UCS4 = 0x03E9,
    // Unicode-ASCII
    UNICODE_ASCII = 0x03EA,
    // Unicode-Latin1
    UNICODE_LATIN1 = 0x03EB,
    // Unicode-IBM-2039
    UNICODE_IBM_2039 = 0x03EC,
    // Unicode-IBM-1261
    UNICODE_IBM_1261 = 0x03ED,
    // Unicode-IBM-1268
    UNICODE_IBM_1268 = 0x03EE,
    // Unicode-IBM-1276
    UNICODE_IBM_1276 = 0x03EF,
    // Unicode-IBM-1264
    UNICODE_IBM_1264 = 0x03F0,
    // Unicode-IBM-1265
    UNICODE_IBM_1265 = 0x03F1,
    // UTF-8
    UTF_8 = 0x03F2,

    // Windows 3.0 Latin1
    WINDOWS30_LATIN1 = 0x07D0,
    // Windows 3.1 Latin1
    WINDOWS31_LATIN1 = 0x07D1,
    // Windows 3.1 Latin2
    WINDOWS31_LATIN2 = 0x07D2,
    // Windows 3.1 Latin5
    WINDOWS31_LATIN5 = 0x07D3,
    // HP-Roman8
    HP_ROMAN8 = 0x07D4,
    // Adobe-Standard-Encoding
    ADOBE_STANDARD_ENCODING = 0x07D5,
    // Ventura-US
    VENTURA_US = 0x07D6,
    // Ventura-International
    VENTURA_INTERNATIONAL = 0x07D7,
    // DEC-MCS
    DEC_MCS = 0x07D8,

    // PC Page 850 (Multilingual)
    PC_PAGE_850_MULTILINGUAL = 0x07D9,
    // PC Page 852 (Latin 2)
    PC_PAGE_852_LATIN2 = 0x07DA,
    // PC8 Page 437 (U.S)
    PC8_PAGE_437_US = 0x07DB,
    // PC8, Danish Norwegian
    PC8_DANISH_NORWEGIAN = 0x07DC,
    // PC Page 862 (Latin/Hebrew)
    PC_PAGE_862_LATIN_HEBREW = 0x07DD,
    // PC8 Turkish
    PC8_TURKISH = 0x07DE,
    // IBM Symbols
    IBM_SYMBOLS = 0x07DF,
    // IBM Thai
    IBM_THAI = 0x07E0,
    // HP Legal
    HP_LEGAL = 0x07E1,
    // HP Pi font
    HP_PIFONT = 0x07E2,
    // HP Math8
    HP_MATH8 = 0x07E3,

    // HP PS Math
    HP_PS_MATH = 0x07E4,
    // HP Desktop
    HP_DESKTOP = 0x07E5,
    // Ventura Math
    VENTURA_MATH = 0x07E6,
    // Microsoft Publishing
    MICROSOFT_PUBLISHING = 0x07E7,
    // Windows 31J
    WINDOWS31J = 0x07E8,
    // GB 2312（GB 2312-80は IANA登録済み)
    GB_2312 = 0x07E9,
    // BIG5（Big5 は IANA登録済み）
    BIG5 = 0x07EA,
    // Windows-1252
    WINDOWS_1252 = 0x07EB,
    // Windows-1250
    WINDOWS_1250 = 0x07EC,

    // Windows-1251
    WINDOWS_1251 = 0x07ED,
    // Windows-1253
    WINDOWS_1253 = 0x07EE,
    // Windows-1257
    WINDOWS_1257 = 0x07EF,
    // Windows-1254
    WINDOWS_1254 = 0x07F0,


    // 数値
    NUMERIC = 0x1F40,
    // 数値 with 空白
    NUMERIC_PLUS_SPACE = 0x1F42,
    // 電話パッド 空白
    TEL_PAD_SPACE = 0x1F43,
    // 電話
    TELEPHONY = 0x1F44,
    // JIS符号化 符号レベル1
    JIS_ENCODING_LEVEL1 = 0x1F45,
    // シフトJIS 符号レベル1
    SHIFT_JIS_LEVEL1 = 0x1F46,
    // 電話（日本語）
    TELEPHONY_JAPANESE = 0x1F47,
    // 電話（米国）
    TELEPHONY_USA = 0x1F48,
    // 電話（英国）
    TELEPHONY_UK = 0x1F49,
    // 電話（スペイン語）
    TELEPHONY_SPANISH = 0x1F4A,
    // 電話（ドイツ語）
    TELEPHONY_GERMAN = 0x1F4B,
    // 電話（ヨーロッパ）
    TELEPHONY_EUROPEAN = 0x1F4C,
    // CFR（Control Code Sets for Text and Voice Messaging）
    CFR = 0x1F4D,
  }
}

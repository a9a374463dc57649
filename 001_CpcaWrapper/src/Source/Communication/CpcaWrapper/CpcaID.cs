using System;

namespace CpcaWrapper
{
    public partial class CpcaID
    {
        public CpcaID()
        {
        }

        // -------------------------------------------------------------
        //
        //                          Enumerations
        //
        // -------------------------------------------------------------

        //--------------------------------
        // Refer to the specification for
        // Enum detail.
        //--------------------------------

        public enum AuthenticationType : byte
        {
            NONE = 1,
            USER_ID = 2,
            USER_NAME = 3,
            USER_NAME_GET_TOKEN = 4,
        }

        public enum CalibrationCompleteState : ushort
        {
            SUCCESS = 1,
            FAILED = 2,
            UNKNOWN = 3,
        }

        public enum CalibrationExecutionInfoMode : ushort
        {
            NONE = 0x0000,
            MODE_1 = 0x0001,
            MODE_2 = 0x0002,
            MODE_3 = 0x0003,
            MODE_4 = 0x0004,
            MODE_5 = 0x0005,
            MODE_6 = 0x0006,
            MODE_7 = 0x0007,
            MODE_8 = 0x0008,
            MODE_9 = 0x0009,
            MODE_10 = 0x000A,
        }

        public enum CalibrationExecutionInfoType : ushort
        {
            UNKNOWN = 0x00000001,
            FULL_STARTED = 0x00000002,
            FULL_REGISTERED = 0x00000003,
            FULL_REGISTERED_FOR_QUICK = 0x00000004,
            QUICK_STARTED_BY_OPERATION = 0x00000005,
            QUICK_REGISTERED = 0x00000006,
            QUICK_STARTED_BY_TIMER = 0x00000007,
            MEDIA_STARTED = 0x00000008,
            MEDIA_REGISTERED = 0x00000009,
            STARTED_BY_DFE = 0x0000000A,
            COLOR_TONE_STARTED = 0x0000000B,
            COLOR_TONE_REGISTERED = 0x0000000C,
            SHADING_STARTED = 0x0000000D,
            SHADING_REGISTERED = 0x0000000E,
            REALTIME_MULTIPLE_TONE_CONTROL = 0x0000000F,
        }

        public enum ContinuationMode : byte
        {
            NONE = 0,
            FIRST = 1,
            NEXT = 3,
            CANCEL = 4,
        }

        public enum DeviceType : byte
        {
            MAIN = 1,
            MAKING_ENGINE = 2,
            FIXING_STATION = 3,
            ACCESSORY = 4,
        }

        public enum EndpointFamily : ushort
        {
            TCPIP = 1,
            UDPIP = 2,
            IPX = 3,
            SPX = 4,
            SPXII = 5,
            DOT4 = 6,
            APPLETALK = 7,
            NETBIOS = 8,
            IPV6 = 9,
            FUNCTION = 10,
            INTERNAL = 11,
            MESSAGE = 12,
            UNKNOWN = 13,
            LPR = 14,
            DOR4_USB = 15,
            FIREWIRE_STREAM_TEMPORARY = 16,
            FIREWIRE_DATAGRAM_TEMPORARY = 17,
            MEAP = 18,
            TCP_IPV6 = 19,
            UDP_IPV6 = 20,
            TCP_IPV4_SENDER = 21,
            UDP_IPV4_SENDER = 22,
            TCP_IPV6_SENDER = 23,
            UDP_IPV6_SENDER = 24,
            USB = 25,//< for driver
            SSL = 101
        }

        public enum EndpointFamilyInterface : ushort
        {
            SUPERVISOR = 1,
            JOB = 2,
            JOB_INTERRUPT = 6,
            RESOURCE = 3,
            EVENT_NOTIFICATION = 4,
        }

        public enum EndpointUsbType : ushort
        {
            LEGACY_PORT = 1,
            ADDRESS_ENDPOINT = 2,
        }

        public enum FeedingUnitType : byte
        {
            OTHER = 1,
            DECK = 11,
            INSERTER = 12,
            NONE = 13,
            ROLL = 14,
            EFD = 15,
        }

        public enum FinisherType : int
        {
            OTHER = 1,
            NONE = 13,
            SORTER = 11,
            STAPLE_SORTER = 12,
            SHIFT_TRAY = 14,
            STACKER = 15,
            PUNCHER = 16,
            TRIMMER = 17,
            BOOK_BINDER = 18,
            INSERTER = 19,
            INSERTER_DUMMY = 20,
            ADAPTER = 21,
            SENSING_UNIT = 22,
            COOLING_UNIT = 23,
            INSPECTION_UNIT = 24,
        }

        public enum HandlingMode : byte
        {
            APPEND_MODE_COMPULSORY = 1,
            APPEND_MODE_BY_KEY = 2,
            DELETE_MODE_COMPULSORY = 3,
            DELETE_MODE_BY_KEY = 4,
        }

        public enum InputTray : byte
        {
            NONE = 12,
            NUMBERED = 13,
            NAMED = 2,
            TOP = 3,
            MIDDLE = 4,
            BOTTOM = 5,
            MAIN = 9,
            SIDE = 10,
            LARGE_CAPACITY = 8,
            ENVELOPE = 6,
            ROTATION = 0x10,
            AUTO = 0x0B,
            MANUAL = 7,
            MANUAL_SINGLE = 0x12,
            CASSETTE_1 = 101,
            CASSETTE_2 = 102,
            CASSETTE_3 = 103,
            CASSETTE_4 = 104,
            CASSETTE_5 = 105,
            CASSETTE_6 = 106,
            CASSETTE_7 = 107,
            CASSETTE_8 = 108,
            CASSETTE_9 = 109,
            OPTION_CASSETTE_1 = 121,
            OPTION_CASSETTE_2 = 122,
            OPTION_CASSETTE_3 = 123,
            OPTION_CASSETTE_4 = 124,
            OPTION_CASSETTE_5 = 125,
            DECK_1 = 141,
            DECK_2 = 142,
            DECK_3 = 143,
            DECK_4 = 144,
            DECK_5 = 145,
            OPTION_DECK_1 = 161,
            OPTION_DECK_2 = 162,
            OPTION_DECK_3 = 163,
            OPTION_DECK_4 = 164,
            OPTION_DECK_5 = 165,
            OPTION_DECK_6 = 166,
            OPTION_DECK_7 = 167,
            OPTION_DECK_8 = 168,
            OPTION_DECK_9 = 169,
            INSERTER_1 = 181,
            INSERTER_2 = 182,
            INSERTER_3 = 183,
            INSERTER_4 = 184,
            INSERTER_5 = 185,
            INSERTER_6 = 186,
            INSERTER_7 = 187,
            INSERTER_8 = 188,
            INSERTER_9 = 189,
            FINISHER_1_INSERTER_TRAY_1 = 190,//< Finisher1
            FINISHER_1_INSERTER_TRAY_2 = 191,//< Finisher1
            BOOK_BINDER_1_INSERTER_TRAY_1 = 192,
            BOOK_BINDER_1_INSERTER_TRAY_2 = 193,
            FOLDER_1_INSERTER_TRAY_1 = 194,
            FOLDER_1_INSERTER_TRAY_2 = 195,
            INSERTER_1_INSERTER_TRAY_1 = 196,
            INSERTER_1_INSERTER_TRAY_2 = 197,
            INSERTER_2_INSERTER_TRAY_1 = 198,
            INSERTER_2_INSERTER_TRAY_2 = 199,
            INSERTER_2_INSERTER_TRAY_3 = 200,
            EFD_TRAY_1 = 212,//< EFD^N1
            UNKNOWN  = 1,
        }

        public enum InputTrayState : byte
        {
            NORMAL = 1,				// Normal
            EMPTY = 2,				// Paper empty
            NOT_USED = 3,				// not in use
            UNKNOWN = 4,				// Unknown
            CONNECT_ERROR = 5,				// Connection error
            ERROR = 6,				// Error
            TRAY_OPEN = 7,				// Open
            JAM = 8,				// Paper jam
            OTHER = 9,				// Other
            STANDBY = 10,				// Standby
            NO_CONNECT = 11,				// not connected
            FORCE_DISABLE = 12,				// Forced-disable
            LOCKED = 13,				// Locked
            FOREIGN_MATERIALS_DETECTED = 14,				// Foreign materials detected
            AIR_SIFTING = 15,				// Paper feed sifting
            PREPARING_AIR_SIFTING = 16,				// Preparing paper feed sifting
            INPUT_TRAY_STACK_OVER = 17,				// Input-tray stack capability exceeded
            PAPER_GUIDE_ERROR = 18,//< Paper guide detect error
            MEDIA_SHIFTING_FOR_FEEDING = 19,//< Paper is shifted now
        }

        public enum LogRecordReadFlag : byte
        {
            NUMBER_MOVE = 1,
            DUMMY = 2,
            NUMBER_NO_MOVE = 3,
        }

        public enum LogRecordReadType : byte
        {
            TYPE_1 = 1,
            TYPE_2 = 2,
            TYPE_3 = 3,
            TYPE_4 = 4,
            TYPE_DUMMY = 5,//< Dummy specified
        }

        public enum LogType : byte
        {
            DEVICE_ENVIRONMENT = 10,
            UNKNOWN = 1,
            ACCOUNT = 3,
            FAX_REPORT = 6,
            ALARM = 8,
            JAM = 4,
            SERVICE_CALL = 5,
            MIXED = 7,
            COUNTER = 9,
            OTHER = 2,
            SEND = 11,
            DEVICE_CONDITION = 12,
            CALIBRATION = 13,//< Print-Wrapper2 Release
        }

        public enum ManagementPrivilege : byte
        {
            ADMINISTRATOR_UNREGISTERED = 1,
            ADMINISTRATOR_UNAVAILABLE = 2,
            ADMINISTRATOR_AVAILABLE = 3,
        }

        public enum MediumColor : byte
        {
            WHITE = 1,
            YELLOW = 3,
            BLUE = 6,
            GREEN = 7,
            OTHER = 9,
            RED = 10,
            CLEAM = 11,
            BRIGHT_GOLDEN_YELLOW = 12,
            GRAY = 13,
            IVORY = 14,
            ORANGE = 15,
            PINK = 16,
            TRANSPERENCE = 17,
            NOT_CARE = 254,
            DEFAULT = 254,
            ANY = 255,
        }

        public enum MediumSize : ushort
        {
            UNKNOWN = 0,
            ISO_A3 = 1,
            ISO_A4 = 2,
            ISO_A5 = 3,
            ISO_A6 = 4,
            ISO_A7 = 5,
            JIS_B4 = 6,
            JIS_B5 = 7,
            JIS_B6 = 8,
            JIS_B7 = 9,
            EXECUTIVE = 10,
            LEDGER = 11,
            NA_LEGAL = 12,
            NA_LETTER = 13,
            HAGAKI = 14,
            HAGAKI_X2 = 15,
            USER_PAPER = 19,
            INDEPENDENT = USER_PAPER,           // non-standard size (width/height given)
            ENVELOPE_UNKNOWN = 20,
            C5_ENVELOPE = 21,
            COM10_ENVELOPE = 22,
            NA_MONARCH_ENVELOPE = 23,
            DL_ENVELOPE = 24,
            B5_ENVELOPE = 25,
            JIS_Y4_ENVELOPE = 26,
            JIS_K2_ENVELOPE = 27,
            JIS_Y2_ENVELOPE = 28,
            ISO_A0 = 30,
            ISO_A1 = 31,
            ISO_A2 = 32,
            ISO_B0 = 33,
            ISO_B1 = 34,
            ISO_B2 = 35,
            ISO_B3 = 36,
            ISO_B4 = 37,
            ISO_B5 = 38,
            ISO_B6 = 39,
            ISO_B7 = 40,
            ISO_C0 = 41,
            ISO_C1 = 42,
            ISO_C2 = 43,
            ISO_C3 = 44,
            ISO_C4 = 45,
            ISO_C5 = 46,
            ISO_C6 = 47,
            ISO_C7 = 48,
            JIS_B0 = 49,
            JIS_B1 = 50,
            JIS_B2 = 51,
            JIS_B3 = 52,
            A3_FULL_BLEED = 53,
            LEDGER_FULL_BLEED = 54,
            HAGAKI_X4 = 55,
            HAGAKI_ND = 56,
            A4_HAGAKI_ND = 57,
            STATEMENT = 60,
            FOOLSCAP = 61,
            OFICIO = 62,
            INDEXCARD = 64,
            INDEXCARD4X6 = 65,
            INDEXCARD5X8 = 66,
            TACK15X11 = 0x46,
            A3_PLUS = 0x47,
            PHOTO_L = 72,
            PHOTO_2L = 73,
            ISO_SRA3 = 0x4A,
            FREE = 0x4E,
            OTHER = 0x4F,
            INCH10X8 = 0x65,
            INCH12X18 = 0x66,
            INCH17X22 = 0x67,
            INCH18X24 = 0x68,
            INCH9X12 = 0x69,
            INCH24X36 = 0x6A,
            INCH30X42 = 0x6B,
            INCH26X38 = 0x6C,
            INCH27X39 = 0x6D,
            INCH36X48 = 0x6E,
            INCH13X19 = 0x6F,
            INCH22X34 = 0x70,
            INCH34X44 = 0x71,
            INCH28X40 = 0x72,
            INCH20X30 = 0x73,
            INCH30X40 = 0x74,
            INCH13X22 = 0x75,
            INCH42X60 = 0x76,
            INCH44X62 = 0x77,
            INCH13X17 = 120,
            INCH14X14 = 0x79,
            INCH14X17 = 0x7A,
            INCH10X12 = 0x7B,
            INCH11X14 = 0x7C,
            INCH18X22 = 0x7D,
            INCH20X24 = 0x7E,
            INCH16X20 = 0x7F,
            INCH10X15 = 0x80,
            INCH10X20 = 0x81,
            INCH12X16 = 130,
            INCH50X70 = 0x83,
            INCH54X76 = 0x84,
            INCH60X84 = 0x85,
            INCH17X24 = 0x87,
            SIZE_300X900MM = 0x86,
            JIS_Y1_ENVELOPE = 0x97,
            JIS_Y3_ENVELOPE = 0x99,
            JIS_Y5_ENVELOPE = 0x9B,
            JIS_Y6_ENVELOPE = 0x9C,
            JIS_Y7_ENVELOPE = 0x9D,
            JIS_K3_ENVELOPE = 0xAD,
            JIS_K4_ENVELOPE = 0xAE,
            JIS_K5_ENVELOPE = 0xAF,
            JIS_K6_ENVELOPE = 0xB0,
            JIS_K7_ENVELOPE = 0xB1,
            JIS_K8_ENVELOPE = 0xB2,
            JIS_N2_ENVELOPE = 0xC0,
            JIS_N3_ENVELOPE = 0xC1,
            JIS_N4_ENVELOPE = 0xC2,
            JIS_N5_ENVELOPE = 0xC3,
            K_LEGAL = 0xC9,
            A_FOOLSCAP = 0xCA,
            E_OFICIO = 0xCB,
            B_OFICIO = 0xCC,
            A_OFICIO = 0xCD,
            A_LETTER = 0xCE,
            A_LEGAL = 0xCF,
            G_LETTER = 0xD0,
            G_LEGAL = 0xD1,
            M_OFICIO = 210,
            K8 = 211,
            K16 = 212,
            YN3_ENVELOPE = 213,
            F4A = 214,
            AUTO = 0xFFFD,
            ANY = 0xFFFF,
            NOT_CARE = 0xFFFE,
            DEFAULT = 0xFFFE,
        }

        public enum MediumType : byte
        {
            UNKNOWN = 1,
            CARBONLESS_COPY = 101,
            STATIONERY = 3,
            STATIONERY_2 = 26,//< Use HP specification (Recycled-Paper is HP specification)
            STATIONERY_3 = 93,//< Use HP specification ( vellum is HP specification)
            PASTEBOARD = 8,
            PASTEBOARD_2 = 47,//< Use HP specification
            PASTEBOARD_3 = 42,
            PASTEBOARD_4 = 54,
            PASTEBOARD_5 = 53,
            PASTEBOARD_6 = 94,//< Use HP specification ( vellum is HP specification)
            PASTEBOARD_7 = 117,
            PASTEBOARD_8 = 118,
            PASTEBOARD_9 = 134,
            FLIMSY = 10,//< Use HP specification (Recycled-Paper is HP specification)
            FLIMSY_2 = 91,//< Use HP specification ( vellum is HP specification)
            RECYCLED = 11,
            RECYCLED_2 = 55,//< Use HP specification
            RECYCLED_5 = 56,//< Use HP specification
            RECYCLED_7 = 57,//< Use HP specification
            RECYCLED_3 = 58,
            RECYCLED_4 = 147,
            COLOR = 12,
            COLOR_2 = 114,//< Use HP specification
            RULED = 15,
            PRE_PRINTED = 17,//< Use HP specification ('Form' is not matched)
            ROUGH = 19,
            ROUGH_2 = 102,//< Use HP specification
            ROUGH_3 = 103,//< Use HP specification
            GLOSSY_FILM = 13,//< Use HP specification
            GLOSSY_PAPER = 39,//< Use HP specification
            SEMI_GLOSSY_PAPER = 38,
            GLOSSY_PASTEBOARD = 51,//< Use HP specification
            ART = 52,//< Use HP specification
            BACK_PRINT_FILM = 40,
            LAMINATABLE = 35,//< Use HP specification
            COATED = 36,//< Use HP specification
            HEAVY_COATED = 37,//< Use HP specification
            TRACING = 20,
            TRANSPARENT_FILM = 125,//< Use HP specification
            TRANSLUCENT_FILM = 126,//< Use HP specification
            TRANSPARENCY = 4,
            LABELS = 7,
            CARD_STOCK = 21,
            SECOND_SIDE = 24,
            SPECIAL = 14,
            SPECIAL_2 = 27,//< Use HP specification
            SPECIAL_3 = 28,//< Use HP specification
            SPECIAL_4 = 29,//< Use HP specification
            SPECIAL_5 = 41,//< Use HP specification
            POST_CARD = 25,
            ENVELOPE = 6,
            ENVELOPE_2 = 92,//< Use HP specification
            PRE_PUNCHED = 18,
            PRE_PUNCHED_2 = 76,//< Use HP specification
            BOND = 33,
            BOND_2 = 112,//< Use HP specification
            BOND_3 = 113,//< Use HP specification
            TAB = 34,
            TAB_2 = 49,//< Use HP specification
            TAB_3 = 127,//< Use HP specification
            TAB_4 = 128,//< Use HP specification
            LETTER_HEAD = 16,
            LETTER_HEAD_PLAIN = 48,//< Use HP specification
            LETTER_HEAD_1 = 137,//< Use HP specification
            LETTER_HEAD_2 = 138,//< Use HP specification
            LETTER_HEAD_3 = 139,//< Use HP specification
            LETTER_HEAD_4 = 140,//< Use HP specification
            LETTER_HEAD_5 = 141,//< Use HP specification
            LETTER_HEAD_6 = 142,//< Use HP specification
            LETTER_HEAD_7 = 143,//< Use HP specification
            JAPANESE_PAPER = 43,
            MATTE_FILM = 44,
            CLOTH = 45,
            MEDICAL_FILM = 46,
            EMBOSS_1 = 67,//< Use HP specification
            EMBOSS_2 = 68,//< Use HP specification
            EMBOSS_3 = 69,//< Use HP specification
            EMBOSS_4 = 70,//< Use HP specification
            EMBOSS_5 = 71,//< Use HP specification
            EMBOSS_6 = 72,//< Use HP specification
            EMBOSS_7 = 73,//< Use HP specification
            EMBOSS_8 = 115,//< Use HP specification
            VELLUM_1 = 74,//< Use HP specification
            VELLUM_2 = 75,//< Use HP specification
            VELLUM_3 = 111,//< Use HP specification
            TYPE_1_SIDE_COATED_1 = 77,//< Use HP specification
            TYPE_1_SIDE_COATED_2 = 78,//< Use HP specification
            TYPE_1_SIDE_COATED_3 = 79,//< Use HP specification
            TYPE_1_SIDE_COATED_4 = 80,//< Use HP specification
            TYPE_1_SIDE_COATED_5 = 81,//< Use HP specification
            TYPE_1_SIDE_COATED_6 = 82,//< Use HP specification
            TYPE_1_SIDE_COATED_7 = 90,
            TYPE_1_SIDE_COATED_8 = 95,//< Use HP specification
            TYPE_1_SIDE_COATED_9 = 119,//< Use HP specification
            TYPE_1_SIDE_COATED_FLIMSY = 96,//< Use HP specification ('Form' is not matched)
            TYPE_1_SIDE_COATED_FLIMSY_2 = 97,
            TYPE_1_SIDE_COATED_FLIMSY_3 = 144,
            TYPE_2_SIDE_COATED_1 = 83,//< Use HP specification
            TYPE_2_SIDE_COATED_2 = 84,//< Use HP specification
            TYPE_2_SIDE_COATED_3 = 85,//< Use HP specification
            TYPE_2_SIDE_COATED_4 = 86,//< Use HP specification
            TYPE_2_SIDE_COATED_5 = 87,//< Use HP specification
            TYPE_2_SIDE_COATED_6 = 88,//< Use HP specification
            TYPE_2_SIDE_COATED_7 = 89,//< Use HP specification
            TYPE_2_SIDE_COATED_8 = 98,//< Use HP specification
            TYPE_2_SIDE_COATED_9 = 120,//< Use HP specification
            TYPE_2_SIDE_COATED_FLIMSY = 99,//< Use HP specification ('Form' is not matched)
            TYPE_2_SIDE_COATED_FLIMSY_2 = 100,
            TYPE_2_SIDE_COATED_FLIMSY_3 = 145,
            CUSTOM = 50,
            OTHER = 2,
            DEFAULT = 254,
            ANY = 255,
            PROOF = 104,//< Use HP specification
            NOT_CARE = 254,
            MATTE_COATED_PAPER_FLIMSY_3 = 146,
            MATTE_COATED_PAPER_FLIMSY_2 = 133,
            MATTE_COATED_PAPER_FLIMSY = 121,//< Use HP specification ('Form' is not matched)
            MATTE_COATED_PAPER_1 = 105,//< Use HP specification
            MATTE_COATED_PAPER_2 = 106,//< Use HP specification
            MATTE_COATED_PAPER_3 = 107,//< Use HP specification
            MATTE_COATED_PAPER_4 = 108,//< Use HP specification
            MATTE_COATED_PAPER_5 = 109,//< Use HP specification
            MATTE_COATED_PAPER_6 = 110,//< Use HP specification
            MATTE_COATED_PAPER_7 = 122,
            MATTE_COATED_PAPER_8 = 123,
            MATTE_COATED_PAPER_9 = 124,
            NEWSPROOF = 116,
            POLYPROPYLENE = 135,
            POLYESTER = 136,
            EXTRA_PASTEBOARD = 9,
            GLOSSY = 13,
            HEAVY_PAPER = 22,
            HEAVY_PAPER_2 = 23,
            SUPER_EXTRA_PASTEBOARD = 42,
        }

        public enum ObjectHandle : int
        {
            NULL = 0,
            SUPERVISOR = 101,
            BINDER_ALL = 300,
            DOCUMENT_ALL = 400,
            PRINT_JOB_SERVICE_FIRST = 501,
            PRINT_JOB_SERVICE_PDL_PRINT = 501,
            SCAN_JOB_SERVICE_FIRST = 502,
            SCAN_JOB_SERVICE_LOCAL_SCAN = 502,
            FAX_SEND_JOB_SERVICE_FIRST = 503,
            FAX_RECEIVE_JOB_SERVICE_FIRST = 504,
            SCAN_TO_PRINT_JOB_SERVICE_FIRST = 505,
            SCAN_TO_PRINT_JOB_SERVICE_LOCAL_COPY = 505,
            SCAN_TO_FAX_SEND_JOB_SERVICE_FIRST = 506,
            FAX_RECEIVE_TO_PRINT_JOB_SERVICE_FIRST = 507,
            PRINT_JOB_SERVICE_LOCAL_PRINT = 509,
            PRINT_JOB_SERVICE_RECEIVE_PRINT = 510,
            PRINT_JOB_SERVICE_REMOTE_COPY_PRINT = 511,
            PRINT_JOB_SERVICE_REMOTE_PRINT = 512,
            PRINT_JOB_SERVICE_REPORT_PRINT = 513,
            SCAN_JOB_SERVICE_REMOTE_SCAN = 514,
            SCAN_JOB_SERVICE_FAX_SCAN = 516,
            PRINT_JOB_SERVICE_LOCAL_PRINT_2 = 517,
            PRINT_JOB_SERVICE_LOCAL_PRINT_3 = 518,
            PRINT_JOB_SERVICE_JDF_PRINT = 519,
            PRINT_JOB_SERVICE_PDL_PRINT_2 = 520,
            PRINTER_FIRST = 601,
            System = PRINTER_FIRST,             // the engine's control object (methods, input-tray attributes)
            SCANNER_FIRST = 602,
            FAX_FIRST = 603,
            FAX_2 = 610,
            FAX_3 = 611,
            FAX_4 = 612,
            FAX_5 = 613,
            FAX_6 = 614,
            FAX_7 = 615,
            FAX_8 = 616,
            FILE_BOX_RESOURCE_SERVICE_FIRST = 2002,
            FONT_RESOURCE_SERVICE_FIRST = 2003,
            DITHER_PATTERN_RESOURCE_SERVICE_FIRST = 2006,
            LOG_RESOURCE_SERVICE_FIRST = 2012,
            CALIBRATION_RESOURCE_SERVICE_FIRST = 2013,
            FILE_RESOURCE_SERVICE_FIRST = 2014,
            FOLDER_RESOURCE_SERVICE_FIRST = 2015,
            COLOR_LOOK_UP_TABLE_RESOURCE_SERVICE_FIRST = 2021,
            PDL_FILE_RESOURCE_SERVICE_FIRST = 2022,
            ICC_PROFILE_RESOURCE_SERVICE_FIRST = 2023,
            SPECIFICATION_RESOURCE_SERVICE_FIRST = 2024,
            COUNTER_RESOURCE_SERVICE_FIRST = 2025,
            DEBUG_LOG_RESOURCE_SERVICE_FIRST = 2026,
            FILE_BOX_ROOT = 4033,
            FILE_BOX_FOR_SCAN = 4035,
            FILE_BOX_FOR_FAX = 4036,
            FILE_BOX_FOR_FORM = 4037,
            FILE_BOX_FOR_SCAN_2 = 4038,
            FILE_BOX_FOR_MEAP = 4039,
            FILE_BOX_FOR_SYSTEM = 4040,
            FILE_BOX_FOR_HELD = 4041,
            FILE_BOX_FOR_FORM_2 = 4042,
            FILE_BOX_FOR_SUPER_BOX_PREVIEW = 4043,
            FILE_BOX_FOR_USER_ALL = 4090,
            SCAN_JOB_SERVICE_SEND_SCAN = 200001,
        }

        public enum OptionalParameterType : byte
        {
            NONE = 0,
            FILE_BOX_PASSWORD = 1,
            USER_ID = 2,
            SPECIFIED_ID = 3,
        }

        public enum StatusCode : ushort
        {
            NULL = 0,
            OK = 1,                             // The command is normally executed.
            UNAVAILABLE = 2,                    // It cannot be executed because it is not in the executable state.
            ACCESS_DENIED = 3,                  // Command execution privileges do not exist.
            OVERFLOW = 4,                       // It is already full.
            UNDERFLOW = 5,
            UNKNOWN_ERROR = 6,                  // An unknown error is caused. 
            UNKNOWN_OPERATION = 7,              // The Operation ID that cannot be decoded was notified.
            UNKNOWN_OBJECT = 8,                 // The undefined Object Handle was specified.
            UNKNOWN_ATTRIBUTE = 9,              // The undefined attribute was specified.
            UNKNOWN_IDENTIFICATION = 10,        // An undefined identifier is specified.
            UNKNOWN_PARAMETER = 11,             // An undefined parameter is specified.
            UNKNOWN_HEADER = 12,                // The Header of an undefined CPCA data structure was specified.
            UNKNOWN_CLASS = 13,                 // The Class ID specified in Get Attribute is undefined by the MFG.
            UNKNOWN_METHOD = 14,                // The Method ID specified in Execute Method is undefined by the MFG.
            READ_ONLY = 15,                     // Attribute is Read Only.
            OK_SCRIPT_RECEIVED = 16,            // The Script Data is normally received.
            MISMATCH_START_END = 17,            // End Session is not consistent with Start Session.
            OK_BIND_REQUEST = 18,               // Bind ID request was executed successfully.
            UNKNOWN_END_POINT = 19,             // The EndPoint of the application corresponding to the queried Bind ID does not exist.
            TIMEOUT = 20,                       // Timeout error has occurred and processing was interrupted. (Occurs when meeting the User Setting.)
            END_POINT_DISCONNECTED = 21,        // Communication was interrupted because of communication error, etc..
            AUTHENTICATION_FAILED = 22,         // Authentication by Start Session has failed.
            UNAVAILABLE_ATTRIBUTE = 23,         // It is not possible to use the specified attribute.
            OK_JOB_QUEUEING = 24,               // The Job was normally queued. (to the Queue)
            OK_JOB_EXECUTING = 25,              // The Job was normally executed.
            OK_REPLY_OVERFLOW = 26,             // The Reply specified partially is missing.
            REPLY_OVERFLOW = 27,                // Reply Data specified cannot be returned.
            SCRIPT_CANCELLED = 28,              // The Script was cancelled because of Error Operation(2.0).
            OK_WITH_CONTINUE = 29,              // After Start Session authentication, the processing has been completed normally, and data has been outputted after the following designation.
            FILE_ACCESS_DENIED = 30,            // You do not have the File Access Authority of the File Box.
            FILE_OVER = 31,                     // The specified Job File does not exist.
            ACCOUNT_FULL = 32,                  // Failed in record because it is account full and there is no available space in Log file.
            OK_IMPERFECT = 33,                  // Completed normally, but the part of data is missing.
            OK_RETRIEVABLE = 34,                // The process is complete normally. If it is necessary, the result data is decomposed.
            UNAVAILABLE_ACCOUNTING_JOB_EXECUTION = 35,          // Executing accounting job because of not recording log.
            OVERFLOW_UNLIMITED_INSTANCE = 36,                   // It is already full because of a specification of the limitless system file resource.
            OVERFLOW_RETRY_ENABLED = 37,        // It is already full, however, there is a room in assigned area if some data are deleted.

            UNKNOWN_ERROR0 = 0xFFF0,
            UNKNOWN_ERROR1 = 0xFFF1,
            UNKNOWN_ERROR2 = 0xFFF2,
            UNKNOWN_ERROR3 = 0xFFF3,
            UNKNOWN_ERROR4 = 0xFFF4,
            UNKNOWN_ERROR5 = 0xFFF5,
            UNKNOWN_ERROR6 = 0xFFF6,
            UNKNOWN_ERROR7 = 0xFFF7,
            UNKNOWN_ERROR8 = 0xFFF8,
            UNKNOWN_ERROR9 = 0xFFF9,
            UNKNOWN_ERROR10 = 0xFFFA,
            UNKNOWN_ERROR11 = 0xFFFB,
            UNKNOWN_ERROR12 = 0xFFFC,
            UNKNOWN_ERROR13 = 0xFFFD,
            UNKNOWN_ERROR14 = 0xFFFE,
            UNKNOWN_ERROR15 = 0xFFFF,
        }

        public enum UserType : byte
        {
            GENERIC = 1,
            ADMINISTRATOR = 2,
            PERIPHERAL_MAKER = 3,
            SYSTEM = 4,
            OPERATOR = 5,
            UNKNOWN = 6,
            DEFAULT = 7,
            LOG_ADMINISTRATOR = 11,
            NLS_UNKNOWN = 12,
            NLS_GENERIC = 13,
            NLS_ADMINISTRATOR = 14,
            NLS_POWER = 15,
            NLS_LIMITED = 16,
            NLS_GUEST = 17,
        }
    }
}

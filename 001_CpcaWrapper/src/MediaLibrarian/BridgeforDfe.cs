using System;
using System.Runtime.InteropServices;
using TUIFWrapper;

namespace TUIFWrapper
{
    /// <summary>
    /// Media enum for DFE.
    /// </summary>
    public enum YZ_MEDIA_TYPE_ENUM : short
    {
        YZ_UNDEF_E = 0, // undefined media type
        YZ_NOMAL_E = 1, // plain paper
        YZ_THICK_E = 2, // heavyweight
        YZ_THIN_E = 3, // light
        YZ_RECYCLE_E = 4, // recycled
        YZ_COL_E = 5, // color
        YZ_FRAME_E = 6, // letterhead
        YZ_LHEAD_E = 7,
        YZ_PREPRT_E = 8, // pre-printed
        YZ_ROUGH_E = 9,
        YZ_CUSTOM1_E = 10, // custom 1 [media type: plain paper]
        YZ_CUSTOM2_E = 11, // custom 2 [media type: plain paper] †Duplex Unit
        YZ_CUSTOM3_E = 12, // custom 3 [media type: plain paper] †Duplex Unit
        YZ_CUSTOM4_E = 13, // custom 4 [media type: plain paper] †Duplex Unit
        YZ_CUSTOM5_E = 14, // custom 5 [media type: plain paper] †Duplex Unit
        YZ_CUSTOM6_E = 15, // custom 6 [media type: plain paper] †Duplex Unit
        YZ_GLOSS_E = 16, // gloss
        YZ_TRACING_E = 17, // tracing paper
        YZ_OHP1_E = 18, // OHP 
        YZ_OHP2_E = 19, // OHP Transparency
        YZ_LABEL_E = 20, // label
        YZ_CARD_E = 21, // card
        YZ_HEAVY1_E = 22, // heavy 1
        YZ_HEAVY2_E = 23, // heavy 2
        YZ_SPCTHICK_E = 24, // special thick
        YZ_2NDSIDE_E = 25, // paper for 2nd side
        YZ_SPECIAL_E = 26, // special media
        YZ_POSTCARD_E = 27, // postcard
        YZ_POSTCARD2_E = 28, // postcard2
        YZ_POSTCARD4_E = 29, // postcard4
        YZ_ENVELOP_E = 30, // envelop
        YZ_PREPUNCH_E = 31, // pre-punched
        YZ_BOND_E = 32, // bond
        YZ_NOMAL2_E = 33, // plain2 paper
        YZ_ENVIRON_E = 34, // environmental paper
        YZ_TAB_E = 35, // Tab paper
        YZ_LONG_E = 36, // LONG SIZE PAPER
        YZ_3PUNCH_E = 37, // 3-hole punched paper
        YZ_JPAP_E = 38, // Japanese paper
        YZ_THICK2_E = 39, // thick2
        YZ_NLHEAD_E = 40, // non letterhead
        YZ_TAB2_E = 41, // Tab 2 paper
        YZ_EMBOSS = 42, // embossed paper
        YZ_VELLUM = 43, // vellum paper
        YZ_THIN2_E = 44, // Thin 2 paper
        YZ_NOMAL3_E = 45, // Plain 3 paper
        YZ_TAB3_E = 46, // Tab 3 paper
        YZ_TAB4_E = 47, // Tab 4 paper
        YZ_THICK3_E = 50, // Thick 3
        YZ_THICK4_E = 51, // Thick 4
        YZ_THICK5_E = 52, // Thick 5
        YZ_THICK6_E = 53, // Thick 6
        YZ_THICK7_E = 54, // Thick 7
        YZ_THICK8_E = 55, // Thick 8
        YZ_GLOSS1_E = 60, // Gloss 1
        YZ_GLOSS2_E = 61, // Gloss 2
        YZ_GLOSS3_E = 62, // Gloss 3
        YZ_GLOSS4_E = 63, // Gloss 4
        YZ_GLOSSTHICK_E = 70, // Gloss Thick
        YZ_COART_E = 80, // Coated paper
        YZ_COART1_E = 81, // Coated 1
        YZ_COART2_E = 82, // Coated 2
        YZ_COART3_E = 83, // Coated 3
        YZ_COART4_E = 84, // Coated 4               
        YZ_COARTTHICK_E = 90, // Coated Thick
        YZ_RECYCLE2_E = 100, // Recycled paper 2
        YZ_RECYCLE3_E = 101, // Recycled paper 3
        YZ_RECYCLE4_E = 102, // Recycled paper 4
        YZ_RECYCLE5_E = 103, // Recycled paper 5
        YZ_RECYCLE6_E = 104, // Recycled paper 6
        YZ_RECYCLE7_E = 105, // Recycled paper 7
        YZ_EMBOSS1_E = 110, // Embossed 1
        YZ_EMBOSS2_E = 111, // Embossed 2
        YZ_EMBOSS3_E = 112, // Embossed 3
        YZ_EMBOSS4_E = 113, // Embossed 4
        YZ_EMBOSS5_E = 114, // Embossed 5
        YZ_EMBOSS6_E = 115, // Embossed 6
        YZ_EMBOSS7_E = 116, // Embossed 7
        YZ_EMBOSS8_E = 117, // Embossed 8
        YZ_VELLUM1_E = 120, // Vellum 1
        YZ_VELLUM2_E = 121, // Vellum 2
        YZ_VELLUM3_E = 122, // Vellum 3
        YZ_OHPF_E = 130, // OHP Film
        YZ_OHPR_E = 131, // OHP Rough
        YZ_PUNCH_E = 140, // Punched paper
        YZ_PUNCH2_E = 141, // Punched paper 2
        YZ_1SIDECOAT1_E = 150, // 1-sided coated 1
        YZ_1SIDECOAT2_E = 151, // 1-sided coated 2
        YZ_1SIDECOAT3_E = 152, // 1-sided coated 3
        YZ_1SIDECOAT4_E = 153, // 1-sided coated 4
        YZ_1SIDECOAT5_E = 154, // 1-sided coated 5
        YZ_1SIDECOAT6_E = 155, // 1-sided coated 6
        YZ_1SIDECOAT7_E = 156, // 1-sided coated 7
        YZ_1SIDECOAT8_E = 157, // 1-sided coated 8
        YZ_1SIDECOAT9_E = 158, // 1-sided coated 9
        YZ_2SIDECOAT1_E = 160, // 2-sided coated 1
        YZ_2SIDECOAT2_E = 161, // 2-sided coated 2
        YZ_2SIDECOAT3_E = 162, // 2-sided coated 3
        YZ_2SIDECOAT4_E = 163, // 2-sided coated 4
        YZ_2SIDECOAT5_E = 164, // 2-sided coated 5
        YZ_2SIDECOAT6_E = 165, // 2-sided coated 6
        YZ_2SIDECOAT7_E = 166, // 2-sided coated 7
        YZ_2SIDECOAT8_E = 167, // 2-sided coated 8
        YZ_2SIDECOAT9_E = 168, // 2-sided coated 9
        YZ_1SIDECOATTHIN_E = 170, // 1-sided coated thin paper
        YZ_2SIDECOATTHIN_E = 180, // 2-sided coated thin paper
        YZ_CARBONLESS1_E = 190, // Carbon-less 1 
        YZ_MATCOAT1_E = 200, // Mat coated 1
        YZ_MATCOAT2_E = 201, // Mat coated 2
        YZ_MATCOAT3_E = 202, // Mat coated 3
        YZ_MATCOAT4_E = 203, // Mat coated 4
        YZ_MATCOAT5_E = 204, // Mat coated 5
        YZ_MATCOAT6_E = 205, // Mat coated 6
        YZ_MATCOAT7_E = 206, // Mat coated 7
        YZ_MATCOAT8_E = 207, // Mat coated 8
        YZ_MATCOAT9_E = 208, // Mat coated 9
        YZ_COL2_E = 210, // color 2
        YZ_BOND2_E = 220, // bond 
        YZ_BOND3_E = 221, // bond 3
        YZ_MATCOATTHIN_E = 230, // 1-sided mat coated thin paper
        YZ_TRANSPARENT_E = 240, // transparent media
        YZ_TRANSLUCENT_E = 250, // translucent media
        YZ_POLYPROPYLENE_E = 252, // polypropylene
        YZ_POLYESTER_E = 253, // polyester
        YZ_MEDIA_TYPE_E_MAX = 254 // Max of this enum. [SRS-PTC1331084]
    }
}
namespace TUIFWrapper
{
    public enum YZ_MMITX_USER : ushort
    {
        YZ_TXUSER_REGI_PG = 0x0072,   // User System at Image registration
        YZ_TXUSER_2TURNELEC_PG_DFE = 0x0082, // For New 2-Turn-Functions
        YZ_TXUSER_STOP = 0x0100,   // STOP
        YZ_TXUSER_AUTOREGI1PRINT_DFE = 0xF06C, // Auto-REGI #1 Print
        YZ_TXUSER_AUTOREGI1PRINT = 0xF040,	// Auto-REGI #1 Print
		YZ_TXUSER_2TURNELEC_SENSING_DFE = 0x0084, // For New 2-Turn-Functions UMD sensing
    }
}
namespace TUIFWrapper
{
    public enum YZ_RESULT_ENUM : ushort
    {
        YZ_OK = 0x0000,
        YZ_NG = 0x0001,
    }
}
namespace TUIFWrapper
{
    // Custom types
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    struct cuAZC_RSPMSG
    {
        public YZ_IF_HEAD UmdIfHead;
        public YE_RETURN_HEAD UmdReturnMkrHead;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    struct cuAZC_UMD_CMND
    {
        public YZ_IF_HEAD UmdIfHead;
        public YE_POSITION_TOP UmdPositionTop;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct cuRUA_PRTPAS_QUICK_RSPMSG
    {
        public YZ_IF_HEAD head;
        public YP_REPLY reply;
    }

    //Callback
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct yzTOT_CMD_CONFIG
    {
        public string ServerName;
        public UInt32 IpAddress;
        public UInt16 PortNo;
        public unsafe yzTOT_RECV_CMD_CALLBACK_P RecvCmdCallBack;
        public UInt16 BootUpSts;
    }

    public unsafe delegate UInt32 yzTOT_RECV_CMD_CALLBACK_P(ref void* status);

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct yzTOT_STS_CONFIG
    {
        public string ServerName;
        public UInt32 IpAddress;
        public UInt16 PortNo;
        public unsafe yzTOT_RECV_STS_CALLBACK_P RecvStsCallBack;
        public UInt16 BootUpSts;
    }

    public unsafe delegate UInt32 yzTOT_RECV_STS_CALLBACK_P(void* status);
}

/*
 * Constants and enums the application uses for input-tray attributes, method IDs, tray IDs and
 * paper orientations, with several values taken from other CpcaID enums so the two definitions
 * cannot drift apart. The global extension class adds integer-typed static properties to the
 * StatusCode and ObjectHandle enum types, so callers get plain numbers without writing casts.
 */
namespace CpcaWrapper
{
    /// <summary>
    /// アプリケーション(InputTray / InputTrayList)が使う別版の定数名
    /// </summary>
    public partial class CpcaID
    {
        // 属性ID (GetListElementのAttributeIdにキャストなしで代入されるので定数)
        public static class AttributeId
        {
            public const ushort INPUTTRAYINFO = 0x0866;         // 2150 CA_ATTNO_INPUTTRAY_INFO
            public const ushort INPUTTRAYSTATE = 0x0867;        // 2151 CA_ATTNO_INPUTTRAY_STATE
            public const ushort INPUTTRAYMEDIASTATE = 0x0868;   // 2152 CA_ATTNO_INPUTTRAY_MEDIA_STATE
            public const ushort CINPUTTRAYLIBRARY = 0x0979;     // 2425 CA_ATTNO_C_INPUTTRAY_LIBRARY
            public const ushort SEPARATION_SIZE = 0xFFFF;       // SeparationSize=65535
        }

        public enum AttributeID : ushort
        {
            /// <summary>
            /// Holds the same number as AttributeId.INPUTTRAYSTATE, but as an enum it needs a cast
            /// where the constant does not.
            /// </summary>
            InputTrayState = AttributeId.INPUTTRAYSTATE,
        }

        // メソッドID (ExecuteMethod)
        public enum OperationID : ushort
        {
            SetInputTrayMedium = 105,
            OpenInputTray = 175,
            SetInputTrayMediumLibrary3 = 177,
        }

        // 給紙段 (InputTray の値)
        public enum InputTrayID : byte
        {
            /// <summary>
            /// Each tray value is the matching InputTray member cast to byte, so it follows any
            /// change to that enum.
            /// </summary>
            ENVELOPEBYPASSTRAY = (byte)InputTray.ENVELOPE,
            MANUALBYPASSTRAY = (byte)InputTray.MANUAL,
            LARGECAPACITYFEEDERTRAY = (byte)InputTray.LARGE_CAPACITY,
            DECK = (byte)InputTray.INSERTER_1_INSERTER_TRAY_1,    // 上限枚数検知を実施するトレイ trayID= 7,196
        }

        // 給紙段の用紙方向 (InputTrayMediaState の Orientation)
        public enum Orientation : byte
        {
            LONG = 1,
            SHORT = 2,
        }

        // 用紙の送り方向 (SetInputTrayMedium の Orientation)
        // Media.Direction 0 を Long で設定し、Orientation.SHORT (Direction 0) で読み返す。
        public enum OrientationType : byte
        {
            /// <summary>
            /// The names are reversed against Orientation: Short carries 1 (Orientation.LONG) and
            /// Long carries 2 (Orientation.SHORT), so a cast between the two enums maps Long to
            /// SHORT.
            /// </summary>
            Short = (byte)Orientation.LONG,
            Long = (byte)Orientation.SHORT,
        }
    }
}

/// <summary>
/// 列挙型 CpcaID.StatusCode / CpcaID.ObjectHandle に、アプリケーションが整数として比較・代入する別名を加えます。
/// (列挙型は整数へ暗黙変換できないため拡張メンバーにしています。アプリケーションは using なしの完全修飾名で使うので
/// グローバル名前空間に置きます。)
/// </summary>
public static class CpcaIDExtensions
{
    extension(CpcaWrapper.CpcaID.StatusCode)
    {
        // The cast gives the numeric value of StatusCode.OK as a ushort, so it can be compared
        // directly with a raw status field.
        public static ushort CA_ATT_NORMAL_END => (ushort)CpcaWrapper.CpcaID.StatusCode.OK;
    }

    extension(CpcaWrapper.CpcaID.ObjectHandle)
    {
        // Same pattern as above, returning PRINTER_FIRST as a uint.
        public static uint OH_TOPOLOGY => (uint)CpcaWrapper.CpcaID.ObjectHandle.PRINTER_FIRST;   // 0x259 Topology
    }
}

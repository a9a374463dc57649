/*
 * Looks up media size limits and duplex and tray rules for the connected printer engine. Each
 * static size getter gets the current device name from CommonFunctions.getDeviceName(), maps it
 * through DeviceNameIdxTable to a row number, and reads one column of SupportedMediaSizeMm (1/10
 * mm) or SupportedMediaSizeInch (1/100 inch). A null or unlisted name makes these getters return
 * 0. The instance overloads skip the device lookup and index the mm table directly with an engine
 * index or name given by the caller. The capability checks compare Media fields in 1/10 mm against
 * fixed thresholds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;

namespace MediaConcierge {
    /// <summary>
    /// Supported media size limits and media capabilities per engine model
    /// </summary>
    public class EngineInfo {
        /// <summary>
        /// Column positions in the second dimension of both size tables, in the order MinWidth,
        /// MaxWidth, MinHeight, MaxHeight; the table rows must keep this order.
        /// </summary>
        private const int IDX_MIN_WIDTH = 0;
        private const int IDX_MAX_WIDTH = 1;
        private const int IDX_MIN_HEIGHT = 2;
        private const int IDX_MAX_HEIGHT = 3;
        /// <summary>
        /// Row positions in both size tables, so each value must match the row order of
        /// SupportedMediaSizeMm and SupportedMediaSizeInch; being const, they convert implicitly to
        /// short for DeviceNameIdxTable.
        /// </summary>
        public const int IDX_A388 = 0;
        public const int IDX_A388X = 1;
        public const int IDX_A394 = 2;
        public const int IDX_A394Q = 3;
        public const int IDX_A365 = 4;
        public const int IDX_E339YK = 5;

        /// <summary>
        /// Device names compared against getDeviceName(); DEVICE_NAME_UNKNOWN is not in
        /// DeviceNameIdxTable, so the static getters return 0 for it and the string overloads throw
        /// KeyNotFoundException.
        /// </summary>
        public const string DEVICE_NAME_A388 = "iPC800";
        public const string DEVICE_NAME_A388X = "iPC910";
        public const string DEVICE_NAME_A394 = "iPC10K";
        public const string DEVICE_NAME_A394Q = "iPC10010";
        public const string DEVICE_NAME_A365 = "iPV10K";
        public const string DEVICE_NAME_E339YK = "iPC270";
        public const string DEVICE_NAME_UNKNOWN = "UNKNOWN";
        /// <summary>
        /// Uses the default Dictionary string comparer, so matching is ordinal and case-sensitive;
        /// adding a name here also needs a matching row in both size tables, or the lookups throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static Dictionary<string, short> DeviceNameIdxTable = new Dictionary<string, short>
        {
            { DEVICE_NAME_A388, IDX_A388 },
            { DEVICE_NAME_A388X, IDX_A388X },
            { DEVICE_NAME_A394, IDX_A394 },
            { DEVICE_NAME_A394Q, IDX_A394Q },
            { DEVICE_NAME_A365, IDX_A365 },
            { DEVICE_NAME_E339YK, IDX_E339YK },
        };

        /// <summary>
        /// Values are in 1/10 mm, so iPC800's minimum width 1000 means 100.0 mm and its maximum
        /// height 7620 means 762.0 mm.
        /// </summary>
        private static short[,] SupportedMediaSizeMm =
        {
            //MinWidth, MaxWidth, MinHeight, MaxHeight
            { 1000, 3302, 1480, 7620},  // iPC800
            { 984, 3302, 1480, 13000},  // iPC910
            { 1397, 3302, 1820, 7620},  // iPC10K
            { 1397, 3302, 1820, 13000}, // iPC10010
            { 980, 3302, 1480, 13000},  // iPV10K
            { 900, 3302, 1480, 13000},  // iPC270
        };
        /// <summary>
        /// Values are in 1/100 inch and kept separately from the mm table rather than converted
        /// from it; iPC10K's minimum width 550 means 5.50 inch.
        /// </summary>
        private static short[,] SupportedMediaSizeInch =
        {
            //MinWidth, MaxWidth, MinHeight, MaxHeight
            { 394, 1300, 583, 3000    }, // iPC800
            { 388, 1300, 583, 5118    }, // iPC910
            { 550, 1300, 717, 3000    }, // iPC10K
            { 550, 1300, 717, 5118    }, // iPC10010
            { 386, 1300, 583, 5118    }, // iPV10K
            { 355, 1300, 583, 5118    }, // iPC270
        };

        /// <summary>
        /// Creates a new CommonFunctions and reads the device name on every call; for "iPC10K",
        /// DeviceNameIdxTable gives row 2 and the result is 1397.
        /// </summary>
        public static short GetSupportedMinWidth_1_10mm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                // 0 marks an unknown or null device; no table row holds 0, so callers can tell it
                // apart from a real limit.
                return 0;
            }
            return SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MIN_WIDTH];
        }

        /// <summary>
        /// Divides by 10.0 so the result is floating point; iPC910's 984 becomes 98.4 mm, where
        /// integer division would give 98.
        /// </summary>
        public static Double GetSupportedMinWidthMm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return (SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MIN_WIDTH] / 10.0);
        }

        /// <summary>
        /// Raw table value in 1/100 inch with no scaling; iPC270 gives 355.
        /// </summary>
        public static short GetSupportedMinWidth_1_100inch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MIN_WIDTH];
        }

        /// <summary>
        /// Divides by 100.0, so iPC270's 355 becomes 3.55 inch.
        /// </summary>
        public static Double GetSupportedMinWidthInch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return (SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MIN_WIDTH] / 100.0);
        }

        /// <summary>
        /// Every model has the same maximum width, 3302 (330.2 mm), so any known device returns
        /// that value.
        /// </summary>
        public static short GetSupportedMaxWidth_1_10mm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MAX_WIDTH];
        }

        public static Double GetSupportedMaxWidthMm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return (SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MAX_WIDTH]/10.0);
        }

        /// <summary>
        /// Every model has 1300 here, meaning 13.00 inch; unknown devices still return 0.
        /// </summary>
        public static short GetSupportedMaxWidth_1_100inch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MAX_WIDTH];
        }

        public static Double GetSupportedMaxWidthInch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return (SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MAX_WIDTH] / 100.0);
        }

        /// <summary>
        /// Minimum height is 1480 for the iPC800, iPC910, iPV10K and iPC270 rows and 1820 for the
        /// two iPC10 rows.
        /// </summary>
        public static short GetSupportedMinHeight_1_10mm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MIN_HEIGHT];
        }

        public static Double GetSupportedMinHeightMm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MIN_HEIGHT] / 10.0;
        }

        public static short GetSupportedMinHeight_1_100inch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MIN_HEIGHT];
        }

        public static Double GetSupportedMinHeightInch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MIN_HEIGHT] / 100.0;
        }

        /// <summary>
        /// Maximum height is 7620 for iPC800 and iPC10K and 13000 (1300.0 mm) for the other four
        /// models.
        /// </summary>
        public static short GetSupportedMaxHeight_1_10mm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MAX_HEIGHT];
        }

        public static Double GetSupportedMaxHeightMm() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeMm[DeviceNameIdxTable[deviceName], IDX_MAX_HEIGHT] / 10.0;
        }

        public static short GetSupportedMaxHeight_1_100inch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MAX_HEIGHT];
        }

        public static Double GetSupportedMaxHeightInch() {
            CommonFunctions common = new CommonFunctions();
            string deviceName = common.getDeviceName();
            if ((deviceName == null) || (DeviceNameIdxTable.ContainsKey(deviceName) == false)) {
                return 0;
            }
            return SupportedMediaSizeInch[DeviceNameIdxTable[deviceName], IDX_MAX_HEIGHT] / 100.0;
        }

        /// <summary>
        /// Applies duplex rules for two device names; Media.Width and Media.Length are compared in
        /// 1/10 mm, so 7620 is the 762 mm limit and 1820 the 182 mm limit.
        /// </summary>
        public static bool CanExecuteDuplexPrint(Media media) {
            CommonFunctions common = new CommonFunctions();
            if (common.getDeviceName().Equals(EngineInfo.DEVICE_NAME_A394Q)) {
                // Duplex unsupported media
                //   [1]Length > 762mm(30inch) paper-size
                //   [2]Width < 182mm paper-size
                //   [3]Tab, Label, OHP paper
                //   [4]Clear, Translucent media
                if (media.Shape == Media.Shape_Tab) {
                    // Tab-shaped media is rejected before any size check, so the order of these
                    // tests does not change the result.
                    return false;
                }
                if (media.Surface == Media.Surface_Label || media.Surface == Media.Surface_OHP) {
                    return false;
                }
                if (media.Color == Media.Color_Clear || media.Color == Media.Color_Translucent) {
                    return false;
                }
                // For example, width 1397 and length 2794 fails because 1397 < 1820, and width
                // 2100 with length 7621 fails because 7621 > 7620.
                if (media.Width < 1820 || media.Length > 7620) {
                    return false;
                }
            } else if (common.getDeviceName().Equals(EngineInfo.DEVICE_NAME_A388X)) {
                // Duplex unsupported media
                //   [1]Length > 762mm(30inch) paper-size
                //   [2]Tab, Label, OHP, Envelope paper
                //   [3]Clear media
                if (media.Shape == Media.Shape_Tab || media.Shape == Media.Shape_Envelope) {
                    // On this engine envelopes are also refused, while translucent media and
                    // narrow widths are not checked.
                    return false;
                }
                if (media.Surface == Media.Surface_Label || media.Surface == Media.Surface_OHP) {
                    return false;
                }
                if (media.Color == Media.Color_Clear) {
                    return false;
                }
                // No minimum width check applies on this engine; only lengths over 7620 (762 mm)
                // are refused.
                if (media.Length > 7620) {
                    return false;
                }
            }

            // Media on any other device name, including iPC800, iPC10K, iPV10K and iPC270, gets
            // true with no checks.
            return true;
        }

        /// <summary>
        /// Does not depend on the device name; narrow media is refused only when it is also shorter
        /// than 4878, and any media shorter than 1820 is refused.
        /// </summary>
        public static bool CanOutputToSensingUnitTray(Media media) {
            if (media.Width < 1397 && media.Length < 4878) {
                // For example, width 1000 with length 5000 passes this test because the length is
                // not below 4878, while width 1000 with length 3000 fails here.
                return false;
            }

            // For example, width 2000 with length 1500 passes the first test but fails this one.
            if (media.Length < 1820) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts from true and clears it only for iPC270; the == string comparison does not throw
        /// on a null device name and leaves the result true.
        /// </summary>
        public static bool HasType3() {
            bool hasType3 = true;
            CommonFunctions common = new CommonFunctions();
            if (common.getDeviceName() == EngineInfo.DEVICE_NAME_E339YK) {
                hasType3 = false;
            }
            return hasType3;
        }

        /**
         * Get the media width lower limit, in 1/10 mm.
         * @param engine	Engine Type
        */
        public short GetSupportedMinWidth(int engine) {
            // Overloads that take the engine directly from the caller and read only the mm table;
            // an index outside 0 to 5 throws IndexOutOfRangeException instead of returning 0.
            return SupportedMediaSizeMm[engine, IDX_MIN_WIDTH];
        }
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unlisted name and
        /// ArgumentNullException for null, unlike the static getters, which return 0.
        /// </summary>
        public short GetSupportedMinWidth(string strEngine) {
            return SupportedMediaSizeMm[DeviceNameIdxTable[strEngine], IDX_MIN_WIDTH];
        }

        /**
         * Get the media width upper limit, in 1/10 mm.
         * @param engine	Engine Type
        */
        public short GetSupportedMaxWidth(int engine) {
            // Same lookup as GetSupportedMinWidth(int) but reads the MaxWidth column, so it
            // returns 3302 for every valid index.
            return SupportedMediaSizeMm[engine, IDX_MAX_WIDTH];
        }
        public short GetSupportedMaxWidth(string strEngine) {
            return SupportedMediaSizeMm[DeviceNameIdxTable[strEngine], IDX_MAX_WIDTH];
        }

        /**
         * Gets the lower limit of media height, in 1/10 mm.
         * @param engine	Engine Type
        */
        public short GetSupportedMinHeight(int engine) {
            // Reads the MinHeight column, giving 1480 or 1820 in 1/10 mm depending on the row.
            return SupportedMediaSizeMm[engine, IDX_MIN_HEIGHT];
        }
        public short GetSupportedMinHeight(string strEngine) {
            return SupportedMediaSizeMm[DeviceNameIdxTable[strEngine], IDX_MIN_HEIGHT];
        }

        /**
         * Gets the upper limit of media height, in 1/10 mm.
         * @param engine	Engine Type
        */
        public short GetSupportedMaxHeight(int engine) {
            // Reads the MaxHeight column, giving 7620 or 13000 in 1/10 mm; no inch variant of
            // these instance overloads exists.
            return SupportedMediaSizeMm[engine, IDX_MAX_HEIGHT];
        }
        public short GetSupportedMaxHeight(string strEngine) {
            return SupportedMediaSizeMm[DeviceNameIdxTable[strEngine], IDX_MAX_HEIGHT];
        }
    }
}

/*
 * Holds one signed adjustment whose allowed range depends on the connected device. On construction
 * each instance asks CommonFunctions for a device name and looks it up in a static table of
 * minimum and maximum pairs. The setter clamps to those per-instance bounds, and checkDefault
 * compares the value against 0. When the name is null or missing from the table, both bounds are
 * 0, so every value assigned collapses to 0.
 */
using System;
using System.Collections.Generic;
using MediaConcierge;

namespace MediaConcierge
{
    /// <summary>
    /// 用紙吸着風量調整クラス
    /// </summary>
    [Serializable]
    public class AdjCarrierAir
    {
        /// <summary>キャリア風量最小値インデックス</summary>
        private const int IDX_MIN = 0;
        /// <summary>キャリア風量最大値インデックス</summary>
        private const int IDX_MAX = 1;

        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>キャリア風量補正</summary>
        private short carrierAir;
        /// <summary>キャリア風量補正 最小</summary>
        private short carrierAirMin = GetCarrirAirMin();
        /// <summary>キャリア風量補正 最大</summary>
        private short carrierAirMax = GetCarrirAirMax();

        /// <summary>キャリア風量補正 各機番に対する最小/最大</summary>
        private static Dictionary<string, short[]> CARRIER_AIR = new Dictionary<string, short[]> {
            { "iPC800",  new short[] { -2, 5 } },
            { "iPC910",  new short[] { -7, 7 } },
            { "iPC10K",  new short[] { -2, 5 } },
        };

        #region getter
        /// <summary>
        /// キャリア風量補正 最小
        /// </summary>        
        private static short GetCarrirAirMin()
        {
            // Called from a field initializer, so it runs for every new instance before the
            // constructor body assigns CarrierAir; the static table is filled before its first
            // use.
            CommonFunctions commonFunctions = new CommonFunctions();
            string deviceName = commonFunctions.getDeviceName();

            // Lookup is by exact key; a null name or one missing from the table returns 0, giving
            // a range of 0 to 0.
            if (deviceName == null || !CARRIER_AIR.ContainsKey(deviceName)) return 0;

            // Index 0 of each pair is the minimum, so a device mapped to { -7, 7 } gives -7.
            return CARRIER_AIR[deviceName][IDX_MIN];
        }

        /// <summary>
        /// キャリア風量補正 最大
        /// </summary>
        private static short GetCarrirAirMax()
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            string deviceName = commonFunctions.getDeviceName();

            if (deviceName == null || !CARRIER_AIR.ContainsKey(deviceName)) return 0;

            // Index 1 is the maximum, e.g. 5 for a pair { -2, 5 }.
            return CARRIER_AIR[deviceName][IDX_MAX];
        }
        #endregion

        /// <summary>
        /// デフォルト値フラグ
        /// </summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// キャリア風量補正
        /// </summary>
        public short CarrierAir
        {
            get { return this.carrierAir; }
            set
            {
                // Uses the bounds captured at construction: with a range of -2 to 5, setting -4
                // stores -2 and setting 9 stores 5.
                if (value < this.carrierAirMin)
                {
                    this.carrierAir = this.carrierAirMin;
                }
                else if (value > this.carrierAirMax)
                {
                    this.carrierAir = this.carrierAirMax;
                }
                else
                {
                    this.carrierAir = value;
                }
            }
        }

        /// <summary>
        /// デフォルト値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            if (this.CarrierAir != carrierAirDefault)
            {
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>デフォルト:0</summary>        
        private const short carrierAirDefault = 0;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdjCarrierAir()
        {
            this.DefaultValue = true;
            // 0 falls inside every range in the table, so it is stored as is; with an unknown
            // device the range is 0 to 0 and the result is also 0.
            this.CarrierAir = 0;
        }
    }
}

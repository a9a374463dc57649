/*
 * Holds one signed adjustment clamped to the uneven range -3 through 1, plus a default flag. The
 * constructor sets the flag true and only checkDefault refreshes it, treating 0 as default.
 */
using System;
using MediaConcierge;
using System.Windows.Forms;

namespace MediaConcierge {
    /// <summary>
    /// 定着圧調整クラス
    /// </summary>
    [Serializable]
    public class AdjFixPressure {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>定着圧</summary>
        private short fixPressure;

        /// <summary>デフォルト:0</summary>
        private const short fixPressureDefault = 0;
        /// <summary>フォルト最小値:-3</summary>
        private const short fixPressureMin = -3;
        /// <summary>フォルト最大値:1</summary>
        private const short fixPressureMax = 1;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>定着圧</summary>
        public short FixPressure
        {
            get { return this.fixPressure; }
            set { 
                // The range is not symmetric around 0: setting 2 stores 1, while -3 is kept and -4
                // stores -3.
                if (value < fixPressureMin)
                {
                    this.fixPressure = fixPressureMin;
                }
                else if (value > fixPressureMax)
                {
                    this.fixPressure = fixPressureMax;
                }
                else
                {
                    this.fixPressure = value;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 定着圧がdefaultかを調べる
            if (this.FixPressure != fixPressureDefault)
            {
                // Any value other than 0, such as the upper bound 1, makes the flag false.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjFixPressure() {
            // The flag is set true before the value because the 0 assigned next already equals the
            // default.
            this.DefaultValue = true;
            // 0 lies inside -3 to 1, so the setter stores it as is.
            this.FixPressure = 0;
        }
    }
}

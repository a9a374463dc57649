/*
 * Keeps one serializable Fix1 motor speed clamped into -128..128, default 0, together with a flag
 * saying whether that value is at default. The setter clamps silently and leaves the flag alone.
 * checkDefault must be called to refresh the flag after a change.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of fix1 motor speed adjust.
    /// </summary>
    [Serializable]
    public class AdjLFix1MotorSpd
    {
        //モーター速度調整
        private short fix1MotorSpd;

        private Boolean defaultValue;

        // デフォルト値
        private static readonly short fix1MotorSpdDefault = 0;

        // 設定値範囲
        private static readonly short vMin = -128;
        /// <summary>
        /// Inclusive upper bound; 128 is stored as is.
        /// </summary>
        private static readonly short vMax = 128;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// 片面縦自動速度の調整
        /// </summary>
        public short Fix1MotorSpd
        {
            get
            {
                return this.fix1MotorSpd;
            }

            set
            {
                // The lower bound is checked first: -129 becomes -128, 130 becomes 128, and 7
                // stays 7.
                if (value < AdjLFix1MotorSpd.vMin)
                {
                    this.fix1MotorSpd = AdjLFix1MotorSpd.vMin;
                }

                else if (value > AdjLFix1MotorSpd.vMax)
                {
                    this.fix1MotorSpd = AdjLFix1MotorSpd.vMax;
                }

                else
                {
                    this.fix1MotorSpd = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Sets the flag false for any nonzero speed and true only for exactly 0; calling it
            // twice gives the same result.
            if (this.Fix1MotorSpd != AdjLFix1MotorSpd.fix1MotorSpdDefault)
            {
                this.DefaultValue = false;
                return;
            }
            else
            {
                this.DefaultValue = true;
            }
        }

        /// <summary>
        /// デフォルトで初期化
        /// </summary>
        public AdjLFix1MotorSpd()
        {
            this.DefaultValue = true;
            this.Fix1MotorSpd = AdjLFix1MotorSpd.fix1MotorSpdDefault;
        }
    }
}

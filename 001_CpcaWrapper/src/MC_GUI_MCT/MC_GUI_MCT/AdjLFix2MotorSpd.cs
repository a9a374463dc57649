/*
 * Keeps one serializable Fix2 motor speed clamped into -128..128, default 0, together with a
 * default flag. Setting the speed clamps it but does not touch the flag. checkDefault recomputes
 * the flag by comparing the speed with 0.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of fix2 motor speed adjust.
    /// </summary>
    [Serializable]
    public class AdjLFix2MotorSpd
    {
        //モーター速度調整
        private short fix2MotorSpd;

        private Boolean defaultValue;

        // デフォルト値
        private static readonly short fix2MotorSpdDefault = 0;

        // 設定値範囲
        private static readonly short vMin = -128;
        /// <summary>
        /// Same -128..128 bounds as the other motor speed classes, held in this class's own
        /// constants.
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
        /// 片面横自動速度の調整
        /// </summary>
        public short Fix2MotorSpd
        {
            get
            {
                return this.fix2MotorSpd;
            }

            set
            {
                // Clamps instead of throwing: -500 becomes -128, 500 becomes 128, and 64 stays 64.
                if (value < AdjLFix2MotorSpd.vMin)
                {
                    this.fix2MotorSpd = AdjLFix2MotorSpd.vMin;
                }

                else if (value > AdjLFix2MotorSpd.vMax)
                {
                    this.fix2MotorSpd = AdjLFix2MotorSpd.vMax;
                }

                else
                {
                    this.fix2MotorSpd = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // A speed of exactly 0 gives true; anything else, such as 1, gives false.
            if (this.Fix2MotorSpd != AdjLFix2MotorSpd.fix2MotorSpdDefault)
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
        public AdjLFix2MotorSpd()
        {
            this.DefaultValue = true;
            this.Fix2MotorSpd = AdjLFix2MotorSpd.fix2MotorSpdDefault;
        }
    }
}

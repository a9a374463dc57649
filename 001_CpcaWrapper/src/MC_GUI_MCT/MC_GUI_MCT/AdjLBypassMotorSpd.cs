/*
 * Holds one serializable bypass motor speed as a short clamped to -128..128, default 0, plus a
 * flag telling whether the speed is at default. Only the constructor, the flag's own setter and
 * checkDefault change the flag. After changing the speed, a caller must run checkDefault to bring
 * the flag up to date.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of bypass motor speed adjust.
    /// </summary>
    [Serializable]
    public class AdjLBypassMotorSpd
    {
        //モーター速度調整
        private short bypassMotorSpd;

        private Boolean defaultValue;

        // デフォルト値
        private static readonly short bypassMotorSpdDefault = 0;

        // 設定値範囲
        private static readonly short vMin = -128;
        /// <summary>
        /// Both bounds are inclusive: 128 itself is accepted, while 129 is stored as 128.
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
        /// バイパス時の給紙モーター速度の調整
        /// </summary>
        public short BypassMotorSpd
        {
            get
            {
                return this.bypassMotorSpd;
            }

            set
            {
                // Clamps instead of rejecting: -300 becomes -128 and 50 stays 50.
                if (value < AdjLBypassMotorSpd.vMin)
                {
                    this.bypassMotorSpd = AdjLBypassMotorSpd.vMin;
                }

                else if (value > AdjLBypassMotorSpd.vMax)
                {
                    this.bypassMotorSpd = AdjLBypassMotorSpd.vMax;
                }

                else
                {
                    this.bypassMotorSpd = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Any nonzero speed makes the flag false; the return only ends the method early, as
            // the else branch would anyway.
            if (this.BypassMotorSpd != AdjLBypassMotorSpd.bypassMotorSpdDefault)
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
        public AdjLBypassMotorSpd()
        {
            this.DefaultValue = true;
            this.BypassMotorSpd = AdjLBypassMotorSpd.bypassMotorSpdDefault;
        }
    }
}

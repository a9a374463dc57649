/*
 * Holds one serializable ext motor speed adjustment as a short clamped to -128..128, default 0,
 * alongside a default flag. The flag is recomputed only when checkDefault runs, not when the speed
 * is set. The constructor starts from default with the flag true.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of ext motor speed adjust.
    /// </summary>
    [Serializable]
    public class AdjLExtMotorSpd
    {
        //モーター速度調整
        private short extMotorSpd;

        private Boolean defaultValue;

        // デフォルト値
        private static readonly short extMotorSpdDefault = 0;

        // 設定値範囲
        private static readonly short vMin = -128;
        /// <summary>
        /// The range is inclusive on both ends and fits easily in a short, so clamping cannot
        /// overflow.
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
        /// 外部排紙速度の調整
        /// </summary>
        public short ExtMotorSpd
        {
            get
            {
                return this.extMotorSpd;
            }

            set
            {
                // Values below -128 become -128 and values above 128 become 128; for example, 200
                // is stored as 128.
                if (value < AdjLExtMotorSpd.vMin)
                {
                    this.extMotorSpd = AdjLExtMotorSpd.vMin;
                }

                else if (value > AdjLExtMotorSpd.vMax)
                {
                    this.extMotorSpd = AdjLExtMotorSpd.vMax;
                }

                else
                {
                    this.extMotorSpd = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Reads through the property, which returns the clamped field, so a speed of 0 sets
            // the flag true and any other value sets it false.
            if (this.ExtMotorSpd != AdjLExtMotorSpd.extMotorSpdDefault)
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
        public AdjLExtMotorSpd()
        {
            this.DefaultValue = true;
            this.ExtMotorSpd = AdjLExtMotorSpd.extMotorSpdDefault;
        }
    }
}

/*
 * Holds one serializable regist speed as a short clamped to -30..30, default 0, with a default
 * flag and a helper that returns the value divided by ten for display. As in the sibling
 * adjustment classes, the flag is refreshed only by checkDefault.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of regist speed adjust.
    /// </summary>
    [Serializable]
    public class AdjRegistSpeed
    {
        private Boolean defaultValue;
        private short registSpeed;

        //値の初期化
        private static readonly short registSpeedDefault = 0;

        private static readonly short registSpeedMin = -30;
        /// <summary>
        /// Inclusive bounds of -30 and 30; with the divide-by-ten helper, these show as -3.0 and
        /// 3.0.
        /// </summary>
        private static readonly short registSpeedMax = 30;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// レジ速度調整
        /// </summary>
        public short RegistSpeed
        {
            get
            {
                return this.registSpeed;
            }

            set
            {
                // Clamps instead of rejecting: 45 becomes 30 and -31 becomes -30.
                if (value < AdjRegistSpeed.registSpeedMin)
                {
                    this.registSpeed = AdjRegistSpeed.registSpeedMin;
                }

                else if (value > AdjRegistSpeed.registSpeedMax)
                {
                    this.registSpeed = AdjRegistSpeed.registSpeedMax;
                }

                else
                {
                    this.registSpeed = value;
                }
            }
        }

        /// <summary>
        /// Float division by 10: 30 gives 3.0, -7 gives -0.7, and 0 gives 0.0.
        /// </summary>
        public float GetRegistSpeedToShow()
        {
            return this.registSpeed / 10f;
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // The flag becomes false for any nonzero speed and true only for 0.
            if (this.RegistSpeed != AdjRegistSpeed.registSpeedDefault)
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
        public AdjRegistSpeed()
        {
            this.DefaultValue = true;
            this.RegistSpeed = AdjRegistSpeed.registSpeedDefault;
        }
    }
}

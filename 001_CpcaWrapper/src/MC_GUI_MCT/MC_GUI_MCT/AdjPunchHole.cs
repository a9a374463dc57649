/*
 * Holds one serializable punch hole amount as a short clamped to -40..40, default 0, with a flag
 * saying whether it is at default. Assigning PunchHole clamps the value but does not refresh the
 * flag. checkDefault compares the value with 0 and stores the result.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of punch hole adjust.
    /// </summary>
    [Serializable]
    public class AdjPunchHole
    {
        private Boolean defaultValue;
        private short punchHole;

        //値の初期化
        private static readonly short punchHoleDefault = 0;

        private static readonly short punchHoleMin = -40;
        /// <summary>
        /// Inclusive bounds: -40 and 40 are kept as given.
        /// </summary>
        private static readonly short punchHoleMax = 40;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// パンチ穴量調整
        /// </summary>
        public short PunchHole
        {
            get
            {
                return this.punchHole;
            }

            set
            {
                // Clamps silently: 55 becomes 40, -41 becomes -40, and 12 stays 12.
                if (value < AdjPunchHole.punchHoleMin)
                {
                    this.punchHole = AdjPunchHole.punchHoleMin;
                }

                else if (value > AdjPunchHole.punchHoleMax)
                {
                    this.punchHole = AdjPunchHole.punchHoleMax;
                }

                else
                {
                    this.punchHole = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Any nonzero amount, such as -3, gives false; exactly 0 gives true.
            if (this.PunchHole != AdjPunchHole.punchHoleDefault)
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
        public AdjPunchHole()
        {
            this.DefaultValue = true;
            this.PunchHole = AdjPunchHole.punchHoleDefault;
        }
    }
}

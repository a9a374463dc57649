/*
 * Holds one serializable saddle fold value as a short clamped to -3400..3400, default 0, with a
 * flag saying whether it is at default. The setter clamps silently and leaves the flag alone.
 * checkDefault must be called to refresh the flag after a change.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of saddle fold adjust.
    /// </summary>
    [Serializable]
    public class AdjSaddleFold
    {
        private Boolean defaultValue;
        private short saddleFold;

        //値の初期化
        private static readonly short saddleFoldDefault = 0;

        private static readonly short saddleFoldMin = -3400;
        /// <summary>
        /// Inclusive bounds; ±3400 fits well inside a short, so the comparisons cannot overflow.
        /// </summary>
        private static readonly short saddleFoldMax = 3400;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// サドルタイミング調整
        /// </summary>
        public short SaddleFold
        {
            get
            {
                return this.saddleFold;
            }

            set
            {
                // Clamps instead of throwing: 5000 becomes 3400, -3401 becomes -3400, and 120
                // stays 120.
                if (value < AdjSaddleFold.saddleFoldMin)
                {
                    this.saddleFold = AdjSaddleFold.saddleFoldMin;
                }

                else if (value > AdjSaddleFold.saddleFoldMax)
                {
                    this.saddleFold = AdjSaddleFold.saddleFoldMax;
                }

                else
                {
                    this.saddleFold = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Any value other than 0 gives false; exactly 0 gives true.
            if (this.SaddleFold != AdjSaddleFold.saddleFoldDefault)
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
        public AdjSaddleFold()
        {
            this.DefaultValue = true;
            this.SaddleFold = AdjSaddleFold.saddleFoldDefault;
        }
    }
}

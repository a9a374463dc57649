/*
 * Holds one serializable two-state setting that accepts only 0 (default) or 1, plus a flag telling
 * whether it is 0. Any other input resets the value to 0 rather than clamping it. checkDefault
 * recomputes the flag after a change.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of tonner quantity adjust.
    /// </summary>
    [Serializable]
    public class AdjTonnerQuantity
    {
        //defaultValueの実装
        private Boolean defaultValue;
        private short tonnerQuantity;

        //値の初期化
        private static readonly short tonnerQuantityDefault = 0;
        /// <summary>
        /// The only non-default value the setter will keep.
        /// </summary>
        private static readonly short tonnerQuantityOn = 1;


        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// トナー多め調整
        /// </summary>
        public short TonnerQuantity
        {
            get
            {
                return this.tonnerQuantity;
            }

            set
            {
                // Values other than 0 and 1 fall back to 0: 5 is stored as 0, not 1.
                if (value == AdjTonnerQuantity.tonnerQuantityDefault || value == AdjTonnerQuantity.tonnerQuantityOn)
                {
                    this.tonnerQuantity = value;
                }

                else
                {
                    this.tonnerQuantity = AdjTonnerQuantity.tonnerQuantityDefault;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // True only for 0; the setter guarantees the only other value reaching this point is
            // 1.
            if (this.TonnerQuantity != AdjTonnerQuantity.tonnerQuantityDefault)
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
        public AdjTonnerQuantity()
        {
            this.DefaultValue = true;
            this.TonnerQuantity = AdjTonnerQuantity.tonnerQuantityDefault;
        }
    }
}

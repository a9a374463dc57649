/*
 * Holds one serializable saddle amount as a short clamped to -200..200, default 0, with a default
 * flag. getMax and getMin return the clamp bounds so callers can match the range the setter
 * enforces. The flag is recomputed only by checkDefault, not by the setter.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of saddle adjust.
    /// </summary>
    [Serializable]
    public class AdjSaddle
    {
        private Boolean defaultValue;
        private short saddle;

        //値の初期化
        private static readonly short saddleDefault = 0;

        private static readonly short saddleMin = -200;
        /// <summary>
        /// Inclusive limits, also returned by getMax and getMin, so changing them here changes both
        /// the clamp and what callers are told.
        /// </summary>
        private static readonly short saddleMax = 200;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// サドル量調整
        /// </summary>
        public short Saddle
        {
            get
            {
                return this.saddle;
            }

            set
            {
                // Clamps into -200..200: 250 becomes 200, -300 becomes -200, and 15 stays 15.
                if (value < AdjSaddle.saddleMin)
                {
                    this.saddle = AdjSaddle.saddleMin;
                }

                else if (value > AdjSaddle.saddleMax)
                {
                    this.saddle = AdjSaddle.saddleMax;
                }

                else
                {
                    this.saddle = value;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Nonzero, such as -1, gives false; exactly 0 gives true.
            if (this.Saddle != AdjSaddle.saddleDefault)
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
        public AdjSaddle()
        {
            this.DefaultValue = true;
            this.Saddle = AdjSaddle.saddleDefault;
        }

        /// <summary>
        /// サドル量調整のゲージの最大値を送るメソッド
        /// </summary>
        /// <returns></returns>
        public short getMax()
        {
            // Returns 200, the upper clamp bound.
            return AdjSaddle.saddleMax;
        }

        /// <summary>
        /// サドル量調整のゲージの最小値を送るメソッド
        /// </summary>
        /// <returns></returns>
        public short getMin()
        {
            // Returns -200, the lower clamp bound.
            return AdjSaddle.saddleMin;
        }
    }
}

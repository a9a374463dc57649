/*
 * Holds two serializable air adjustments, a main value and a separation value, each clamped to the
 * shared range -5..5 with default 0, plus one flag that is true only when both are at default. The
 * setters leave the flag unchanged, so checkDefault must be run after edits. getMax and getMin
 * expose the clamp bounds so callers can match the range the setters enforce.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of pick up air adjust.
    /// </summary>
    [Serializable]
    public class AdjPickUpAir
    {
        // PickUpAir調整
        private Boolean defaultValue;

        /// <summary>
        /// PickUp
        /// </summary>
        private short pickUpAir;

        /// <summary>
        /// 分離用
        /// </summary>
        private short pickUpAirSeparate;

        // デフォルト値
        private static readonly short pickUpAirDefault = 0;

        /// <summary>
        /// Both values default to 0, and each default lies inside -5..5, so the constructor stores
        /// them unchanged.
        /// </summary>
        private static readonly short pickUpAirSeparateDefault = 0;


        // 設定値範囲
        private static readonly short vMin = -5;
        /// <summary>
        /// One range serves both setters, so changing vMin or vMax moves the limits of both values
        /// and what getMax and getMin report.
        /// </summary>
        private static readonly short vMax = 5;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }
        /// <summary>
        /// ピックアップ時のエア調整
        /// </summary>
        public short PickUpAir
        {
            get
            {
                return this.pickUpAir;
            }

            set
            {
                // Clamps into -5..5: 8 becomes 5, -9 becomes -5, and 3 stays 3.
                if (value < AdjPickUpAir.vMin)
                {
                    this.pickUpAir = AdjPickUpAir.vMin;
                }

                else if (value > AdjPickUpAir.vMax)
                {
                    this.pickUpAir = AdjPickUpAir.vMax;
                }

                else
                {
                    this.pickUpAir = value;
                }
            }
        }

        /// <summary>
        /// ピックアップ時のエア分離調整
        /// </summary>
        public short PickUpAirSeparate
        {
            get
            {
                return this.pickUpAirSeparate;
            }

            set
            {
                // Same clamp as PickUpAir; a separation value of -6 is stored as -5.
                if (value < AdjPickUpAir.vMin)
                {
                    this.pickUpAirSeparate = AdjPickUpAir.vMin;
                }

                else if (value > AdjPickUpAir.vMax)
                {
                    this.pickUpAirSeparate = AdjPickUpAir.vMax;
                }

                else
                {
                    this.pickUpAirSeparate = value;
                }
            }
        }

        /// <summary>
        /// Tests the main value first, then the separation value, and sets true only when both
        /// equal 0. For example, main 0 with separation 2 sets false; the else chain needs no
        /// returns because each branch ends the method.
        /// </summary>
        public void checkDefault()
        {
            //確認用
            if (this.pickUpAir != AdjPickUpAir.pickUpAirDefault)
            {
                this.DefaultValue = false;
            }
            else
                if (this.pickUpAirSeparate != AdjPickUpAir.pickUpAirSeparateDefault)
                {
                    this.DefaultValue = false;
                }
            else
	        {
                this.DefaultValue = true;
	        }
        }

        /// <summary>
        /// デフォルトで初期化
        /// </summary>
        public AdjPickUpAir()
        {
            //デフォルトで値を初期化
            this.DefaultValue = true;
            this.PickUpAir = AdjPickUpAir.pickUpAirDefault;
            this.PickUpAirSeparate = AdjPickUpAir.pickUpAirSeparateDefault;
        }


        /// <summary>
        /// エア調整のゲージの最大値を送るメソッド
        /// </summary>
        /// <returns></returns>
        public short getMax()
        {
            // Returns 5, the same bound the setters clamp to.
            return AdjPickUpAir.vMax;
        }

        /// <summary>
        /// エア調整のゲージの最小値を送るメソッド
        /// </summary>
        /// <returns></returns>
        public short getMin()
        {
            // Returns -5, the lower clamp bound for both values.
            return AdjPickUpAir.vMin;
        }
    }
}

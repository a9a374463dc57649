/*
 * Holds two serializable skew values, front and back, each clamped to the shared range -2..2 with
 * default 0. One flag is true only when both values are at default. The setters never touch the
 * flag, so checkDefault must be run after edits.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of skew adjust.
    /// </summary>
    [Serializable]
    public class AdjSkew
    {

        // Skew調整
        private Boolean defaultValue;

        /// <summary>
        /// 表面
        /// </summary>
        private short frontSkew;

        /// <summary>
        /// 裏面
        /// </summary>
        private short backSkew;

        // デフォルト値
        private static readonly short frontSkewDefault = 0;

        /// <summary>
        /// Both defaults are 0, which lies inside -2..2, so the constructor's setter calls store
        /// them unchanged.
        /// </summary>
        private static readonly short backSkewDefault = 0;


        // 設定値範囲
        private static readonly short vMin = -2;
        /// <summary>
        /// One narrow range serves both sides; changing vMin or vMax moves both limits at once.
        /// </summary>
        private static readonly short vMax = 2;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }
        /// <summary>
        /// スキュー表面調整
        /// </summary>
        public short FrontSkew
        {
            get
            {
                return this.frontSkew;
            }

            set
            {
                // Clamps into -2..2: 3 becomes 2, -7 becomes -2, and 1 stays 1.
                if (value < AdjSkew.vMin)
                {
                    this.frontSkew = AdjSkew.vMin;
                }

                else if (value > AdjSkew.vMax)
                {
                    this.frontSkew = AdjSkew.vMax;
                }

                else
                {
                    this.frontSkew = value;
                }
            }
        }


        /// <summary>
        /// スキュー裏面調整
        /// </summary>
        public short BackSkew
        {
            get
            {
                return this.backSkew;
            }

            set
            {
                // Same clamp for the back side; -3 is stored as -2.
                if (value < AdjSkew.vMin)
                {
                    this.backSkew = AdjSkew.vMin;
                }

                else if (value > AdjSkew.vMax)
                {
                    this.backSkew = AdjSkew.vMax;
                }

                else
                {
                    this.backSkew = value;
                }
            }
        }

        /// <summary>
        /// Tests the front value first, then the back value, and sets true only when both are 0.
        /// For example, front 0 with back -1 sets false; each branch of the if/else chain ends the
        /// method.
        /// </summary>
        public void checkDefault()
        {
            //確認用
            if (this.FrontSkew != AdjSkew.frontSkewDefault)
            {
                this.DefaultValue = false;
            }
            else
                if (this.BackSkew != AdjSkew.backSkewDefault)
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
        public AdjSkew()
        {
            //デフォルトで値を初期化
            this.DefaultValue = true;
            this.FrontSkew = AdjSkew.frontSkewDefault;
            this.BackSkew = AdjSkew.backSkewDefault;
        }
    }
}

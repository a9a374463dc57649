/*
 * Holds one signed adjustment clamped to -200 through 200 and a default flag that checkDefault
 * recomputes. getMax and getMin hand out the same bounds the setter applies.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// 背折り調整調整クラス
    /// </summary>
    [Serializable]
    public class AdjFold {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>背折り調整</summary>
        private short fold;
        /// <summary>デフォルト:0</summary>
        private const short foldDefault = 0;
        /// <summary>最小値</summary>
        private const short foldMin = -200;
        /// <summary>最大値</summary>
        private const short foldMax = 200;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>背折り調整</summary>
        public short Fold
        {
            get { return this.fold; }
            set
            {
                // Pins input to the bounds, e.g. 250 stores 200 and -201 stores -200.
                if (value < foldMin)
                {
                    this.fold = foldMin;
                }
                else if (value > foldMax)
                {
                    this.fold = foldMax;
                }
                else
                {
                    this.fold = value;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            if (this.Fold != foldDefault)
            {
                // A non-zero value such as 1 is enough for false.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjFold()
        {
            this.DefaultValue = true;
            // 0 is inside the range and is stored unchanged.
            this.Fold = 0;
        }

        /// <summary>
        /// Returns 200, the same constant the setter clamps to.
        /// </summary>
        public short getMax()
        {
            return foldMax;
        }

        /// <summary>
        /// Returns -200, the lower clamp bound.
        /// </summary>
        public short getMin()
        {
            return foldMin;
        }
    }
}

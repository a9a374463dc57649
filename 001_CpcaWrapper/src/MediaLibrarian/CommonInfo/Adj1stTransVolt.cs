/*
 * Holds four signed adjustment values, one per colour channel, each clamped by its property setter
 * to the range -10 to 10, with a flag saying whether all four sit at the default of 0. The setters
 * never touch the flag, so after changing values a caller must call checkDefault to bring
 * DefaultValue back in line. The constructor starts every value at 0 with the flag already true.
 * The class is marked Serializable, so its private fields make up its stored state.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// 1次転写電圧調整クラス
    /// </summary>
    [Serializable]
    public class Adj1stTransVolt {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>黄電圧</summary>
        private short transferY;
        /// <summary>マゼンタ電圧</summary>
        private short transferM;
        /// <summary>シアン電圧</summary>
        private short transferC;
        /// <summary>黒電圧</summary>
        private short transferK;
        /// <summary>デフォルト:0</summary>
        private const short transferDefault = 0;
        /// <summary>最大値:10</summary>
        private const short transferMax = 10;
        /// <summary>最小値:-10</summary>
        private const short transferMin = -10;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            // Plain flag with no checks; it matches the values only after the constructor has
            // finished or checkDefault has run.
            set { this.defaultValue = value; }
        }
        
        /// <summary>黄電圧</summary>
        public short TransferY
        {
            get { return this.transferY; }
            set
            {
                // Out-of-range input is pinned to the nearest bound rather than rejected, so
                // setting 15 stores 10 and setting -12 stores -10; the other three channel setters
                // below follow the same pattern.
                if (value < transferMin)
                {
                    this.transferY = transferMin;
                }
                else if (value > transferMax)
                {
                    this.transferY = transferMax;
                }
                else
                {
                    this.transferY = value;
                }
            }
        }

        /// <summary>マゼンタ電圧</summary>
        public short TransferM
        {
            get { return this.transferM; }
            set {
                if (value < transferMin)
                {
                    this.transferM = transferMin;
                }
                else if (value > transferMax)
                {
                    this.transferM = transferMax;
                }
                else
                {
                    this.transferM = value;
                }
            }
        }

        /// <summary>シアン電圧</summary>
        public short TransferC
        {
            get { return this.transferC; }
            set {
                if (value < transferMin)
                {
                    this.transferC = transferMin;
                }
                else if (value > transferMax)
                {
                    this.transferC = transferMax;
                }
                else
                {
                    this.transferC = value;
                }
            }
        }

        /// <summary>黒電圧</summary>
        public short TransferK
        {
            get { return this.transferK; }
            set {
                if (value < transferMin)
                {
                    this.transferK = transferMin;
                }
                else if (value > transferMax)
                {
                    this.transferK = transferMax;
                }
                else
                {
                    this.transferK = value;
                }
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Adj1stTransVolt()
        {
            this.DefaultValue = true;
			// Assigning through the setters keeps the values inside the clamp range; 0 is already
			// inside, so each field ends at 0.
			this.TransferY = 0;
            this.TransferM = 0;
            this.TransferC = 0;
            this.TransferK = 0;
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 各値がdefaultかを調べる
            if (this.TransferY != transferDefault || this.TransferM != transferDefault || this.TransferC != transferDefault || this.TransferK != transferDefault)
            {
                // Any one channel off zero is enough: with Y=0, M=0, C=3 and K=0 the flag becomes
                // false, and the early return skips the true assignment below.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }
    }
}

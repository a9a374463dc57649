/*
 * Holds four signed adjustments: a level and a value for each of the front and back sides. The
 * setters clamp levels to -10 through 10 and values to -20 through 20, and four getters publish
 * these bounds for callers. The default flag starts true in the constructor and is not touched by
 * the setters. checkDefault recomputes it and sets it true only when all four are 0.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// トナー終了判定調整クラス
    /// </summary>
    [Serializable]
    public class AdjEndTonner {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>表側トナー終了判定詳細レベル</summary>
        private short frontEndTonnerLevel;
        /// <summary>表側トナー終了判定詳細値</summary>
        private short frontEndTonnerValue;
        /// <summary>裏側トナー終了判定詳細レベル</summary>
        private short backEndTonnerLevel;
        /// <summary>裏側トナー終了判定詳細値</summary>
        private short backEndTonnerValue;
        /// <summary>デフォルト:0</summary>
		private const short TonerDefault = 0;
        /// <summary>最大値(レベル)</summary>
        private const short TonerLevelMax = 10;
        /// <summary>最小値(レベル)</summary>
        private const short TonerLevelMin = -10;
        /// <summary>最大値(値)</summary>
        private const short TonerValueMax = 20;
        /// <summary>最小値(値)</summary>
        private const short TonerValueMin = -20;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>表側トナー終了判定詳細レベル</summary>
        public short FrontEndTonnerLevel
        {
            get { return this.frontEndTonnerLevel; }
            set
            {
                // Level setters use the narrower bound, so 15 stores 10 and -15 stores -10.
                if (value < TonerLevelMin)
                {
                    this.frontEndTonnerLevel = TonerLevelMin;
                }
                else if (value > TonerLevelMax)
                {
                    this.frontEndTonnerLevel = TonerLevelMax;
                }
                else
                {
                    this.frontEndTonnerLevel = value;
                }
            }
        }
        
        /// <summary>表側トナー終了判定詳細値</summary>
        public short FrontEndTonnerValue
        {
            get { return this.frontEndTonnerValue; }
            set
            {
                // Value setters use the wider bound, so 15 is kept while 25 stores 20 and -25
                // stores -20.
                if (value < TonerValueMin)
                {
                    this.frontEndTonnerValue = TonerValueMin;
                }
                else if (value > TonerValueMax)
                {
                    this.frontEndTonnerValue = TonerValueMax;
                }
                else
                {
                    this.frontEndTonnerValue = value;
                }
            }
        }

        /// <summary>裏側トナー終了判定詳細レベル</summary>
        public short BackEndTonnerLevel
        {
            get { return this.backEndTonnerLevel; }
            set
            {
                if (value < TonerLevelMin)
                {
                    this.backEndTonnerLevel = TonerLevelMin;
                }
                else if (value > TonerLevelMax)
                {
                    this.backEndTonnerLevel = TonerLevelMax;
                }
                else
                {
                    this.backEndTonnerLevel = value;
                }
            }
        }

        /// <summary>裏側トナー終了判定詳細値</summary>
        public short BackEndTonnerValue
        {
            get { return this.backEndTonnerValue; }
            set
            {
                // The back-side value uses the same -20 to 20 clamp as the front, so the two sides
                // share one range.
                if (value < TonerValueMin)
                {
                    this.backEndTonnerValue = TonerValueMin;
                }
                else if (value > TonerValueMax)
                {
                    this.backEndTonnerValue = TonerValueMax;
                }
                else
                {
                    this.backEndTonnerValue = value;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 各値がdefaultかを調べる
            if (this.FrontEndTonnerLevel != TonerDefault || this.FrontEndTonnerValue != TonerDefault || this.BackEndTonnerLevel != TonerDefault || this.BackEndTonnerValue != TonerDefault)
            {
                // One non-zero member is enough to return false, e.g. BackEndTonnerValue at 3 with
                // the rest at 0.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// Returns the level upper bound, 10, matching what the level setters clamp to.
        /// </summary>
        public short getLevelMax()
        {
            return TonerLevelMax;
        }

        /// <summary>
        /// Level lower bound, -10.
        /// </summary>
        public short getLevelMin()
        {
            return TonerLevelMin;
        }

        /// <summary>
        /// Value upper bound, 20, the limit applied by the two value setters.
        /// </summary>
        public short getValueMax()
        {
            return TonerValueMax;
        }

        /// <summary>
        /// Value lower bound, -20.
        /// </summary>
        public short getValueMin()
        {
            return TonerValueMin;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjEndTonner()
        {
            // Set first so that a freshly built object reads as default without a call to
            // checkDefault.
            this.DefaultValue = true;
            // Each zero passes through its setter unchanged, since 0 lies inside both ranges.
            this.FrontEndTonnerLevel = 0;
            this.FrontEndTonnerValue = 0;
            this.BackEndTonnerLevel = 0;
            this.BackEndTonnerValue = 0;
        }
    }
}

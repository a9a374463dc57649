/*
 * Keeps two margin values in internal units, each clamped by its setter to 0 through 50, and turns
 * them into display values by dividing by 10. A default flag starts true in the constructor and is
 * brought up to date only by checkDefault, which requires both margins to be 0. The display
 * getters read the fields directly, so they always return a number between 0.0 and 5.0.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// 先端/後端余白調整クラス
    /// </summary>
    [Serializable]
    public class AdjBlank {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>先端余白</summary>
        private short topBlank;
        /// <summary>後端余白</summary>
        private short bottomBlank;
        /// <summary>デフォルト:0</summary>
		private const short BlankDefault = 0;
        /// <summary>最小値:0</summary>
        private const short BlankMin = 0;
        /// <summary>最大値:50</summary>
        private const short BlankMax = 50;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }
        
        /// <summary>先端余白</summary>
        public short TopBlank
        {
            get { return this.topBlank; }
            set
            {
                // Negative input becomes 0 and input above 50 becomes 50, so setting 75 stores 50;
                // BottomBlank follows the same rule.
                if (value < BlankMin)
                {
                    this.topBlank = BlankMin;
                }
                else if (value > BlankMax)
                {
                    this.topBlank = BlankMax;
                }
                else
                {
                    this.topBlank = value;
                }
            }
        }

        /// <summary>後端余白</summary>
        public short BottomBlank
        {
            get { return this.bottomBlank; }
            set {
                if (value < BlankMin)
                {
                    this.bottomBlank = BlankMin;
                }
                else if (value > BlankMax)
                {
                    this.bottomBlank = BlankMax;
                }
                else
                {
                    this.bottomBlank = value;
                }
            }
        }

        /// <summary>
        /// メモリ上の値から表示値に変換して返却
        /// </summary>
        /// <returns>表示値</returns>
        public float GetTopBlankToShow()
        {
            // Casting to float before dividing keeps the fraction: a stored 25 gives 2.5, where
            // integer division would give 2.
            return (float)this.topBlank / 10;
        }

        /// <summary>
        /// メモリ上の値から表示値に変換して返却
        /// </summary>
        /// <returns>表示値</returns>
        public float GetBottomBlankToShow()
        {
            // Same conversion for the bottom margin, so a stored 50 shows as 5.0.
            return (float)this.bottomBlank / 10;
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // TopBlankがdefaultかを調べる
            if (this.TopBlank != BlankDefault)
            {
                // A non-zero top margin settles the result, so the bottom margin is checked only
                // when the top is 0.
                this.DefaultValue = false;
                return;
            }
            // BottomBlankがdefaultかを調べる
            if (this.BottomBlank != BlankDefault)
            {
                this.DefaultValue = false;
                return;
            }
            // Reached only when both margins are 0.
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjBlank() {
            this.DefaultValue = true;
            this.TopBlank = 0;
            this.BottomBlank = 0;
        }
    }
}

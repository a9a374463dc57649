/*
 * Holds one non-negative adjustment clamped to 0 through 200, and a default flag. The flag is true
 * after construction and afterwards is updated only by checkDefault, which treats 0 as default.
 */
using System;
using MediaConcierge;


namespace MediaConcierge {
    /// <summary>
    /// 中綴じアジャスト調整クラス
    /// </summary>
    [Serializable]
    public class AdjGutterShift {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>中綴じアジャスト調整</summary>
        private short gutterShift;
        /// <summary>デフォルト:0</summary>
        private const short gutterShiftDefault = 0;
        /// <summary>最小値:0</summary>
        private const short gutterShiftMin = 0;
        /// <summary>最大値:200</summary>
        private const short gutterShiftMax = 200;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>中綴じアジャスト調整</summary>
        public short GutterShift
        {
            get { return this.gutterShift; }
            set {
                // Negative input becomes 0 and input above 200 becomes 200, so -5 stores 0 and 250
                // stores 200.
                if (value < gutterShiftMin)
                {
                    this.gutterShift = gutterShiftMin;
                }
                else if (value > gutterShiftMax)
                {
                    this.gutterShift = gutterShiftMax;
                }
                else
                {
                    this.gutterShift = value;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 中綴じアジャスト調整がdefaultかを調べる
            if (this.gutterShift != gutterShiftDefault)
            {
                // The check reads the field directly; the getter returns that same field, so the
                // result is the same as comparing the property.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjGutterShift() {
            this.DefaultValue = true;
            // 0 is the lower bound itself, so the setter stores it unchanged.
            this.GutterShift = 0;
        }
    }
}

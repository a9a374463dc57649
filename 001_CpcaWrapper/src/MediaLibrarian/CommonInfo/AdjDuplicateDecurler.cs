/*
 * Holds one signed adjustment that its setter clamps to -3 through 3. The default flag is set true
 * by the constructor and recomputed only by checkDefault, which reads true exactly when the value
 * is 0.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// 両面デカーラ調整クラス
    /// </summary>
    [Serializable]
    public class AdjDuplicateDecurler {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>両面デカーラ</summary>
        private short duplicateDecurler;
        /// <summary>デフォルト:0</summary>
        private const short duplicateDecurlerDefault = 0;
        /// <summary>最小値:-3</summary>
        private const short duplicateDecurlerMin = -3;
        /// <summary>最大値:3</summary>
        private const short duplicateDecurlerMax = 3;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }
        
        /// <summary>両面デカーラ</summary>
        public short DuplicateDecurler
        {
            get { return this.duplicateDecurler; }
            set
            {
                // Out-of-range input is pinned, so 5 stores 3 and -8 stores -3.
                if (value < duplicateDecurlerMin)
                {
                    this.duplicateDecurler = duplicateDecurlerMin;
                }
                else if (value > duplicateDecurlerMax)
                {
                    this.duplicateDecurler = duplicateDecurlerMax;
                }
                else
                {
                    this.duplicateDecurler = value;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 両面デカーラがdefaultかを調べる
            if (this.DuplicateDecurler != duplicateDecurlerDefault)
            {
                // Any non-zero value, such as -1, ends the check with false.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjDuplicateDecurler() {
            // The flag starts true to match the zero assigned next; the setters never change it
            // later.
            this.DefaultValue = true;
            // Goes through the setter; 0 is inside the range, so it is stored unchanged.
            this.DuplicateDecurler = 0;
        }
    }
}

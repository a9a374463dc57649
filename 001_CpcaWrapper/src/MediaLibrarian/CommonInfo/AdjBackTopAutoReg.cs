/*
 * Holds one on/off style setting that accepts only 0 or 1, plus a default flag that checkDefault
 * recomputes. The setter maps any other number to 0, and the constructor starts at 0 with the flag
 * true.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// 背表紙自動調整クラス
    /// </summary>
    [Serializable]
    public class AdjBackTopAutoReg {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>背表紙自動調整</summary>
        private short backTopAutoReg;
        /// <summary>デフォルト:0</summary>
        private const short backTopAutoRegDefault = 0;
        /// <summary>ON:1</summary>
        private const short backTopAutoRegOn = 1;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>背表紙自動調整</summary>
        public short BackTopAutoReg
        {
            get { return this.backTopAutoReg; }
            set {
                // Anything other than 0 or 1 is replaced by 0 rather than clamped, so 2 and -1
                // both store 0, and the default check then reads true.
                if (value == backTopAutoRegDefault || value == backTopAutoRegOn) {
                    this.backTopAutoReg = value;
                } else {
                    this.backTopAutoReg = backTopAutoRegDefault;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // Since the setter allows only 0 or 1, this amounts to testing for 1.
            if (this.BackTopAutoReg != backTopAutoRegDefault)
            {
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjBackTopAutoReg() {
            this.DefaultValue = true;
            this.BackTopAutoReg = 0;
        }
    }
}

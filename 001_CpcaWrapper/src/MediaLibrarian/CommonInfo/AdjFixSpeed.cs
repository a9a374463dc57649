/*
 * Holds one signed adjustment clamped to -20 through 20, and a default flag. The flag is true
 * after construction and afterwards changes only when checkDefault runs, reading true exactly at
 * 0.
 */
using System;
using MediaConcierge;
using System.Windows.Forms;

namespace MediaConcierge {
    /// <summary>
    /// 定着速度調整クラス
    /// </summary>
    [Serializable]
    public class AdjFixSpeed {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>定着圧速度調整</summary>
        private short fixSpeed;

        /// <summary>デフォルト:0</summary>
        private const short fixSpeedDefault = 0;
        /// <summary>フォルト最小値:-20</summary>
        private const short fixSpeedMin = -20;
        /// <summary>フォルト最大値:20</summary>
        private const short fixSpeedMax = 20;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>定着圧速度調整</summary>
        public short FixSpeed
        {
            get { return this.fixSpeed; }
            set { 
                // Out-of-range input is pinned: 30 stores 20 and -21 stores -20.
                if (value < fixSpeedMin)
                {
                    this.fixSpeed = fixSpeedMin;
                }
                else if (value > fixSpeedMax)
                {
                    this.fixSpeed = fixSpeedMax;
                }
                else
                {
                    this.fixSpeed = value;
                }
            }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 定着圧速度調整がdefaultかを調べる
            if (this.FixSpeed != fixSpeedDefault)
            {
                // Any non-zero value gives false, even -20 at the lower bound.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjFixSpeed() {
            // Set true up front to match the zero assigned next.
            this.DefaultValue = true;
            // Passes 0 through the setter, where it lies inside the range and is stored unchanged.
            this.FixSpeed = 0;
        }
    }
}

/*
 * Stores six signed adjustment values for the front and back sides, a plain one for each side plus
 * variants marked A upper and A lower. Every setter clamps its value to -20 through 20, and there
 * is a default flag. The constructor zeroes every value and sets the flag true; after that the
 * setters leave the flag alone, so callers run checkDefault to recompute it. That check compares
 * only Front and Back, so the four A values can differ from 0 while the flag still reads true.
 * getMax and getMin expose the same bounds the setters use, so a caller's input range matches the
 * clamping.
 */
using System;
using MediaConcierge;
using System.Windows.Forms;

namespace MediaConcierge {
    /// <summary>
    /// 2次転写電圧調整クラス
    /// </summary>
    [Serializable]
    public class Adj2ndTransVolt {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>表</summary>
        private short front;
        /// <summary>裏</summary>
        private short back;
        /// <summary>A厚表</summary>
        private short frontAUpper;
        /// <summary>A薄表</summary>
        private short frontALower;
        /// <summary>A厚裏</summary>
        private short backAUpper;
        /// <summary>A薄裏</summary>
        private short backALower;

        /// <summary>デフォルト:0</summary>
        private const short frontDefault = 0;
        /// <summary>デフォルト:0</summary>
        private const short backDefault = 0;
        /// <summary>最小値 </summary>
		private const short vMin = -20;
        /// <summary>最大値 </summary>
        private const short vMax = 20;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>表</summary>
        public short Front
        {
            get { return this.front; }
            set {
                // Values beyond the bounds are pinned rather than refused, e.g. 25 becomes 20 and
                // -30 becomes -20; every other setter in this class repeats this with the same
                // bounds.
                if (value < vMin)
                {
                    this.front = vMin;
                }
                else if (value > vMax)
                {
                    this.front = vMax;
                }
                else
                {
                    this.front = value;
                }
            }
        }

        /// <summary>A厚表</summary>
        public short FrontAUpper
        {
            get { return this.frontAUpper; }
            set {
                if (value < vMin)
                {
                    this.frontAUpper = vMin;
                }
                else if (value > vMax)
                {
                    this.frontAUpper = vMax;
                }
                else
                {
                    this.frontAUpper = value;
                }
            }
        }

        /// <summary>A薄表</summary>
        public short FrontALower
        {
            get { return this.frontALower; }
            set {
                if (value < vMin)
                {
                    this.frontALower = vMin;
                }
                else if (value > vMax)
                {
                    this.frontALower = vMax;
                }
                else
                {
                    this.frontALower = value;
                }
            }
        }

        /// <summary>裏</summary>
        public short Back
        {
            get { return this.back; }
            set {
                if (value < vMin)
                {
                    this.back = vMin;
                }
                else if (value > vMax)
                {
                    this.back = vMax;
                }
                else
                {
                    this.back = value;
                }
            }
        }

        /// <summary>A厚裏</summary>
        public short BackAUpper
        {
            get { return this.backAUpper; }
            set {
                if (value < vMin)
                {
                    this.backAUpper = vMin;
                }
                else if (value > vMax)
                {
                    this.backAUpper = vMax;
                }
                else
                {
                    this.backAUpper = value;
                }
            }
        }

        /// <summary>A薄裏</summary>
        public short BackALower
        {
            get { return this.backALower; }
            set {
                if (value < vMin)
                {
                    this.backALower = vMin;
                }
                else if (value > vMax)
                {
                    this.backALower = vMax;
                }
                else
                {
                    this.backALower = value;
                }
            }
        }

        /// <summary>
        /// サンプル印刷ボタンが押された時
        /// </summary>
        public void printSample()
        {
            // Only writes a fixed line to the console; no printing request or other state change
            // happens here.
            System.Console.WriteLine("2次転写電圧調整のサンプル印刷");
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // frontがdefaultかを調べる
            if (this.Front != frontDefault)
            {
                // Front at anything other than 0 decides the result at once, so Back is not
                // examined in that case.
                this.DefaultValue = false;
                return;
            }
            // backがdefaultかを調べる
            if (this.Back != backDefault)
            {
                this.DefaultValue = false;
                return;
            }
            // Reached only when Front and Back are both 0; FrontAUpper, FrontALower, BackAUpper
            // and BackALower play no part, so for example BackALower at 5 still yields true.
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Adj2ndTransVolt() {
            this.DefaultValue = true;
            // Zero lies inside the -20 to 20 range, so each setter stores it unchanged.
            this.Front = 0;
            this.FrontAUpper = 0;
            this.FrontALower = 0;
            this.Back = 0;
            this.BackAUpper = 0;
            this.BackALower = 0;
        }

        /// <summary>
        /// Returns the same constant the setters clamp to, 20, so a caller building an input range
        /// from getMin and getMax gets -20 to 20.
        /// </summary>
        public short getMax()
        {
            return vMax;
        }

        /// <summary>
        /// Lower-bound counterpart of getMax, returning -20.
        /// </summary>
        public short getMin()
        {
            return vMin;
        }
    }
}

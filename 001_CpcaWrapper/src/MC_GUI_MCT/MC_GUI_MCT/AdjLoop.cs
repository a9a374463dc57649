/*
 * Holds one serializable loop amount as a short clamped to -150..150, default 0, with a default
 * flag and a helper that scales the stored value down by ten. The flag changes only in the
 * constructor, through its setter and in checkDefault. checkDefault must be called after setting
 * Loop.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of loop adjust.
    /// </summary>
    [Serializable]
    public class AdjLoop
    {
        private Boolean defaultValue;
        private short loop;

        //値の初期化
        private static readonly short loopDefault = 0;

        /// <summary>
        /// Inclusive bounds: 150 stays 150, and 151 becomes 150.
        /// </summary>
        private static readonly short loopMin = -150;
        private static readonly short loopMax = 150;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// ループ量調整
        /// </summary>
        public short Loop
        {
            get
            {
                return this.loop;
            }

            set
            {
                if (value < AdjLoop.loopMin)
                {
                    this.loop = AdjLoop.loopMin;
                }

                else if (value > AdjLoop.loopMax)
                {
                    this.loop = AdjLoop.loopMax;
                }

                else
                {
                    this.loop = value;
                }
            }
        }

        /// <summary>
        /// Divides the stored integer by 10 as a float, so -150 gives -15.0, 37 gives 3.7 and 0
        /// gives 0.0.
        /// </summary>
        public float GetLoopToShow()
        {
            return this.loop / 10f;
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // Compares the clamped value with 0; for example, 5 sets the flag false.
            if (this.Loop != AdjLoop.loopDefault)
            {
                this.DefaultValue = false;
                return;
            }
            else
            {
                this.DefaultValue = true;
            }
        }

        /// <summary>
        /// デフォルトで初期化
        /// </summary>
        public AdjLoop()
        {
            this.DefaultValue = true;
            this.Loop = AdjLoop.loopDefault;
        }
    }
}

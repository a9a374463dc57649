/*
 * Holds one serializable on/off setting whose default is 1, not 0, plus a default flag and a
 * helper that returns a display text for the current state. The setter accepts only 0 and 1 and
 * turns anything else into the default 1. As elsewhere, checkDefault must run to refresh the flag
 * after a change.
 */
using System;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of side regist auto adjust.
    /// </summary>
    [Serializable]
    public class AdjSideRegistAuto
    {
        //defaultValueの実装
        private Boolean defaultValue;
        private short sideRegistAuto;

        //値の初期化
        private static readonly short sideRegistAutoDefault = 1;
        /// <summary>
        /// The only value other than the default that the setter keeps.
        /// </summary>
        private static readonly short sideRegistAutoOff = 0;

        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// 自動補正調整
        /// </summary>
        public short SideRegistAuto
        {
            get
            {
                return this.sideRegistAuto;
            }

            set
            {
                // Only 0 and 1 pass through; any other input, such as 2 or -1, becomes 1 rather
                // than 0.
                if (value == AdjSideRegistAuto.sideRegistAutoDefault || value == AdjSideRegistAuto.sideRegistAutoOff)
                {
                    this.sideRegistAuto = value;
                }

                else
                {
                    this.sideRegistAuto = AdjSideRegistAuto.sideRegistAutoDefault;
                }
            }
        }

        /// <summary>
        /// Creates a new CommonFunctions instance on each call and asks it for the message for one
        /// of two IDs. The value 0 selects the off text, and every other stored value, which the
        /// setter limits to 1, selects the on text.
        /// </summary>
        public string GetSideRegistAutoToShow()
        {
            CommonFunctions tmpCommonFunctions = new CommonFunctions();
            if (this.sideRegistAuto == 0)
            {
                return tmpCommonFunctions.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
            }

            return tmpCommonFunctions.GetMessageFromMessage_ID("MCT_COM_ON_TX");
        }

        /// <summary>
        /// デフォルトかを確認して変数に格納
        /// </summary>
        public void checkDefault()
        {
            // The flag is true only when the value is 1, so setting 0 and then calling this gives
            // false.
            if (this.SideRegistAuto != AdjSideRegistAuto.sideRegistAutoDefault)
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
        public AdjSideRegistAuto()
        {
            this.DefaultValue = true;
            this.SideRegistAuto = AdjSideRegistAuto.sideRegistAutoDefault;
        }
    }
}

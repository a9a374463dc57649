/*
 * Holds a detection setting clamped to 0 through 2, a separately settable reference value used as
 * its default, and a flag saying whether the setting equals that reference.
 * GetDoubleFeedDetectToShow turns the setting into a message by comparing it with the ON and OFF
 * members of a resource enum. checkDefault must be called to refresh the flag after either value
 * changes.
 */
using System;

namespace MediaConcierge
{
    using ResAdjDoubleFeedDetect = MediaConcierge.Properties.Resources_AdjDoubleFeedDetect;

    /// <summary>
    /// 重送検知調整クラス
    /// </summary>
    [Serializable]
    public class AdjDoubleFeedDetect
    {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>重送検知</summary>
        private short doubleFeedDetect;
        /// <summary>重送検知初期値デフォルト値</summary>
        private short doubleFeedDetectDefault;
        /// <summary>重送検知調整最小値</summary>
        private const short doubleFeedDetectMin = 0;
        /// <summary>重送検知調整最大値</summary>
        private const short doubleFeedDetectMax = 2;

        /// <summary>
        /// Assigns the fields directly rather than through the properties; the reference default
        /// keeps the language default of 0 until a caller sets DoubleFeedDetectDefault.
        /// </summary>
        public AdjDoubleFeedDetect()
        {
            defaultValue = true;
            doubleFeedDetect = 0;
        }

        /// <summary>
        /// デフォルト値フラグ
        /// </summary>
        public bool DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// 重送検知初期値
        /// </summary>
        public short DoubleFeedDetectDefault
        {
            get { return doubleFeedDetectDefault; }
            // Unlike DoubleFeedDetect, this value is stored without clamping.
            set { doubleFeedDetectDefault = value; }
        }

        /// <summary>
        /// 重送検知
        /// </summary>
        public short DoubleFeedDetect
        {
            get { return doubleFeedDetect; }
            set
            {
                // Pins input to 0 through 2, so -1 stores 0 and 3 stores 2.
                if (value < doubleFeedDetectMin)
                {
                    doubleFeedDetect = doubleFeedDetectMin;
                }
                else if (value > doubleFeedDetectMax)
                {
                    doubleFeedDetect = doubleFeedDetectMax;
                }
                else
                {
                    doubleFeedDetect = value;
                }
            }
        }

        /// <summary>
        /// 受け取った値から表示するメッセージを返却
        /// </summary>
        /// <returns>表示メッセージ</returns>
        public string GetDoubleFeedDetectToShow()
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            // A value matching neither ON nor OFF falls through to the last branch, so that branch
            // covers whatever remaining value the 0 to 2 range allows.
            if (doubleFeedDetect == (short)ResAdjDoubleFeedDetect.DoubleFeedDetect.ON)
            {
                return commonFunctions.GetMessageFromMessage_ID("MCT_COM_ON_TX");
            }
            else if (doubleFeedDetect == (short)ResAdjDoubleFeedDetect.DoubleFeedDetect.OFF)
            {
                return commonFunctions.GetMessageFromMessage_ID("MCT_COM_OFF_TX");
            }
            else
            {
                return commonFunctions.GetMessageFromMessage_ID("MCT_COM_DOUBLEFDAUTO_TX");
            }
        }

        /// <summary>
        /// デフォルト値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            // 重送検知がdefaultかを調べる
            if (this.doubleFeedDetect != this.doubleFeedDetectDefault)
            {
                // Compares against the caller-supplied reference rather than a constant, so the
                // flag depends on DoubleFeedDetectDefault having been set first.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }
    }
}

/*
 * Holds one serializable two-state setting that accepts only 0 (default) or 1, plus a flag telling
 * whether it is 0. Any other input falls back to 0 instead of being clamped to the nearest value.
 * The flag is updated only when checkDefault runs.
 */
using System;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class, which contains parameters of revise scrape adjust.
    /// </summary>
    [Serializable]
    public class AdjReviseScrape
    {
        private Boolean defaultValue;
        private short reviseScrape;

        //値の初期化
        private static readonly short reviseScrapeDefault = 0;
        /// <summary>
        /// The only non-default value the setter accepts.
        /// </summary>
        private static readonly short reviseScrapeOn = 1;


        /// <summary>
        /// デフォルト値かどうかを返します
        /// </summary>
        public Boolean DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>
        /// リバイス排紙調整
        /// </summary>
        public short ReviseScrape
        {
            get
            {
                return this.reviseScrape;
            }

            set
            {

                // Only 0 and 1 are stored as given; anything else becomes 0, so 2 does not become
                // 1, and -1 also becomes 0.
                if (value == AdjReviseScrape.reviseScrapeDefault || value == AdjReviseScrape.reviseScrapeOn)
                {
                    this.reviseScrape = value;
                }

                else
                {
                    this.reviseScrape = AdjReviseScrape.reviseScrapeDefault;
                }
            }
        }

        /// <summary>
        /// デフォルトかどうかをチェックしてfefaultValueに保存する
        /// </summary>
        public void checkDefault()
        {
            // True only when the value is 0; because of the setter, the only other possible value
            // is 1.
            if (this.ReviseScrape != AdjReviseScrape.reviseScrapeDefault)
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
        public AdjReviseScrape()
        {
            this.DefaultValue = true;
            this.ReviseScrape = AdjReviseScrape.reviseScrapeDefault;
        }
    }
}

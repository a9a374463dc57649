/*
 * Holds one signed value with no range check, and a default flag that checkDefault sets true only
 * when the value is 0.
 */
using System;
using MediaConcierge;

namespace MediaConcierge {
    /// <summary>
    /// プリンター定数調整クラス
    /// </summary>
    [Serializable]
    public class AdjGross {
        /// <summary>デフォルト値フラグ</summary>
        private bool defaultValue;
        /// <summary>プリンター定数</summary>
        private short gross;
        /// <summary>
        /// Reference value that checkDefault compares against.
        /// </summary>
        private const short grossDefault = 0;

        /// <summary>デフォルト値フラグ</summary>
        public bool DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        /// <summary>プリンター定数</summary>
        public short Gross
        {
            get { return this.gross; }
            // Stored as given, so any short from -32768 to 32767 is accepted.
            set { this.gross = value; }
        }

        /// <summary>
        /// Default値かどうかのチェック
        /// </summary>
        public void checkDefault()
        {
            if (this.Gross != grossDefault)
            {
                // Any non-zero value, such as -1, leaves the flag false.
                this.DefaultValue = false;
                return;
            }
            this.DefaultValue = true;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AdjGross() {
            this.DefaultValue = true;
            this.Gross = 0;
        }
    }
}

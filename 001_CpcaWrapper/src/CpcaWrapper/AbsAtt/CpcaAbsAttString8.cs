/*
 * Holds a string attribute in one CpcaString8 created with the wrapper. Value reads and writes
 * that object's string, and Data returns the same object for the attribute base to use.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ビッグエンディアン-最大128内データ長-文字列の抽象クラス</summary>
    public abstract class CpcaAbsAttString8 : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public string Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        private readonly CpcaString8 m_data = new CpcaString8();
    }
}

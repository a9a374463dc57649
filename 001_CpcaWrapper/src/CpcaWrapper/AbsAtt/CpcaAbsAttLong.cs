/*
 * Holds a signed 32-bit attribute in one CpcaLong. Value reads and writes it directly as a C# int,
 * and Data returns the same object to the attribute base.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>-2147483648-2147483647の符号あり32bit属性の抽象クラス</summary>
    public abstract class CpcaAbsAttLong : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public int Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        private readonly CpcaLong m_data = new CpcaLong();
    }
}

/*
 * Holds an unsigned 16-bit attribute in one CpcaUnsignedShort. Value forwards to it as a C#
 * ushort, and Data returns the same instance to the attribute base.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>0-65535の符号なし16bit属性の抽象クラス</summary>
    public abstract class CpcaAbsAttUnsignedShort : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public ushort Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        private readonly CpcaUnsignedShort m_data = new CpcaUnsignedShort();
    }
}

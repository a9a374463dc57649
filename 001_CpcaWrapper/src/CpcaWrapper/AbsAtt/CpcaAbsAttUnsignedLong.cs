/*
 * Holds an unsigned 32-bit attribute in one CpcaUnsignedLong. Value forwards to it as a C# uint,
 * and Data returns the same instance to the attribute base.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>0-4294967295の符号なし32bit属性の抽象クラス</summary>
    public abstract class CpcaAbsAttUnsignedLong : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public uint Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        private readonly CpcaUnsignedLong m_data = new CpcaUnsignedLong();
    }
}

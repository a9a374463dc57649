/*
 * Holds a signed 16-bit attribute in one CpcaShort created with the wrapper. Value forwards to it,
 * and Data returns that same instance to the attribute base.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>-32768-32767の符号あり16bit属性の抽象クラス</summary>
    public abstract class CpcaAbsAttShort : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public short Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        private readonly CpcaShort m_data = new CpcaShort();
    }
}

/*
 * Holds an unsigned 8-bit attribute in one CpcaUnsignedByte. Value and IsTrue both read and write
 * that same object, and Data returns it to the attribute base.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>0-255の符号なし8bit属性の抽象クラス</summary>
    public abstract class CpcaAbsAttUnsignedByte : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public byte Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        /// <summary>真偽値</summary>
        public bool IsTrue
        {
            get { return m_data.IsTrue; }
            // Forwards to CpcaUnsignedByte.IsTrue, which decides how true and false map onto the
            // byte.
            set { m_data.IsTrue = value; }
        }

        private readonly CpcaUnsignedByte m_data = new CpcaUnsignedByte();
    }
}

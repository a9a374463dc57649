/*
 * Holds a signed 8-bit attribute in one CpcaByte created with the wrapper. Value reads and writes
 * that object, and Data returns the same instance, so any change made through Value is what Data
 * carries.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>-128-127の符号あり8bit属性の抽象クラス</summary>
    public abstract class CpcaAbsAttByte : CpcaAttribute
    {
        /// <summary>CPCA構造体</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>CPCA属性値</summary>
        public sbyte Value
        {
            get { return m_data.Value; }
            set { m_data.Value = value; }
        }

        private readonly CpcaByte m_data = new CpcaByte();
    }
}

/*
 * Wraps a CpcaFixedLengthString whose size is set at construction. Value, Encoder and Length all
 * read or write that same object, which Data returns to the CPCA attribute base.
 */
using System.Text;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>固定長文字列属性の抽象クラス</summary>
    public abstract class CpcaAbsAttFixedLengthString : CpcaAttribute
    {
        private readonly CpcaFixedLengthString m_data;

        /// <summary>
        /// i_length fixes the string's length for the life of the attribute, because m_data is
        /// readonly and Length has only a getter.
        /// </summary>
        public CpcaAbsAttFixedLengthString(int i_length)
        {
            m_data = new CpcaFixedLengthString(i_length);
        }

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

        /// <summary> 文字列から byte[] に変換する用 </summary>
        public Encoding Encoder
        {
            get { return m_data.Encoder; }
            set { m_data.Encoder = value; }
        }

        ///<summary>文字列の固定長</summary>
        public int Length
        {
            get { return m_data.Length; }
        }
    }
}

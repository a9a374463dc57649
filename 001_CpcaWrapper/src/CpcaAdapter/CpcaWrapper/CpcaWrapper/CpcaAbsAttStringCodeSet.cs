//-- CpcaAbsAttStringCodeSet
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System.Text;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;

    // 文字列属性（コードセット付き）の基本クラス
    public abstract class CpcaAbsAttStringCodeSet : CpcaAttribute
    {
        //-- 文字列本体
        protected abstract CpcaStructStringCodeSet StringCodeSet { get; }

        // Overridable method
        public override int Decode(byte[] i_buffer, int i_start)
        {
            // The base class decodes the buffer first. Its returned count is passed back unchanged
            // after the code set adjustment below.
            int count = base.Decode(i_buffer, i_start);

            // An ASCII encoded string is marked with code set 17.
            if (Encoder.CodePage == Encoding.ASCII.CodePage)
            {
                // This runs after decoding. Whenever the encoder's code page equals ASCII's, it
                // overwrites whatever code set value was read with 17.
                Code = 17;
            }

            return count;
        }

        //
        // Properties
        //
        //-- データ
        public override CpcaObject Data
        {
            // Data, Code, Text and Encoder all forward to the one object that StringCodeSet
            // returns. In the shown derived classes that object is an 8-bit or 16-bit code-set
            // string.
            get { return StringCodeSet; }
        }

        //-- コードセット
        public ushort Code
        {
            get { return StringCodeSet.Code; }
            set { StringCodeSet.Code = value; }
        }

        //-- 文字列
        public string Text
        {
            get { return StringCodeSet.Text; }
            set { StringCodeSet.Text = value; }
        }

        //-- エンコーダ
        public Encoding Encoder
        {
            get { return StringCodeSet.Encoder; }
            set { StringCodeSet.Encoder = value; }
        }
    }
}

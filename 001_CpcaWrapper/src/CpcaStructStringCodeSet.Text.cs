/*
 * Exposes the string field of a code-set-tagged CPCA structure and keeps that field's encoder in
 * step with the decoded code set, so Text is read and written with the matching character
 * encoding.
 */
using System;
using System.Text;

using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca;

namespace CpcaWrapper
{
    /// <summary>
    /// コードセット付き文字列の文字列部分
    /// </summary>
    public partial class CpcaStructStringCodeSet
    {
        /// <summary>
        /// 文字列
        /// </summary>
        public String Text
        {
            // Both properties forward to the element stored under STRING; the cast throws
            // InvalidCastException if that element is not a CpcaStringBase.
            get { return ((CpcaStringBase)this[STRING]).Value; }
            set { ((CpcaStringBase)this[STRING]).Value = value; }
        }

        /// <summary>
        /// 文字列のエンコーダ
        /// </summary>
        public Encoding Encoder
        {
            get { return ((CpcaStringBase)this[STRING]).Encoder; }
            set { ((CpcaStringBase)this[STRING]).Encoder = value; }
        }

        /// <summary>
        /// コードセットを復号したら、文字列のエンコーダをコードセットに合わせる
        /// </summary>
        private static void codeSetDecodeHandler(CpcaObject i_object, string i_name)
        {
            // Called for each decoded field name; only CODE changes the encoder, and i_object is
            // cast unconditionally, so this handler only fits CpcaStructStringCodeSet objects.
            if (CODE == i_name)
            {
                CpcaStructStringCodeSet codeSet = (CpcaStructStringCodeSet)i_object;
                codeSet.Encoder = CodeSet.CodeSetToEncoding(codeSet.Code);
            }
        }
    }
}

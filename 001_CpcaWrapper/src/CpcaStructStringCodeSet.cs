/*
 * Acts as the base for code-set strings, a structure of a 16-bit Code and a String. It fixes the
 * member names, registers a decode handler for Code, and keeps Encoder in step with Code when Code
 * is set. Subclasses have to override Objects, because this class's own getter throws.
 */
using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    /// <summary>
    /// ソースの Selnevel.PelneNex.Protocol.Cpca.Data.CpcaString8 を参考にしましたが 独自でのオブジェクトは特になし
    /// </summary>
    public partial class CpcaStructStringCodeSet : CpcaStructure
    {
        /// <summary>プロパティ名</summary>
        public const string CODE = "Code";

        /// <summary>プロパティ名</summary>
        public const string STRING = "String";

        /// <summary>
        /// The names are static and shared by all subclasses, so every variant must list its
        /// objects in the order Code, String.
        /// </summary>
        protected override IList<string> Names
        {
            get { return m_names; }
        }

        /// <summary>
        /// レスポンスオブジェクトではないので
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            // This getter throws on every call; each usable subclass overrides it with its own
            // objects.
            get { throw new InvalidOperationException(); }
        }

        /// <summary>
        /// The protected constructor means only subclasses can be created.
        /// </summary>
        protected CpcaStructStringCodeSet() 
            : base() { }

        protected override IDictionary<string, MemberDecodedHandler> DecodeHandlers
        {
            // Every instance returns the same static table.
            get { return m_handlers; }
        }

        /// <summary>
        /// コード
        /// </summary>
        public UInt16 Code
        {
            get
            {
                // Reads the numeric code only; Encoder is not touched on a read.
                return ((CpcaUnsignedShort)this[CODE]).Value;
            }
            set
            {
                ((CpcaUnsignedShort)this[CODE]).Value = value;
                // Setting the code also switches Encoder to the encoding CodeSet maps it to, so
                // the String member follows the new code.
                Encoder = CodeSet.CodeSetToEncoding(value);
            }
        }

        /// <summary>プロパティ名のリスト</summary>
        private static readonly String[] m_names = new String[] { CODE, STRING };
        /// <summary>
        /// One static table is shared by every instance, and only the Code member has a handler.
        /// </summary>
        private static Dictionary<string, MemberDecodedHandler> m_handlers = InitHandlers();
        private static Dictionary<string, MemberDecodedHandler> InitHandlers()
        {
            //パケットで送られてきたバイナリを展開した際に発生するイベントのハンドラ
            return new Dictionary<string, MemberDecodedHandler>()
            {
                {  CODE , new MemberDecodedHandler (codeSetDecodeHandler)} 
            };
        }
    }
}

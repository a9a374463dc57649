/*
 * Binds the tray medium-library list attribute base to CPCA attribute ID 2425, so an instance
 * reports that ID while its list handling comes from the base class.
 */
using System;

using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    public class CpcaAtt02425_InputTrayMediumLibrary3 : CpcaAbsAttInputTrayMediumLibrary3List8
    {
        /// <summary>CPCA 属性ID</summary>
        public const UInt16 ID = 2425;

        /// <summary>属性ID</summary>
        /// <value>2425</value>
        public override UInt16 AttributeId
        {
            // Returns the constant instead of storing it, so every instance reports 2425.
            get { return CpcaAtt02425_InputTrayMediumLibrary3.ID; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaAtt02425_InputTrayMediumLibrary3()
            : base()
        {

        }
    }
}

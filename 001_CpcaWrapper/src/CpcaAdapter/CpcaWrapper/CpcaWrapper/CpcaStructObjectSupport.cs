//-- CpcaStructObjectSupport
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- 項目・有効状態構造体(オブジェクト)の共通クラス
    //
    //-- 項目・有効状態構造体(オブジェクト)で使用する共通クラス
    //
    public abstract class CpcaStructObjectSupport : CpcaStructure
    {
        //-- ready state code
        protected const byte READY = 1;

        //-- not-ready state code
        protected const byte NOT_READY = 2;

        protected abstract CpcaUnsignedByte CpcaSupport { get; }

        //
        // Properties
        //
        public bool Support
        {
            set { CpcaSupport.Value = value ? READY : NOT_READY; }
            get { return (CpcaSupport.Value == READY); }
        }
    }
}

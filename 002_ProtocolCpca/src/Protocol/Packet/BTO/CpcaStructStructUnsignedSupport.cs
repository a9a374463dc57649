/*
 * Base for ID-and-support pairs: each subclass supplies the support byte, and Support turns it
 * into a bool using READY (1) and NOT_READY (2).
 */
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet.BTO
{
    public abstract class CpcaStructObjectSupport : CpcaStructure
    {
        public bool Support
        {
            // Only 1 reads as true; 0, 2 or any other byte reads false.
            get { return READY == CpcaSupport.Value; }
            set { CpcaSupport.Value = value ? READY : NOT_READY; }
        }

        /// <summary>
        /// CpcaReadyドメインに対しての
        /// 真・偽のCPCA文字列
        /// </summary>
        protected const byte READY = 1;

        /// <summary>
        /// CpcaReadyドメインに対しての
        /// 真・偽のCPCA文字列
        /// </summary>
        protected const byte NOT_READY = 2;

        protected abstract CpcaUnsignedByte CpcaSupport { get; }
    }
}

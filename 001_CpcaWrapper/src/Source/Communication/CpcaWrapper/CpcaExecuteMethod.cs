using System.IO;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    public class CpcaExecuteMethod : CpcaPacket
    {
        /// <summary>
        ///  Operation ID
        /// </summary>
        public const ushort ID = 0x001D;

        /// <summary>
        /// Offset of the method data structure.
        /// </summary>
        /// <remarks>
        /// Offset: (byte x 2)(ushor x 1)(Command Header)
        ///</remarks>
        private const ushort OFFSET_METHOD_DATA = 2 + 2 + 2;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CpcaExecuteMethod()
        {
            base.OperationId = ID;//0x001D
            base.FlagRequestReply = true;
        }

        /// <summary>
        /// Sets the packet mode.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// If the component has not been set TxRx yet.
        /// </exception>
        protected override void SetPacketMode()
        {
            this.Data = Direction.Transmit != this.TxRx
                      ? (CpcaObject)new CpcaExecuteMethodRxData()
                      : (CpcaObject)new CpcaExecuteMethodTxData();
        }

        /// <summary>
        /// Called when the header of the packet is decoded to detect
        /// the size of the variable data.
        /// </summary>
        /// <exception cref="InvalidDataException">
        /// The data length is wrong. Maybe the received packet data
        /// is broken.
        /// </exception>
        protected override void OnHeaderDecoded()
        {
            if (this.DataLength < OFFSET_METHOD_DATA)
            {
                throw new InvalidDataException();
            }

            if (OFFSET_METHOD_DATA != this.DataLength)
            {
                ((CpcaExecuteMethodRxData)this.Data).SetDataSize(
                    (ushort)(this.DataLength - OFFSET_METHOD_DATA));
            }
        }

        /// <summary>
        /// Gets or sets the Object Handle.
        /// </summary>
        public uint ObjectHandle
        {
            get
            {
                return TxRx == CpcaPacket.Direction.Transmit
                         ? ((CpcaExecuteMethodTxData)this.Data).ObjectHandle
                         : ((CpcaExecuteMethodRxData)this.Data).ObjectHandle;
            }
            set
            {
                if (TxRx == CpcaPacket.Direction.Transmit)
                {
                    ((CpcaExecuteMethodTxData)this.Data).ObjectHandle = value;
                }
                else
                {
                    ((CpcaExecuteMethodRxData)this.Data).ObjectHandle = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Method ID.
        /// </summary>
        public ushort MethodId
        {
            get
            {
                return (TxRx == CpcaPacket.Direction.Transmit)
                        ? ((CpcaExecuteMethodTxData)this.Data).MethodId
                        : ((CpcaExecuteMethodRxData)this.Data).MethodId;
            }
            set
            {
                if (TxRx == CpcaPacket.Direction.Transmit)
                {
                    ((CpcaExecuteMethodTxData)this.Data).MethodId = value;
                }
                else
                {
                    ((CpcaExecuteMethodRxData)this.Data).MethodId = value;
                }
            }
        }

        /// <summary>
        /// Sets the Method Data structure.
        /// </summary>
        public CpcaObject MethodData
        {
            set
            {
                if (TxRx == CpcaPacket.Direction.Transmit)
                {
                    ((CpcaExecuteMethodTxData)this.Data).MethodData = value;
                }
                else
                {
                    ((CpcaExecuteMethodRxData)this.Data).MethodData = value;
                }
            }
            // no getter
        }

        /// <summary>
        /// Gets the bytes of the method result data.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// This property has been called for a packet that is not received.
        /// </exception>
        public byte[] MethodResult
        {
            get
            {
                if (TxRx != CpcaPacket.Direction.Receive)
                {
                    throw new System.InvalidOperationException();
                }

                return ((CpcaExecuteMethodRxData)this.Data).MethodDataBytes;
            }
        }
    }
}

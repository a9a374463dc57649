/*
 * Defines the get-list-element request: operation 103 with a reply expected, TX-only accessors for
 * an optional parameter type and its bytes, and a SetPacketMode override that picks the data
 * object by direction.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;
using CpcaWrapper;

namespace CpcaWrapper
{
    public class CpcaGetListElement : CpcaAbsOpList
    {
        public const ushort ID = 103;   // coresponding to 0x0067

        /// <summary>
        /// Every new instance is tagged with this operation ID and marked as expecting a reply.
        /// </summary>
        public CpcaGetListElement()
        {
            OperationId = ID;
            FlagRequestReply = true;
        }

        /// <summary>
        /// Both optional-parameter properties exist only on outgoing packets and throw
        /// InvalidOperationException when TxRx is not TX.
        /// </summary>
        public byte OptionalParameterType
        {
            get
            {
                if (CpcaPacket.Direction.TX != TxRx)
                {
                    throw new InvalidOperationException();
                }
                return (((CpcaGetListElementTxData)Data).OptionalParameterType);
            }
            set
            {
                if (CpcaPacket.Direction.TX != TxRx)
                {
                    throw new InvalidOperationException();
                }
                ((CpcaGetListElementTxData)Data).OptionalParameterType = value;
            }
        }

        public byte[] OptionalParameter
        {
            get
            {
                if (CpcaPacket.Direction.TX != TxRx)
                {
                    throw new InvalidOperationException();
                }
                return (((CpcaGetListElementTxData)Data).OptionalParameter);
            }
            set
            {
                if (CpcaPacket.Direction.TX != TxRx)
                {
                    throw new InvalidOperationException();
                }
                ((CpcaGetListElementTxData)Data).OptionalParameter = value;
            }
        }

        /// <summary>
        /// Replaces Data with a fresh object on each call, so values set before a direction change
        /// are not carried over; any direction other than TX gets the RX layout.
        /// </summary>
        protected override void SetPacketMode()
        {
            CpcaObject data;
            if (CpcaPacket.Direction.TX != TxRx)
            {
                data = new CpcaListRxData();
            }
            else
            {
                data = new CpcaGetListElementTxData();
            }
            Data = data;
            // The RX object receives the current attribute map, which is still null if
            // AttributeMap was not set before this runs.
            if (TxRx == CpcaPacket.Direction.RX)
            {
                ((CpcaListRxData)Data).AttributeMap = AttributeMap;
            }
        }
    }
}

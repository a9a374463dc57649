/*
 * Builds and reads the packet that adds or removes one element of a list attribute on an object.
 * SetPacketMode picks the body by direction. The send-side body carries the handle, attribute ID,
 * encoded element, handling mode and optional parameter; the reply body carries the handle,
 * attribute ID and the index where the element went. Handle and attribute ID work in both
 * directions, while the send-only and reply-only properties throw InvalidOperationException in the
 * other mode. Each property casts Data to the body for the current direction, so the body must
 * have been built for that direction first.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    /// \brief リストアトリビュート設定
    public class CpcaSetListElement : CpcaPacket
    {
        public const ushort ID = 106;

        public CpcaSetListElement()
        {
            OperationId = ID;
            FlagRequestReply = true;
        }

        #region Property
        /// \brief 対象オブジェクトのハンドル (Get, Set)
        /// \exception なし
        public uint ObjectHandle
        {
            get
            {
                // Both bodies hold a handle under the same name, so the property only picks which
                // body type to cast Data to.
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaSetListElementTxData)Data).ObjectHandle;
                }
                else
                {
                    return ((CpcaSetListElementRxData)Data).ObjectHandle;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaSetListElementTxData)Data).ObjectHandle = value;
                }
                else
                {
                    ((CpcaSetListElementRxData)Data).ObjectHandle = value;
                }
            }
        }

        /// \brief 操作を行うリストアトリビュートのID (Get, Set)
        /// \exception なし
        public ushort AttributeId
        {
            get
            {
                if (Direction.Tx == TxRx)
                {
                    return ((CpcaSetListElementTxData)Data).AttributeId;
                }
                else
                {
                    return ((CpcaSetListElementRxData)Data).AttributeId;
                }
            }
            set
            {
                if (Direction.Tx == TxRx)
                {
                    ((CpcaSetListElementTxData)Data).AttributeId = value;
                }
                else
                {
                    ((CpcaSetListElementRxData)Data).AttributeId = value;
                }
            }
        }

        /// \brief 追加，削除を行うアトリビュートのデータ (Set)
        /// \exception 受信モードなら InvalidOperationException
        public CpcaAttribute Attribute
        {
            // Setting an attribute also sets AttributeId from it and marks its list data for list
            // operations, as done in CpcaSetListElementTxData.Attribute.
            set
            {
                // Any mode other than Tx is refused, since only the send-side body stores the
                // element to add or remove.
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                ((CpcaSetListElementTxData)Data).Attribute = value;
            }
        }
        /// \brief 追加，削除を行うアトリビュートのデータ (Get)
        /// \exception 受信モードなら InvalidOperationException
        public byte[] AttributeData
        {
            get
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    // Returns the encoded element bytes stored by the Attribute setter; the data
                    // slot stays null until an attribute is set, so set Attribute first.
                    return ((CpcaSetListElementTxData)Data).AttributeData;
                }
            }
        }

        /// \brief 拡張動作モード (Get, Set)
        /// \exception 受信モードなら InvalidOperationException
        public byte HandlingMode
        {
            get
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    return ((CpcaSetListElementTxData)Data).HandlingMode;
                }
            }
            set
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    ((CpcaSetListElementTxData)Data).HandlingMode = value;
                }
            }
        }


        /// \brief オプションパラメータタイプ (Get, Set)
        /// \exception 受信モードなら InvalidOperationException
        public byte OptionalParameterType
        {
            get
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    return ((CpcaSetListElementTxData)Data).OptionalParameterType;
                }
            }
            set
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    ((CpcaSetListElementTxData)Data).OptionalParameterType = value;
                }
            }
        }
        /// \brief オプションパラメータ (Get, Set)
        /// \exception 受信モードなら InvalidOperationException
        public byte[] OptionalParameter
        {
            get
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    return ((CpcaSetListElementTxData)Data).OptionalParameter;
                }
            }
            set
            {
                if (Direction.Tx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    ((CpcaSetListElementTxData)Data).OptionalParameter = value;
                }
            }
        }

        /// \brief 追加を行った場所 (Get, Set)
        /// \exception 送信モードなら InvalidOperationException
        public ushort Index
        {
            get
            {
                // The reverse of the send-only check: the index exists only in the reply, so any
                // mode other than Rx throws.
                if (Direction.Rx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    return ((CpcaSetListElementRxData)Data).Index;
                }
            }
            set
            {
                if (Direction.Rx != TxRx)
                {
                    throw new InvalidOperationException();
                }
                else
                {
                    ((CpcaSetListElementRxData)Data).Index = value;
                }
            }
        }

        #endregion

        #region CpcaPacket Overrides
        /// <summary>
        /// Replaces Data with a new, empty body each time, so values set through the properties
        /// before a mode change are lost.
        /// </summary>
        protected override void SetPacketMode()
        {
            CpcaObject tmpData;
            if (Direction.Rx == TxRx)
            {
                tmpData = new CpcaSetListElementRxData();
            }
            else
            {
                tmpData = new CpcaSetListElementTxData();
            }

            Data = tmpData;
        }
        #endregion
    }
}

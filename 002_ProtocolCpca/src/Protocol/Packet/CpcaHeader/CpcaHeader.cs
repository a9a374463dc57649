/*
 * Describes a packet's fixed header as nine named fields and gives typed access to them. Flag bits
 * are read and written on the single flag byte through getFlag and setFlag. ChannelNumber is
 * packed into the high byte of the status code field. During decoding, the handler registered for
 * SIGNATURE rejects input whose signature is not the expected constant; CpcaPacketFactory decodes
 * this header before it reads OperationId and BlockNumber.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    internal class CpcaHeader : CpcaStructure
    {
        #region Name

        internal const string SIGNATURE = "signature";
        internal const string VERSION = "version";
        internal const string FLAG = "flag";
        internal const string OPERATION_ID = "operationId";
        internal const string BLOCK_NUMBER = "blockNumber";
        internal const string DATA_LENGTH = "dataLength";
        internal const string USER_ID = "userId";
        internal const string PASSWORD = "password";
        internal const string STATUS_CODE = "statusCode";

        #endregion

        #region Object

        /// <summary>
        /// Field order follows m_names. By value width the header comes to 2+1+1+2+2+2+4+4+2 = 20
        /// bytes, the minimum size CpcaPacketFactory checks. Signature and version start with the
        /// constants shown.
        /// </summary>
        private readonly CpcaObject[] m_objects = 
        {
            new CpcaUnsignedShort(0xCD8A),
            new CpcaUnsignedByte(0x10),
            new CpcaUnsignedByte(),
            new CpcaUnsignedShort(),
            new CpcaUnsignedShort(),
            new CpcaUnsignedShort(),
            new CpcaUnsignedLong(),
            new CpcaUnsignedLong(),
            new CpcaUnsignedShort()
        };

        #endregion

        #region Flag

        /// <summary>
        /// Each mask is a single bit of the flag byte, so several can be set together; reply plus
        /// continue, for example, is 0x03.
        /// </summary>
        internal const byte FLAG_REPLY = 0x01;
        internal const byte FLAG_CONTINUE = 0x02;
        internal const byte FLAG_REQUEST_REPLY = 0x04;
        internal const byte FLAG_MULTI_CHANNEL = 0x08;

        #endregion

        #region Public property.

        public ushort OperationId
        {
            get { return ((CpcaUnsignedShort)this[OPERATION_ID]).Value; }
            set { ((CpcaUnsignedShort)this[OPERATION_ID]).Value = value; }
        }


        public ushort BlockNumber
        {
            get { return ((CpcaUnsignedShort)this[BLOCK_NUMBER]).Value; }
            set { ((CpcaUnsignedShort)this[BLOCK_NUMBER]).Value = value; }
        }

        internal ushort DataLength
        {
            get { return ((CpcaUnsignedShort)this[DATA_LENGTH]).Value; }
            set { ((CpcaUnsignedShort)this[DATA_LENGTH]).Value = value; }
        }
		
		public uint UserId
        {
            get { return ((CpcaUnsignedLong)this[USER_ID]).Value; }
            set { ((CpcaUnsignedLong)this[USER_ID]).Value = value; }
            
        }

        public uint Password
        {
            get { return ((CpcaUnsignedLong)this[PASSWORD]).Value; }
            set { ((CpcaUnsignedLong)this[PASSWORD]).Value = value; }
            
        }

        /// <summary>
        /// 0以外の場合、サーバーはエラーのパケットです。
        /// </summary>
        internal ushort StatusCode 
        {
            get { return ((CpcaUnsignedShort)this[STATUS_CODE]).Value; }
            set { ((CpcaUnsignedShort)this[STATUS_CODE]).Value = value; }
        }

        internal byte ChannelNumber
        {
            // Takes the high byte of StatusCode, so a code of 0x0305 gives channel 3.
            get { return (byte)(StatusCode >> 8); }
            // Overwrites the whole field and sets the low byte to 0. Setting channel 3 leaves
            // StatusCode at 0x0300, and any status value set earlier is lost.
            set { StatusCode = (ushort)(value << 8); }
        }

        public bool FlagReply
        {
            get { return getFlag(FLAG_REPLY); }
            set { setFlag(FLAG_REPLY, value); }
        }

        public bool FlagContinue
        {
            get { return getFlag(FLAG_CONTINUE); }
            set { setFlag(FLAG_CONTINUE, value); }
        }

        public bool FlagRequestReply
        {
            get { return getFlag(FLAG_REQUEST_REPLY); }
            set { setFlag(FLAG_REQUEST_REPLY, value); }
        }

        public bool FlagMultiChannel
        {
            get { return getFlag(FLAG_MULTI_CHANNEL); }
            set { setFlag(FLAG_MULTI_CHANNEL, value); }
        }

        #endregion

        #region Override

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        protected override IDictionary<string, MemberDecodedHandler> DecodeHandlers
        {
            get { return m_handlers; }
        }

        #endregion

        #region Handler

        /// <summary>
        /// Registered in m_handlers under SIGNATURE and ignores every other name. It reads the
        /// decoded signature back through the header's indexer and throws InvalidDataException on a
        /// mismatch. This is the signature error documented on CpcaPacketFactory.CreateCpcaPacket.
        /// </summary>
        static void signatureDecodeHandler(CpcaObject i_object, string i_name)
        {
            if (SIGNATURE == i_name)
            {
                var header = (CpcaHeader) i_object;
                if (0xCD8A != ((CpcaUnsignedShort) header[SIGNATURE]).Value)
                {
                    throw new InvalidDataException();
                }
            }
        }

        #endregion

        #region Init

        static readonly string[] m_names =
        {
            SIGNATURE, VERSION, FLAG, OPERATION_ID, BLOCK_NUMBER, 
            DATA_LENGTH, USER_ID, PASSWORD, STATUS_CODE
        };

        /// <summary>
        /// Built once by InitHandlers and shared by every header; DecodeHandlers returns this same
        /// dictionary.
        /// </summary>
        static Dictionary<string, MemberDecodedHandler> m_handlers = InitHandlers();

        static Dictionary<string, MemberDecodedHandler> InitHandlers()
        {
            return new Dictionary<string, MemberDecodedHandler>
            {
                {SIGNATURE, signatureDecodeHandler}
            };
        }
        #endregion

        #region Private

        private void setFlag(byte i_flag, bool i_value)
        {
            // Setting ORs the mask in and clearing ANDs with its complement, leaving the other
            // bits alone. For example, clearing 0x04 from 0x05 gives 0x01.
            if (i_value)
            {
                ((CpcaUnsignedByte) this[FLAG]).Value |= i_flag;
            }
            else
            {
                ((CpcaUnsignedByte) this[FLAG]).Value &= (byte) ~i_flag;
            }
        }

        private bool getFlag(byte i_flag)
        {
            // True only when every bit of the mask is set; with the single-bit masks above this is
            // a plain bit test.
            return (((CpcaUnsignedByte) this[FLAG]).Value & i_flag) == i_flag;
        }

        #endregion
    }
}

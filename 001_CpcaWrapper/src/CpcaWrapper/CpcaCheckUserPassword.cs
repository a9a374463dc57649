/*
 * Builds and reads the CheckUserPassword command (ID 0x50). SetPacketMode fills Data with a
 * CpcaCheckUserPasswordTxData request in the transmit direction and with a
 * CpcaCheckUserPasswordRxData reply otherwise. The user ID can be read and written in both
 * directions, the password only on the request, and the user type and result only on the reply.
 * The direction-specific accessors throw InvalidOperationException when the packet is in the other
 * direction.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace CpcaWrapper
{
    /// <summary>
    /// Wrapper class for CheckUserPassword command.
    /// </summary>
    public class CpcaCheckUserPassword : CpcaPacket
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const ushort ID = 0x50;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CpcaCheckUserPassword()
        {
            OperationId = ID;
            FlagRequestReply = true;
        }

        /// <summary>
        /// User ID.
        /// </summary>
        public uint UserIdToCheck
        {
            get
            {
                // This is the only property that works in both directions. Instead of throwing, it
                // picks the request or reply structure by direction, since both carry a UserID.
                return Direction.TxData == TxRx
                           ? ((CpcaCheckUserPasswordTxData)Data).UserID
                           : ((CpcaCheckUserPasswordRxData)Data).UserID;
            }

            set
            {
                if (Direction.TxData == TxRx)
                {
                    ((CpcaCheckUserPasswordTxData)
                        Data).UserID = value;
                }
                else
                {
                    ((CpcaCheckUserPasswordRxData)
                        Data).UserID = value;
                }
            }
        }

        /// <summary>
        /// Password
        /// </summary>
        public uint PasswordToCheck
        {
            get
            {
                // The password exists only in the request, so reading or writing it on a reply
                // packet throws rather than casting Data to the wrong type.
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaCheckUserPasswordTxData) Data;
                return data.Password;
            }

            set
            {
                if (Direction.TxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaCheckUserPasswordTxData) Data;
                data.Password = value;
            }
        }

        /// <summary>
        /// User type.
        /// </summary>
        public byte UserType
        {
            get
            {
                // User type is a reply-only field and requires the RxData direction.
                if (Direction.RxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaCheckUserPasswordRxData) Data;
                return data.UserType;
            }

            set
            {
                if (Direction.RxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaCheckUserPasswordRxData) Data;
                data.UserType = value;
            }
        }

        /// <summary>
        /// Result.
        /// </summary>
        public bool Result
        {
            get
            {
                // Result is also reply-only and follows the same RxData check before casting Data
                // to the reply structure.
                if (Direction.RxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaCheckUserPasswordRxData) Data;
                return data.Result;
            }

            set
            {
                if (Direction.RxData != TxRx)
                {
                    throw new InvalidOperationException();
                }

                var data = (CpcaCheckUserPasswordRxData) Data;
                data.Result = value;
            }
        }

        /// <summary>
        /// Set packet mode.
        /// </summary>
        protected override void SetPacketMode()
        {
            CpcaObject data;

            // Any non-transmit direction gets the reply structure, and assigning a new object
            // discards values set before the mode changed.
            if (Direction.TxData != TxRx)
            {
                data = new CpcaCheckUserPasswordRxData();
            }
            else
            {
                data = new CpcaCheckUserPasswordTxData();
            }

            Data = data;
        }
    }

    /// <summary>
    /// Class for CheckUserPassword transmit data.
    /// </summary>
    public class CpcaCheckUserPasswordTxData : CpcaStructure
    {
        /// <summary>
        /// User ID name.
        /// </summary>
        public const string USER_ID = "UserID";

        /// <summary>
        /// Password name.
        /// </summary>
        public const string PASSWORD = "Password";

        /// <summary>
        /// Paired by position with m_names, so UserID maps to the first unsigned long and Password
        /// to the second. The order of the two array declarations does not matter, but the order
        /// within each array does.
        /// </summary>
        private readonly CpcaObject[] m_objects = new CpcaObject[]
        {
            new CpcaUnsignedLong(),
            new CpcaUnsignedLong()
        };

        private static readonly string[] m_names = new[]
        {
            USER_ID,
            PASSWORD
        };

        /// <summary>
        /// User ID.
        /// </summary>
        public uint UserID
        {
            // Both properties read and write through the name indexer, casting the looked-up
            // object to CpcaUnsignedLong to match its position in m_objects.
            get { return ((CpcaUnsignedLong) this[USER_ID]).Value; }
            set { ((CpcaUnsignedLong) this[USER_ID]).Value = value; }
        }
    
        /// <summary>
        /// Password.
        /// </summary>
        public uint Password
        {
            get { return ((CpcaUnsignedLong)this[PASSWORD]).Value; }
            set { ((CpcaUnsignedLong)this[PASSWORD]).Value = value; }
        }

        /// <summary>
        /// Names.
        /// </summary>
        protected override IList<string> Names
        {
            get { return m_names; }
        }

        /// <summary>
        /// Objects.
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
    }
}

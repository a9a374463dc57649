/*
 * Describes the request body of a reserve exchange as three named fields: a 16-bit service code
 * selecting reserve or cancel, a 32-bit object handle and a 16-bit address family. It carries no
 * endpoint, which is why CpcaReserve refuses its IpEndPoint property in send mode. Each property
 * casts its named field to the type created for it in m_objects.
 */
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Packet;
using Selnevel.PelneNex.Protocol.Cpca.Data;


namespace CpcaWrapper
{
    /// <summary>
    /// CpcaReserve送信データ
    /// </summary>
    public class CpcaReserveTxData : CpcaStructure
    {
        #region Constants
        public const string SERVICE = "Service";
        public const string OBJECT_HANDLE = "Object";
        public const string ENDPOINT_FAMILY = "Family";	// IPv4, IPv6等 
        #endregion

        #region Fields
        /// <summary>
        /// These three slots share their layout and names with the first three of
        /// CpcaReserveRxData, so service, handle and family are read the same way in either
        /// direction.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedShort(),
			new CpcaUnsignedLong(),
			new CpcaUnsignedShort(),
		};


        /// <summary>
        /// Kept in the same order as m_objects, so SERVICE pairs with the first unsigned short and
        /// ENDPOINT_FAMILY with the second.
        /// </summary>
        private static readonly string[] m_names =
            new string[]
		{
			SERVICE,
			OBJECT_HANDLE,
			ENDPOINT_FAMILY,
		};
        #endregion

        #region Functions


        /// <summary>
        /// 予約または解除のサービス種別
        /// </summary>
        public ushort Service
        {
            get
            {
                return ((CpcaUnsignedShort)this[SERVICE]).Value;
            }
            set
            {
                ((CpcaUnsignedShort)this[SERVICE]).Value = value;
            }
        }

        /// <summary>
        /// CpcaConnectionRequest::Handle  (CpcaConnectionRequest::Connect() の戻り値)
        /// </summary>
        public uint ObjectHandle
        {
            get
            {
                return ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value;
            }
            set
            {
                ((CpcaUnsignedLong)this[OBJECT_HANDLE]).Value = value;
            }
        }

        /// <summary>
        /// エンドポイント・アドレスファミリ IPv4
        /// </summary>
        public ushort EndPointFamily
        {
            get
            {
                return ((CpcaUnsignedShort)this[ENDPOINT_FAMILY]).Value;
            }
            set
            {
                ((CpcaUnsignedShort)this[ENDPOINT_FAMILY]).Value = value;
            }
        }
        #endregion

        #region Implementations of CpcaStructure

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
        #endregion
    }
}

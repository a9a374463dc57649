/*
 * Describes the reply body of a reserve exchange as four named fields: a 16-bit service code, a
 * 32-bit object handle, a 16-bit address family and a byte field holding an encoded endpoint. The
 * numeric properties read and write their field in place through the base indexer. The endpoint
 * property converts between IPEndPoint and bytes with CpcaIpEndPoint on every access.
 */
using System.Collections.Generic;
using System.Net;


using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Structure;


namespace CpcaWrapper
{
    /// <summary>
    /// CpcaReserve受信データ
    /// </summary>
    public class CpcaReserveRxData : CpcaStructure
    {
        #region Constants

        public const string SERVICE = "Service";
        public const string OBJECT_HANDLE = "Object";
        public const string ENDPOINT_FAMILY = "Family";	// IPv4, IPv6等 
        public const string ENDPOINT_DATA = "EndPoint";

        /// <summary>
        /// The endpoint slot is a byte field because CpcaIpEndPoint encodes to a byte array.
        /// m_names lists the matching names in the same order.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedShort(),
			new CpcaUnsignedLong(),
			new CpcaUnsignedShort(),
			new CpcaField8(),	//CpcaIpEndPointを変換するとbyte[]なのでそれに合わせる
		};

        private static readonly string[] m_names =
            new string[]
		{
			SERVICE,
			OBJECT_HANDLE,
			ENDPOINT_FAMILY,
            ENDPOINT_DATA
		};

        #endregion

        #region Public Functions

        /// <summary>
        /// サービス種別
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
        /// エンドポイント・アドレスファミリ IPv4, IPv6 の判定に使用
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

        public IPEndPoint IpEndPoint
        {
            get
            {
                // Builds a new CpcaIpEndPoint from the stored bytes on every read, so each call
                // decodes the bytes anew.
                return new CpcaIpEndPoint(((CpcaField8)this[ENDPOINT_DATA]).Value).EndPoint;
            }
            // Stores only the encoded bytes. The family field is not updated from the endpoint and
            // has to be set separately through EndPointFamily.
            set
            {
                ((CpcaField8)this[ENDPOINT_DATA]).Value = new CpcaIpEndPoint(value).Encode();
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

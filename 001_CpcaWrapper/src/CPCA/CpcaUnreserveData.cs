/*
 * Describes the body of an unreserve exchange as two named fields, a 16-bit address family and a
 * byte field holding an encoded endpoint. The family is read and written in place. The endpoint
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
    /// CpcaUnreserve Tx/Rxデータ
    /// </summary>
    public class CpcaUnreserveData : CpcaStructure
    {

        /// \page Array
        /// ENDPOINT_FAMILY 	| AET_UNSIGNED_SHORT	| エンドポイント・アドレスファミリ 
        /// ENDPOINT_DATA 		| AET_FIELD8			| エンドポイント 


        #region Constants

        public const string ENDPOINT_FAMILY = "Family";	// IPv4, IPv6等 
        public const string ENDPOINT_DATA = "EndPoint";

        /// <summary>
        /// The same family and endpoint pair, under the same names, as the last two fields of
        /// CpcaReserveRxData.
        /// </summary>
        private readonly CpcaObject[] m_objects =
            new CpcaObject[]
		{
			new CpcaUnsignedShort(),
			new CpcaField8()
		};

        private static readonly string[] m_names =
            new string[]
		{
			ENDPOINT_FAMILY,
            ENDPOINT_DATA

		};

        #endregion
        #region Public Functions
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
                // Decodes the stored bytes into a new IPEndPoint on each read.
                return new CpcaIpEndPoint(((CpcaField8)this[ENDPOINT_DATA]).Value).EndPoint;
            }
            // Stores only the encoded bytes. EndPointFamily is not derived from the endpoint and
            // has to be set on its own.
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

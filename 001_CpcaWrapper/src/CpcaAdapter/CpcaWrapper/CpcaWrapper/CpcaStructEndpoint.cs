//-- CpcaStructEndpoint
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Structure;


    //-- エンドポイント情報構造体
    //
    //-- エンドポイント情報を定義した構造体
    //-- 使用する際は、必要に応じて3rdパーティ定義の構造体を利用すること。
    //-- サンプルとして利用しているStructureフォルダ にある3rdパーティ
    //-- 定義のEndpointを参考にして下さい。
    //
    public class CpcaStructEndpoint : CpcaStructure
    {
        /// <summary>
        /// These are the member names the indexer looks up. m_names lists them in the same order as
        /// m_objects: Family pairs with the unsigned short, Addr with the CpcaField8.
        /// </summary>
        public const string ENDPOINT_FAMILY = "Family";
        public const string ENDPOINT_DATA = "Addr";

        //[0] Family

        readonly CpcaObject[] m_objects = new CpcaObject[]
            {
                new CpcaUnsignedShort(),
                new CpcaField8(),
            };

        /// <summary>
        /// Members start as the default objects created in m_objects.
        /// </summary>
        public CpcaStructEndpoint()
            : base()
        {
        }

        /// <summary>
        /// Goes through the Family and Addr setters, so the endpoint is already encoded into the
        /// field once construction finishes.
        /// </summary>
        public CpcaStructEndpoint(UInt16 i_family, IPEndPoint i_ipEndPoint)
            : this()
        {
            Family = i_family;
            Addr = i_ipEndPoint;
        }

        //
        // Properties
        //
        // family
        public UInt16 Family
        {
            set { ((CpcaUnsignedShort)this[ENDPOINT_FAMILY]).Value = value; }
            get { return ((CpcaUnsignedShort)this[ENDPOINT_FAMILY]).Value; }
        }

        // address
        public IPEndPoint Addr
        {
            set
            {
                // Wraps the endpoint in CpcaIpEndPoint and stores its encoded bytes in the
                // CpcaField8. Addr is therefore held as raw bytes, not as an IPEndPoint.
                CpcaIpEndPoint address = new CpcaIpEndPoint(value);
                ((CpcaField)this[ENDPOINT_DATA]).Value = address.Encode();
            }
            get
            {
                // Each read rebuilds a CpcaIpEndPoint from the stored bytes, so the result always
                // reflects the bytes currently in the field.
                CpcaIpEndPoint addr = new CpcaIpEndPoint(((CpcaField)this[ENDPOINT_DATA]).Value);
                return addr.EndPoint;
            }
        }

        //
        // Protected Method
        //
        //-- get the list of member name
        protected override IList<String> Names
        {
            get { return m_names; }
        }

        //-- get the list of member object
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        /// <summary>
        /// The order must match m_objects, because names and member objects are paired by position.
        /// </summary>
        static private readonly string[] m_names = new string[]
            {
                ENDPOINT_FAMILY,
                ENDPOINT_DATA,
            };
    }
}

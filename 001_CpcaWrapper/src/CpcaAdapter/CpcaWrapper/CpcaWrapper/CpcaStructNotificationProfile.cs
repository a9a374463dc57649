//-- CpcaStructNotificationProfile
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Structure;

    //-- 通知プロファイル構造体
    //
    //-- 通知プロファイルを定義した構造体。
    //-- For detail argument, refer to 4.13.3 "UI状態通知設定属性の状態" on MCCPCA2VxxxP36.pdf.
    //
    public class CpcaStructNotificationProfile : CpcaStructure
    {
        //
        // Const Fields
        //
        public const int ID_METHOD_NOTIFY = 0x00000007;

        /// <summary>
        /// These are the member names. m_names lists them in the same order as m_objects: event
        /// list, method, encoded endpoint, time.
        /// </summary>
        public const string EVENTS = "Events";
        public const string METHOD = "Method";
        public const string END_POINT = "EndPoint";
        public const string TIME = "Time";

        //
        // Public Method
        //
        //-- Add Event Number
        public void Add(UInt16 i_event)
        {
            // Wraps the event number in a CpcaUnsignedShort and appends it to the list under
            // EVENTS. Duplicate event numbers are not checked.
            Events.Add(new CpcaUnsignedShort(i_event));
        }

        //-- get event number at index
        public UInt16 GetEventAt(int i_index)
        {
            // Reads the element at i_index and casts it to CpcaUnsignedShort. Add only ever stores
            // that type.
            return ((CpcaUnsignedShort)Events[i_index]).Value;
        }

        //-- get list of event number
        public IList<UInt16> GetEvents()
        {
            // Builds a new List from Count and GetEventAt, so adding to the returned list does not
            // change Events.
            List<UInt16> events = new List<UInt16>();
            for (int i = 0; i < Count; i++)
            {
                events.Add(GetEventAt(i));
            }
            return events;
        }

        //-- set endpoint object
        public void SetEndPoint(UInt16 i_family, IPEndPoint i_ipEndPoint)
        {
            // Encodes a CpcaStructEndpoint (family, then address) and stores the resulting bytes
            // in the CpcaField16. For example, after SetEndPoint(f, ep), EndPointFamily returns f
            // by decoding those same bytes.
            CpcaStructEndpoint data = new CpcaStructEndpoint(i_family, i_ipEndPoint);
            ((CpcaField)this[END_POINT]).Value = data.Encode();
        }

        //
        // Propertires
        //
        //-- Events
        public CpcaValiableLengthList Events
        {
            // This cast relies on the object under EVENTS, a CpcaList16, being a
            // CpcaValiableLengthList.
            get { return (CpcaValiableLengthList)this[EVENTS]; }
        }

        //-- Count
        public int Count
        {
            // Counts the entries in Events, which is the bound GetEvents loops over.
            get { return Events.Count; }
        }

        //-- Method
        public uint Method
        {
            get { return ((CpcaUnsignedLong)this[METHOD]).Value; }
            set { ((CpcaUnsignedLong)this[METHOD]).Value = value; }
        }

        //-- EndPointFamily
        public ushort EndPointFamily
        {
            get
            {
                // Each read decodes a fresh CpcaStructEndpoint from the stored bytes, so there is
                // no cached endpoint to fall out of step with SetEndPoint.
                CpcaStructEndpoint data = new CpcaStructEndpoint();
                data.Decode(((CpcaField)this[END_POINT]).Value);
                return data.Family;
            }
        }

        //-- IpEndPoint
        public IPEndPoint IpEndPoint
        {
            get
            {
                // Decodes the same bytes again and returns only the address part. This pairs with
                // EndPointFamily, which returns the family part.
                CpcaStructEndpoint data = new CpcaStructEndpoint();
                data.Decode(((CpcaField)this[END_POINT]).Value);
                return data.Addr;
            }
        }

        //-- Time
        public TimeSpan Time
        {
            // The time member is a CpcaTime, and its value is exposed and set as a TimeSpan.
            get { return ((CpcaTime)this[TIME]).Span; }
            set { ((CpcaTime)this[TIME]).Span = value; }
        }

        //
        // Protected Method
        //
        //-- get the list of member name
        protected override IList<string> Names
        {
            get { return m_names; }
        }

        //-- get the list of member object
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        //
        // Private Fields
        //
        private readonly CpcaObject[] m_objects = new CpcaObject[]
            {
                new CpcaList16(typeof(CpcaUnsignedShort)),
                new CpcaUnsignedLong(),
                new CpcaField16(),
                new CpcaTime(),
            };
        /// <summary>
        /// The order here must match m_objects, because each name is paired with the member object
        /// at the same position.
        /// </summary>
        static private readonly string[] m_names = new string[]
            {
                EVENTS,
                METHOD,
                END_POINT,
                TIME,
            };
    }
}

/*
 * Wraps one named member, "Extended", which holds a CpcaStructAttributeInformationList16. Adding
 * an attribute is forwarded to that list, as is converting it to a ushort-keyed dictionary using a
 * caller-supplied id-to-type map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    public class CpcaStructEventReportNone : CpcaStructure
    {
        public const string EXTENDED = "Extended";

        /// <summary>
        /// Names and Objects are matched by position, so EXTENDED at index 0 names the list at
        /// index 0. m_names is shared by every instance, while each instance gets its own list
        /// object.
        /// </summary>
        static private string[] m_names = { EXTENDED };
        private CpcaObject[] m_objects = { new CpcaStructAttributeInformationList16() };

        public CpcaStructEventReportNone() : base() { }

        public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, Type> i_map)
        {
            // Casts the list to its abstract base before calling ToDictionary, passing null as the
            // second argument.
            return ((CpcaAbsStructAttributeEventInformationList)(CpcaStructAttributeInformationList16)this[EXTENDED]).ToDictionary(i_map, null);
        }

        public void Add(CpcaAttribute i_attribute)
        {
            ((CpcaAbsStructAttributeEventInformationList)(CpcaStructAttributeInformationList16)this[EXTENDED]).Add(i_attribute);
        }

        public CpcaStructAttributeInformationList16 Extended
        {
            get
            {
                return (CpcaStructAttributeInformationList16)this[EXTENDED];
            }
        }

        #region CpcaStructure members

        protected override System.Collections.Generic.IList<string> Names
        {
            get { return m_names; }
        }

        protected override System.Collections.Generic.IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        #endregion
    }
}

/*
 * Represents event 197 as an attribute whose whole payload is a CpcaStructEventReportNone.
 * ToDictionary, Add and Extended all pass through to that one structure, and Data returns it as
 * the attribute's content.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    public class CpcaEvent00197_ReportMediumLibraryChanged : CpcaAttribute
    {
        //====================================================
        //	const
        //====================================================
        public new const ushort ID = 197;

        //----------------------------------------------------
        //	attribute ID
        //----------------------------------------------------
        public override ushort AttributeId
        {
            get { return ID; }
        }

        //----------------------------------------------------
        //	method
        //----------------------------------------------------
        public IDictionary<ushort, CpcaAttribute> ToDictionary(IDictionary<ushort, Type> i_map)
        {
            // Hands the caller's map from ushort keys to types straight to the payload and returns
            // its result unchanged.
            return m_data.ToDictionary(i_map);
        }

        public void Add(CpcaAttribute i_attribute)
        {
            // Adds the attribute to the payload, so it appears in what Data returns.
            m_data.Add(i_attribute);
        }

        //----------------------------------------------------
        //	override
        //----------------------------------------------------
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        //----------------------------------------------------
        //	element
        //----------------------------------------------------
        public CpcaStructAttributeInformationList16 Extended
        {
            get { return m_data.Extended; }
        }
        //====================================================
        //	data member
        //====================================================
        private CpcaStructEventReportNone m_data
             = new CpcaStructEventReportNone();
    }
}

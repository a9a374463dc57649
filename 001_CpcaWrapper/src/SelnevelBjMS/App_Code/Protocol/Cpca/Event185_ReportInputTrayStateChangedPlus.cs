/*
 * Represents event 185 as an attribute whose payload is one
 * CpcaStructEventReportInputTrayStateChangedPlus. Every property, ToDictionary and Add forward to
 * the member of that structure with the same name, so this class holds no values of its own. Data
 * returns the structure as the attribute's content.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaEvent00185_ReportInputStateChangedPlus : CpcaAttribute
    {
        //====================================================
        //	const
        //====================================================
        public new const ushort ID = 185;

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
            // Builds the dictionary from the structure's extended attribute list, using the
            // caller's map.
            return m_data.ToDictionary(i_map);
        }

        public void Add(CpcaAttribute i_attribute)
        {
            // Appends to that same extended list, so the attribute is part of what Data returns.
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


        //	get
        public byte Number
        {
            get { return m_data.Number; }
            // Each byte property reads and writes the value inside the structure's own field
            // object.
            set { m_data.Number = value; }
        }
        // get
        public byte State
        {
            get { return m_data.State; }
            set { m_data.State = value; }
        }
        // get
        public uint ErrorDetail
        {
            get { return m_data.ErrorDetail; }
            set { m_data.ErrorDetail = value; }
        }
        // get
        public CpcaStructMediumIdPlus MediumID
        {
            get { return m_data.MediumID; }
            // Passes the new object to the structure, which swaps it into its MediumID slot.
            set { m_data.MediumID = value; }
        }
        // get
        public CpcaStructUlongSize Size
        {
            get { return m_data.Size; }
            // Replaces the size object inside the structure in the same way.
            set { m_data.Size = value; }
        }
        // get
        public byte Unit
        {
            get { return m_data.Unit; }
            set { m_data.Unit = value; }
        }
        // get
        public byte Orientation
        {
            get { return m_data.Orientation; }
            set { m_data.Orientation = value; }
        }
        // get
        public byte Linger
        {
            get { return m_data.Linger; }
            set { m_data.Linger = value; }
        }
        public CpcaStructAttributeInformationList16 Extended
        {
            // No setter, matching the structure, so the extended list stays the one Add fills.
            get { return m_data.Extended; }
        }
        //====================================================
        //	data member
        //====================================================
        private CpcaStructEventReportInputTrayStateChangedPlus m_data
             = new CpcaStructEventReportInputTrayStateChangedPlus();
    }
}

/*
 * Describes the outgoing field layout of a get-list-element request as two parallel lists of names
 * and value objects, and exposes the two optional-parameter fields as typed properties looked up
 * by name through the base indexer.
 */
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaGetListElementTxData : CpcaAbsStructListTxData
    {
        /// <summary>
        /// These names are reused in m_names, so the property lookups and the layout share the same
        /// keys.
        /// </summary>
        public const string OPTIONAL_PARAMETER_TYPE = "OpParameterType";
        public const string OPTIONAL_PARAMETER = "OpParameter";
        public byte OptionalParameterType
        {
            get
            {
                // The cast must match the object at the same position in m_objects:
                // OpParameterType is index 3, a CpcaUnsignedByte.
                return ((CpcaUnsignedByte)this[OPTIONAL_PARAMETER_TYPE]).Value;
            }
            set
            {
                ((CpcaUnsignedByte)this[OPTIONAL_PARAMETER_TYPE]).Value = value;
            }
        }
        public byte[] OptionalParameter
        {
            get
            {
                return ((CpcaField8)this[OPTIONAL_PARAMETER]).Value;
            }
            set
            {
                ((CpcaField8)this[OPTIONAL_PARAMETER]).Value = value;
            }
        }

        /// <summary>
        /// Static and shared by all instances because the names never change; entry i pairs with
        /// entry i of m_objects, with eight entries in each.
        /// </summary>
        private static readonly string[] m_names = {
                                                      "ContinuationId",
                                                      "SeparationSize",
                                                      "ContinuationMode",
                                                      OPTIONAL_PARAMETER_TYPE,
                                                      OPTIONAL_PARAMETER,
                                                      "ObjectHandle",
                                                      "AttributeId",
                                                      "StartIndex"
                                                  };

        /// <summary>
        /// Created per instance, so each request carries its own field values; index 4, the
        /// CpcaField8, is the object OptionalParameter reads and writes.
        /// </summary>
        private readonly CpcaObject[] m_objects = {
                                                      new CpcaUnsignedShort(),
                                                      new CpcaUnsignedShort(),
                                                      new CpcaUnsignedByte(),
                                                      new CpcaUnsignedByte(),
                                                      new CpcaField8(),
                                                      new CpcaUnsignedLong(),
                                                      new CpcaUnsignedShort(),
                                                      new CpcaUnsignedShort()
                                                  };

        protected override IList<string> Names {
            get { return (m_names); }
        }

        protected override IList<CpcaObject> Objects {
            get { return (m_objects); }
        }
    }
}

/*
 * Exposes the input-tray medium setting as four properties that each forward to one
 * CpcaStructSetInputTrayMedium, which Data returns. UnitID and Orientation pass bytes through,
 * while MediumID and Size hand out or replace whole nested structures.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    /// <summary>インプットトレイ媒体設定の抽象クラス</summary>
    public abstract class CpcaAbsMtdSetInputTrayMedium : CpcaAttribute
    {
        #region メンバ
        /// <summary>CPCAオブジェクト</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>UnitID</summary>
        public byte UnitID
        {
            get { return m_data.UnitID; }
            set { m_data.UnitID = value; }
        }

        /// <summary>MediumID</summary>
        public CpcaStructMediumId MediumID
        {
            get { return m_data.MediumID; }
            // Replaces the nested structure in the struct's slot. The getter returns the live
            // object, so editing it changes Data without any set.
            set { m_data.MediumID = value; }
        }

        /// <summary>Size</summary>
        public CpcaStructUlongSize Size
        {
            get { return m_data.Size; }
            set { m_data.Size = value; }
        }

        /// <summary>Orientation</summary>
        public byte Orientation
        {
            get { return m_data.Orientation; }
            set { m_data.Orientation = value; }
        }
        #endregion
        /// <summary>インプットトレイ媒体設定</summary>
        private CpcaStructSetInputTrayMedium m_data = new CpcaStructSetInputTrayMedium();
    }
}

/*
 * Defines the calibration execution attribute as a thin wrapper over a two-field structure. The
 * attribute class supplies the ID and forwards Type and Mode to one
 * CpcaStructCalibrationExecutionInfo, which Data returns. The structure class stores both fields
 * as CpcaUnsignedShort values looked up by name. Setting Type or Mode on the attribute writes into
 * the very object Data hands out, so no separate copy step is needed.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>キャリブレーション実行情報</summary>
    public class CpcaAtt11522_CalibrationExecutionInfo : CpcaAttribute
    {

        /// <summary>ID</summary>
        public new const ushort ID = 0x2d02;

        #region CpcaAttribute メンバ
        public override ushort AttributeId
        {
            get { return ID; }
        }

        /// <summary>キャリブレーション実行情報を取得する</summary>
        public CpcaAtt11522_CalibrationExecutionInfo()
        {
        }
        #endregion

        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>キャリブレーションの実行メソッド</summary>
        public ushort Type
        {
            get { return m_data.Type; }
            set { m_data.Type = value; }
        }

        /// <summary>MC-10000の実機内動作モード</summary>
        public ushort Mode
        {
            get { return m_data.Mode; }
            set { m_data.Mode = value; }
        }

        /// <summary>
        /// Created with the wrapper and never reassigned in this class, so Data returns the same
        /// instance for the object's lifetime.
        /// </summary>
        CpcaStructCalibrationExecutionInfo m_data = new CpcaStructCalibrationExecutionInfo();
    }

    /// <summary>キャリブレーション実行情報</summary>
    public class CpcaStructCalibrationExecutionInfo : CpcaStructure
    {
        /// <summary>タイプ</summary>
        public const String TYPE = "Type";

        /// <summary>モード</summary>
        public const String MODE = "Mode";

        /// <summary>キャリブレーションの実行メソッド</summary>
        public ushort Type
        {
            // Casts the Type slot to CpcaUnsignedShort and reads its Value, giving a range of 0 to
            // 65535.
            get { return ((CpcaUnsignedShort)this[TYPE]).Value; }
            set { ((CpcaUnsignedShort)this[TYPE]).Value = value; }
        }

        /// <summary>MC-10000の実機内動作モード</summary>
        public ushort Mode
        {
            get { return ((CpcaUnsignedShort)this[MODE]).Value; }
            set { ((CpcaUnsignedShort)this[MODE]).Value = value; }
        }

        /// <summary>
        /// Two unsigned 16-bit fields, one for each name in m_names at the same index. This
        /// instance array gives each structure its own values, while the static names array is
        /// shared.
        /// </summary>
        CpcaObject[] m_objects =
            new CpcaObject[] {
				new CpcaUnsignedShort(), // 0-65535
				new CpcaUnsignedShort(), // 0-65535
            };

        static readonly string[] m_names =
            new string[] {
				TYPE,
				MODE,
            };

        protected override System.Collections.Generic.IList<String> Names
        {
            get { return m_names; }
        }

        protected override System.Collections.Generic.IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
    }
}

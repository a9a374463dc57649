/*
 * Defines the calibration end-state attribute. The attribute class supplies the ID and forwards
 * State and Reason to one CpcaStructCalibrationCompleteState, which Data returns. That structure
 * holds a byte state followed by an unsigned 16-bit reason, each reached by name and cast to its
 * CPCA type.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>キャリブレーションの終了状態(機内調整完了通知取得の際に使用する)</summary>
    public class CpcaAtt11523_CalibrationCompleteState : CpcaAttribute
    {

        /// <summary>ID</summary>
        public new const ushort ID = 0x2d03;

        #region CpcaAttribute メンバ
        public override ushort AttributeId
        {
            get { return ID; }
        }

        /// <summary>キャリブレーションの終了状態を取得する</summary>
        public CpcaAtt11523_CalibrationCompleteState()
        {
        }
        #endregion

        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>キャリブレーションの実行ステータス(010A【10進数表示においては266】のみ)</summary>
        public byte State
        {
            get { return m_data.State; }
            set { m_data.State = value; }
        }

        /// <summary>状態理由(010A【10進数表示においては266】のみ)</summary>
        public ushort Reason
        {
            get { return m_data.Reason; }
            set { m_data.Reason = value; }
        }

        /// <summary>
        /// Single backing structure created with the wrapper. Edits to State and Reason land here,
        /// so Data reflects them at once.
        /// </summary>
        CpcaStructCalibrationCompleteState m_data = new CpcaStructCalibrationCompleteState();
    }

    /// <summary>キャリブレーションの終了状態</summary>
    public class CpcaStructCalibrationCompleteState : CpcaStructure
    {
        /// <summary>状態</summary>
        public const String STATE = "State";

        /// <summary>状態理由</summary>
        public const String REASON = "Reason";

        /// <summary>キャリブレーションの実行ステータス(010A【10進数表示においては266】のみ)</summary>
        public byte State
        {
            // Casts the State slot to CpcaUnsignedByte, matching the first entry of m_objects. If
            // that entry's type changes, this cast must change too, or InvalidCastException
            // follows.
            get { return ((CpcaUnsignedByte)this[STATE]).Value; }
            set { ((CpcaUnsignedByte)this[STATE]).Value = value; }
        }

        /// <summary>状態理由(010A【10進数表示においては266】のみ)</summary>
        public ushort Reason
        {
            get { return ((CpcaUnsignedShort)this[REASON]).Value; }
            set { ((CpcaUnsignedShort)this[REASON]).Value = value; }
        }
        /// <summary>
        /// The fields differ in width: State is 8-bit and Reason is 16-bit. The casts in the
        /// properties above must match these positions and types.
        /// </summary>
        CpcaObject[] m_objects =
            new CpcaObject[] {
				new CpcaUnsignedByte(), // 0-255
				new CpcaUnsignedShort(), // 0-65535
            };

        static readonly string[] m_names =
            new string[] {
				STATE,
				REASON,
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

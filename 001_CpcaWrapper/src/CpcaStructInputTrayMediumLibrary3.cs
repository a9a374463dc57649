/*
 * Pairs a tray number with a medium-library structure as two named members, holding names and wire
 * objects in parallel arrays listed in the same order. It is the element type of the tray
 * medium-library list attribute.
 */
using System;
using System.Collections.Generic;

using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    public class CpcaStructInputTrayMediumLibrary3 : CpcaStructure
    {
        /// <summary>プロパティ名</summary>
        public const string TRAY_NUMBER = "TrayNumber";

        /// <summary>プロパティ名</summary>
        public const string MEDIUM_LIBRARY = "MediumLibrary";

        /// <summary>
        /// 給紙トレイ１～255
        /// </summary>
        public Byte TrayNumber
        {
            get
            {
                // The tray number is the first member, an unsigned byte.
                return ((CpcaUnsignedByte)this[TRAY_NUMBER]).Value;
            }
            set
            {
                ((CpcaUnsignedByte)this[TRAY_NUMBER]).Value = value;
            }
        }

        /// <summary>
        /// 用紙ライブラリ
        /// </summary>
        public CpcaStructMediumLibrary3 MediumLibrary
        {
            get
            {
                // Returns the nested structure itself, so edits made through it change this entry.
                return (CpcaStructMediumLibrary3)this[MEDIUM_LIBRARY];
            }
            set
            {
                // Replaces the whole nested object rather than copying values into the existing
                // one.
                this[MEDIUM_LIBRARY] = value;
            }
        }

        /// <summary>
        /// メンバーのリスト
        /// </summary>
        protected override IList<String> Names
        {
            // The names array is static and shared; it lists TRAY_NUMBER and MEDIUM_LIBRARY in the
            // same order as m_objects.
            get { return m_names; }
        }

        /// <summary>
        /// メンバーのオブジェクト
        /// </summary>
        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CpcaStructInputTrayMediumLibrary3()
            : base()
        {

        }

        #region Privates

        /// <summary>オブジェクトのリスト</summary>
        /// <remarks>生ポインタ型使用しないでください</remarks>
        private CpcaObject[] m_objects = new CpcaObject[] {
           new CpcaUnsignedByte (),
           new CpcaStructMediumLibrary3()
        };

        /// <summary>プロパティ名のリスト</summary>
        private static readonly String[] m_names = new String[] { 
            TRAY_NUMBER, 
            MEDIUM_LIBRARY 
        };
        #endregion
    }
}

/*
 * Lays out a log-record timestamp as a nested CpcaStructDateTime followed by a format byte, with
 * Record and Format reaching each field by name. Record hands out or replaces the nested structure
 * whole, while Format edits the byte inside its existing CpcaUnsignedByte.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>ログ記録日時属性構造体</summary>
    public class CpcaStructLogRecordTime : CpcaStructure
    {
        /// <summary>記録日時</summary>
        public const String RECORD = "Record";

        /// <summary>フォーマット</summary>
        public const String FORMAT = "Format";

        /// <summary>TIME_UNKNOWN</summary>
        public const uint TIME_UNKNOWN = 0xFFFFFFFF;

        /// <summary>記録日時</summary>
        public CpcaStructDateTime Record
        {
            get { return (CpcaStructDateTime) this[RECORD]; }
            // Replaces the object in the Record slot, so later edits to the old instance no longer
            // affect this structure.
            set { this[RECORD] = value; }
        }

        /// <summary>フォーマット</summary>
        public byte Format
        {
            get { return ((CpcaUnsignedByte) this[FORMAT]).Value; }
            set { ((CpcaUnsignedByte) this[FORMAT]).Value = value; }
        }

        /// <summary>
        /// Per-instance field objects, in the same order as m_names, so each structure has its own
        /// date-time and format values.
        /// </summary>
        readonly CpcaObject[] m_objects =
            new CpcaObject[]
            {
                new CpcaStructDateTime(), // 日付時刻
                new CpcaUnsignedByte(), // 0-255
            };

        static readonly string[] m_names =
            new[]
            {
                RECORD,
                FORMAT,
            };

        protected override IList<string> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
    }
}

/*
 * Models a CPCA date-time as a CpcaDate followed by a CpcaTime, and lets callers treat the pair
 * either as an absolute DateTime or as a relative TimeSpan. Which reading is valid depends on
 * flags held in the CpcaDate part: the DateTime and Span getters each throw
 * InvalidOperationException when their flag is not set. The setters split the C# value into
 * components and push them into the two parts in place, so Date and Time keep the same instances
 * throughout.
 */
using System;
using System.Collections.Generic;
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace CpcaWrapper
{
    /// <summary>日付時刻構造体</summary>
    public class CpcaStructDateTime : CpcaStructure
    {
        /// <summary>日付</summary>
        public const String DATE = "Date";

        /// <summary>時刻</summary>
        public const String TIME = "Time";

        readonly CpcaObject[] m_objects =
            new CpcaObject[]
            {
                new CpcaDate(), // 日付
                new CpcaTime(), // 時刻
            };

        static readonly string[] m_names =
            new[]
            {
                DATE,
                TIME,
            };

        /// <summary>コンストラクタ</summary>
        public CpcaStructDateTime()
        {
        }

        /// <summary>絶対時刻を指定するコンストラクタ</summary>
        public CpcaStructDateTime(DateTime i_datetime)
        {
            // Goes through the DateTime setter, so the value is split into date and time
            // components.
            DateTime = i_datetime;
        }

        /// <summary>相対時刻を指定するコンストラクタ</summary>
        /// <param name="i_timespan"></param>
        public CpcaStructDateTime(TimeSpan i_timespan)
        {
            Span = i_timespan;
        }

        /// <summary>日付</summary>
        public CpcaDate Date
        {
            get { return (CpcaDate) this[DATE]; }
        }

        /// <summary>時刻</summary>
        public CpcaTime Time
        {
            get { return (CpcaTime) this[TIME]; }
        }

        /// <summary>returns true if the cpca broadcast was a relative time notification</summary>
        public bool IsRelativeDateTime
        {
            get { return Date.IsRelativeDate; }
        }

        /// <summary>returns true if the cpca broadcast is a real date time notification</summary>
        public bool IsRealDateTime
        {
            get { return Date.IsRealDate; }
        }

        /// <summary>絶対時刻</summary>
        public DateTime DateTime
        {
            get
            {
                if (!IsRealDateTime)
                {
                    throw new InvalidOperationException();
                }

                // Combines the date part's DateTime with the time part's offset to rebuild the
                // full moment.
                return Date.Date + Time.Span;
            }
            set
            {
                Date.SetDate(value.Year, value.Month, value.Day);
                // Only whole milliseconds are passed, so ticks below a millisecond and the
                // DateTime Kind are not kept.
                Time.SetTime(value.Hour, value.Minute, value.Second, value.Millisecond);
            }
        }

        /// <summary>相対時刻</summary>
        public TimeSpan Span
        {
            get
            {
                if (!IsRelativeDateTime)
                {
                    throw new InvalidOperationException();
                }

                // Adds the day offset from the date part to the time offset from the time part,
                // reversing what the setter below does.
                return Date.Span + Time.Span;
            }
            set
            {
                // Example: 1 day 02:03:04.005 sets Days to 1 and calls SetTime(2, 3, 4, 5).
                // Because Hours is only the hours component, whole days are not counted twice.
                Date.Days = value.Days;
                Time.SetTime(value.Hours, value.Minutes, value.Seconds, value.Milliseconds);
            }
        }

        protected override IList<String> Names
        {
            get { return m_names; }
        }

        protected override IList<CpcaObject> Objects
        {
            get { return m_objects; }
        }
    }
}

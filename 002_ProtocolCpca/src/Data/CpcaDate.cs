/*-----------------------------------------------------------------------------
 * CpcaDate.cs - class CpcaDate
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaDate
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// <para>Represent CpcaDate data structure</para>
  /// </summary>
  public class CpcaDate : CpcaUnsignedLong
  {
    private const int MAX_YEAR = 0x0fff;
    private const int MAX_RELATIVE_DAYS = 31;

    public CpcaDate()
      : base()
    {
    }

    public CpcaDate(DateTime i_date)
    {
      Date = i_date;
    }

    public CpcaDate(TimeSpan i_timespan)
    {
      Span = i_timespan;
    }

    public CpcaDate(int i_year, int i_month, int i_day)
    {
      SetDate(i_year, i_month, i_day);
    }

    public CpcaDate(int i_days)
    {
      SetDate(0, 0, i_days);
    }

    public override int Decode(byte[] i_buffer, int i_start)
    {
      // After the base decode, a stored year from 1 to 99 is rewritten as 2000 plus that year,
      // keeping the low 20 bits; for example a stored year of 99 becomes 2099.
      int offset = base.Decode(i_buffer, i_start);

      //"Starfish" spefication for CpcaDate Data:
      //The year appears as "9999..." when
      //the year = 0 and Month and Day > 0.
      if (0 == year && 0<month && 0<day)
        Value = (Value & 0xFFFFF);

      //The year appears as "19.." or "20.." when
      //0 < year < 100 when the date 01/12/0099,
      //return 01/12/2099
      if (0 != year && year < 100)
        Value = ((Value & 0xFFFFF) + (uint)((2000 + year) << 20));

      return offset;
    }

    /// <summary>
    /// Get the Date data structure.
    /// </summary>
    /// <param name="o_year"></param>
    /// <param name="o_month"></param>
    /// <param name="o_day"></param>
    public void GetDate(out int o_year, out int o_month, out int o_day)
    {
      // Value packs the year in bits 20 to 31, the month in bits 16 to 19 and the day in bits 11
      // to 15, so the two constants above also serve as bit masks.
      o_year = (int)((Value >> 20) & MAX_YEAR);
      o_month = (int)((Value >> 16) & 0x000F);
      o_day = (int)((Value >> 11) & MAX_RELATIVE_DAYS);
    }

    /// <summary>
    /// Set the Date data structure.
    /// </summary>
    /// <param name="i_year"></param>
    /// <param name="i_month"></param>
    /// <param name="i_day"></param>
    public void SetDate(int i_year, int i_month, int i_day)
    {
      int year = i_year;
      int month = i_month;
      int day = i_day;
      int dayOfWeek = 0;

      //Test the given year value.
      if (year == 0 && month == 0)
      {
        // A relative date, with year and month both zero, carries only a count of days from 0 to
        // 31 and no day of week.
        if (day < 0 || 31 < day)
          throw new ArgumentOutOfRangeException();
      }
      else if (year == 0 && month != 0)
      {
        // An anniversary date is checked by building a DateTime in the leap year 2000, so 29
        // February passes and an invalid month or day throws; the built value is discarded.
        new System.DateTime(2000, month, day);
      }
      else
      {
        // A real date needs a year that fits the 12-bit field, 1 to 4095.
        if (year <= 0 || MAX_YEAR < year)
          throw new ArgumentOutOfRangeException();

        System.DateTime dt = new System.DateTime(year, month, day);
        dayOfWeek = dayOfWeekToCpcaWeek(dt.DayOfWeek);
      }
               
      // Example: 15 March 2024, a Friday, packs as (2024 << 20) + (3 << 16) + (15 << 11) + (5 <<
      // 8).
      Value = (uint)((year << 20) + (month << 16) + (day << 11) + (dayOfWeek << 8));
    }

    /// <summary>
    /// A nonzero year with a zero month satisfies none of these three properties.
    /// </summary>
    public bool IsRelativeDate
    {
      get
      {
        return ((0 == year) && (0 == month));
      }
    }
    public bool IsAnniversaryDate
    {
      get
      {
        return ((0 == year) && (0 != month));
      }
    }
    public bool IsRealDate
    {
      get
      {
        return ((0 != year) && (0 != month));
      }
    }

    public int Days
    {
      get
      {
        if (false == IsRelativeDate)
          throw new System.InvalidOperationException();

        return day;
      }
      set
      {
        SetDate(0, 0, value);
      }
    }

    public DateTime Date
    {
      get
      {
        if (false == IsRealDate)
          throw new System.InvalidOperationException();

        return new DateTime(year, month, day);
      }

      set
      {
        SetDate(value.Year, value.Month, value.Day);
      }
    }

    public TimeSpan Span
    {
      get
      {
        if (false == IsRelativeDate)
          throw new System.InvalidOperationException();

        // The day field holds at most 31, so the returned span never exceeds 31 days.
        return new TimeSpan(day, 0, 0, 0);
      }
      set
      {
        // Only whole days are kept, and a count outside 0 to 31 throws from SetDate.
        SetDate(0, 0, value.Days);
      }
    }

    private int year
    {
      get { return (int)((Value >> 20) & MAX_YEAR); }
    }
    private int month
    {
      get { return (int)((Value >> 16) & 0x0F); }
    }
    private int day
    {
      get { return (int)((Value >> 11) & MAX_RELATIVE_DAYS); }
    }

    /// <summary>
    /// Monday to Saturday keep their .NET values 1 to 6, and Sunday becomes 7, so the field is
    /// never 0 for a real date.
    /// </summary>
    private int dayOfWeekToCpcaWeek(DayOfWeek i_dow)
    {
      if (DayOfWeek.Sunday != i_dow)
        return (int)i_dow;
      else
        return 7;
    }
  }
}

/*-----------------------------------------------------------------------------
 * CpcaTime.cs - class CpcaTime
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaTime
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// <para>Represent CpcaTime data structure</para>
  /// </summary>
  public class CpcaTime : CpcaUnsignedLong
  {
    public CpcaTime()
      : base()
    {
    }

    /// <summary>
    /// Packs the four parts into the inherited 32-bit Value through SetTime.
    /// </summary>
    public CpcaTime(int i_hours, int i_minutes, int i_seconds, int i_milliseconds)
    {
      SetTime(i_hours, i_minutes, i_seconds, i_milliseconds);
    }

    public CpcaTime(TimeSpan i_time)
    {
      Span = i_time;
    }

    /// <summary>
    /// Set the time data structure.
    /// </summary>
    /// <param name="i_hours"></param>
    /// <param name="i_minutes"></param>
    /// <param name="i_seconds"></param>
    /// <param name="i_milliseconds"></param>
    public void SetTime(int i_hours, int i_minutes, int i_seconds, int i_milliseconds)
    {
      // These limits keep each part inside its own bits, and the low 16 bits never pass 59999.
      if (i_hours < 0 || 23 < i_hours ||
          i_minutes < 0 || 59 < i_minutes ||
          i_seconds < 0 || 59 < i_seconds ||
          i_milliseconds < 0 || 999 < i_milliseconds)
      {
        throw new ArgumentOutOfRangeException();
      }

      // Hours take bits 24-31, minutes bits 16-23, and seconds*1000+milliseconds the low 16 bits,
      // so 13:45:30.250 gives 218103808 + 2949120 + 30250 = 221083178.
      Value = (uint)((i_hours << 24) + (i_minutes << 16) + (i_seconds * 1000) + i_milliseconds);
    }

    public TimeSpan Span
    {
      get
      {
        // Days are always zero, because Value cannot store them.
        return new TimeSpan(0, Hours, Minutes, Seconds, Milliseconds);
      }

      set
      {
        // Spans of one day or more are refused here; a negative span has negative parts, which
        // SetTime rejects.
        if (0 < value.Days)
          throw new ArgumentOutOfRangeException();

        SetTime(value.Hours, value.Minutes, value.Seconds, value.Milliseconds);
      }
    }

    private int Hours
    {
      get { return (int)((Value >> 24) & 0xff); }
    }
    private int Minutes
    {
      get { return (int)((Value >> 16) & 0xff); }
    }
    private int Seconds
    {
      // The low 16 bits hold seconds*1000+milliseconds, so 30250 gives 30 seconds here and 250
      // milliseconds below.
      get { return (int)(Value & 0xffff) / 1000; }
    }
    private int Milliseconds
    {
      get { return (int)(Value & 0xffff) % 1000; }
    }
  }
}

/*
 * Sets the count field of the event information list to two bytes, read through
 * CpcaListHelper.DecodeLength16, and caps the count at 65535.
 */
using System;
using Selnevel.PelneNex.Protocol.Cpca.Data;

namespace Selnevel.PelneNex.Protocol.Cpca.Attribute
{
  public class CpcaStructEventInformationList16 : CpcaAbsStructEventInformationList
  {
    /// <summary>
    /// 長さ部分のバイト数
    /// </summary>
    protected override int LengthByteLength
    {
      get
      {
        return sizeof( ushort );
      }
    }

    /// <summary>
    /// 最大長
    /// </summary>
    protected override int MaxLength
    {
      get
      {
        // 65535 is the largest unsigned 16-bit value, and Decode rejects any count above it.
        return 65535;
      }
    }

    /// <summary>
    /// バッファから長さをデコードする。
    /// </summary>
    /// <param name="i_buffer">デコードするバッファ</param>
    /// <param name="i_start">デコードを開始する位置</param>
    /// <param name="o_length">デコードした長さ</param>
    /// <returns>長さ部分のバイト数</returns>
    protected override int DecodeLength( byte[] i_buffer, int i_start, out int o_length )
    {
      // Decode adds the returned size of the count field to its read position before copying the
      // entries.
      return CpcaListHelper.DecodeLength16( i_buffer, i_start, out o_length );
    }
  }
}

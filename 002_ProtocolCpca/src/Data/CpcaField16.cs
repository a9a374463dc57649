/*-----------------------------------------------------------------------------
 * CpcaField16.cs - class CpcaField16
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaField16 - Variable field with up to 65535 bytes.
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// </summary>
  public class CpcaField16 : CpcaField
  {
    public CpcaField16(byte[] i_init)
    {
      Value = i_init;
    }

    public CpcaField16()
    {
      Value = new byte[0];
    }

    protected override int LengthByteLength
    {
      get { return 2; }
    }
    protected override int MaxLength
    {
      get { return 65535; }
    }

    protected override byte[] EncodeLength(int i_length)
    {
      return CpcaListHelper.EncodeLength16(i_length);
    }

    protected override int DecodeLength(byte[] i_buffer, int i_start, out int o_length)
    {
      return CpcaListHelper.DecodeLength16(i_buffer, i_start, out o_length);
    }
  }
}

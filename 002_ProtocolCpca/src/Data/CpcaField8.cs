/*-----------------------------------------------------------------------------
 * CpcaField8.cs - class CpcaField8
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaField8 - Variable field with up to 255 bytes.
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// </summary>
  public class CpcaField8 : CpcaField
  {
    public CpcaField8(byte[] i_init)
    {
      Value = i_init;
    }

    public CpcaField8()
    {
      Value = new byte[0];
    }

    protected override int LengthByteLength
    {
      get { return 1; }
    }

    protected override int MaxLength
    {
      get { return 255; }
    }

    protected override byte[] EncodeLength(int i_length)
    {
      return CpcaListHelper.EncodeLength8(i_length);
    }

    protected override int DecodeLength(byte[] i_buffer, int i_start, out int o_length)
    {
      return CpcaListHelper.DecodeLength8(i_buffer, i_start, out o_length);
    }
  }
}

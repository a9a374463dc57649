/*-----------------------------------------------------------------------------
 * CpcaAny.cs - class CpcaAny
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;
using System.IO;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaAny - Value of length matching the enclosing structure
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// <para>
  /// The CpcaAny data structure is the top-most construct without a size specifier.
  /// Received Structures referenced by this top-most structure will be of variable length,
  /// with the structure enclosing the unknown structure providing size specification.
  /// </para>
  /// </summary>
  public class CpcaAny : CpcaObject
  {
    private byte[] m_field;

    public CpcaAny(byte[] i_init)
    {
      Value = i_init;
    }

    public CpcaAny()
        : this(new byte[0])
    {
    }

    /// <summary>
    /// Serialize the field
    /// </summary>
    /// <returns></returns>
    public override byte[] Encode()
    {
      return this.Value;
    }

    /// <summary>
    /// Build the Field Object
    /// </summary>
    /// <param name="i_buffer">Buffer containing the field to build</param>
    public override int Decode(byte[] i_buffer, int i_start)
    {
      ValidateDecodeParameters(i_buffer, i_start);

      if ((i_start + this.Value.Length) > i_buffer.Length)
        throw new InvalidDataException();

      Array.ConstrainedCopy(i_buffer, i_start, this.Value, 0, this.Value.Length);
      return this.Value.Length;
    }

    public byte this[int i_index]
    {
      get { return this.Value[i_index]; }
      set { this.Value[i_index] = value; }
    }
    public int Length
    {
      get { return this.Value.Length;}
    }
    public override int ByteLength
    {
      get { return this.Value.Length; }
    }

    public byte[] Value
    {
      get
      {
        return m_field;
      }
      set
      {
        if(null==value)
          throw new ArgumentNullException();

        m_field = value;
      }
    }
  }
}

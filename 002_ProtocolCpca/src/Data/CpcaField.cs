/*-----------------------------------------------------------------------------
 * CpcaField.cs - class CpcaField
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;
using System.IO;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaField - Fixed length part and/or a Variable length part
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// </summary>
  public abstract class CpcaField : CpcaObject
  {
    private byte[] m_field;

    protected abstract int MaxLength { get; }
    protected abstract int LengthByteLength { get; }
    /// <summary>
    /// Serialize the field length
    /// </summary>
    /// <param name="i_length"></param>
    /// <returns></returns>
    protected abstract byte[] EncodeLength(int i_length);
    /// <summary>
    /// Build the field length
    /// </summary>
    /// <param name="i_buffer"></param>
    /// <param name="i_start"></param>
    /// <param name="o_length"></param>
    /// <returns>the number of byte parsed</returns>
    protected abstract int DecodeLength(byte[] i_buffer, int i_start, out int o_length);
    
    /// <summary>
    /// Serialize the field
    /// </summary>
    /// <returns></returns>
    public override byte[] Encode()
    {
      ByteArrayBuilder builder = new ByteArrayBuilder();
      builder.Add(EncodeLength(Value.Length));
      builder.Add(Value);
      
      return builder.ToArray();
    }

    /// <summary>
    /// Build the Field Object
    /// </summary>
    /// <param name="i_buffer">Buffer containing the field to build</param>
    /// <param name="i_start">Start indice into the given buffer</param>
    /// <returns></returns>
    public override int Decode(byte[] i_buffer, int i_start)
    {
      ValidateDecodeParameters(i_buffer, i_start);

      int start = i_start;

      int fieldLength;
      start += DecodeLength(i_buffer, start, out fieldLength);

      if (fieldLength > MaxLength)
        throw new InvalidDataException();

      if ((start + fieldLength) > i_buffer.Length)
        throw new InvalidDataException();

      this.Value = new byte[fieldLength];
      Array.ConstrainedCopy(i_buffer, start, this.Value, 0, fieldLength);

      start += fieldLength;
      return start - i_start;
    }

    public byte this[int i_index]
    {
      get { return this.Value[i_index]; }
      set { this.Value[i_index] = value; }
    }

    public int Length
    {
      get { return this.Value.Length; }
    }
    public override int ByteLength
    {
      get { return this.LengthByteLength + this.Value.Length; }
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

        if(MaxLength < value.Length)
          throw new InvalidOperationException();

        m_field = value;
      }
    }
  }
}

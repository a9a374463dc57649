/*
 * Joins byte arrays in the order they are added and returns them as one new array; null inputs are
 * skipped.
 */
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca
{
    /// <summary>
    /// 符号化されたバイナリ列を連結します。
    /// </summary>
    public class ByteArrayBuilder
    {
        private readonly List<byte> m_bytes = new List<byte>();

        public void Add(byte[] i_bytes)
        {
            if (null != i_bytes)
            {
                m_bytes.AddRange(i_bytes);
            }
        }

        public byte[] ToArray()
        {
            return m_bytes.ToArray();
        }
    }
}

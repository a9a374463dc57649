/*
 * Converts an IPEndPoint to and from a two-byte big-endian port followed by the raw address bytes.
 * Decode treats everything from i_start to the end of the buffer as the endpoint, so the endpoint
 * must be the last item in the buffer. Four remaining address bytes give IPv4, sixteen give IPv6,
 * and any other count throws.
 */
using System;
using System.Net;

namespace Selnevel.PelneNex.Protocol.Cpca.Structure
{
    /// <summary>
    /// エンドポイント(ポート番号 u16 BE + IPv4 4バイト / IPv6 16バイト)です。
    /// </summary>
    public class CpcaIpEndPoint : CpcaObject
    {
        public CpcaIpEndPoint(IPEndPoint i_endPoint)
        {
            EndPoint = i_endPoint;
        }

        public CpcaIpEndPoint(byte[] i_data)
        {
            Decode(i_data, 0);
        }

        public IPEndPoint EndPoint { get; private set; }

        public override byte[] Encode()
        {
            var address = EndPoint.Address.GetAddressBytes();
            var bytes = new byte[2 + address.Length];
            // The high byte comes first: port 8080 (0x1F90) is written as 0x1F, 0x90.
            bytes[0] = (byte)(EndPoint.Port >> 8);
            bytes[1] = (byte)EndPoint.Port;
            Array.Copy(address, 0, bytes, 2, address.Length);
            return bytes;
        }

        public override int Decode(byte[] i_buffer, int i_start)
        {
            ValidateDecodeParameters(i_buffer, i_start);
            // This is the address length left after the port; with 18 bytes from i_start it is 16,
            // which means IPv6.
            int length = i_buffer.Length - i_start - 2;
            if (4 != length && 16 != length)
            {
                throw new System.IO.InvalidDataException();
            }
            var address = new byte[length];
            Array.Copy(i_buffer, i_start + 2, address, 0, length);
            EndPoint = new IPEndPoint(new IPAddress(address), (i_buffer[i_start] << 8) | i_buffer[i_start + 1]);
            // Returns the number of bytes consumed: 6 for IPv4 and 18 for IPv6.
            return length + 2;
        }
    }
}

/*-----------------------------------------------------------------------------
 * EventData.cs - class EventData
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;
using System.Net;

namespace Selnevel.PelneNex.Protocol.Cpca.EventListener
{
  /// <summary>
  /// Structure containing received udp datagram
  /// </summary>
  internal class EventData
  {
    private System.Net.IPEndPoint m_endPoint;
    private byte[] m_data;
    
    /// <summary>
    /// Keeps the caller's array itself, so later writes to that buffer show up through Data.
    /// </summary>
    public EventData(System.Net.IPEndPoint i_endPoint, byte[] i_data)
    {
      m_endPoint = i_endPoint;
      m_data = i_data;
    }

    /// <summary>
    /// Copies the first i_length bytes into a new array, so the receive buffer can be reused
    /// without changing Data. Array.Copy throws if i_length is larger than i_data.
    /// </summary>
    public EventData(System.Net.IPEndPoint i_endPoint, byte[] i_data, int i_length)
    {
      m_endPoint = i_endPoint;
      m_data = new byte[i_length];
      Array.Copy(i_data, m_data, i_length);
    }

    public System.Net.IPEndPoint EndPoint { get { return m_endPoint; } }

    public byte[] Data { get { return m_data; } }
  }
}

/*-----------------------------------------------------------------------------
 * UdpEventListener.cs - class UdpEventListener
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Selnevel.PelneNex.Protocol.Cpca.EventListener
{
  /// <summary>
  /// UdpEventListener - class
  /// <para>Ethernet Event Observer utility</para>
  /// <para>Simplify Event management over UDP (API users don't need to deal with thread management)</para>
  /// </summary>
  public class UdpEventListener : IDisposable
  {
    private Socket m_socket;
    private List<IEventObserver> m_observers = new List<IEventObserver>();

    private bool m_receiving;

    private Thread m_receiveThread;
    private Thread m_callbackThread;
    
    private AddressFamily m_addressFamily;
    private int m_preferedPort;
    private int m_portUsed;

    private System.Threading.ManualResetEvent m_waitHandle = new System.Threading.ManualResetEvent(false);
    private Queue<EventData> m_queue = new Queue<EventData>();
    private object m_sync = new object();
    private bool m_receiveStarted;

    /// <summary>
    /// Constructor with port is dynamically given by system at start time
    /// </summary>
    /// <param name="i_addressFamily"></param>
    public UdpEventListener(AddressFamily i_addressFamily)
        : this(i_addressFamily, 0)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="i_addressFamily">AddressFamily.IntetNetwork or AddressFamily.InterNetworkV6</param>
    /// <param name="i_port">PortNumber, 0 = Dynamic.</param>
    public UdpEventListener(AddressFamily i_addressFamily, int i_port)
    {
      // Only IPv4 and IPv6 are accepted. A port of 0 lets the system pick one when Start binds.
      if ((i_port < 0) || ((AddressFamily.InterNetwork != i_addressFamily) && (AddressFamily.InterNetworkV6 != i_addressFamily)))
        throw new System.ArgumentOutOfRangeException();

      m_addressFamily = i_addressFamily;
      m_preferedPort = i_port;
    }
    
    /// <summary>
    /// Subscribe to receive events.
    /// Thread safe but IEventObserver implementation must be thread safe.
    /// </summary>
    /// <param name="i_observer"></param>
    public void Subscribe(IEventObserver i_observer)
    {
      if (null == i_observer)
        throw new ArgumentNullException();

      lock (m_observers)
      {
        // Duplicates are ignored, so each observer is called once per datagram.
        if (m_observers.Contains(i_observer))
          return;

        m_observers.Add(i_observer);
      }
    }

    /// <summary>
    /// Unsubscribe from receiving events.
    /// Thread safe but IEventObserver implementation must be thread safe.
    /// </summary>
    /// <param name="i_observer"></param>
    public void UnSubscribe(IEventObserver i_observer)
    {
      if (i_observer == null) 
        throw new ArgumentNullException();

      lock (m_observers)
      {
        if (!m_observers.Contains(i_observer)) 
          return;

        m_observers.Remove(i_observer);
      }

    }

    /// <summary>
    /// Start to listen to UDP event.
    /// No thread safe
    /// </summary>
    public void Start()
    {
      if (m_receiving)
        return;

      m_waitHandle.Reset();
      m_queue.Clear();

      m_socket = new Socket(m_addressFamily, SocketType.Dgram, ProtocolType.Udp);

      IPAddress any = (AddressFamily.InterNetworkV6 == m_addressFamily) ? IPAddress.IPv6Any : IPAddress.Any;

      try
      {
        m_socket.Bind(new IPEndPoint(any, m_preferedPort));
      }
      catch (System.Net.Sockets.SocketException)
      {
        // If the preferred port cannot be bound, fall back to a system-chosen port. If the
        // preferred port was already dynamic, there is no fallback and the error propagates.
        if (0 == m_preferedPort)
          throw;
        
        m_socket.Bind(new IPEndPoint(any, 0));
      }

      m_portUsed = ((IPEndPoint)m_socket.LocalEndPoint).Port;

      m_receiveThread = new Thread(receiveEvent);
      m_receiveThread.IsBackground = true;

      m_receiveStarted = false;

      m_receiveThread.Start();

      // Start does not return until the receive loop has reached ReceiveFrom, and only then starts
      // callbacks and reports the listener as receiving.
      while (m_receiveStarted == false)
      {
        Thread.Sleep(50);
      }

      m_callbackThread = new Thread(processEvents);
      m_callbackThread.IsBackground = true;
      m_callbackThread.Start();

      m_receiving = true;
    }

    /// <summary>
    /// Stop to listen Events.
    /// No thread safe
    /// </summary>
    public void Stop()
    {
      if (!m_receiving)
        return;

      if (null != m_receiveThread)
      {
        //abort receive thread (hang with a socket in Receive mode)
        m_socket.Close();
        m_receiveThread.Abort();
      }

      if (null != m_callbackThread)
      {
        //abort calback thread
        m_callbackThread.Abort();
      }

      m_receiving = false;
    }

    /// <summary>
    /// Utility function to get a local IPAddress compatible with an Target IPAddress.
    /// Could be useful to compute ip address from wich sending Camera Operation Request while using <see cref="UdpEventListener"/>.
    /// </summary>
    /// <param name="i_target">target IPAddress</param>
    /// <returns>local IPAddress compatible with target one</returns>
    public static IPAddress GetLocalIPAddress(IPAddress i_target)
    {
      if (null == i_target)
        throw new System.ArgumentNullException();

      using (Socket tempSocket = new Socket(i_target.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
      {
          try
          {
              // Connecting a UDP socket sends nothing. It only makes the system choose the local
              // address that routes to the target.
              tempSocket.Connect(i_target, 47545);
          }
          catch (System.Exception)
          {
              // IPAddress.None is returned when no route to the target exists.
              return IPAddress.None;
          }
        

        return ((IPEndPoint)tempSocket.LocalEndPoint).Address;
      }
    }

    /// <summary>
    /// Give the port number from which receiving requests.
    /// Use it with GetLocalIpAddress function to compose request initiator Ip Address.
    /// </summary>
    public int Port
    {
      get
      {
        // The actual port is known only after binding, which may have fallen back to a dynamic
        // port.
        if (!m_receiving)
          throw new System.InvalidOperationException();

        return m_portUsed;
      }
    }

    /// <summary>
    /// Infinite loop
    /// </summary>
    private void receiveEvent()
    {
      try
      {
        while (true)
        {
          // A new buffer is allocated per datagram because EventData keeps it after it is queued.
          // The size exceeds any UDP payload, so datagrams are not truncated.
          byte[] data = new byte[65555];

          IPAddress any = (AddressFamily.InterNetworkV6 == m_addressFamily) ? IPAddress.IPv6Any : IPAddress.Any;
          EndPoint EP = new IPEndPoint(any, 0);

          m_receiveStarted = true;

          int length = m_socket.ReceiveFrom(data, ref EP);

          EventData eventData = new EventData((IPEndPoint)EP, data, length);
          lock (m_sync)
          {
            m_queue.Enqueue(eventData);

            // The handle is signalled only when the queue goes from empty to non-empty. The
            // consumer resets it under the same lock once the queue is found empty, so no wakeup
            // is lost.
            if (1 == m_queue.Count)
              m_waitHandle.Set();
          }
        }
      }
      catch (System.Threading.ThreadAbortException)
      {
        System.Threading.Thread.ResetAbort();
      }
      catch (System.Exception)
      {
      }
    }

    /// <summary>
    /// Inifinite loop.
    /// </summary>
    private void processEvents()
    {
      try
      {
        while (true)
        {
          m_waitHandle.WaitOne();

          EventData data;
          while (null != (data = dequeueEventData()))
          {
            IEventObserver[] observers;
            // The observer list is copied so callbacks run outside the lock. Observers may then
            // subscribe or unsubscribe from inside EventReceived.
            lock (m_observers)
              observers = m_observers.ToArray();

            foreach (IEventObserver observer in observers)
            {
              try
              {
                observer.EventReceived(data.EndPoint, data.Data);
              }
              catch (System.Threading.ThreadAbortException)
              {
                throw;
              }
              catch (System.Exception)
              {
                //Ignore exception coming from user observer implementation
              }
            }
          }
        }
      }
      catch (System.Threading.ThreadAbortException)
      {
        System.Threading.Thread.ResetAbort();
      }
    }

    private EventData dequeueEventData()
    {
      EventData result = null;

      lock (m_sync)
      {
        try
        {
          // Dequeue throws on an empty queue. That case returns null and resets the handle, so the
          // loop goes back to waiting.
          result = m_queue.Dequeue();
        }
        catch (InvalidOperationException)
        {
          m_waitHandle.Reset();
        }
      }

      return result;
    }
    
    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        Stop();
        if (null != m_socket)
        {
          m_socket.Close();
          m_socket = null;
        }
        if (null != m_waitHandle)
        {
          m_waitHandle.Close();
          m_waitHandle = null;
        }
      }
    }

    #endregion
  }
}

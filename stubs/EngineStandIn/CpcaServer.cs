// Stand-in for the printer (engine): the CPCA listeners, TCP and UDP on one port (CpcaPacket.Port, default 47545).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace EngineStandIn
{
    public class CpcaServer
    {
        private readonly Engine m_engine;
        private readonly IPAddress m_address;
        private readonly int m_port;

        public CpcaServer(Engine i_engine, IPAddress i_address, int i_port)
        {
            m_engine = i_engine;
            m_address = i_address;
            m_port = i_port;
        }

        public void Start()
        {
            var tcp = new TcpListener(m_address, m_port);
            tcp.Start();
            var udp = new UdpClient(new IPEndPoint(m_address, m_port));
            Background(() => AcceptLoop(tcp), "cpca-tcp");
            Background(() => UdpLoop(udp), "cpca-udp");
            Engine.Log("CPCA on {0}:{1} (TCP and UDP)", m_address, m_port);
        }

        private void AcceptLoop(TcpListener i_listener)
        {
            while (true)
            {
                TcpClient client = i_listener.AcceptTcpClient();
                Background(() => Serve(client), "cpca-conn");
            }
        }

        /// <summary>
        /// 1接続: ヘッダ(20バイト)とデータ長分を読み、応答を1つ返す。クライアントが閉じるまで繰り返す。
        /// </summary>
        private void Serve(TcpClient i_client)
        {
            using (i_client)
            {
                NetworkStream stream = i_client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] header = ReadExactly(stream, 20);
                        if (null == header)
                        {
                            return;
                        }
                        int length = (header[8] << 8) | header[9];
                        byte[] data = 0 == length ? new byte[0] : ReadExactly(stream, length);
                        if (null == data)
                        {
                            return;
                        }
                        var request = new byte[20 + length];
                        Array.Copy(header, request, 20);
                        Array.Copy(data, 0, request, 20, length);
                        byte[] reply = m_engine.Handle(request);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                    // 接続断
                }
            }
        }

        private void UdpLoop(UdpClient i_udp)
        {
            while (true)
            {
                IPEndPoint remote = null;
                byte[] request;
                try
                {
                    request = i_udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    continue;   // 送り先が消えた(ICMP)など
                }
                if (request.Length < 20)
                {
                    continue;
                }
                byte[] reply = m_engine.Handle(request);
                i_udp.Send(reply, reply.Length, remote);
            }
        }

        private static byte[] ReadExactly(Stream i_stream, int i_count)
        {
            var buffer = new byte[i_count];
            int offset = 0;
            while (offset < i_count)
            {
                int read = i_stream.Read(buffer, offset, i_count - offset);
                if (0 == read)
                {
                    return null;
                }
                offset += read;
            }
            return buffer;
        }

        public static void Background(ThreadStart i_start, string i_name)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    i_start();
                }
                catch (Exception e)
                {
                    Engine.Log("{0}: {1}", Thread.CurrentThread.Name, e.Message);
                }
            });
            thread.Name = i_name;
            thread.IsBackground = true;
            thread.Start();
        }
    }
}

// Stand-in for the printer (engine): the MiRA port an XPT1 controller opens. The program checks that it is open and
// registers there for the media-library-updated notification (CommonFunctions.registerMediaLibUpdateEvent): an 8-byte
// packet [2..3]=0x6969, [4..5]=port to notify (29943), [6..7]=849; the engine answers with the same packet.
using System.Net;
using System.Net.Sockets;

namespace EngineStandIn
{
    public class MiraServer
    {
        public const int DEFAULT_PORT = 29944;

        private readonly IPAddress m_address;
        private readonly int m_port;

        public MiraServer(IPAddress i_address, int i_port)
        {
            m_address = i_address;
            m_port = i_port;
        }

        public void Start()
        {
            var listener = new TcpListener(m_address, m_port);
            listener.Start();
            CpcaServer.Background(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); CpcaServer.Background(() => Serve(c), "mira"); } }, "mira-accept");
            Engine.Log("MiRA on {0}:{1}", m_address, m_port);
        }

        private static void Serve(TcpClient i_client)
        {
            using (i_client)
            {
                NetworkStream stream = i_client.GetStream();
                var packet = new byte[8];
                int read = 0, n;
                while (read < packet.Length && 0 < (n = stream.Read(packet, read, packet.Length - read)))
                {
                    read += n;
                }
                if (read == packet.Length && 0x69 == packet[2] && 0x69 == packet[3])
                {
                    Engine.Log("mira: {0} registered for APEX {1} on port {2}", i_client.Client.RemoteEndPoint,
                               (packet[6] << 8) | packet[7], (packet[4] << 8) | packet[5]);
                    stream.Write(packet, 0, packet.Length);
                }
            }
        }
    }
}

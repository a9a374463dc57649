/*
 * Two stream factories over an existing TcpClient. TcpStreamFactory returns the client's network
 * stream as it is. SslStreamFactory wraps that stream in an SslStream and completes the client
 * handshake before returning it.
 */
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    /// <summary>
    /// ストリームの作成を行う
    /// </summary>
    class TcpStreamFactory : StreamFactory
    {
        public TcpStreamFactory(TcpClient i_client)
        {
            Client = i_client;
        }

        TcpClient Client { get; set; }        

        public Stream GetStream()
        {
            return Client.GetStream();
        }
    }

    class SslStreamFactory : StreamFactory
    {
        public SslStreamFactory(TcpClient i_client, SslCertificateVerifier i_verifier)
        {
            Client = i_client;
            CertVerifier = i_verifier;
        }

        TcpClient Client { get; set; }
        SslCertificateVerifier CertVerifier { get; set; }

        public Stream GetStream()
        {
            // Each GetStream call creates a new SslStream and runs a new handshake. The false
            // argument means disposing the SslStream also closes the network stream.
            var sslContainer = new SslStream(
                Client.GetStream(),
                false,
                CertVerifier.RemoteCertificateValidationCallback,
                CertVerifier.LocalCertificateSelectionCallback);
            // The handshake uses the verifier's HostName as the target host, and it throws if the
            // callbacks reject the server.
            sslContainer.AuthenticateAsClient(CertVerifier.HostName);
            if (!sslContainer.IsAuthenticated)
            {
                throw new AuthenticationException();
            }
            return sslContainer;
        }
    }
}

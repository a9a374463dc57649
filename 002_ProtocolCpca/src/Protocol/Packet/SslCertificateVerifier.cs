/*
 * Bundles the host name and the two callbacks that SslStreamFactory passes to SslStream. The
 * getters are internal, so only this assembly reads them, while any caller can set them.
 */
using System.Net.Security;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    public class SslCertificateVerifier
    {
        public SslCertificateVerifier(string i_hostName, 
            RemoteCertificateValidationCallback i_remoteCertificateValidationCallback, 
            LocalCertificateSelectionCallback i_localCertificateSelectionCallback)
        {
            HostName = i_hostName;
            RemoteCertificateValidationCallback = i_remoteCertificateValidationCallback;
            LocalCertificateSelectionCallback = i_localCertificateSelectionCallback;
        }

        public string HostName { internal get; set; }
        public RemoteCertificateValidationCallback RemoteCertificateValidationCallback { internal get; set; }
        public LocalCertificateSelectionCallback LocalCertificateSelectionCallback { internal get; set; }

        /// <summary>
        /// Accepts every server certificate whatever the policy errors, and offers no client
        /// certificate.
        /// </summary>
        public static readonly SslCertificateVerifier IgnoreVerifier = new SslCertificateVerifier("ignore",
            (sender, certificate, chain, sslPolicyErrors) => true,
            (sender, targetHost, localCertificates, remoteCertificate, acceptableIssuers) => null);
        /// <summary>
        /// 簡易的な検証
        /// </summary>
        /// <remarks>
        /// 証明書内にCanon示唆しているかを判断する
        /// </remarks>
        public static readonly SslCertificateVerifier SimpleDeviceVerifier = new SslCertificateVerifier("simple",
            (sender, certificate, chain, sslPolicyErrors) => certificate.Issuer.Contains("Selnevel") && certificate.Subject.Contains("Selnevel"),
            (sender, targetHost, localCertificates, remoteCertificate, acceptableIssuers) => null);
    }
}

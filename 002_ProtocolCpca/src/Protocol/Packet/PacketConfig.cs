/*
 * Holds one process-wide switch, on by default, which EnableCpca and DisableCpca set and
 * CpcaEnabled reads. It is a plain static field with no locking.
 */
namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    public class PacketConfig
    {
        static bool m_enabled = true;

        /// <summary>
        /// CPCA通信を行う。
        /// </summary>
        public static void EnableCpca()
        {
            m_enabled = true;
        }

        /// <summary>
        /// CPCA通信を行わない。
        /// </summary>
        public static void DisableCpca()
        {
            m_enabled = false;
        }

        /// <summary>
        /// CPCA通信か否かを判別する。
        /// </summary>
        public static bool CpcaEnabled()
        {
            return m_enabled;
        }
    }
}

/*
 * Thrown by the packet transport when CPCA is disabled or a TCP stream ends early.
 */
namespace Selnevel.PelneNex.Protocol.Cpca.Exception
{
    /// <summary>
    /// CPCAの送受信が完了しなかったことを表します(接続断、不完全なパケット、CPCA無効)。
    /// </summary>
    public class CpcaException : System.Exception
    {
        public CpcaException(string i_message) : base(i_message) { }
    }
}

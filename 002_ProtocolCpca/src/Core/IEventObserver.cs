using System.Net;

namespace Selnevel.PelneNex.Protocol.Cpca.EventListener
{
    /// <summary>
    /// <see cref="UdpEventListener"/> が受信したイベントを受け取ります。
    /// 受信スレッドから呼ばれます。
    /// </summary>
    public interface IEventObserver
    {
        void EventReceived(IPEndPoint i_source, byte[] i_data);
    }
}

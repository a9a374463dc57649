/*
 * Interface for an object that supplies the Stream used for packet reads and writes.
 */
using System.IO;

namespace Selnevel.PelneNex.Protocol.Cpca.Packet
{
    /// <summary>
    /// 送受信に使うストリームを作成します。
    /// </summary>
    interface StreamFactory
    {
        Stream GetStream();
    }
}

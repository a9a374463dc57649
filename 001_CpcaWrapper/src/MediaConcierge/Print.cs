/*
 * Prints a test chart in one of two ways. The internal route maps a CPCA tray ID to a PG tray ID
 * and asks TUIF to start a PG print. The custom route streams a PDF file unchanged over TCP to the
 * engine's raw print port. Neither route shares state, and neither needs a call order. Each
 * returns true on success. A non-zero TUIF reply gives false, and any exception on the raw-port
 * path gives false after it is logged.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace MediaConcierge
{
    /// <summary>
    /// テストチャート印刷 (内部TPG: TUIF の PG / カスタムTPG: PDF を RAW ポートへ送信)
    /// </summary>
    public class Print
    {
        /// <summary>
        /// Standard raw (JetDirect-style) socket printing port; the PDF bytes are sent here with no
        /// protocol wrapper.
        /// </summary>
        private const int RAW_PORT = 9100;

        /// <summary>
        /// 内部TPG印刷: CPCA 給紙段IDを PG 給紙段IDに変換し TUIF の PG プリントを起動する
        /// </summary>
        public bool PrintTestChartUsingTuif(byte inputTrayIDofCPCA, TUIFWrapper.TUIF_PG_PATTERN pattern)
        {
            // Only used to look up the device name that the tray conversion needs.
            CommonFunctions cf = new CommonFunctions();
            InputTrayListViewModel itlvm = new InputTrayListViewModel();

            // The conversion depends on the device name, so the same CPCA tray ID can map to
            // different PG tray IDs on different models.
            ushort inputTrayIDofPG = itlvm.convertCPCAInputTrayIDtoPGID(cf.getDeviceName(), inputTrayIDofCPCA);
            string msg = string.Format("PrintTestChartUsingTuif: CPCA tray {0} -> PG tray {1}, pattern {2}", inputTrayIDofCPCA, inputTrayIDofPG, pattern);
            Console.WriteLine(msg);
            // Logged before sending, so the mapping is recorded even if the print start fails.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, msg);

            TUIFWrapper.TUIFWrapper tuif = new TUIFWrapper.TUIFWrapper();
            // printStartPG reports success as 0; any other return value becomes false.
            return (tuif.printStartPG(inputTrayIDofPG, pattern) == 0);
        }

        /// <summary>
        /// カスタムTPG印刷: PDF ファイルをエンジンの RAW ポート(9100)へそのまま送信する
        /// </summary>
        public bool PrintPdfFileUsingRawPort(string pdfPath)
        {
            try
            {
                CommonFunctions cf = new CommonFunctions();
                // The engine's IP address is read from a configuration file on every call.
                IPAddress engineAddress = cf.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");

                using (TcpClient client = new TcpClient())
                {
                    // Connect throws if the engine is unreachable, and that exception lands in the
                    // catch below.
                    client.Connect(engineAddress, RAW_PORT);
                    using (NetworkStream stream = client.GetStream())
                    using (FileStream fs = File.OpenRead(pdfPath))
                    {
                        // The file is copied as raw bytes, and no reply is read from the engine,
                        // so true only means every byte was written.
                        fs.CopyTo(stream);
                    }
                }
                // Reached only after the stream, the file and the client have been disposed, so
                // the log marks a completed send.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "PrintPdfFileUsingRawPort: " + pdfPath);
                return true;
            }
            catch (Exception e)
            {
                // Any failure ends here, such as a missing PDF, an unreadable address or a refused
                // connection.
                Console.WriteLine(e.Message);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "PrintPdfFileUsingRawPort failed: " + e.Message);
                return false;
            }
        }
    }
}

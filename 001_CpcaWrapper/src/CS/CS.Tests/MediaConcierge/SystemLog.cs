/*
 * Writes timestamped, level-filtered log lines to systemlog.txt through one shared instance. A
 * line is written as plain text, or as hex of shifted UTF-8 bytes when the build mode reports 0.
 * initSystemlog opens the append stream and reads the file size, and writeSystemlog appends under
 * a static lock while tracking that size itself. When a line would pass the limit, the file is
 * moved to systemlogOld.txt and reopened empty. Lines written before initSystemlog or after
 * exitSystemlog are formatted but dropped.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace MediaConcierge
{
    public class SystemLog : IDisposable
    {
        public enum LOG_LEVEL
        {
            CRITICAL = 0,
            LOG,
            INFO,
        }

        public const string SYSTEMLOG_FILE = "systemlog.txt";               // システムログファイル名
        public const string SYSTEMLOG_OLD_FILE = "systemlogOld.txt";        // 旧システムログファイル名

        /// <summary>
        /// Set to 1 only between initSystemlog and exitSystemlog; writeSystemlog checks it, so
        /// lines that arrive while the stream is closed are discarded rather than written.
        /// </summary>
        private int logFileStateFlg = 0;                                    //ログ出力中かを確認する
        private static object writeLock = new object();                     // セマフォ
        public const long MAX_LOG_FILE_SIZE = 10 * 1024 * 1024;             // システムログファイルの最大サイズ
        private const int MAX_LOG_BUF_SIZE = (64 * 1024);                   // 64KB
        private long maxLogFileSize = MAX_LOG_FILE_SIZE;                    // システムログファイルの最大サイズ
        private static FileInfo fileInfo = new FileInfo(SYSTEMLOG_FILE);    // ファイル情報
        /// <summary>
        /// Bytes counted as written so far. It is updated by hand after each write, so the limit
        /// check does not need to read the file's length.
        /// </summary>
        private static long CurrentFileSize = 0;
        private System.IO.StreamWriter syslogStream;                        // ログ書き込み用ストリーム
        private Random cRandom = new Random();                              // ランダム値を取得する
        private LOG_LEVEL currentOutPutLogLevel = LOG_LEVEL.LOG;            // 出力するログレベル

        // UTF-8 BOM size
        private const int UTF8_BOM_SIZE = 3;

        // 暗号化KEYの読み出し位置
        private static int enci_1;
        /// <summary>
        /// The key indexes are static, but MakeEncodeData resets both to 0 before returning, so
        /// each log line is encoded from the start of both keys.
        /// </summary>
        private static int enci_2;

        /// <summary>
        /// ログ暗号化用KEY（プレースホルダ、終端は0x00）
        /// </summary>
        private byte[] noENC_KEY_1 = { 0x01, 0x00 };
        private byte[] noENC_KEY_2 = { 0x01, 0x00 };

        /// <summary>
        /// Created during type initialization. The private constructor only prints, so the file is
        /// not opened until initSystemlog is called.
        /// </summary>
        private static SystemLog singleton = new SystemLog();

        private SystemLog()
        {
            Console.WriteLine("SystemLogインスタンス生成(現在のログレベル({0}))", currentOutPutLogLevel);
        }
     
        /// <summary>
        /// メッセージ出力レベルセット
        /// </summary>
        public void setLogLevel(LOG_LEVEL outputlevel)
        {
            currentOutPutLogLevel = outputlevel;
            Console.WriteLine("ログレベル変更(現在のログレベル({0}))", currentOutPutLogLevel);
        }

        /// <summary>
        /// ログファイルの最大さサイズセット
        /// </summary>
        public void setMaxFileSize(long filesize)
        {
            maxLogFileSize = filesize;
            Console.WriteLine("ログファイル上限サイズ変更(現在の上限サイズ({0}byte))", maxLogFileSize);
        }

        /// <summary>
        /// singletonパターン
        /// </summary>
        public static SystemLog getInstance()
        {
            return singleton;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void initSystemlog()
        {
            // UTF-8、追加書き込みモード、バッファサイズ指定BOMあり
            syslogStream = new StreamWriter(SYSTEMLOG_FILE, true, System.Text.Encoding.GetEncoding("utf-8"), MAX_LOG_BUF_SIZE);

            logFileStateFlg = 1;
            // Refresh is needed because the static FileInfo caches its length from the first read;
            // after a rotation it would otherwise still report the old file's size.
            fileInfo.Refresh();
            CurrentFileSize = fileInfo.Length;

        }

        /// <summary>
        /// システムログ終了（ファイルクローズ）
        /// </summary>
        public void exitSystemlog()
        {
            logFileStateFlg = 0;
            syslogStream.Close();
        }

        /// <summary>
        /// システムログファイル書き込み
        /// </summary>
        /// <param name="outputlevel">ログレベル(CRITICAL:クリティカルの場合　LOG:必要なログ　INFO:開発情報のログ)</param>
        /// <param name="strLog">ログメッセージ</param>
        public void writeSystemlog(LOG_LEVEL outputlevel, string strLog)
        {
            lock (writeLock)        // セマフォを取得して処理を進める
            {
                // Lower enum values are more severe. With the level at LOG (1), CRITICAL (0) and
                // LOG pass, while INFO (2) is skipped.
                if (outputlevel <= currentOutPutLogLevel)
                {
                    String CurrentTime = DateTime.Now.ToString("yyyy/MM/dd/HH:mm:ss.fff");
                    if (outputlevel == LOG_LEVEL.CRITICAL)
                    {
                        CurrentTime += ", [CRIT], ";
                    }
                    else if (outputlevel == LOG_LEVEL.LOG)
                    {
                        CurrentTime += ", [LOG], ";
                    }
                    else
                    {
                        CurrentTime += ", [INFO], ";
                    }
                    CurrentTime += strLog;

                    if (logFileStateFlg == 1)
                    {
                        string strWrite;
                        CommonFunctionsDebug debugcmnfn = new CommonFunctionsDebug();
                        // When GetBuildMode returns 0, the line body is written as hex of the
                        // shifted bytes; any other value writes readable text. The trailing
                        // newline stays plain in both cases.
                        if (debugcmnfn.GetBuildMode() == 0)
                        {
                            strWrite = ToHexString(MakeEncodeData(CurrentTime)) + Environment.NewLine;
                        }
                        else
                        {
                            strWrite = CurrentTime + Environment.NewLine;
                        }

                        // An empty file gets a UTF-8 BOM from the stream on its first write, so
                        // its 3 bytes are counted up front.
                        if( CurrentFileSize == 0 ){ CurrentFileSize += UTF8_BOM_SIZE; }

                        // With the default limit of 10,485,760, a tracked size of 10,485,700 plus
                        // an 80-character line gives 10,485,780. That is over the limit, so the
                        // file is rotated first and the line goes into the new file.
                        if (CurrentFileSize + strWrite.Length > maxLogFileSize)         // ログファイルサイズ上限を超える場合
                        {
                            exitSystemlog();                                            // ログ記録ストリームをクローズ
                            // Copying with overwrite and then deleting replaces any earlier
                            // systemlogOld.txt, so only one previous file is kept.
                            File.Copy(SYSTEMLOG_FILE, SYSTEMLOG_OLD_FILE, true);
                            File.Delete(SYSTEMLOG_FILE);
                            initSystemlog();                                            // ログ記録ストリーム再生成
                        }
                        syslogStream.Write(strWrite);                                   // ログ書き込み
                        CurrentFileSize += strWrite.Length;
                    }
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                syslogStream.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Adds the current byte of each key to every UTF-8 byte, wrapping on byte overflow. Each
        /// key index returns to 0 when it reaches the 0x00 terminator. This is checked before the
        /// byte is read, so the terminator itself is never added.
        /// </summary>
        byte[] MakeEncodeData(string plain_str)
        {
            int index;

            byte[] plainStrByteData = System.Text.Encoding.UTF8.GetBytes(plain_str);
            byte[] encData = new byte[plainStrByteData.Length];

            for (index = 0; index < plainStrByteData.Length; index++)
            {
                //終端文字が0x00と定めているため、終端文字に達したら先頭に戻る
                if (noENC_KEY_1[enci_1] == 0x00)
                {
                    enci_1 = 0;
                }
                if (noENC_KEY_2[enci_2] == 0x00)
                {
                    enci_2 = 0;
                }

                encData[index] = (byte)(plainStrByteData[index] + noENC_KEY_1[enci_1] + noENC_KEY_2[enci_2]);

                enci_1++;
                enci_2++;
            }
            enci_1 = 0;
            enci_2 = 0;

            return encData;
        }


        /// <summary>
        /// Renders each byte as two lowercase hex digits, padding values below 0x10 with a leading
        /// 0. For example, 0x0A becomes "0a" and 0xFF becomes "ff", so the text is twice the byte
        /// count.
        /// </summary>
        public static string ToHexString(byte[] bytes)
        {
            StringBuilder hexString = new StringBuilder(bytes.Length * 2);

            foreach (byte b in bytes)
            {
                if (b < 0x10) hexString.Append('0');
                hexString.Append(Convert.ToString(b, 16));
            }

          return hexString.ToString();

        }
    }
}

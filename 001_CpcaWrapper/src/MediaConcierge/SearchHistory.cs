/*
 * Keeps history as a UTF-8 text file with one entry per line, newest first. Reading a missing file
 * gives an empty list. Writing replaces the whole file, so read, modify and write back is the
 * expected cycle.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MediaConcierge
{
    /// <summary>
    /// 履歴ファイル（1行1件、先頭が最新）の読み書き
    /// </summary>
    public class SearchHistory
    {
        /// <summary>
        /// 履歴ファイルを読み込む（ファイルが無い場合は空のリスト）
        /// </summary>
        /// <param name="fileName">履歴ファイル名</param>
        /// <returns>履歴のリスト</returns>
        public List<string> readHistoryDataFromFile(string fileName)
        {
            List<string> historyData = new List<string>();
            if (File.Exists(fileName))
            {
                // ReadAllLines splits on CR, LF or CRLF, and a UTF-8 byte order mark written by
                // the write method is not returned as text.
                foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
                {
                    // Empty lines are dropped but whitespace-only lines are kept, so writing ["a",
                    // "", "b"] reads back as ["a", "b"].
                    if (line.Length != 0)
                    {
                        historyData.Add(line);
                    }
                }
            }
            return historyData;
        }

        /// <summary>
        /// 履歴ファイルに書き込む
        /// </summary>
        /// <param name="fileName">履歴ファイル名</param>
        /// <param name="historyData">履歴のリスト</param>
        public void writeHistoryDataToFile(string fileName, List<string> historyData)
        {
            // Overwrites any existing file and keeps list order, so the caller must already have
            // placed the newest entry first.
            File.WriteAllLines(fileName, historyData, Encoding.UTF8);
        }
    }
}

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// デバッグ用の共通関数
    /// </summary>
    public class CommonFunctionsDebug
    {
        /// <summary>
        /// 画面領域リストの出力先（デバッグビルドのみ出力）
        /// </summary>
        private const string RYOUIKI_LIST_FILE = "RyouikiList.csv";

        /// <summary>
        /// ビルドモードを返す
        /// </summary>
        /// <returns>0:リリースビルド 1:デバッグビルド</returns>
        public int GetBuildMode()
        {
#if DEBUG
            return 1;
#else
            return 0;
#endif
        }

        /// <summary>
        /// 画面領域リストに画面名を出力する（デバッグビルドのみ）
        /// </summary>
        /// <param name="form">対象の画面</param>
        public void OutputRyouikiListItemName(Control form)
        {
            if (GetBuildMode() == 0)
            {
                return;
            }
            WriteRyouikiList(string.Format("[{0}],{1},{2},{3}", form.Name, form.Text, form.Width, form.Height));
        }

        /// <summary>
        /// 画面領域リストにコントロールの領域情報を出力する（デバッグビルドのみ）
        /// </summary>
        /// <param name="control">対象のコントロール</param>
        public void OutputRyouikiListItemData(Control control)
        {
            if (GetBuildMode() == 0)
            {
                return;
            }
            WriteRyouikiList(string.Format("{0},{1},{2},{3},{4},{5},{6},\"{7}\"",
                control.Name, control.GetType().Name, control.Left, control.Top, control.Width, control.Height,
                control.Font.Name, control.Text.Replace("\"", "\"\"")));
        }

        private void WriteRyouikiList(string line)
        {
            File.AppendAllText(RYOUIKI_LIST_FILE, line + Environment.NewLine, Encoding.UTF8);
        }
    }
}

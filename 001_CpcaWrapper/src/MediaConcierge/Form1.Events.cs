/*
 * Extends the main form's event wiring. The name and attribute labels on each of the sixteen tray
 * buttons get the same drag and mouse handlers as the button itself. The link-down task hands its
 * cancellation token to a polling check, and the message list drops any row the mouse selects.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MediaConcierge
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 給紙段ボタン上のラベル（用紙名、用紙属性）にもボタンと同じイベントを設定する
        /// （ハンドラ側はラベルの場合に親のDeckButtonを取得する）
        /// </summary>
        private void Init_SetEventForInputTrayButton()
        {
            // The numbers in these names are tray IDs from Constants.TrayIdList. A button left out
            // of this array gets no label handlers, so clicks and drops on its labels are not
            // handled.
            DeckButton[] deckButtons = new DeckButton[] {
                inputTrayButton141, inputTrayButton142, inputTrayButton161, inputTrayButton162,
                inputTrayButton163, inputTrayButton164, inputTrayButton165, inputTrayButton166,
                inputTrayButton194, inputTrayButton196, inputTrayButton197, inputTrayButton7,
                inputTrayButton101, inputTrayButton102, inputTrayButton103, inputTrayButton212 };

            foreach (DeckButton deckButton in deckButtons)
            {
                // Each label covers part of the button's face, so mouse events landing on it go to
                // the label rather than the button unless both carry the same handlers.
                foreach (Label label in new Label[] { deckButton.label_name, deckButton.label_attribute })
                {
                    label.DragDrop += new DragEventHandler(this.inputTrayButton_DragDrop);
                    label.DragEnter += new DragEventHandler(this.inputTrayButton_DragEnter);
                    label.MouseClick += new MouseEventHandler(this.inputTrayButton_MouseClick);
                    label.MouseDown += new MouseEventHandler(this.inputTrayButton_MouseDown);
                    label.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
                    label.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
                    label.MouseMove += new MouseEventHandler(this.inputTrayButton_MouseMove);
                    label.MouseUp += new MouseEventHandler(this.inputTrayButton_MouseUp);
                }
            }
        }

        /// <summary>
        /// LinkDown検知タスク（サーバーIPを持つNICがDownになったらエンジンOFF画面を表示する）
        /// </summary>
        /// <param name="token">キャンセルトークン</param>
        private Task<bool> NetworkChange_NetworkAvailabilityChanged(CancellationToken token)
        {
            // The token is passed on unchanged, and the polling check's task is returned as this
            // task's result.
            return CheckLinkDownPolling(token);
        }

        /// <summary>
        /// メッセージリストは表示専用のため、マウス操作による行の選択を解除する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void MessageListBox_MouseDown_Move(object sender, MouseEventArgs e)
        {
            // Clearing here on each mouse event keeps the list without a selected row.
            messageListBox.ClearSelected();
        }
    }
}

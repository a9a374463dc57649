/*
 * Builds and shows a modal Windows Forms dialog in place of MessageBox, labelling its buttons with
 * caller-supplied text. Show gets a form from CreateForm, which lays out an optional system icon,
 * a word-wrapped label and a right-aligned row of buttons taken from GetButtons. Each button
 * carries a DialogResult that closes the dialog and becomes Show's return value. Labels are fixed
 * per instance, and a null or empty label falls back to the English default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// ボタンの文言を変更できるメッセージボックス
    /// (MessageBoxのボタン文言はOSの言語になるため、アプリの表示言語の文言を使用する)
    /// </summary>
    public class ButtonTextCustomizableMessageBox
    {
        /// <summary>
        /// Set once in the constructor and read on every Show, so one instance can show many
        /// dialogs with the same labels.
        /// </summary>
        private string okText;      // 「OK」ボタンの文言
        private string cancelText;  // 「キャンセル」ボタンの文言
        private string yesText;     // 「はい」ボタンの文言
        private string noText;      // 「いいえ」ボタンの文言

        /// <summary>
        /// コンストラクタ(使用しないボタンの文言はnull)
        /// </summary>
        /// <param name="ok">OKボタンの文言</param>
        /// <param name="cancel">キャンセルボタンの文言</param>
        /// <param name="yes">はいボタンの文言</param>
        /// <param name="no">いいえボタンの文言</param>
        public ButtonTextCustomizableMessageBox(string ok, string cancel = null, string yes = null, string no = null)
        {
            okText = ok;
            cancelText = cancel;
            yesText = yes;
            noText = no;
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A null owner makes the other overload call ShowDialog without an owner.
            return Show(text, caption, buttons, icon, null);
        }

        /// <summary>
        /// メッセージボックスをオーナーを指定して表示する
        /// </summary>
        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, IWin32Window owner)
        {
            // The using block disposes the form after ShowDialog returns; the result is taken
            // before disposal.
            using (Form form = CreateForm(text, caption, buttons, icon))
            {
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// ボタン種別に応じた(文言, 結果)の一覧
        /// </summary>
        private Tuple<string, DialogResult>[] GetButtons(MessageBoxButtons buttons)
        {
            // Array order is the left-to-right order on screen; MessageBoxButtons.OK and any
            // unlisted value fall to the single OK button.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { Btn(okText, "OK", DialogResult.OK), Btn(cancelText, "Cancel", DialogResult.Cancel) };
                case MessageBoxButtons.YesNo:
                    return new[] { Btn(yesText, "Yes", DialogResult.Yes), Btn(noText, "No", DialogResult.No) };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { Btn(yesText, "Yes", DialogResult.Yes), Btn(noText, "No", DialogResult.No), Btn(cancelText, "Cancel", DialogResult.Cancel) };
                case MessageBoxButtons.RetryCancel:
                    // Retry reuses okText and Ignore reuses cancelText; Abort always shows its
                    // default label because null is passed.
                    return new[] { Btn(okText, "Retry", DialogResult.Retry), Btn(cancelText, "Cancel", DialogResult.Cancel) };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { Btn(null, "Abort", DialogResult.Abort), Btn(okText, "Retry", DialogResult.Retry), Btn(cancelText, "Ignore", DialogResult.Ignore) };
                default:
                    return new[] { Btn(okText, "OK", DialogResult.OK) };
            }
        }

        private static Tuple<string, DialogResult> Btn(string text, string defaultText, DialogResult result)
        {
            // Example: Btn(null, "Cancel", Cancel) and Btn("", "Cancel", Cancel) both give
            // ("Cancel", Cancel).
            return Tuple.Create(string.IsNullOrEmpty(text) ? defaultText : text, result);
        }

        /// <summary>
        /// Any value not listed, such as None, returns null; CreateForm then adds no picture and
        /// starts the text at x = 12.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;            // = Hand, Stop
                case MessageBoxIcon.Warning: return SystemIcons.Warning;        // = Exclamation
                case MessageBoxIcon.Information: return SystemIcons.Information; // = Asterisk
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }

        /// <summary>
        /// メッセージボックス画面を生成する
        /// </summary>
        private Form CreateForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form form = new Form();
            form.Text = caption ?? "";
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            // Layout numbers below are in 96-DPI pixels; Dpi scaling resizes them by screen DPI
            // over 96 when the form is shown.
            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.AutoScaleDimensions = new SizeF(96F, 96F);

            // The font family follows the current UI culture through getFormFont, keeping the
            // default font's size and style.
            CommonFunctions cf = new CommonFunctions();
            form.Font = cf.getFormFont(Control.DefaultFont);

            int left = 12;
            Icon ico = GetIcon(icon);
            if (ico != null)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Image = ico.ToBitmap();
                pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
                pictureBox.Location = new Point(12, 16);
                form.Controls.Add(pictureBox);
                // Text starts 12 px right of the icon; a 32 px icon puts it at x = 56.
                left = 12 + ico.Width + 12;
            }

            Label label = new Label();
            label.Text = text ?? "";
            label.Location = new Point(left, 20);
            form.Controls.Add(label);
            // wrapped at 420 px; measured with the same wrapping rule the label draws with
            Size textSize = TextRenderer.MeasureText(label.Text, label.Font, new Size(420, 0), TextFormatFlags.WordBreak);
            // The label is sized to the measured text plus 4 px on each axis.
            label.Size = new Size(textSize.Width + 4, textSize.Height + 4);

            Tuple<string, DialogResult>[] buttonDefs = GetButtons(buttons);
            int buttonWidth = 90;
            // Each button takes 90 px plus a 6 px gap; two buttons need 192 px.
            int buttonsWidth = buttonDefs.Length * (buttonWidth + 6);
            // Width is the larger of text extent plus 16 px and button row plus 24 px, floored at
            // 240; with two buttons and short text 240 wins.
            int clientWidth = Math.Max(left + textSize.Width + 16, buttonsWidth + 24);
            clientWidth = Math.Max(clientWidth, 240);
            // Buttons sit 20 px below whichever ends lower, text or icon: 15 px text with a 32 px
            // icon gives max(35, 48) + 20 = 68.
            int buttonTop = Math.Max(20 + textSize.Height, ico != null ? 16 + ico.Height : 0) + 20;

            // The row is right-aligned: with width 240 and two buttons, x starts at 42, the second
            // button at 138, and the last ends 12 px from the right edge.
            int x = clientWidth - buttonsWidth - 6;
            foreach (Tuple<string, DialogResult> def in buttonDefs)
            {
                Button button = new Button();
                button.Text = def.Item1;
                button.DialogResult = def.Item2;
                button.Size = new Size(buttonWidth, 26);
                button.Location = new Point(x, buttonTop);
                button.UseVisualStyleBackColor = true;
                form.Controls.Add(button);
                x += buttonWidth + 6;
                // The first button in GetButtons order (OK, Yes or Retry) becomes the Enter
                // default.
                if (form.AcceptButton == null)
                {
                    form.AcceptButton = button;
                }
                // The last match wins: in YesNoCancel, No is set first and Cancel replaces it. A
                // single button is both accept and cancel, so Esc closes it. AbortRetryIgnore has
                // no match, so no CancelButton is set.
                if (def.Item2 == DialogResult.Cancel || def.Item2 == DialogResult.No || buttonDefs.Length == 1)
                {
                    form.CancelButton = button;
                }
            }
            // Height is button top plus the 26 px button plus a 12 px margin; a top of 68 gives
            // 106.
            form.ClientSize = new Size(clientWidth, buttonTop + 26 + 12);
            return form;
        }
    }
}

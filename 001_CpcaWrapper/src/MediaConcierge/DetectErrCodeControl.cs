/*
 * Shows one label inside a user control. After the designer layout builds the label, its
 * design-time text is replaced by a message looked up by ID, and the control's font is set by a
 * font helper from the default control font.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// エンジンが検知した用紙の異常をユーザに通知する、状態等の画面の表示処理を制御するクラスです。 
    /// </summary>
    public class DetectErrCodeControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label engineErrCodeLabel;

        public DetectErrCodeControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the label it writes to is created there.
            InitContName();

            //フォント特殊対応
            CommonFunctions cmf = new CommonFunctions();
            Font UIS_Font = cmf.getFormFont(Control.DefaultFont);
            this.Font = UIS_Font;
            Control[] arrControlAll=cmf.GetAllControls(this);

            CommonFunctionsDebug cfd = new CommonFunctionsDebug();
        }

        /// <summary>
        /// プロパティ画面の文言を実際に表示する文言に変更する処理を行います
        /// </summary>
        private void InitContName()
        {
            CommonFunctions cc = new CommonFunctions();

            // The designer's literal text is overwritten here, so the shown wording comes only
            // from the message lookup.
            engineErrCodeLabel.Text = cc.GetMessageFromMessage_ID("MCT_STT_ERRPRINTER_MS");

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.engineErrCodeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // engineErrCodeLabel
            // 
            this.engineErrCodeLabel.Location = new System.Drawing.Point(89, 75);
            this.engineErrCodeLabel.Name = "engineErrCodeLabel";
            this.engineErrCodeLabel.Size = new System.Drawing.Size(660, 20);
            this.engineErrCodeLabel.TabIndex = 0;
            this.engineErrCodeLabel.Text = "プリンターの状態を確認してください";
            // 
            // DetectErrCodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.engineErrCodeLabel);
            this.Name = "DetectErrCodeControl";
            this.Size = new System.Drawing.Size(866, 542);
            this.ResumeLayout(false);

        }
    }
}

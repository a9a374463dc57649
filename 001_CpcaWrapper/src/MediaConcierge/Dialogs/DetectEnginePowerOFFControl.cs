/*
 * Shows a single label telling the user the printer power is off. The label text is loaded by
 * message ID. The constructor then replaces the font of the control and of every child control
 * with one font derived from Control.DefaultFont through CommonFunctions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// プリンターの電源がOFFになったことをユーザに通知する画面の表示処理を制御するクラスです。
    /// </summary>
    public class DetectEnginePowerOFFControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label enginePowerOffLabel;

        public DetectEnginePowerOFFControl()
        {
            InitializeComponent();
            // Runs before the font loop, so the label already exists and already has its final
            // text when the font is replaced.
            InitContName();

            //フォント特殊対応
            CommonFunctions cmf = new CommonFunctions();
            // Computed once and shared by the control and all of its children.
            Font UIS_Font = cmf.getFormFont(Control.DefaultFont);
            this.Font = UIS_Font;
            foreach (Control c in cmf.GetAllControls(this))
            {
                // Entries are null-checked before their font is set.
                if (c != null)
                {
                    c.Font = UIS_Font;
                }
            }
        }

        /// <summary>
        /// プロパティ画面の文言を実際に表示する文言に変更する処理を行います
        /// </summary>
        private void InitContName()
        {
            CommonFunctions cc = new CommonFunctions();

            enginePowerOffLabel.Text = cc.GetMessageFromMessage_ID("MCT_STT_SWOFFPRINTER_MS");
            enginePowerOffLabel.Tag = "MCT_STT_SWOFFPRINTER_MS";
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
            this.enginePowerOffLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // enginePowerOffLabel
            // 
            this.enginePowerOffLabel.Location = new System.Drawing.Point(89, 75);
            this.enginePowerOffLabel.Name = "enginePowerOffLabel";
            this.enginePowerOffLabel.Size = new System.Drawing.Size(660, 20);
            this.enginePowerOffLabel.TabIndex = 0;
            this.enginePowerOffLabel.Text = "プリンターの電源が切れています";
            // 
            // DetectEnginePowerOFFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.enginePowerOffLabel);
            this.Name = "DetectEnginePowerOFFControl";
            this.Size = new System.Drawing.Size(866, 542);
            this.ResumeLayout(false);

        }
    }
}

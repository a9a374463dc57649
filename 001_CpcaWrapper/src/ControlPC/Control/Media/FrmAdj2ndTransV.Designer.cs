using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 調整:2次転写電圧画面の設定
    /// </summary>
    public partial class FrmAdj2ndTransV
    {
        #region アドレス&メイン関連
        private System.ComponentModel.IContainer components;

        #endregion

	#region デザイナー操作
       
        /// <summary>
        /// 画面の各コントロールを作成して配置します。
        /// </summary>
        private void InitializeComponent()
        {
            this.frontLabelRange = new System.Windows.Forms.Label();
            this.frontButtonUp = new System.Windows.Forms.Button();
            this.frontTextBox = new System.Windows.Forms.TextBox();
            this.frontButtonDown = new System.Windows.Forms.Button();
            this.chartPrintButton = new System.Windows.Forms.Button();
            this.backLabelRange = new System.Windows.Forms.Label();
            this.backButtonUp = new System.Windows.Forms.Button();
            this.backButtonDown = new System.Windows.Forms.Button();
            this.backTextBox = new System.Windows.Forms.TextBox();
            this.backLabel = new System.Windows.Forms.Label();
            this.frontLabel = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.helpButton = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(17, 419);
            this.groupBox2.Size = new System.Drawing.Size(720, 150);
            this.groupBox2.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBox1.Location = new System.Drawing.Point(263, 362);
            this.comboBox1.Size = new System.Drawing.Size(439, 23);
            this.comboBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(263, 388);
            this.textBox1.Size = new System.Drawing.Size(321, 19);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(602, 388);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(17, 391);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(17, 362);
            this.label9.Visible = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(321, 20);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(416, 229);
            this.applyButton.TabIndex = 9;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(204, 229);
            this.okButton.TabIndex = 7;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(310, 229);
            this.cancelButton.TabIndex = 8;
            // 
            // frontLabelRange
            // 
            this.frontLabelRange.Location = new System.Drawing.Point(157, 122);
            this.frontLabelRange.Name = "frontLabelRange";
            this.frontLabelRange.Size = new System.Drawing.Size(176, 20);
            this.frontLabelRange.TabIndex = 22;
            this.frontLabelRange.Text = "(-20～+20)";
            this.frontLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frontButtonUp
            // 
            this.frontButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.frontButtonUp.Location = new System.Drawing.Point(115, 118);
            this.frontButtonUp.Name = "frontButtonUp";
            this.frontButtonUp.Size = new System.Drawing.Size(36, 28);
            this.frontButtonUp.TabIndex = 3;
            this.frontButtonUp.Text = "＋";
            this.frontButtonUp.UseVisualStyleBackColor = true;
            this.frontButtonUp.Click += new System.EventHandler(this.FrontButtonUp_Click);
            // 
            // frontTextBox
            // 
            this.frontTextBox.Location = new System.Drawing.Point(14, 121);
            this.frontTextBox.MaxLength = 3;
            this.frontTextBox.Name = "frontTextBox";
            this.frontTextBox.Size = new System.Drawing.Size(50, 19);
            this.frontTextBox.TabIndex = 1;
            this.frontTextBox.KeyPress += new KeyPressEventHandler(FrontTextBox_KeyPress);
            this.frontTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.FrontTextBox_Validating);
            // 
            // frontButtonDown
            // 
            this.frontButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.frontButtonDown.Location = new System.Drawing.Point(73, 118);
            this.frontButtonDown.Name = "frontButtonDown";
            this.frontButtonDown.Size = new System.Drawing.Size(36, 28);
            this.frontButtonDown.TabIndex = 2;
            this.frontButtonDown.Text = "－";
            this.frontButtonDown.UseVisualStyleBackColor = true;
            this.frontButtonDown.Click += new System.EventHandler(this.FrontButtonDown_Click);
            // 
            // chartPrintButton
            // 
            this.chartPrintButton.Location = new System.Drawing.Point(368, 7);
            this.chartPrintButton.Name = "chartPrintButton";
            this.chartPrintButton.Size = new System.Drawing.Size(120, 23);
            this.chartPrintButton.TabIndex = 0;
            this.chartPrintButton.Text = "チャート印刷...";
            this.chartPrintButton.UseVisualStyleBackColor = true;
            this.chartPrintButton.Visible = false;
            this.chartPrintButton.Click += new System.EventHandler(this.ChartPrintButton_Click);
            // 
            // backLabelRange
            // 
            this.backLabelRange.Location = new System.Drawing.Point(157, 182);
            this.backLabelRange.Name = "backLabelRange";
            this.backLabelRange.Size = new System.Drawing.Size(176, 20);
            this.backLabelRange.TabIndex = 23;
            this.backLabelRange.Text = "(-20～+20)";
            this.backLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backButtonUp
            // 
            this.backButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backButtonUp.Location = new System.Drawing.Point(115, 178);
            this.backButtonUp.Name = "backButtonUp";
            this.backButtonUp.Size = new System.Drawing.Size(36, 28);
            this.backButtonUp.TabIndex = 6;
            this.backButtonUp.Text = "＋";
            this.backButtonUp.UseVisualStyleBackColor = true;
            this.backButtonUp.Click += new System.EventHandler(this.BackButtonUp_Click);
            // 
            // backButtonDown
            // 
            this.backButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backButtonDown.Location = new System.Drawing.Point(73, 178);
            this.backButtonDown.Name = "backButtonDown";
            this.backButtonDown.Size = new System.Drawing.Size(36, 28);
            this.backButtonDown.TabIndex = 5;
            this.backButtonDown.Text = "－";
            this.backButtonDown.UseVisualStyleBackColor = true;
            this.backButtonDown.Click += new System.EventHandler(this.BackButtonDown_Click);
            // 
            // backTextBox
            // 
            this.backTextBox.Location = new System.Drawing.Point(14, 181);
            this.backTextBox.MaxLength = 3;
            this.backTextBox.Name = "backTextBox";
            this.backTextBox.Size = new System.Drawing.Size(50, 19);
            this.backTextBox.TabIndex = 4;
            this.backTextBox.Text = "15";
            this.backTextBox.KeyPress += new KeyPressEventHandler(BackTextBox_KeyPress);
            this.backTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.BackTextBox_Validating);
            // 
            // backLabel
            // 
            this.backLabel.Location = new System.Drawing.Point(12, 157);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(475, 20);
            this.backLabel.TabIndex = 17;
            this.backLabel.Text = "ウラ面：";
            this.backLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frontLabel
            // 
            this.frontLabel.Location = new System.Drawing.Point(12, 97);
            this.frontLabel.Name = "frontLabel";
            this.frontLabel.Size = new System.Drawing.Size(475, 20);
            this.frontLabel.TabIndex = 15;
            this.frontLabel.Text = "オモテ面：";
            this.frontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(347, 85);
            this.labelInfo.TabIndex = 13;
            this.labelInfo.Text = "ここに説明文が入ります。5行分を確保しています。";
            // 
            // helpButton
            // 
            this.helpButton.BackColor = System.Drawing.Color.Transparent;
            this.helpButton.BackgroundImage = global::MediaConcierge.Properties.Resources.help;
            this.helpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.helpButton.FlatAppearance.BorderSize = 0;
            this.helpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(212)))), ((int)(((byte)(233)))));
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.helpButton.Location = new System.Drawing.Point(495, 6);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(24, 24);
            this.helpButton.TabIndex = 10;
            this.helpButton.UseVisualStyleBackColor = false;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // FrmAdj2ndTransV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(527, 264);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.frontLabelRange);
            this.Controls.Add(this.frontButtonUp);
            this.Controls.Add(this.frontTextBox);
            this.Controls.Add(this.frontButtonDown);
            this.Controls.Add(this.chartPrintButton);
            this.Controls.Add(this.backLabelRange);
            this.Controls.Add(this.backButtonUp);
            this.Controls.Add(this.backButtonDown);
            this.Controls.Add(this.backTextBox);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.frontLabel);
            this.Controls.Add(this.labelInfo);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FrmAdj2ndTransV";
            this.Text = "二次転写電圧";
            this.Load += new System.EventHandler(this.FrmAdj2ndTransV_Load);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.frontLabel, 0);
            this.Controls.SetChildIndex(this.backLabel, 0);
            this.Controls.SetChildIndex(this.backTextBox, 0);
            this.Controls.SetChildIndex(this.backButtonDown, 0);
            this.Controls.SetChildIndex(this.backButtonUp, 0);
            this.Controls.SetChildIndex(this.backLabelRange, 0);
            this.Controls.SetChildIndex(this.chartPrintButton, 0);
            this.Controls.SetChildIndex(this.frontButtonDown, 0);
            this.Controls.SetChildIndex(this.frontTextBox, 0);
            this.Controls.SetChildIndex(this.frontButtonUp, 0);
            this.Controls.SetChildIndex(this.frontLabelRange, 0);
            this.Controls.SetChildIndex(this.helpButton, 0);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button chartPrintButton;
        private bool isInputTrayIsFixed;
        private int dataFlowKind;
        private Label frontLabelRange;
        private Button frontButtonUp;
        private TextBox frontTextBox;
        private Button frontButtonDown;
        private Label backLabelRange;
        private Button backButtonUp;
        private Button backButtonDown;
        private TextBox backTextBox;
        private Label backLabel;
        private Label frontLabel;
        private Label labelInfo;
        private Button helpButton;

        #endregion
        
    }
}

namespace MediaConcierge
{
    public partial class FrmAdjPickUpAir
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label pickUpAirLabelRange;
        private System.Windows.Forms.Button pickUpAirButtonUp;
        private System.Windows.Forms.TextBox pickUpAirTextBox;
        private System.Windows.Forms.Button pickUpAirButtonDown;
        private System.Windows.Forms.Label separateLabelRange;
        private System.Windows.Forms.Button separateButtonUp;
        private System.Windows.Forms.Button separateButtonDown;
        private System.Windows.Forms.TextBox separateTextBox;
        private System.Windows.Forms.Label separateLabel;
        private System.Windows.Forms.Label pickUpAirLabel;
        private System.Windows.Forms.Label labelInfo;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの 
        /// 内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pickUpAirLabelRange = new System.Windows.Forms.Label();
            this.pickUpAirButtonUp = new System.Windows.Forms.Button();
            this.pickUpAirTextBox = new System.Windows.Forms.TextBox();
            this.pickUpAirButtonDown = new System.Windows.Forms.Button();
            this.separateLabelRange = new System.Windows.Forms.Label();
            this.separateButtonUp = new System.Windows.Forms.Button();
            this.separateButtonDown = new System.Windows.Forms.Button();
            this.separateTextBox = new System.Windows.Forms.TextBox();
            this.separateLabel = new System.Windows.Forms.Label();
            this.pickUpAirLabel = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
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
            this.applyButton.Location = new System.Drawing.Point(416, 246);
            this.applyButton.TabIndex = 9;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(204, 246);
            this.okButton.TabIndex = 7;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(310, 246);
            this.cancelButton.TabIndex = 8;
            // 
            // pickUpAirLabelRange
            // 
            this.pickUpAirLabelRange.Location = new System.Drawing.Point(157, 139);
            this.pickUpAirLabelRange.Name = "pickUpAirLabelRange";
            this.pickUpAirLabelRange.Size = new System.Drawing.Size(176, 20);
            this.pickUpAirLabelRange.TabIndex = 10;
            this.pickUpAirLabelRange.Text = "(-5～+5)";
            this.pickUpAirLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pickUpAirButtonUp
            // 
            this.pickUpAirButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pickUpAirButtonUp.Location = new System.Drawing.Point(115, 135);
            this.pickUpAirButtonUp.Name = "pickUpAirButtonUp";
            this.pickUpAirButtonUp.Size = new System.Drawing.Size(36, 28);
            this.pickUpAirButtonUp.TabIndex = 3;
            this.pickUpAirButtonUp.Text = "＋";
            this.pickUpAirButtonUp.UseVisualStyleBackColor = true;
            this.pickUpAirButtonUp.Click += new System.EventHandler(this.PickUpAirButtonUp_Click);
            // 
            // pickUpAirTextBox
            // 
            this.pickUpAirTextBox.Location = new System.Drawing.Point(14, 138);
            this.pickUpAirTextBox.MaxLength = 2;
            this.pickUpAirTextBox.Name = "pickUpAirTextBox";
            this.pickUpAirTextBox.Size = new System.Drawing.Size(50, 19);
            this.pickUpAirTextBox.TabIndex = 1;
            this.pickUpAirTextBox.Text = "0";
            this.pickUpAirTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PickUpAirTextBox_KeyPress);
            this.pickUpAirTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PickUpAirTextBox_Validating);
            // 
            // pickUpAirButtonDown
            // 
            this.pickUpAirButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pickUpAirButtonDown.Location = new System.Drawing.Point(73, 135);
            this.pickUpAirButtonDown.Name = "pickUpAirButtonDown";
            this.pickUpAirButtonDown.Size = new System.Drawing.Size(36, 28);
            this.pickUpAirButtonDown.TabIndex = 2;
            this.pickUpAirButtonDown.Text = "－";
            this.pickUpAirButtonDown.UseVisualStyleBackColor = true;
            this.pickUpAirButtonDown.Click += new System.EventHandler(this.PickUpAirButtonDown_Click);
            // 
            // separateLabelRange
            // 
            this.separateLabelRange.Location = new System.Drawing.Point(157, 199);
            this.separateLabelRange.Name = "separateLabelRange";
            this.separateLabelRange.Size = new System.Drawing.Size(176, 20);
            this.separateLabelRange.TabIndex = 11;
            this.separateLabelRange.Text = "(-5～+5)";
            this.separateLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // separateButtonUp
            // 
            this.separateButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.separateButtonUp.Location = new System.Drawing.Point(115, 195);
            this.separateButtonUp.Name = "separateButtonUp";
            this.separateButtonUp.Size = new System.Drawing.Size(36, 28);
            this.separateButtonUp.TabIndex = 6;
            this.separateButtonUp.Text = "＋";
            this.separateButtonUp.UseVisualStyleBackColor = true;
            this.separateButtonUp.Click += new System.EventHandler(this.SeparateButtonUp_Click);
            // 
            // separateButtonDown
            // 
            this.separateButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.separateButtonDown.Location = new System.Drawing.Point(73, 195);
            this.separateButtonDown.Name = "separateButtonDown";
            this.separateButtonDown.Size = new System.Drawing.Size(36, 28);
            this.separateButtonDown.TabIndex = 5;
            this.separateButtonDown.Text = "－";
            this.separateButtonDown.UseVisualStyleBackColor = true;
            this.separateButtonDown.Click += new System.EventHandler(this.SeparateButtonDown_Click);
            // 
            // separateTextBox
            // 
            this.separateTextBox.Location = new System.Drawing.Point(14, 198);
            this.separateTextBox.MaxLength = 2;
            this.separateTextBox.Name = "separateTextBox";
            this.separateTextBox.Size = new System.Drawing.Size(50, 19);
            this.separateTextBox.TabIndex = 4;
            this.separateTextBox.Text = "0";
            this.separateTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SeparateTextBox_KeyPress);
            this.separateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.SeparateTextBox_Validating);
            // 
            // separateLabel
            // 
            this.separateLabel.Location = new System.Drawing.Point(12, 174);
            this.separateLabel.Name = "separateLabel";
            this.separateLabel.Size = new System.Drawing.Size(475, 20);
            this.separateLabel.TabIndex = 2;
            this.separateLabel.Text = "分離ファン：";
            this.separateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pickUpAirLabel
            // 
            this.pickUpAirLabel.Location = new System.Drawing.Point(12, 114);
            this.pickUpAirLabel.Name = "pickUpAirLabel";
            this.pickUpAirLabel.Size = new System.Drawing.Size(475, 20);
            this.pickUpAirLabel.TabIndex = 1;
            this.pickUpAirLabel.Text = "さばきファン：";
            this.pickUpAirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(470, 75);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "ここに説明文が入ります。5行分を確保しています。";
            // 
            // FrmAdjPickUpAir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(527, 280);
            this.Controls.Add(this.pickUpAirLabelRange);
            this.Controls.Add(this.pickUpAirButtonUp);
            this.Controls.Add(this.pickUpAirTextBox);
            this.Controls.Add(this.pickUpAirButtonDown);
            this.Controls.Add(this.separateLabelRange);
            this.Controls.Add(this.separateButtonUp);
            this.Controls.Add(this.separateButtonDown);
            this.Controls.Add(this.separateTextBox);
            this.Controls.Add(this.separateLabel);
            this.Controls.Add(this.pickUpAirLabel);
            this.Controls.Add(this.labelInfo);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FrmAdjPickUpAir";
            this.Text = "風量調整";
            this.Load += new System.EventHandler(this.FrmAdjPickUpAir_Load);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.pickUpAirLabel, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.separateLabel, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.separateTextBox, 0);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.separateButtonDown, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.separateButtonUp, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.separateLabelRange, 0);
            this.Controls.SetChildIndex(this.pickUpAirButtonDown, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.pickUpAirTextBox, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.pickUpAirButtonUp, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.pickUpAirLabelRange, 0);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

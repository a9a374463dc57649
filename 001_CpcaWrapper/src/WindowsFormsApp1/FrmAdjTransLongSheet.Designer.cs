namespace MediaConcierge
{
	partial class FrmAdjTransLongSheet
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label rangeLabel;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.TextBox adjTextBox;
		private System.Windows.Forms.Label adjLabel;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label adjListLabel;
		private System.Windows.Forms.Label adjListLabel1;
		private System.Windows.Forms.Label adjListLabel2;
		private System.Windows.Forms.Label adjListLabel3;
		private System.Windows.Forms.Label adjListLabel4;
		private System.Windows.Forms.Label adjListLabel5;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rangeLabel = new System.Windows.Forms.Label();
			this.buttonUp = new System.Windows.Forms.Button();
			this.adjTextBox = new System.Windows.Forms.TextBox();
			this.adjLabel = new System.Windows.Forms.Label();
			this.buttonDown = new System.Windows.Forms.Button();
			this.infoLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.adjListLabel = new System.Windows.Forms.Label();
			this.adjListLabel1 = new System.Windows.Forms.Label();
			this.adjListLabel2 = new System.Windows.Forms.Label();
			this.adjListLabel3 = new System.Windows.Forms.Label();
			this.adjListLabel4 = new System.Windows.Forms.Label();
			this.adjListLabel5 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(12, 95);
			this.groupBox2.Size = new System.Drawing.Size(506, 92);
			// 
			// comboBox1
			// 
			this.comboBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.comboBox1.Location = new System.Drawing.Point(263, 503);
			this.comboBox1.Size = new System.Drawing.Size(439, 23);
			this.comboBox1.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(263, 529);
			this.textBox1.Size = new System.Drawing.Size(321, 19);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(602, 404);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(17, 532);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(17, 503);
			this.label9.Visible = false;
			// 
			// cassetteSelectComboBox
			// 
			this.cassetteSelectComboBox.Size = new System.Drawing.Size(321, 20);
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(418, 416);
			this.applyButton.TabIndex = 8;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(206, 416);
			this.okButton.TabIndex = 6;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(312, 416);
			this.cancelButton.TabIndex = 7;
			// 
			// rangeLabel
			// 
			this.rangeLabel.Location = new System.Drawing.Point(157, 229);
			this.rangeLabel.Name = "rangeLabel";
			this.rangeLabel.Size = new System.Drawing.Size(89, 20);
			this.rangeLabel.TabIndex = 22;
			this.rangeLabel.Text = "(-128～+128)";
			this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonUp
			// 
			this.buttonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonUp.Location = new System.Drawing.Point(115, 225);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(36, 28);
			this.buttonUp.TabIndex = 2;
			this.buttonUp.Text = "＋";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// adjTextBox
			// 
			this.adjTextBox.Location = new System.Drawing.Point(14, 228);
			this.adjTextBox.MaxLength = 4;
			this.adjTextBox.Name = "adjTextBox";
			this.adjTextBox.Size = new System.Drawing.Size(50, 19);
			this.adjTextBox.TabIndex = 0;
			this.adjTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AdjTextBox_KeyPress);
			this.adjTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.AdjTextBox_Validating);
			// 
			// adjLabel
			// 
			this.adjLabel.Location = new System.Drawing.Point(12, 204);
			this.adjLabel.Name = "adjLabel";
			this.adjLabel.Size = new System.Drawing.Size(245, 20);
			this.adjLabel.TabIndex = 14;
			this.adjLabel.Text = "調整値 :";
			this.adjLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonDown
			// 
			this.buttonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonDown.Location = new System.Drawing.Point(73, 225);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(36, 28);
			this.buttonDown.TabIndex = 1;
			this.buttonDown.Text = "－";
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(10, 17);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(508, 68);
			this.infoLabel.TabIndex = 27;
			this.infoLabel.Text = "ここに説明文が入ります。4行分を確保しています。";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(14, 289);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(492, 20);
			this.label5.TabIndex = 29;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(14, 285);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(245, 20);
			this.label6.TabIndex = 30;
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adjListLabel
			// 
			this.adjListLabel.Location = new System.Drawing.Point(12, 261);
			this.adjListLabel.Name = "adjListLabel";
			this.adjListLabel.Size = new System.Drawing.Size(507, 40);
			this.adjListLabel.TabIndex = 31;
			this.adjListLabel.Text = "調整値は以下の設定に反映されます。";
			this.adjListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adjListLabel1
			// 
			this.adjListLabel1.Location = new System.Drawing.Point(12, 303);
			this.adjListLabel1.Name = "adjListLabel1";
			this.adjListLabel1.Size = new System.Drawing.Size(507, 20);
			this.adjListLabel1.TabIndex = 32;
			this.adjListLabel1.Text = "- 第一定着部の用紙搬送調整";
			this.adjListLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adjListLabel2
			// 
			this.adjListLabel2.Location = new System.Drawing.Point(12, 323);
			this.adjListLabel2.Name = "adjListLabel2";
			this.adjListLabel2.Size = new System.Drawing.Size(507, 20);
			this.adjListLabel2.TabIndex = 33;
			this.adjListLabel2.Text = "- タンデム搬送部の用紙搬送調整";
			this.adjListLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adjListLabel3
			// 
			this.adjListLabel3.Location = new System.Drawing.Point(12, 343);
			this.adjListLabel3.Name = "adjListLabel3";
			this.adjListLabel3.Size = new System.Drawing.Size(507, 20);
			this.adjListLabel3.TabIndex = 34;
			this.adjListLabel3.Text = "- 第二定着部の用紙搬送調整";
			this.adjListLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adjListLabel4
			// 
			this.adjListLabel4.Location = new System.Drawing.Point(12, 363);
			this.adjListLabel4.Name = "adjListLabel4";
			this.adjListLabel4.Size = new System.Drawing.Size(507, 20);
			this.adjListLabel4.TabIndex = 35;
			this.adjListLabel4.Text = "- バイパス部の用紙搬送調整";
			this.adjListLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adjListLabel5
			// 
			this.adjListLabel5.Location = new System.Drawing.Point(11, 383);
			this.adjListLabel5.Name = "adjListLabel5";
			this.adjListLabel5.Size = new System.Drawing.Size(507, 20);
			this.adjListLabel5.TabIndex = 36;
			this.adjListLabel5.Text = "- 反転/排紙部の用紙搬送調整";
			this.adjListLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmAdjTransLongSheet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(530, 450);
			this.Controls.Add(this.adjListLabel5);
			this.Controls.Add(this.adjListLabel4);
			this.Controls.Add(this.adjListLabel3);
			this.Controls.Add(this.adjListLabel2);
			this.Controls.Add(this.adjListLabel1);
			this.Controls.Add(this.adjListLabel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.rangeLabel);
			this.Controls.Add(this.buttonUp);
			this.Controls.Add(this.adjTextBox);
			this.Controls.Add(this.adjLabel);
			this.Controls.Add(this.buttonDown);
			this.Name = "FrmAdjTransLongSheet";
			this.Text = "調整ダイアログ";
			this.Load += new System.EventHandler(this.FrmAdjTransLongSheet_Load);
			this.Controls.SetChildIndex(this.buttonDown, 0);
			this.Controls.SetChildIndex(this.adjLabel, 0);
			this.Controls.SetChildIndex(this.adjTextBox, 0);
			this.Controls.SetChildIndex(this.buttonUp, 0);
			this.Controls.SetChildIndex(this.rangeLabel, 0);
			this.Controls.SetChildIndex(this.infoLabel, 0);
			this.Controls.SetChildIndex(this.comboBox1, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.textBox1, 0);
			this.Controls.SetChildIndex(this.button4, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.adjListLabel, 0);
			this.Controls.SetChildIndex(this.adjListLabel1, 0);
			this.Controls.SetChildIndex(this.adjListLabel2, 0);
			this.Controls.SetChildIndex(this.adjListLabel3, 0);
			this.Controls.SetChildIndex(this.adjListLabel4, 0);
			this.Controls.SetChildIndex(this.adjListLabel5, 0);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

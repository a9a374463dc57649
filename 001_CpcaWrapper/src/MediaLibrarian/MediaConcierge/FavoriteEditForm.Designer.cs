namespace MediaConcierge
{
    partial class FavoriteEditForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoriteEditForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.favoriteNameLabel = new System.Windows.Forms.Label();
            this.favoriteNameTextBox = new System.Windows.Forms.TextBox();
            this.favoriteIconLabel = new System.Windows.Forms.Label();
            this.favoriteIconDataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.favoriteIconDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(171, 116);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(277, 116);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // favoriteNameLabel
            // 
            this.favoriteNameLabel.Location = new System.Drawing.Point(12, 12);
            this.favoriteNameLabel.Name = "favoriteNameLabel";
            this.favoriteNameLabel.Size = new System.Drawing.Size(265, 20);
            this.favoriteNameLabel.TabIndex = 2;
            this.favoriteNameLabel.Text = "お気に入り名称：";
            this.favoriteNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // favoriteNameTextBox
            // 
            this.favoriteNameTextBox.Location = new System.Drawing.Point(14, 34);
            this.favoriteNameTextBox.MaxLength = 100;
            this.favoriteNameTextBox.Name = "favoriteNameTextBox";
            this.favoriteNameTextBox.Size = new System.Drawing.Size(362, 19);
            this.favoriteNameTextBox.TabIndex = 0;
            // 
            // favoriteIconLabel
            // 
            this.favoriteIconLabel.Location = new System.Drawing.Point(12, 60);
            this.favoriteIconLabel.Name = "favoriteIconLabel";
            this.favoriteIconLabel.Size = new System.Drawing.Size(265, 20);
            this.favoriteIconLabel.TabIndex = 4;
            this.favoriteIconLabel.Text = "お気に入りアイコン：";
            this.favoriteIconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // favoriteIconDataGridView
            // 
            this.favoriteIconDataGridView.AllowUserToAddRows = false;
            this.favoriteIconDataGridView.AllowUserToDeleteRows = false;
            this.favoriteIconDataGridView.AllowUserToResizeColumns = false;
            this.favoriteIconDataGridView.AllowUserToResizeRows = false;
            this.favoriteIconDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.favoriteIconDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.favoriteIconDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.favoriteIconDataGridView.ColumnHeadersVisible = false;
            this.favoriteIconDataGridView.Location = new System.Drawing.Point(14, 82);
            this.favoriteIconDataGridView.Name = "favoriteIconDataGridView";
            this.favoriteIconDataGridView.RowHeadersVisible = false;
            this.favoriteIconDataGridView.RowTemplate.Height = 21;
            this.favoriteIconDataGridView.Size = new System.Drawing.Size(362, 23);
            this.favoriteIconDataGridView.StandardTab = true;
            this.favoriteIconDataGridView.TabIndex = 1;
            // 
            // FavoriteEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(389, 151);
            this.Controls.Add(this.favoriteIconDataGridView);
            this.Controls.Add(this.favoriteIconLabel);
            this.Controls.Add(this.favoriteNameTextBox);
            this.Controls.Add(this.favoriteNameLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FavoriteEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FavoriteEditForm";
            this.Load += new System.EventHandler(this.FavoriteGoupEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.favoriteIconDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label favoriteNameLabel;
        private System.Windows.Forms.TextBox favoriteNameTextBox;
        private System.Windows.Forms.Label favoriteIconLabel;
        private System.Windows.Forms.DataGridView favoriteIconDataGridView;
    }
}

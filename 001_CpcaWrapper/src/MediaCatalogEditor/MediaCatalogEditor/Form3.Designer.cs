using System;

namespace MediaConcierge {
    partial class Form3 {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.RegisterFromDBButton = new System.Windows.Forms.Button();
            this.filterComboBox = new System.Windows.Forms.ComboBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.DuplicateButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.SearchComboBox = new System.Windows.Forms.ComboBox();
            this.CreateNewButton = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.searchPaper = new System.Windows.Forms.TextBox();
            this.AdjButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // RegisterFromDBButton
            // 
            this.RegisterFromDBButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.RegisterFromDBButton.Location = new System.Drawing.Point(259, 602);
            this.RegisterFromDBButton.Name = "RegisterFromDBButton";
            this.RegisterFromDBButton.Size = new System.Drawing.Size(164, 46);
            this.RegisterFromDBButton.TabIndex = 5;
            this.RegisterFromDBButton.Text = "データベースから登録...";
            this.RegisterFromDBButton.UseVisualStyleBackColor = true;
            this.RegisterFromDBButton.Click += new System.EventHandler(this.ShowMediaDBListButton_Click);
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.FormattingEnabled = true;
            this.filterComboBox.IntegralHeight = false;
            this.filterComboBox.Location = new System.Drawing.Point(51, 12);
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Size = new System.Drawing.Size(202, 20);
            this.filterComboBox.TabIndex = 0;
            this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.filterComboBox_SelectedIndexChanged);
            // 
            // EditButton
            // 
            this.EditButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.EditButton.Location = new System.Drawing.Point(554, 602);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(100, 46);
            this.EditButton.TabIndex = 6;
            this.EditButton.Text = "編集...";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // DuplicateButton
            // 
            this.DuplicateButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.DuplicateButton.Location = new System.Drawing.Point(152, 602);
            this.DuplicateButton.Name = "DuplicateButton";
            this.DuplicateButton.Size = new System.Drawing.Size(100, 46);
            this.DuplicateButton.TabIndex = 4;
            this.DuplicateButton.Text = "複製...";
            this.DuplicateButton.UseVisualStyleBackColor = true;
            this.DuplicateButton.Click += new System.EventHandler(this.button4_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.DeleteButton.Location = new System.Drawing.Point(661, 602);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(100, 46);
            this.DeleteButton.TabIndex = 7;
            this.DeleteButton.Text = "削除";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.button6_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.CloseButton.Location = new System.Drawing.Point(785, 602);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 46);
            this.CloseButton.TabIndex = 8;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.button8_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.Location = new System.Drawing.Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(969, 549);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DataGridView_CellToolTipTextNeeded);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnWidthChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);
            this.dataGridView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            this.dataGridView1.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragOver);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            // 
            // SearchComboBox
            // 
            this.SearchComboBox.FormattingEnabled = true;
            this.SearchComboBox.Location = new System.Drawing.Point(260, 12);
            this.SearchComboBox.Name = "SearchComboBox";
            this.SearchComboBox.Size = new System.Drawing.Size(162, 20);
            this.SearchComboBox.MaxDropDownItems = 10;
            this.SearchComboBox.TabIndex = 1;
            this.SearchComboBox.TabStop = false;
            this.SearchComboBox.IntegralHeight = false;
            this.SearchComboBox.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            this.SearchComboBox.TextChanged += new System.EventHandler(this.comboBox2_TextChanged);
            this.SearchComboBox.Leave += new System.EventHandler(this.comboBox2_Leave);
            // 
            // CreateNewButton
            // 
            this.CreateNewButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.CreateNewButton.Location = new System.Drawing.Point(12, 602);
            this.CreateNewButton.Name = "CreateNewButton";
            this.CreateNewButton.Size = new System.Drawing.Size(133, 46);
            this.CreateNewButton.TabIndex = 3;
            this.CreateNewButton.Text = "新規追加...";
            this.CreateNewButton.UseVisualStyleBackColor = true;
            this.CreateNewButton.Click += new System.EventHandler(this.button5_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::MediaConcierge.Properties.Resources.allot;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(12, 11);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 24);
            this.button3.TabIndex = 28;
            this.button3.TabStop = false;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_ClickAsync);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip1_ItemClicked);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStrip2_ItemClicked);
            // 
            // searchPaper
            // 
            this.searchPaper.ForeColor = System.Drawing.Color.Gray;
            this.searchPaper.Location = new System.Drawing.Point(260, 12);
            this.searchPaper.Name = "searchPaper";
            this.searchPaper.Size = new System.Drawing.Size(146, 19);
            this.searchPaper.TabIndex = 1;
            this.searchPaper.Text = "用紙を検索";
            this.searchPaper.Click += new System.EventHandler(this.searchPaper_TextClicked);
            // 
            // AdjButton
            // 
            this.AdjButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.AdjButton.Location = new System.Drawing.Point(447, 602);
            this.AdjButton.Name = "AdjButton";
            this.AdjButton.Size = new System.Drawing.Size(100, 46);
            this.AdjButton.TabIndex = 6;
            this.AdjButton.Text = "調整...";
            this.AdjButton.UseVisualStyleBackColor = true;
            this.AdjButton.Click += new System.EventHandler(this.adjButton_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(993, 659);
            this.Controls.Add(this.searchPaper);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.filterComboBox);
            this.Controls.Add(this.CreateNewButton);
            this.Controls.Add(this.RegisterFromDBButton);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.SearchComboBox);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.DuplicateButton);
            this.Controls.Add(this.AdjButton);
            this.Controls.Add(this.EditButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1225, 800);
            this.MinimumSize = new System.Drawing.Size(450, 200);
            this.Name = "Form3";
            this.ShowIcon = false;
            this.Text = "Form3";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form3_Closed);
            this.Load += new System.EventHandler(this.Form3_Load);
            this.Shown += new System.EventHandler(this.Form3_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.Resize += new System.EventHandler(this.Form3_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox filterComboBox;
        private System.Windows.Forms.Button RegisterFromDBButton;
        private System.Windows.Forms.ComboBox SearchComboBox;
        private System.Windows.Forms.Button CreateNewButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button DuplicateButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button CloseButton;
        protected internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.TextBox searchPaper;
        private System.Windows.Forms.Button AdjButton;
    }
}

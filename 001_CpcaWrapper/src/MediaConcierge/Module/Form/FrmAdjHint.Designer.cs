namespace MediaConcierge
{
    partial class FrmAdjHint
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.closeButton = new System.Windows.Forms.Button();
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.hintBrowser = new System.Windows.Forms.WebBrowser();
            this.infoLabel = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(837, 598);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // iconImageList
            // 
            this.iconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.iconImageList.ImageSize = new System.Drawing.Size(20, 20);
            this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // hintBrowser
            // 
            this.hintBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hintBrowser.Location = new System.Drawing.Point(14, 42);
            this.hintBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.hintBrowser.Name = "hintBrowser";
            this.hintBrowser.Size = new System.Drawing.Size(920, 543);
            this.hintBrowser.TabIndex = 0;
            this.hintBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(611, 20);
            this.infoLabel.TabIndex = 14;
            this.infoLabel.Text = "近い症状を選択してください";
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Location = new System.Drawing.Point(12, 40);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(924, 547);
            this.panel.TabIndex = 15;
            // 
            // FrmAdjHint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(949, 631);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.hintBrowser);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "FrmAdjHint";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ヒント集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAdjHint_FormClosing);
            this.Load += new System.EventHandler(this.FrmAdjHint_Load);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Button closeButton;
        protected System.Windows.Forms.ImageList iconImageList;
        private System.Windows.Forms.WebBrowser hintBrowser;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Panel panel;
    }
}

namespace MediaConcierge
{
    partial class Form2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.SearchComboBox = new System.Windows.Forms.ComboBox();
            this.filterComboBox = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider5 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider6 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider7 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider8 = new System.Windows.Forms.ErrorProvider(this.components);
            this.adjGlossBlackLabel = new System.Windows.Forms.Label();
            this.adjCurlLabel = new System.Windows.Forms.Label();
            this.adjCocrtendTnrLabel = new System.Windows.Forms.Label();
            this.adjCurlButton = new System.Windows.Forms.Button();
            this.adjCocrtendTnrButton = new System.Windows.Forms.Button();
            this.adjGlossButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.iiconBox2 = new System.Windows.Forms.PictureBox();
            this.iiconBox1 = new System.Windows.Forms.PictureBox();
            this.adjImgPosButton = new System.Windows.Forms.Button();
            this.adjCarrierAirAdjustedLabel = new System.Windows.Forms.Label();
            this.adjCarrierAirButton = new System.Windows.Forms.Button();
            this.adjCarrierAirLabel = new System.Windows.Forms.Label();
            this.adjFldAdustedLabel = new System.Windows.Forms.Label();
            this.adjFldButton = new System.Windows.Forms.Button();
            this.adjFldLabel = new System.Windows.Forms.Label();
            this.adjTpBiasAdjustedLabel = new System.Windows.Forms.Label();
            this.adjTpBiasLabel = new System.Windows.Forms.Label();
            this.adjTpBiasButton = new System.Windows.Forms.Button();
            this.adjImgPosAdjustedLabel = new System.Windows.Forms.Label();
            this.adjImgPosLabel = new System.Windows.Forms.Label();
            this.adjCocrtendTnrAdjustedLabel = new System.Windows.Forms.Label();
            this.adjCurlAdjustedLabel = new System.Windows.Forms.Label();
            this.adjGlossBlackAdjustedLabel = new System.Windows.Forms.Label();
            this.paperNameValueLabel = new System.Windows.Forms.Label();
            this.paperNameLabel = new System.Windows.Forms.Label();
            this.otherSettingButton = new System.Windows.Forms.Button();
            this.MediaListLabel = new System.Windows.Forms.Label();
            this.searchPaper = new System.Windows.Forms.TextBox();
            this.hintButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider8)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iiconBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiconBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(865, 608);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(759, 608);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.button4_Click);
            // 
            // SearchComboBox
            // 
            this.SearchComboBox.FormattingEnabled = true;
            this.SearchComboBox.Location = new System.Drawing.Point(359, 11);
            this.SearchComboBox.Name = "SearchComboBox";
            this.SearchComboBox.Size = new System.Drawing.Size(182, 20);
            this.SearchComboBox.TabIndex = 1;
            this.SearchComboBox.TabStop = false;
            this.SearchComboBox.DropDown += new System.EventHandler(this.SearchComboBox_DropDown);
            this.SearchComboBox.TextChanged += new System.EventHandler(this.SearchComboBox_TextChanged);
            this.SearchComboBox.Leave += new System.EventHandler(this.comboBox2_Leave);
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.FormattingEnabled = true;
            this.filterComboBox.Location = new System.Drawing.Point(147, 10);
            this.filterComboBox.MaxDropDownItems = 10;
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Size = new System.Drawing.Size(206, 20);
            this.filterComboBox.TabIndex = 0;
            this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.Location = new System.Drawing.Point(15, 38);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(526, 560);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DataGridView_CellToolTipTextNeeded);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnWidthChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkRate = 300;
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // errorProvider3
            // 
            this.errorProvider3.ContainerControl = this;
            // 
            // errorProvider4
            // 
            this.errorProvider4.ContainerControl = this;
            // 
            // errorProvider5
            // 
            this.errorProvider5.ContainerControl = this;
            // 
            // errorProvider6
            // 
            this.errorProvider6.ContainerControl = this;
            // 
            // errorProvider7
            // 
            this.errorProvider7.ContainerControl = this;
            // 
            // errorProvider8
            // 
            this.errorProvider8.ContainerControl = this;
            // 
            // adjGlossBlackLabel
            // 
            this.adjGlossBlackLabel.Location = new System.Drawing.Point(14, 264);
            this.adjGlossBlackLabel.Name = "adjGlossBlackLabel";
            this.adjGlossBlackLabel.Size = new System.Drawing.Size(380, 20);
            this.adjGlossBlackLabel.TabIndex = 51;
            this.adjGlossBlackLabel.Text = "光沢性/黒品位の調整 :";
            this.adjGlossBlackLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjCurlLabel
            // 
            this.adjCurlLabel.Location = new System.Drawing.Point(14, 204);
            this.adjCurlLabel.Name = "adjCurlLabel";
            this.adjCurlLabel.Size = new System.Drawing.Size(380, 20);
            this.adjCurlLabel.TabIndex = 60;
            this.adjCurlLabel.Text = "カール補正量 :";
            this.adjCurlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjCocrtendTnrLabel
            // 
            this.adjCocrtendTnrLabel.Location = new System.Drawing.Point(14, 324);
            this.adjCocrtendTnrLabel.Name = "adjCocrtendTnrLabel";
            this.adjCocrtendTnrLabel.Size = new System.Drawing.Size(380, 20);
            this.adjCocrtendTnrLabel.TabIndex = 69;
            this.adjCocrtendTnrLabel.Text = "後端部白抜け補正 :";
            this.adjCocrtendTnrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjCurlButton
            // 
            this.adjCurlButton.Location = new System.Drawing.Point(297, 223);
            this.adjCurlButton.Name = "adjCurlButton";
            this.adjCurlButton.Size = new System.Drawing.Size(100, 23);
            this.adjCurlButton.TabIndex = 2;
            this.adjCurlButton.Text = "設定...";
            this.adjCurlButton.UseVisualStyleBackColor = true;
            this.adjCurlButton.Click += new System.EventHandler(this.button7_Click);
            // 
            // adjCocrtendTnrButton
            // 
            this.adjCocrtendTnrButton.Location = new System.Drawing.Point(297, 343);
            this.adjCocrtendTnrButton.Name = "adjCocrtendTnrButton";
            this.adjCocrtendTnrButton.Size = new System.Drawing.Size(100, 23);
            this.adjCocrtendTnrButton.TabIndex = 4;
            this.adjCocrtendTnrButton.Text = "設定...";
            this.adjCocrtendTnrButton.UseVisualStyleBackColor = true;
            this.adjCocrtendTnrButton.Click += new System.EventHandler(this.button12_Click);
            // 
            // adjGlossButton
            // 
            this.adjGlossButton.Location = new System.Drawing.Point(297, 283);
            this.adjGlossButton.Name = "adjGlossButton";
            this.adjGlossButton.Size = new System.Drawing.Size(100, 23);
            this.adjGlossButton.TabIndex = 3;
            this.adjGlossButton.Text = "設定...";
            this.adjGlossButton.UseVisualStyleBackColor = true;
            this.adjGlossButton.Click += new System.EventHandler(this.button21_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.iiconBox2);
            this.groupBox1.Controls.Add(this.iiconBox1);
            this.groupBox1.Controls.Add(this.adjGlossButton);
            this.groupBox1.Controls.Add(this.adjImgPosButton);
            this.groupBox1.Controls.Add(this.adjCarrierAirAdjustedLabel);
            this.groupBox1.Controls.Add(this.adjCarrierAirButton);
            this.groupBox1.Controls.Add(this.adjCarrierAirLabel);
            this.groupBox1.Controls.Add(this.adjFldAdustedLabel);
            this.groupBox1.Controls.Add(this.adjFldButton);
            this.groupBox1.Controls.Add(this.adjFldLabel);
            this.groupBox1.Controls.Add(this.adjTpBiasAdjustedLabel);
            this.groupBox1.Controls.Add(this.adjTpBiasLabel);
            this.groupBox1.Controls.Add(this.adjTpBiasButton);
            this.groupBox1.Controls.Add(this.adjImgPosAdjustedLabel);
            this.groupBox1.Controls.Add(this.adjImgPosLabel);
            this.groupBox1.Controls.Add(this.adjCocrtendTnrAdjustedLabel);
            this.groupBox1.Controls.Add(this.adjCurlAdjustedLabel);
            this.groupBox1.Controls.Add(this.adjGlossBlackAdjustedLabel);
            this.groupBox1.Controls.Add(this.paperNameValueLabel);
            this.groupBox1.Controls.Add(this.paperNameLabel);
            this.groupBox1.Controls.Add(this.otherSettingButton);
            this.groupBox1.Controls.Add(this.adjGlossBlackLabel);
            this.groupBox1.Controls.Add(this.adjCocrtendTnrButton);
            this.groupBox1.Controls.Add(this.adjCocrtendTnrLabel);
            this.groupBox1.Controls.Add(this.adjCurlButton);
            this.groupBox1.Controls.Add(this.adjCurlLabel);
            this.groupBox1.Location = new System.Drawing.Point(556, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(409, 565);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "メディア情報";
            // 
            // iiconBox2
            // 
            this.iiconBox2.Image = global::MediaConcierge.Properties.Resources.information;
            this.iiconBox2.Location = new System.Drawing.Point(270, 162);
            this.iiconBox2.Name = "iiconBox2";
            this.iiconBox2.Size = new System.Drawing.Size(24, 24);
            this.iiconBox2.TabIndex = 145;
            this.iiconBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.iiconBox2, "この用紙は自動調整に対応していません。");
            this.iiconBox2.Visible = false;
            // 
            // iiconBox1
            // 
            this.iiconBox1.Image = global::MediaConcierge.Properties.Resources.information;
            this.iiconBox1.Location = new System.Drawing.Point(270, 102);
            this.iiconBox1.Name = "iiconBox1";
            this.iiconBox1.Size = new System.Drawing.Size(24, 24);
            this.iiconBox1.TabIndex = 144;
            this.iiconBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.iiconBox1, "この用紙は自動調整に対応していません。");
            this.iiconBox1.Visible = false;
            // 
            // adjImgPosButton
            // 
            this.adjImgPosButton.Location = new System.Drawing.Point(297, 103);
            this.adjImgPosButton.Name = "adjImgPosButton";
            this.adjImgPosButton.Size = new System.Drawing.Size(100, 23);
            this.adjImgPosButton.TabIndex = 0;
            this.adjImgPosButton.Text = "設定...";
            this.adjImgPosButton.UseVisualStyleBackColor = true;
            this.adjImgPosButton.Click += new System.EventHandler(this.adjImgPosButton_Click);
            // 
            // adjCarrierAirAdjustedLabel
            // 
            this.adjCarrierAirAdjustedLabel.Location = new System.Drawing.Point(14, 464);
            this.adjCarrierAirAdjustedLabel.Name = "adjCarrierAirAdjustedLabel";
            this.adjCarrierAirAdjustedLabel.Size = new System.Drawing.Size(274, 20);
            this.adjCarrierAirAdjustedLabel.TabIndex = 143;
            this.adjCarrierAirAdjustedLabel.Text = "調整なし";
            this.adjCarrierAirAdjustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjCarrierAirButton
            // 
            this.adjCarrierAirButton.Location = new System.Drawing.Point(297, 463);
            this.adjCarrierAirButton.Name = "adjCarrierAirButton";
            this.adjCarrierAirButton.Size = new System.Drawing.Size(100, 23);
            this.adjCarrierAirButton.TabIndex = 6;
            this.adjCarrierAirButton.Text = "設定...";
            this.adjCarrierAirButton.UseVisualStyleBackColor = true;
            this.adjCarrierAirButton.Click += new System.EventHandler(this.adjCarrierAirButton_Click);
            // 
            // adjCarrierAirLabel
            // 
            this.adjCarrierAirLabel.Location = new System.Drawing.Point(14, 444);
            this.adjCarrierAirLabel.Name = "adjCarrierAirLabel";
            this.adjCarrierAirLabel.Size = new System.Drawing.Size(380, 20);
            this.adjCarrierAirLabel.TabIndex = 141;
            this.adjCarrierAirLabel.Text = "用紙ファンの風量調整 :";
            this.adjCarrierAirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjFldAdustedLabel
            // 
            this.adjFldAdustedLabel.Location = new System.Drawing.Point(14, 404);
            this.adjFldAdustedLabel.Name = "adjFldAdustedLabel";
            this.adjFldAdustedLabel.Size = new System.Drawing.Size(274, 20);
            this.adjFldAdustedLabel.TabIndex = 140;
            this.adjFldAdustedLabel.Text = "調整なし";
            this.adjFldAdustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjFldButton
            // 
            this.adjFldButton.Location = new System.Drawing.Point(297, 403);
            this.adjFldButton.Name = "adjFldButton";
            this.adjFldButton.Size = new System.Drawing.Size(100, 23);
            this.adjFldButton.TabIndex = 5;
            this.adjFldButton.Text = "設定...";
            this.adjFldButton.UseVisualStyleBackColor = true;
            this.adjFldButton.Click += new System.EventHandler(this.FldButton_Click);
            // 
            // adjFldLabel
            // 
            this.adjFldLabel.Location = new System.Drawing.Point(14, 384);
            this.adjFldLabel.Name = "adjFldLabel";
            this.adjFldLabel.Size = new System.Drawing.Size(380, 20);
            this.adjFldLabel.TabIndex = 138;
            this.adjFldLabel.Text = "中綴じ関連設定 :";
            this.adjFldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjTpBiasAdjustedLabel
            // 
            this.adjTpBiasAdjustedLabel.Location = new System.Drawing.Point(14, 164);
            this.adjTpBiasAdjustedLabel.Name = "adjTpBiasAdjustedLabel";
            this.adjTpBiasAdjustedLabel.Size = new System.Drawing.Size(250, 20);
            this.adjTpBiasAdjustedLabel.TabIndex = 137;
            this.adjTpBiasAdjustedLabel.Text = "調整なし";
            this.adjTpBiasAdjustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjTpBiasLabel
            // 
            this.adjTpBiasLabel.Location = new System.Drawing.Point(14, 144);
            this.adjTpBiasLabel.Name = "adjTpBiasLabel";
            this.adjTpBiasLabel.Size = new System.Drawing.Size(380, 20);
            this.adjTpBiasLabel.TabIndex = 135;
            this.adjTpBiasLabel.Text = "二次転写電圧の調整 :";
            this.adjTpBiasLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjTpBiasButton
            // 
            this.adjTpBiasButton.Location = new System.Drawing.Point(297, 163);
            this.adjTpBiasButton.Name = "adjTpBiasButton";
            this.adjTpBiasButton.Size = new System.Drawing.Size(100, 23);
            this.adjTpBiasButton.TabIndex = 1;
            this.adjTpBiasButton.Text = "設定...";
            this.adjTpBiasButton.UseVisualStyleBackColor = true;
            this.adjTpBiasButton.Click += new System.EventHandler(this.tpBiasButton_Click);
            // 
            // adjImgPosAdjustedLabel
            // 
            this.adjImgPosAdjustedLabel.Location = new System.Drawing.Point(14, 104);
            this.adjImgPosAdjustedLabel.Name = "adjImgPosAdjustedLabel";
            this.adjImgPosAdjustedLabel.Size = new System.Drawing.Size(250, 20);
            this.adjImgPosAdjustedLabel.TabIndex = 134;
            this.adjImgPosAdjustedLabel.Text = "調整なし";
            this.adjImgPosAdjustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjImgPosLabel
            // 
            this.adjImgPosLabel.Location = new System.Drawing.Point(14, 84);
            this.adjImgPosLabel.Name = "adjImgPosLabel";
            this.adjImgPosLabel.Size = new System.Drawing.Size(380, 20);
            this.adjImgPosLabel.TabIndex = 132;
            this.adjImgPosLabel.Text = "画像位置調整 :";
            this.adjImgPosLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjCocrtendTnrAdjustedLabel
            // 
            this.adjCocrtendTnrAdjustedLabel.Location = new System.Drawing.Point(14, 344);
            this.adjCocrtendTnrAdjustedLabel.Name = "adjCocrtendTnrAdjustedLabel";
            this.adjCocrtendTnrAdjustedLabel.Size = new System.Drawing.Size(274, 20);
            this.adjCocrtendTnrAdjustedLabel.TabIndex = 131;
            this.adjCocrtendTnrAdjustedLabel.Text = "調整なし";
            this.adjCocrtendTnrAdjustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjCurlAdjustedLabel
            // 
            this.adjCurlAdjustedLabel.Location = new System.Drawing.Point(14, 224);
            this.adjCurlAdjustedLabel.Name = "adjCurlAdjustedLabel";
            this.adjCurlAdjustedLabel.Size = new System.Drawing.Size(274, 20);
            this.adjCurlAdjustedLabel.TabIndex = 130;
            this.adjCurlAdjustedLabel.Text = "調整なし";
            this.adjCurlAdjustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjGlossBlackAdjustedLabel
            // 
            this.adjGlossBlackAdjustedLabel.Location = new System.Drawing.Point(14, 284);
            this.adjGlossBlackAdjustedLabel.Name = "adjGlossBlackAdjustedLabel";
            this.adjGlossBlackAdjustedLabel.Size = new System.Drawing.Size(274, 20);
            this.adjGlossBlackAdjustedLabel.TabIndex = 129;
            this.adjGlossBlackAdjustedLabel.Text = "調整なし";
            this.adjGlossBlackAdjustedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperNameValueLabel
            // 
            this.paperNameValueLabel.Location = new System.Drawing.Point(14, 44);
            this.paperNameValueLabel.Name = "paperNameValueLabel";
            this.paperNameValueLabel.Size = new System.Drawing.Size(380, 20);
            this.paperNameValueLabel.TabIndex = 128;
            this.paperNameValueLabel.Text = "paperName";
            this.paperNameValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperNameLabel
            // 
            this.paperNameLabel.Location = new System.Drawing.Point(14, 24);
            this.paperNameLabel.Name = "paperNameLabel";
            this.paperNameLabel.Size = new System.Drawing.Size(380, 20);
            this.paperNameLabel.TabIndex = 127;
            this.paperNameLabel.Text = "用紙名 :";
            this.paperNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // otherSettingButton
            // 
            this.otherSettingButton.Location = new System.Drawing.Point(234, 528);
            this.otherSettingButton.Name = "otherSettingButton";
            this.otherSettingButton.Size = new System.Drawing.Size(163, 23);
            this.otherSettingButton.TabIndex = 7;
            this.otherSettingButton.Text = "その他の設定...";
            this.otherSettingButton.UseVisualStyleBackColor = true;
            this.otherSettingButton.Click += new System.EventHandler(this.otherSettingButton_Click);
            // 
            // MediaListLabel
            // 
            this.MediaListLabel.Location = new System.Drawing.Point(12, 12);
            this.MediaListLabel.Name = "MediaListLabel";
            this.MediaListLabel.Size = new System.Drawing.Size(129, 20);
            this.MediaListLabel.TabIndex = 126;
            this.MediaListLabel.Text = "登録済み用紙リスト：";
            this.MediaListLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchPaper
            // 
            this.searchPaper.ForeColor = System.Drawing.Color.Silver;
            this.searchPaper.Location = new System.Drawing.Point(359, 11);
            this.searchPaper.Name = "searchPaper";
            this.searchPaper.Size = new System.Drawing.Size(165, 19);
            this.searchPaper.TabIndex = 1;
            this.searchPaper.Text = "用紙を検索";
            this.searchPaper.Click += new System.EventHandler(this.searchPaper_TextClicked);
            // 
            // hintButton
            // 
            this.hintButton.Location = new System.Drawing.Point(819, 7);
            this.hintButton.Name = "hintButton";
            this.hintButton.Size = new System.Drawing.Size(145, 23);
            this.hintButton.TabIndex = 127;
            this.hintButton.Text = "調整のヒント";
            this.hintButton.UseVisualStyleBackColor = true;
            this.hintButton.Visible = false;
            this.hintButton.Click += new System.EventHandler(this.HintButton_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(980, 641);
            this.Controls.Add(this.hintButton);
            this.Controls.Add(this.searchPaper);
            this.Controls.Add(this.MediaListLabel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.SearchComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.filterComboBox);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_Closed);
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider8)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iiconBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiconBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.ErrorProvider errorProvider3;
        private System.Windows.Forms.ErrorProvider errorProvider4;
        private System.Windows.Forms.ErrorProvider errorProvider5;
        private System.Windows.Forms.ErrorProvider errorProvider6;
        private System.Windows.Forms.ErrorProvider errorProvider7;
        private System.Windows.Forms.ErrorProvider errorProvider8;
        private System.Windows.Forms.ComboBox SearchComboBox;
        private System.Windows.Forms.ComboBox filterComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label adjGlossBlackLabel;
        private System.Windows.Forms.Button adjCocrtendTnrButton;
        private System.Windows.Forms.Label adjCocrtendTnrLabel;
        private System.Windows.Forms.Button adjCurlButton;
        private System.Windows.Forms.Button adjGlossButton;
        private System.Windows.Forms.Label adjCurlLabel;
        private System.Windows.Forms.Label MediaListLabel;
        private System.Windows.Forms.Button otherSettingButton;
        private System.Windows.Forms.Label paperNameValueLabel;
        private System.Windows.Forms.Label paperNameLabel;
        private System.Windows.Forms.Label adjImgPosAdjustedLabel;
        private System.Windows.Forms.Label adjImgPosLabel;
        private System.Windows.Forms.Button adjImgPosButton;
        private System.Windows.Forms.Label adjCocrtendTnrAdjustedLabel;
        private System.Windows.Forms.Label adjCurlAdjustedLabel;
        private System.Windows.Forms.Label adjGlossBlackAdjustedLabel;
        private System.Windows.Forms.Label adjTpBiasAdjustedLabel;
        private System.Windows.Forms.Label adjTpBiasLabel;
        private System.Windows.Forms.Button adjTpBiasButton;
        private System.Windows.Forms.Label adjCarrierAirAdjustedLabel;
        private System.Windows.Forms.Button adjCarrierAirButton;
        private System.Windows.Forms.Label adjCarrierAirLabel;
        private System.Windows.Forms.Label adjFldAdustedLabel;
        private System.Windows.Forms.Button adjFldButton;
        private System.Windows.Forms.Label adjFldLabel;
        private System.Windows.Forms.TextBox searchPaper;
        private System.Windows.Forms.Button hintButton;
        private System.Windows.Forms.PictureBox iiconBox2;
        private System.Windows.Forms.PictureBox iiconBox1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace MediaConcierge
{
    partial class CreateNewMediaForm          
    {
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewMediaForm));
            this.requiredDescriptionLabel = new System.Windows.Forms.Label();
            this.lengthTextBox = new System.Windows.Forms.TextBox();
            this.paperWidthUnitLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new System.Windows.Forms.TextBox();
            this.paperHeightUnitLabel = new System.Windows.Forms.Label();
            this.paperWeightUnitLabel = new System.Windows.Forms.Label();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.surfaceComboBox = new System.Windows.Forms.ComboBox();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.paperFavoriteLabel = new System.Windows.Forms.Label();
            this.paperFinishLabel = new System.Windows.Forms.Label();
            this.paperWidthLabel = new System.Windows.Forms.Label();
            this.paperLengthLabel = new System.Windows.Forms.Label();
            this.paperSizeLabel = new System.Windows.Forms.Label();
            this.paperWeightLabel = new System.Windows.Forms.Label();
            this.paperTypeLabel = new System.Windows.Forms.Label();
            this.paperNameLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.adjLabel = new System.Windows.Forms.Label();
            this.displayGrouplabel = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.editButton = new System.Windows.Forms.Button();
            this.paperColorLabel = new System.Windows.Forms.Label();
            this.colorComboBox = new System.Windows.Forms.ComboBox();
            this.sukimeLabel = new System.Windows.Forms.Label();
            this.sukimeComboBox = new System.Windows.Forms.ComboBox();
            this.envelopLabel = new System.Windows.Forms.Label();
            this.envelopComboBox = new System.Windows.Forms.ComboBox();
            this.favoriteEditButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.iiconBox3 = new System.Windows.Forms.PictureBox();
            this.lineLabel = new System.Windows.Forms.Label();
            this.valueLabel8 = new System.Windows.Forms.Label();
            this.itemLabel8 = new System.Windows.Forms.Label();
            this.valueLabel7 = new System.Windows.Forms.Label();
            this.itemLabel7 = new System.Windows.Forms.Label();
            this.valueLabel6 = new System.Windows.Forms.Label();
            this.valueLabel5 = new System.Windows.Forms.Label();
            this.valueLabel4 = new System.Windows.Forms.Label();
            this.valueLabel3 = new System.Windows.Forms.Label();
            this.valueLabel2 = new System.Windows.Forms.Label();
            this.itemLabel6 = new System.Windows.Forms.Label();
            this.itemLabel5 = new System.Windows.Forms.Label();
            this.itemLabel4 = new System.Windows.Forms.Label();
            this.itemLabel3 = new System.Windows.Forms.Label();
            this.itemLabel2 = new System.Windows.Forms.Label();
            this.valueLabel1 = new System.Windows.Forms.Label();
            this.itemLabel1 = new System.Windows.Forms.Label();
            this.mmRadioButton = new System.Windows.Forms.RadioButton();
            this.inchRadioButton = new System.Windows.Forms.RadioButton();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.paperWidthUnitRangeLabel = new System.Windows.Forms.Label();
            this.paperHeightUnitRangeLabel = new System.Windows.Forms.Label();
            this.preprintCheckBox = new System.Windows.Forms.CheckBox();
            this.uramenCheckBox = new System.Windows.Forms.CheckBox();
            this.preprintHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iiconBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // requiredDescriptionLabel
            // 
            this.requiredDescriptionLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.requiredDescriptionLabel.Location = new System.Drawing.Point(12, 597);
            this.requiredDescriptionLabel.MinimumSize = new System.Drawing.Size(50, 20);
            this.requiredDescriptionLabel.Name = "requiredDescriptionLabel";
            this.requiredDescriptionLabel.Size = new System.Drawing.Size(125, 20);
            this.requiredDescriptionLabel.TabIndex = 16;
            this.requiredDescriptionLabel.Text = "*は必須項目です。";
            this.requiredDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lengthTextBox
            // 
            this.lengthTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lengthTextBox.Location = new System.Drawing.Point(136, 250);
            this.lengthTextBox.MaxLength = 6;
            this.lengthTextBox.Name = "lengthTextBox";
            this.lengthTextBox.Size = new System.Drawing.Size(76, 19);
            this.lengthTextBox.TabIndex = 7;
            this.lengthTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WidthLength_KeyPress);
            // 
            // paperWidthUnitLabel
            // 
            this.paperWidthUnitLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperWidthUnitLabel.Location = new System.Drawing.Point(214, 249);
            this.paperWidthUnitLabel.Name = "paperWidthUnitLabel";
            this.paperWidthUnitLabel.Size = new System.Drawing.Size(37, 20);
            this.paperWidthUnitLabel.TabIndex = 17;
            this.paperWidthUnitLabel.Text = "mm";
            this.paperWidthUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // widthTextBox
            // 
            this.widthTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.widthTextBox.Location = new System.Drawing.Point(136, 276);
            this.widthTextBox.MaxLength = 5;
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(76, 19);
            this.widthTextBox.TabIndex = 8;
            this.widthTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WidthLength_KeyPress);
            // 
            // paperHeightUnitLabel
            // 
            this.paperHeightUnitLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperHeightUnitLabel.Location = new System.Drawing.Point(214, 275);
            this.paperHeightUnitLabel.Name = "paperHeightUnitLabel";
            this.paperHeightUnitLabel.Size = new System.Drawing.Size(37, 20);
            this.paperHeightUnitLabel.TabIndex = 15;
            this.paperHeightUnitLabel.Text = "mm";
            this.paperHeightUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperWeightUnitLabel
            // 
            this.paperWeightUnitLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperWeightUnitLabel.Location = new System.Drawing.Point(93, 84);
            this.paperWeightUnitLabel.Name = "paperWeightUnitLabel";
            this.paperWeightUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.paperWeightUnitLabel.TabIndex = 14;
            this.paperWeightUnitLabel.Text = "g/m2";
            this.paperWeightUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // weightTextBox
            // 
            this.weightTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.weightTextBox.Location = new System.Drawing.Point(14, 84);
            this.weightTextBox.MaxLength = 3;
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(76, 19);
            this.weightTextBox.TabIndex = 1;
            this.weightTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WeightLength_KeyPress);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.nameTextBox.Location = new System.Drawing.Point(14, 34);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(333, 19);
            this.nameTextBox.TabIndex = 0;
            // 
            // surfaceComboBox
            // 
            this.surfaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.surfaceComboBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.surfaceComboBox.FormattingEnabled = true;
            this.surfaceComboBox.Location = new System.Drawing.Point(14, 134);
            this.surfaceComboBox.Name = "surfaceComboBox";
            this.surfaceComboBox.Size = new System.Drawing.Size(333, 20);
            this.surfaceComboBox.TabIndex = 3;
            this.surfaceComboBox.SelectedIndexChanged += new System.EventHandler(this.surfaceComboBox_SelectedIndexChanged);
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Location = new System.Drawing.Point(14, 184);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(333, 20);
            this.sizeComboBox.TabIndex = 4;
            this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            // 
            // shapeComboBox
            // 
            this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shapeComboBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.shapeComboBox.FormattingEnabled = true;
            this.shapeComboBox.Location = new System.Drawing.Point(14, 326);
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.Size = new System.Drawing.Size(333, 20);
            this.shapeComboBox.TabIndex = 9;
            this.shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.shapeComboBox_SelectedIndexChanged);
            // 
            // paperFavoriteLabel
            // 
            this.paperFavoriteLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperFavoriteLabel.Location = new System.Drawing.Point(12, 496);
            this.paperFavoriteLabel.Name = "paperFavoriteLabel";
            this.paperFavoriteLabel.Size = new System.Drawing.Size(325, 20);
            this.paperFavoriteLabel.TabIndex = 7;
            this.paperFavoriteLabel.Text = "お気に入り：";
            this.paperFavoriteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperFinishLabel
            // 
            this.paperFinishLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperFinishLabel.Location = new System.Drawing.Point(12, 112);
            this.paperFinishLabel.Name = "paperFinishLabel";
            this.paperFinishLabel.Size = new System.Drawing.Size(323, 20);
            this.paperFinishLabel.TabIndex = 6;
            this.paperFinishLabel.Text = "*表面性：";
            this.paperFinishLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperWidthLabel
            // 
            this.paperWidthLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperWidthLabel.Location = new System.Drawing.Point(98, 249);
            this.paperWidthLabel.Name = "paperWidthLabel";
            this.paperWidthLabel.Size = new System.Drawing.Size(37, 20);
            this.paperWidthLabel.TabIndex = 5;
            this.paperWidthLabel.Text = "よこ：";
            this.paperWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperLengthLabel
            // 
            this.paperLengthLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperLengthLabel.Location = new System.Drawing.Point(98, 275);
            this.paperLengthLabel.Name = "paperLengthLabel";
            this.paperLengthLabel.Size = new System.Drawing.Size(37, 20);
            this.paperLengthLabel.TabIndex = 4;
            this.paperLengthLabel.Text = "たて：";
            this.paperLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperSizeLabel
            // 
            this.paperSizeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperSizeLabel.Location = new System.Drawing.Point(12, 162);
            this.paperSizeLabel.Name = "paperSizeLabel";
            this.paperSizeLabel.Size = new System.Drawing.Size(323, 20);
            this.paperSizeLabel.TabIndex = 3;
            this.paperSizeLabel.Text = "*サイズ：";
            this.paperSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperWeightLabel
            // 
            this.paperWeightLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperWeightLabel.Location = new System.Drawing.Point(12, 62);
            this.paperWeightLabel.Name = "paperWeightLabel";
            this.paperWeightLabel.Size = new System.Drawing.Size(158, 20);
            this.paperWeightLabel.TabIndex = 2;
            this.paperWeightLabel.Text = "*坪量：";
            this.paperWeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperTypeLabel
            // 
            this.paperTypeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperTypeLabel.Location = new System.Drawing.Point(12, 304);
            this.paperTypeLabel.Name = "paperTypeLabel";
            this.paperTypeLabel.Size = new System.Drawing.Size(325, 20);
            this.paperTypeLabel.TabIndex = 1;
            this.paperTypeLabel.Text = "*種別：";
            this.paperTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperNameLabel
            // 
            this.paperNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperNameLabel.Location = new System.Drawing.Point(12, 12);
            this.paperNameLabel.Name = "paperNameLabel";
            this.paperNameLabel.Size = new System.Drawing.Size(323, 20);
            this.paperNameLabel.TabIndex = 0;
            this.paperNameLabel.Text = "*名称：";
            this.paperNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cancelButton.Location = new System.Drawing.Point(1152, 607);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.okButton.Location = new System.Drawing.Point(1046, 607);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 18;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(1152, 607);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 20;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // adjLabel
            // 
            this.adjLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.adjLabel.Location = new System.Drawing.Point(360, 8);
            this.adjLabel.Name = "adjLabel";
            this.adjLabel.Size = new System.Drawing.Size(273, 23);
            this.adjLabel.TabIndex = 60;
            this.adjLabel.Text = "調整項目：";
            this.adjLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayGrouplabel
            // 
            this.displayGrouplabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.displayGrouplabel.Location = new System.Drawing.Point(851, 8);
            this.displayGrouplabel.Name = "displayGrouplabel";
            this.displayGrouplabel.Size = new System.Drawing.Size(201, 20);
            this.displayGrouplabel.TabIndex = 61;
            this.displayGrouplabel.Text = "表示グループ：";
            this.displayGrouplabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(1058, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(194, 20);
            this.comboBox1.TabIndex = 15;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(362, 34);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(890, 396);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 16;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // editButton
            // 
            this.editButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.editButton.Location = new System.Drawing.Point(778, 122);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(100, 23);
            this.editButton.TabIndex = 16;
            this.editButton.Text = "編集...";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // paperColorLabel
            // 
            this.paperColorLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperColorLabel.Location = new System.Drawing.Point(176, 62);
            this.paperColorLabel.Name = "paperColorLabel";
            this.paperColorLabel.Size = new System.Drawing.Size(134, 20);
            this.paperColorLabel.TabIndex = 65;
            this.paperColorLabel.Text = "色：";
            this.paperColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorComboBox
            // 
            this.colorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorComboBox.DropDownWidth = 230;
            this.colorComboBox.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.colorComboBox.FormattingEnabled = true;
            this.colorComboBox.Location = new System.Drawing.Point(178, 84);
            this.colorComboBox.Name = "colorComboBox";
            this.colorComboBox.Size = new System.Drawing.Size(169, 20);
            this.colorComboBox.TabIndex = 2;
            // 
            // sukimeLabel
            // 
            this.sukimeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sukimeLabel.Location = new System.Drawing.Point(12, 356);
            this.sukimeLabel.Name = "sukimeLabel";
            this.sukimeLabel.Size = new System.Drawing.Size(346, 20);
            this.sukimeLabel.TabIndex = 6;
            this.sukimeLabel.Text = "用紙のすき目：";
            this.sukimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sukimeComboBox
            // 
            this.sukimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sukimeComboBox.FormattingEnabled = true;
            this.sukimeComboBox.Location = new System.Drawing.Point(14, 378);
            this.sukimeComboBox.Name = "sukimeComboBox";
            this.sukimeComboBox.Size = new System.Drawing.Size(333, 20);
            this.sukimeComboBox.TabIndex = 10;
            this.sukimeComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.sukimeComboBox_DrawItem);
            // 
            // envelopLabel
            // 
            this.envelopLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.envelopLabel.Location = new System.Drawing.Point(12, 356);
            this.envelopLabel.Name = "envelopLabel";
            this.envelopLabel.Size = new System.Drawing.Size(323, 20);
            this.envelopLabel.TabIndex = 0;
            this.envelopLabel.Text = "封筒";
            this.envelopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // envelopComboBox
            // 
            this.envelopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.envelopComboBox.DropDownWidth = 380;
            this.envelopComboBox.FormattingEnabled = true;
            this.envelopComboBox.Location = new System.Drawing.Point(14, 378);
            this.envelopComboBox.Name = "envelopComboBox";
            this.envelopComboBox.Size = new System.Drawing.Size(333, 20);
            this.envelopComboBox.TabIndex = 10;
            this.envelopComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.envelopComboBox_DrawItem);
            this.envelopComboBox.MouseHover += new System.EventHandler(this.EnvelopCombobox_MouseHover);
            // 
            // favoriteEditButton
            // 
            this.favoriteEditButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.favoriteEditButton.Location = new System.Drawing.Point(247, 518);
            this.favoriteEditButton.Name = "favoriteEditButton";
            this.favoriteEditButton.Size = new System.Drawing.Size(100, 23);
            this.favoriteEditButton.TabIndex = 14;
            this.favoriteEditButton.Text = "編集...";
            this.favoriteEditButton.UseVisualStyleBackColor = true;
            this.favoriteEditButton.Click += new System.EventHandler(this.favoriteEditButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.iiconBox3);
            this.groupBox1.Controls.Add(this.lineLabel);
            this.groupBox1.Controls.Add(this.editButton);
            this.groupBox1.Controls.Add(this.valueLabel8);
            this.groupBox1.Controls.Add(this.itemLabel8);
            this.groupBox1.Controls.Add(this.valueLabel7);
            this.groupBox1.Controls.Add(this.itemLabel7);
            this.groupBox1.Controls.Add(this.valueLabel6);
            this.groupBox1.Controls.Add(this.valueLabel5);
            this.groupBox1.Controls.Add(this.valueLabel4);
            this.groupBox1.Controls.Add(this.valueLabel3);
            this.groupBox1.Controls.Add(this.valueLabel2);
            this.groupBox1.Controls.Add(this.itemLabel6);
            this.groupBox1.Controls.Add(this.itemLabel5);
            this.groupBox1.Controls.Add(this.itemLabel4);
            this.groupBox1.Controls.Add(this.itemLabel3);
            this.groupBox1.Controls.Add(this.itemLabel2);
            this.groupBox1.Controls.Add(this.valueLabel1);
            this.groupBox1.Controls.Add(this.itemLabel1);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.groupBox1.Location = new System.Drawing.Point(362, 442);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(888, 155);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "画像位置調整";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // iiconBox3
            // 
            this.iiconBox3.Image = global::MediaConcierge.Properties.Resources.information;
            this.iiconBox3.Location = new System.Drawing.Point(750, 122);
            this.iiconBox3.Name = "iiconBox3";
            this.iiconBox3.Size = new System.Drawing.Size(24, 24);
            this.iiconBox3.TabIndex = 0;
            this.iiconBox3.TabStop = false;
            this.iiconBox3.Visible = false;
            // 
            // lineLabel
            // 
            this.lineLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lineLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineLabel.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lineLabel.Location = new System.Drawing.Point(430, 24);
            this.lineLabel.Name = "lineLabel";
            this.lineLabel.Size = new System.Drawing.Size(2, 100);
            this.lineLabel.TabIndex = 81;
            // 
            // valueLabel8
            // 
            this.valueLabel8.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel8.Location = new System.Drawing.Point(730, 100);
            this.valueLabel8.Name = "valueLabel8";
            this.valueLabel8.Size = new System.Drawing.Size(139, 20);
            this.valueLabel8.TabIndex = 83;
            this.valueLabel8.Text = "-1.00";
            this.valueLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel8
            // 
            this.itemLabel8.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel8.Location = new System.Drawing.Point(442, 100);
            this.itemLabel8.Name = "itemLabel8";
            this.itemLabel8.Size = new System.Drawing.Size(285, 20);
            this.itemLabel8.TabIndex = 82;
            this.itemLabel8.Text = "倍率 : ウラ面(主走査)";
            this.itemLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel7
            // 
            this.valueLabel7.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel7.Location = new System.Drawing.Point(730, 75);
            this.valueLabel7.Name = "valueLabel7";
            this.valueLabel7.Size = new System.Drawing.Size(139, 20);
            this.valueLabel7.TabIndex = 81;
            this.valueLabel7.Text = "-1.00";
            this.valueLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel7
            // 
            this.itemLabel7.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel7.Location = new System.Drawing.Point(442, 75);
            this.itemLabel7.Name = "itemLabel7";
            this.itemLabel7.Size = new System.Drawing.Size(285, 20);
            this.itemLabel7.TabIndex = 80;
            this.itemLabel7.Text = "倍率 : オモテ面(主走査)";
            this.itemLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel6
            // 
            this.valueLabel6.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel6.Location = new System.Drawing.Point(730, 50);
            this.valueLabel6.Name = "valueLabel6";
            this.valueLabel6.Size = new System.Drawing.Size(139, 20);
            this.valueLabel6.TabIndex = 79;
            this.valueLabel6.Text = "+1.00";
            this.valueLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel5
            // 
            this.valueLabel5.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel5.Location = new System.Drawing.Point(730, 26);
            this.valueLabel5.Name = "valueLabel5";
            this.valueLabel5.Size = new System.Drawing.Size(139, 20);
            this.valueLabel5.TabIndex = 79;
            this.valueLabel5.Text = "+1.00";
            this.valueLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel4
            // 
            this.valueLabel4.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel4.Location = new System.Drawing.Point(295, 100);
            this.valueLabel4.Name = "valueLabel4";
            this.valueLabel4.Size = new System.Drawing.Size(139, 20);
            this.valueLabel4.TabIndex = 79;
            this.valueLabel4.Text = "-99.9";
            this.valueLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel3
            // 
            this.valueLabel3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel3.Location = new System.Drawing.Point(295, 75);
            this.valueLabel3.Name = "valueLabel3";
            this.valueLabel3.Size = new System.Drawing.Size(139, 20);
            this.valueLabel3.TabIndex = 79;
            this.valueLabel3.Text = "-99.9";
            this.valueLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel2
            // 
            this.valueLabel2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel2.Location = new System.Drawing.Point(295, 50);
            this.valueLabel2.Name = "valueLabel2";
            this.valueLabel2.Size = new System.Drawing.Size(139, 20);
            this.valueLabel2.TabIndex = 79;
            this.valueLabel2.Text = "+99.9";
            this.valueLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel6
            // 
            this.itemLabel6.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel6.Location = new System.Drawing.Point(442, 50);
            this.itemLabel6.Name = "itemLabel6";
            this.itemLabel6.Size = new System.Drawing.Size(285, 20);
            this.itemLabel6.TabIndex = 78;
            this.itemLabel6.Text = "倍率 : ウラ面(副走査)";
            this.itemLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel5
            // 
            this.itemLabel5.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel5.Location = new System.Drawing.Point(442, 26);
            this.itemLabel5.Name = "itemLabel5";
            this.itemLabel5.Size = new System.Drawing.Size(285, 20);
            this.itemLabel5.TabIndex = 78;
            this.itemLabel5.Text = "倍率 : オモテ面(副走査)";
            this.itemLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel4
            // 
            this.itemLabel4.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel4.Location = new System.Drawing.Point(14, 100);
            this.itemLabel4.Name = "itemLabel4";
            this.itemLabel4.Size = new System.Drawing.Size(285, 20);
            this.itemLabel4.TabIndex = 78;
            this.itemLabel4.Text = "左端レジ位置の移動量 : ウラ面";
            this.itemLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel3
            // 
            this.itemLabel3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel3.Location = new System.Drawing.Point(14, 75);
            this.itemLabel3.Name = "itemLabel3";
            this.itemLabel3.Size = new System.Drawing.Size(285, 20);
            this.itemLabel3.TabIndex = 78;
            this.itemLabel3.Text = "左端レジ位置の移動量 : オモテ面";
            this.itemLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel2
            // 
            this.itemLabel2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel2.Location = new System.Drawing.Point(14, 50);
            this.itemLabel2.Name = "itemLabel2";
            this.itemLabel2.Size = new System.Drawing.Size(285, 20);
            this.itemLabel2.TabIndex = 78;
            this.itemLabel2.Text = "先端レジの移動量 : ウラ面";
            this.itemLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueLabel1
            // 
            this.valueLabel1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.valueLabel1.Location = new System.Drawing.Point(295, 26);
            this.valueLabel1.Name = "valueLabel1";
            this.valueLabel1.Size = new System.Drawing.Size(139, 20);
            this.valueLabel1.TabIndex = 77;
            this.valueLabel1.Text = "+99.9";
            this.valueLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemLabel1
            // 
            this.itemLabel1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.itemLabel1.Location = new System.Drawing.Point(14, 24);
            this.itemLabel1.Name = "itemLabel1";
            this.itemLabel1.Size = new System.Drawing.Size(285, 20);
            this.itemLabel1.TabIndex = 76;
            this.itemLabel1.Text = "先端レジの移動量 : オモテ面";
            this.itemLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mmRadioButton
            // 
            this.mmRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.mmRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.mmRadioButton.Location = new System.Drawing.Point(203, 211);
            this.mmRadioButton.Name = "mmRadioButton";
            this.mmRadioButton.Size = new System.Drawing.Size(69, 23);
            this.mmRadioButton.TabIndex = 5;
            this.mmRadioButton.TabStop = true;
            this.mmRadioButton.Text = "mm";
            this.mmRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mmRadioButton.UseVisualStyleBackColor = true;
            this.mmRadioButton.CheckedChanged += new System.EventHandler(this.MmButton_CheckedChanged);
            // 
            // inchRadioButton
            // 
            this.inchRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.inchRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.inchRadioButton.Location = new System.Drawing.Point(278, 211);
            this.inchRadioButton.Name = "inchRadioButton";
            this.inchRadioButton.Size = new System.Drawing.Size(69, 23);
            this.inchRadioButton.TabIndex = 6;
            this.inchRadioButton.TabStop = true;
            this.inchRadioButton.Text = "inch";
            this.inchRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.inchRadioButton.UseVisualStyleBackColor = true;
            this.inchRadioButton.CheckedChanged += new System.EventHandler(this.InchButton_CheckedChanged);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.Location = new System.Drawing.Point(12, 518);
            this.dataGridView2.Name = "dataGridView2";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.RowTemplate.Height = 21;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(229, 79);
            this.dataGridView2.StandardTab = true;
            this.dataGridView2.TabIndex = 13;
            this.dataGridView2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MediaConcierge.Properties.Resources.papersize;
            this.pictureBox1.Location = new System.Drawing.Point(14, 232);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(71, 64);
            this.pictureBox1.TabIndex = 78;
            this.pictureBox1.TabStop = false;
            // 
            // paperWidthUnitRangeLabel
            // 
            this.paperWidthUnitRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperWidthUnitRangeLabel.Location = new System.Drawing.Point(252, 249);
            this.paperWidthUnitRangeLabel.Name = "paperWidthUnitRangeLabel";
            this.paperWidthUnitRangeLabel.Size = new System.Drawing.Size(106, 20);
            this.paperWidthUnitRangeLabel.TabIndex = 79;
            this.paperWidthUnitRangeLabel.Text = "(139.7～1300.0)";
            this.paperWidthUnitRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paperHeightUnitRangeLabel
            // 
            this.paperHeightUnitRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.paperHeightUnitRangeLabel.Location = new System.Drawing.Point(252, 275);
            this.paperHeightUnitRangeLabel.Name = "paperHeightUnitRangeLabel";
            this.paperHeightUnitRangeLabel.Size = new System.Drawing.Size(106, 20);
            this.paperHeightUnitRangeLabel.TabIndex = 80;
            this.paperHeightUnitRangeLabel.Text = "(139.7～330.2)";
            this.paperHeightUnitRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // preprintCheckBox
            // 
            this.preprintCheckBox.Location = new System.Drawing.Point(14, 418);
            this.preprintCheckBox.Name = "preprintCheckBox";
            this.preprintCheckBox.Size = new System.Drawing.Size(303, 35);
            this.preprintCheckBox.TabIndex = 11;
            this.preprintCheckBox.Text = "プレプリント用紙に設定する\r\n1234567890123456789012345678901234567890123456";
            this.preprintCheckBox.UseVisualStyleBackColor = true;
            // 
            // uramenCheckBox
            // 
            this.uramenCheckBox.Location = new System.Drawing.Point(14, 451);
            this.uramenCheckBox.Name = "uramenCheckBox";
            this.uramenCheckBox.Size = new System.Drawing.Size(303, 35);
            this.uramenCheckBox.TabIndex = 12;
            this.uramenCheckBox.Text = "両面二面目に設定する\r\n1234567890123456789012345678901234567890123456";
            this.uramenCheckBox.UseVisualStyleBackColor = true;
            // 
            // preprintHelp
            // 
            this.preprintHelp.BackColor = System.Drawing.Color.Transparent;
            this.preprintHelp.BackgroundImage = global::MediaConcierge.Properties.Resources.help;
            this.preprintHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.preprintHelp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(215)))));
            this.preprintHelp.FlatAppearance.BorderSize = 0;
            this.preprintHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(212)))), ((int)(((byte)(233)))));
            this.preprintHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.preprintHelp.Location = new System.Drawing.Point(323, 423);
            this.preprintHelp.Name = "preprintHelp";
            this.preprintHelp.Size = new System.Drawing.Size(24, 24);
            this.preprintHelp.TabIndex = 84;
            this.preprintHelp.UseVisualStyleBackColor = false;
            this.preprintHelp.Click += new System.EventHandler(this.preprintHelp_Click);
            // 
            // CreateNewMediaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1264, 641);
            this.Controls.Add(this.preprintHelp);
            this.Controls.Add(this.uramenCheckBox);
            this.Controls.Add(this.preprintCheckBox);
            this.Controls.Add(this.envelopComboBox);
            this.Controls.Add(this.shapeComboBox);
            this.Controls.Add(this.envelopLabel);
            this.Controls.Add(this.paperHeightUnitRangeLabel);
            this.Controls.Add(this.sukimeLabel);
            this.Controls.Add(this.sukimeComboBox);
            this.Controls.Add(this.paperWidthUnitRangeLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.inchRadioButton);
            this.Controls.Add(this.mmRadioButton);
            this.Controls.Add(this.favoriteEditButton);
            this.Controls.Add(this.colorComboBox);
            this.Controls.Add(this.paperColorLabel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.displayGrouplabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.adjLabel);
            this.Controls.Add(this.requiredDescriptionLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.paperFavoriteLabel);
            this.Controls.Add(this.surfaceComboBox);
            this.Controls.Add(this.paperWidthUnitLabel);
            this.Controls.Add(this.paperFinishLabel);
            this.Controls.Add(this.paperHeightUnitLabel);
            this.Controls.Add(this.lengthTextBox);
            this.Controls.Add(this.paperNameLabel);
            this.Controls.Add(this.widthTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.paperTypeLabel);
            this.Controls.Add(this.paperWeightUnitLabel);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.paperWidthLabel);
            this.Controls.Add(this.weightTextBox);
            this.Controls.Add(this.paperLengthLabel);
            this.Controls.Add(this.paperWeightLabel);
            this.Controls.Add(this.paperSizeLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1280, 680);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 680);
            this.Name = "CreateNewMediaForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Concierge";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Closed);
            this.Load += new System.EventHandler(this.CreateNewMediaForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iiconBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

namespace MediaConcierge
{
    partial class SettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.configTab = new System.Windows.Forms.TabPage();
            this.favoriteEditButton = new System.Windows.Forms.Button();
            this.favoriteLabel = new System.Windows.Forms.Label();
            this.excecuteButton = new System.Windows.Forms.Button();
            this.returnPaperListSettingLabel = new System.Windows.Forms.Label();
            this.inchRadioButton = new System.Windows.Forms.RadioButton();
            this.mmRadioButton = new System.Windows.Forms.RadioButton();
            this.unitSettingLabel = new System.Windows.Forms.Label();
            this.languageSettingComboBox2 = new System.Windows.Forms.ComboBox();
            this.resetSettingFilecheckBox = new System.Windows.Forms.CheckBox();
            this.languageSettingLabel = new System.Windows.Forms.Label();
            this.resetInfomationLabel = new System.Windows.Forms.Label();
            this.drawerMouseOverSettingCheckbox = new System.Windows.Forms.CheckBox();
            this.inserterNoPaperTimeLabel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabShortCut = new System.Windows.Forms.TabPage();
            this.checkboxDetailedTrans = new System.Windows.Forms.CheckBox();
            this.sndTranslabel = new System.Windows.Forms.Label();
            this.printFaceGroup = new System.Windows.Forms.GroupBox();
            this.printSideDuplex = new System.Windows.Forms.RadioButton();
            this.frontSideSimplex = new System.Windows.Forms.RadioButton();
            this.labelinfoQuickAdjust = new System.Windows.Forms.Label();
            this.adjImgTatAdjLabel = new System.Windows.Forms.Label();
            this.copiesLabel = new System.Windows.Forms.Label();
            this.copiesRange = new System.Windows.Forms.Label();
            this.copiesButtonUp = new System.Windows.Forms.Button();
            this.copiesTextBox = new System.Windows.Forms.TextBox();
            this.copiesButtonDown = new System.Windows.Forms.Button();
            this.testPageLabel = new System.Windows.Forms.Label();
            this.adminTab = new System.Windows.Forms.TabPage();
            this.authGroupBox = new System.Windows.Forms.GroupBox();
            this.authRadioButton3 = new System.Windows.Forms.RadioButton();
            this.authRadioButton2 = new System.Windows.Forms.RadioButton();
            this.authRadioButton1 = new System.Windows.Forms.RadioButton();
            this.infoTab = new System.Windows.Forms.TabPage();
            this.versionValue = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.configTab.SuspendLayout();
            this.tabShortCut.SuspendLayout();
            this.printFaceGroup.SuspendLayout();
            this.adminTab.SuspendLayout();
            this.authGroupBox.SuspendLayout();
            this.infoTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.configTab);
            this.tabControl1.Controls.Add(this.tabShortCut);
            this.tabControl1.Controls.Add(this.adminTab);
            this.tabControl1.Controls.Add(this.infoTab);
            this.tabControl1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 334);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            // 
            // configTab
            // 
            this.configTab.Controls.Add(this.favoriteEditButton);
            this.configTab.Controls.Add(this.favoriteLabel);
            this.configTab.Controls.Add(this.excecuteButton);
            this.configTab.Controls.Add(this.returnPaperListSettingLabel);
            this.configTab.Controls.Add(this.inchRadioButton);
            this.configTab.Controls.Add(this.mmRadioButton);
            this.configTab.Controls.Add(this.unitSettingLabel);
            this.configTab.Controls.Add(this.languageSettingComboBox2);
            this.configTab.Controls.Add(this.resetSettingFilecheckBox);
            this.configTab.Controls.Add(this.languageSettingLabel);
            this.configTab.Controls.Add(this.resetInfomationLabel);
            this.configTab.Controls.Add(this.drawerMouseOverSettingCheckbox);
            this.configTab.Controls.Add(this.inserterNoPaperTimeLabel);
            this.configTab.Controls.Add(this.textBox1);
            this.configTab.Location = new System.Drawing.Point(4, 22);
            this.configTab.Name = "configTab";
            this.configTab.Padding = new System.Windows.Forms.Padding(3);
            this.configTab.Size = new System.Drawing.Size(495, 308);
            this.configTab.TabIndex = 0;
            this.configTab.Text = "設定";
            this.configTab.UseVisualStyleBackColor = true;
            // 
            // favoriteEditButton
            // 
            this.favoriteEditButton.Location = new System.Drawing.Point(358, 242);
            this.favoriteEditButton.Name = "favoriteEditButton";
            this.favoriteEditButton.Size = new System.Drawing.Size(121, 23);
            this.favoriteEditButton.TabIndex = 6;
            this.favoriteEditButton.Text = "編集...";
            this.favoriteEditButton.UseVisualStyleBackColor = true;
            this.favoriteEditButton.Click += new System.EventHandler(this.favoriteEditButton_Click);
            // 
            // favoriteLabel
            // 
            this.favoriteLabel.Location = new System.Drawing.Point(12, 242);
            this.favoriteLabel.Name = "favoriteLabel";
            this.favoriteLabel.Size = new System.Drawing.Size(370, 20);
            this.favoriteLabel.TabIndex = 35;
            this.favoriteLabel.Text = "お気に入り";
            this.favoriteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // excecuteButton
            // 
            this.excecuteButton.Location = new System.Drawing.Point(358, 207);
            this.excecuteButton.Name = "excecuteButton";
            this.excecuteButton.Size = new System.Drawing.Size(121, 23);
            this.excecuteButton.TabIndex = 5;
            this.excecuteButton.Text = "実行";
            this.excecuteButton.UseVisualStyleBackColor = true;
            this.excecuteButton.Click += new System.EventHandler(this.button3_Click);
            // 
            // returnPaperListSettingLabel
            // 
            this.returnPaperListSettingLabel.Location = new System.Drawing.Point(12, 207);
            this.returnPaperListSettingLabel.Name = "returnPaperListSettingLabel";
            this.returnPaperListSettingLabel.Size = new System.Drawing.Size(370, 20);
            this.returnPaperListSettingLabel.TabIndex = 33;
            this.returnPaperListSettingLabel.Text = "用紙リストウィンドウをデフォルトに戻す";
            this.returnPaperListSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // inchRadioButton
            // 
            this.inchRadioButton.Location = new System.Drawing.Point(87, 174);
            this.inchRadioButton.Name = "inchRadioButton";
            this.inchRadioButton.Size = new System.Drawing.Size(79, 20);
            this.inchRadioButton.TabIndex = 4;
            this.inchRadioButton.TabStop = true;
            this.inchRadioButton.Text = "インチ";
            this.inchRadioButton.UseVisualStyleBackColor = true;
            // 
            // mmRadioButton
            // 
            this.mmRadioButton.Location = new System.Drawing.Point(14, 174);
            this.mmRadioButton.Name = "mmRadioButton";
            this.mmRadioButton.Size = new System.Drawing.Size(67, 20);
            this.mmRadioButton.TabIndex = 3;
            this.mmRadioButton.TabStop = true;
            this.mmRadioButton.Text = "ミリ";
            this.mmRadioButton.UseVisualStyleBackColor = true;
            // 
            // unitSettingLabel
            // 
            this.unitSettingLabel.Location = new System.Drawing.Point(12, 152);
            this.unitSettingLabel.Name = "unitSettingLabel";
            this.unitSettingLabel.Size = new System.Drawing.Size(288, 20);
            this.unitSettingLabel.TabIndex = 30;
            this.unitSettingLabel.Text = "単位設定：";
            this.unitSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // languageSettingComboBox2
            // 
            this.languageSettingComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageSettingComboBox2.FormattingEnabled = true;
            this.languageSettingComboBox2.Location = new System.Drawing.Point(12, 120);
            this.languageSettingComboBox2.Name = "languageSettingComboBox2";
            this.languageSettingComboBox2.Size = new System.Drawing.Size(121, 20);
            this.languageSettingComboBox2.TabIndex = 2;
            // 
            // resetSettingFilecheckBox
            // 
            this.resetSettingFilecheckBox.Location = new System.Drawing.Point(12, 277);
            this.resetSettingFilecheckBox.Name = "resetSettingFilecheckBox";
            this.resetSettingFilecheckBox.Size = new System.Drawing.Size(379, 20);
            this.resetSettingFilecheckBox.TabIndex = 21;
            this.resetSettingFilecheckBox.Text = "設定ファイルのリセット";
            this.resetSettingFilecheckBox.UseVisualStyleBackColor = true;
            this.resetSettingFilecheckBox.Visible = false;
            // 
            // languageSettingLabel
            // 
            this.languageSettingLabel.Location = new System.Drawing.Point(12, 97);
            this.languageSettingLabel.Name = "languageSettingLabel";
            this.languageSettingLabel.Size = new System.Drawing.Size(288, 20);
            this.languageSettingLabel.TabIndex = 28;
            this.languageSettingLabel.Text = "言語設定：";
            this.languageSettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resetInfomationLabel
            // 
            this.resetInfomationLabel.Location = new System.Drawing.Point(12, 329);
            this.resetInfomationLabel.Name = "resetInfomationLabel";
            this.resetInfomationLabel.Size = new System.Drawing.Size(463, 60);
            this.resetInfomationLabel.TabIndex = 5;
            this.resetInfomationLabel.Text = "MFPやオプションの構成を変更した時に実施してください。チェックして設定ボタンを押下すると、アプリケーションは再起動します。";
            this.resetInfomationLabel.Visible = false;
            // 
            // drawerMouseOverSettingCheckbox
            // 
            this.drawerMouseOverSettingCheckbox.Location = new System.Drawing.Point(12, 12);
            this.drawerMouseOverSettingCheckbox.Name = "drawerMouseOverSettingCheckbox";
            this.drawerMouseOverSettingCheckbox.Size = new System.Drawing.Size(370, 20);
            this.drawerMouseOverSettingCheckbox.TabIndex = 0;
            this.drawerMouseOverSettingCheckbox.Text = "マウスオーバー機能";
            this.drawerMouseOverSettingCheckbox.UseVisualStyleBackColor = true;
            // 
            // inserterNoPaperTimeLabel
            // 
            this.inserterNoPaperTimeLabel.Location = new System.Drawing.Point(12, 42);
            this.inserterNoPaperTimeLabel.Name = "inserterNoPaperTimeLabel";
            this.inserterNoPaperTimeLabel.Size = new System.Drawing.Size(372, 20);
            this.inserterNoPaperTimeLabel.TabIndex = 22;
            this.inserterNoPaperTimeLabel.Text = "手差し/インサータの紙無し表示時間設定（分）";
            this.inserterNoPaperTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 64);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(121, 19);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // tabShortCut
            // 
            this.tabShortCut.Controls.Add(this.checkboxDetailedTrans);
            this.tabShortCut.Controls.Add(this.sndTranslabel);
            this.tabShortCut.Controls.Add(this.printFaceGroup);
            this.tabShortCut.Controls.Add(this.labelinfoQuickAdjust);
            this.tabShortCut.Controls.Add(this.adjImgTatAdjLabel);
            this.tabShortCut.Controls.Add(this.copiesLabel);
            this.tabShortCut.Controls.Add(this.copiesRange);
            this.tabShortCut.Controls.Add(this.copiesButtonUp);
            this.tabShortCut.Controls.Add(this.copiesTextBox);
            this.tabShortCut.Controls.Add(this.copiesButtonDown);
            this.tabShortCut.Controls.Add(this.testPageLabel);
            this.tabShortCut.Location = new System.Drawing.Point(4, 22);
            this.tabShortCut.Name = "tabShortCut";
            this.tabShortCut.Padding = new System.Windows.Forms.Padding(3);
            this.tabShortCut.Size = new System.Drawing.Size(495, 308);
            this.tabShortCut.TabIndex = 3;
            this.tabShortCut.Text = "ショートカットから実行時の設定";
            this.tabShortCut.UseVisualStyleBackColor = true;
            // 
            // checkboxDetailedTrans
            // 
            this.checkboxDetailedTrans.Location = new System.Drawing.Point(24, 276);
            this.checkboxDetailedTrans.Name = "checkboxDetailedTrans";
            this.checkboxDetailedTrans.Size = new System.Drawing.Size(400, 20);
            this.checkboxDetailedTrans.TabIndex = 33;
            this.checkboxDetailedTrans.Text = "細かく調整する";
            this.checkboxDetailedTrans.UseVisualStyleBackColor = true;
            // 
            // sndTranslabel
            // 
            this.sndTranslabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sndTranslabel.Location = new System.Drawing.Point(12, 172);
            this.sndTranslabel.Name = "sndTranslabel";
            this.sndTranslabel.Size = new System.Drawing.Size(424, 20);
            this.sndTranslabel.TabIndex = 32;
            this.sndTranslabel.Text = "二次転写電圧の調整";
            this.sndTranslabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // printFaceGroup
            // 
            this.printFaceGroup.Controls.Add(this.printSideDuplex);
            this.printFaceGroup.Controls.Add(this.frontSideSimplex);
            this.printFaceGroup.Location = new System.Drawing.Point(24, 198);
            this.printFaceGroup.Name = "printFaceGroup";
            this.printFaceGroup.Size = new System.Drawing.Size(453, 70);
            this.printFaceGroup.TabIndex = 31;
            this.printFaceGroup.TabStop = false;
            this.printFaceGroup.Text = "チャートのプリント面：";
            // 
            // printSideDuplex
            // 
            this.printSideDuplex.Location = new System.Drawing.Point(14, 41);
            this.printSideDuplex.Name = "printSideDuplex";
            this.printSideDuplex.Size = new System.Drawing.Size(400, 20);
            this.printSideDuplex.TabIndex = 1;
            this.printSideDuplex.Text = "両面";
            this.printSideDuplex.UseVisualStyleBackColor = true;
            // 
            // frontSideSimplex
            // 
            this.frontSideSimplex.Checked = true;
            this.frontSideSimplex.Location = new System.Drawing.Point(14, 19);
            this.frontSideSimplex.Name = "frontSideSimplex";
            this.frontSideSimplex.Size = new System.Drawing.Size(400, 20);
            this.frontSideSimplex.TabIndex = 0;
            this.frontSideSimplex.TabStop = true;
            this.frontSideSimplex.Text = "オモテ面のみ";
            this.frontSideSimplex.UseVisualStyleBackColor = true;
            // 
            // labelinfoQuickAdjust
            // 
            this.labelinfoQuickAdjust.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelinfoQuickAdjust.Location = new System.Drawing.Point(12, 12);
            this.labelinfoQuickAdjust.Name = "labelinfoQuickAdjust";
            this.labelinfoQuickAdjust.Size = new System.Drawing.Size(470, 60);
            this.labelinfoQuickAdjust.TabIndex = 29;
            this.labelinfoQuickAdjust.Text = "タブの説明。4行分を確保しています。";
            this.labelinfoQuickAdjust.UseMnemonic = false;
            this.labelinfoQuickAdjust.Click += new System.EventHandler(this.labelinfoQuickAdjust_Click);
            // 
            // adjImgTatAdjLabel
            // 
            this.adjImgTatAdjLabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.adjImgTatAdjLabel.Location = new System.Drawing.Point(12, 80);
            this.adjImgTatAdjLabel.Name = "adjImgTatAdjLabel";
            this.adjImgTatAdjLabel.Size = new System.Drawing.Size(424, 20);
            this.adjImgTatAdjLabel.TabIndex = 29;
            this.adjImgTatAdjLabel.Text = "画像位置調整";
            this.adjImgTatAdjLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // copiesLabel
            // 
            this.copiesLabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesLabel.Location = new System.Drawing.Point(76, 128);
            this.copiesLabel.Name = "copiesLabel";
            this.copiesLabel.Size = new System.Drawing.Size(47, 20);
            this.copiesLabel.TabIndex = 28;
            this.copiesLabel.Text = "枚";
            this.copiesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // copiesRange
            // 
            this.copiesRange.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesRange.Location = new System.Drawing.Point(213, 129);
            this.copiesRange.Name = "copiesRange";
            this.copiesRange.Size = new System.Drawing.Size(176, 20);
            this.copiesRange.TabIndex = 27;
            this.copiesRange.Text = "(1-20)";
            this.copiesRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // copiesButtonUp
            // 
            this.copiesButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesButtonUp.Location = new System.Drawing.Point(171, 125);
            this.copiesButtonUp.Name = "copiesButtonUp";
            this.copiesButtonUp.Size = new System.Drawing.Size(36, 28);
            this.copiesButtonUp.TabIndex = 25;
            this.copiesButtonUp.Text = "＋";
            this.copiesButtonUp.UseVisualStyleBackColor = true;
            this.copiesButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
            // 
            // copiesTextBox
            // 
            this.copiesTextBox.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.copiesTextBox.Location = new System.Drawing.Point(26, 128);
            this.copiesTextBox.MaxLength = 2;
            this.copiesTextBox.Name = "copiesTextBox";
            this.copiesTextBox.Size = new System.Drawing.Size(50, 23);
            this.copiesTextBox.TabIndex = 23;
            this.copiesTextBox.Text = "1";
            this.copiesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CopiesTextBox_KeyPress);
            this.copiesTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.copiesTextBox_Validating);
            // 
            // copiesButtonDown
            // 
            this.copiesButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copiesButtonDown.Location = new System.Drawing.Point(129, 125);
            this.copiesButtonDown.Name = "copiesButtonDown";
            this.copiesButtonDown.Size = new System.Drawing.Size(36, 28);
            this.copiesButtonDown.TabIndex = 24;
            this.copiesButtonDown.Text = "－";
            this.copiesButtonDown.UseVisualStyleBackColor = true;
            this.copiesButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
            // 
            // testPageLabel
            // 
            this.testPageLabel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.testPageLabel.Location = new System.Drawing.Point(24, 104);
            this.testPageLabel.Name = "testPageLabel";
            this.testPageLabel.Size = new System.Drawing.Size(424, 20);
            this.testPageLabel.TabIndex = 26;
            this.testPageLabel.Text = "テストページの出力枚数：";
            this.testPageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adminTab
            // 
            this.adminTab.Controls.Add(this.authGroupBox);
            this.adminTab.Location = new System.Drawing.Point(4, 22);
            this.adminTab.Name = "adminTab";
            this.adminTab.Padding = new System.Windows.Forms.Padding(3);
            this.adminTab.Size = new System.Drawing.Size(495, 308);
            this.adminTab.TabIndex = 2;
            this.adminTab.Text = "管理";
            this.adminTab.UseVisualStyleBackColor = true;
            // 
            // authGroupBox
            // 
            this.authGroupBox.Controls.Add(this.authRadioButton3);
            this.authGroupBox.Controls.Add(this.authRadioButton2);
            this.authGroupBox.Controls.Add(this.authRadioButton1);
            this.authGroupBox.Location = new System.Drawing.Point(12, 12);
            this.authGroupBox.Name = "authGroupBox";
            this.authGroupBox.Size = new System.Drawing.Size(471, 92);
            this.authGroupBox.TabIndex = 33;
            this.authGroupBox.TabStop = false;
            this.authGroupBox.Text = "認証設定";
            // 
            // authRadioButton3
            // 
            this.authRadioButton3.Location = new System.Drawing.Point(12, 63);
            this.authRadioButton3.Name = "authRadioButton3";
            this.authRadioButton3.Size = new System.Drawing.Size(352, 20);
            this.authRadioButton3.TabIndex = 35;
            this.authRadioButton3.Text = "認証を必要とする設定項目を選択できないようにする";
            this.authRadioButton3.UseVisualStyleBackColor = true;
            // 
            // authRadioButton2
            // 
            this.authRadioButton2.Location = new System.Drawing.Point(12, 41);
            this.authRadioButton2.Name = "authRadioButton2";
            this.authRadioButton2.Size = new System.Drawing.Size(352, 20);
            this.authRadioButton2.TabIndex = 34;
            this.authRadioButton2.Text = "認証を要求しない";
            this.authRadioButton2.UseVisualStyleBackColor = true;
            // 
            // authRadioButton1
            // 
            this.authRadioButton1.Checked = true;
            this.authRadioButton1.Location = new System.Drawing.Point(12, 19);
            this.authRadioButton1.Name = "authRadioButton1";
            this.authRadioButton1.Size = new System.Drawing.Size(352, 20);
            this.authRadioButton1.TabIndex = 33;
            this.authRadioButton1.TabStop = true;
            this.authRadioButton1.Text = "必要なときに認証を要求する";
            this.authRadioButton1.UseVisualStyleBackColor = true;
            // 
            // infoTab
            // 
            this.infoTab.Controls.Add(this.versionValue);
            this.infoTab.Controls.Add(this.versionLabel);
            this.infoTab.Location = new System.Drawing.Point(4, 22);
            this.infoTab.Name = "infoTab";
            this.infoTab.Padding = new System.Windows.Forms.Padding(3);
            this.infoTab.Size = new System.Drawing.Size(495, 308);
            this.infoTab.TabIndex = 1;
            this.infoTab.Text = "情報";
            this.infoTab.UseVisualStyleBackColor = true;
            // 
            // versionValue
            // 
            this.versionValue.Location = new System.Drawing.Point(12, 34);
            this.versionValue.Name = "versionValue";
            this.versionValue.Size = new System.Drawing.Size(167, 20);
            this.versionValue.TabIndex = 1;
            this.versionValue.Text = "value";
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(12, 12);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(144, 20);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = "バージョン";
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cancelButton.Location = new System.Drawing.Point(411, 357);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.okButton.Location = new System.Drawing.Point(305, 357);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(528, 392);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form9";
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.configTab.ResumeLayout(false);
            this.configTab.PerformLayout();
            this.tabShortCut.ResumeLayout(false);
            this.tabShortCut.PerformLayout();
            this.printFaceGroup.ResumeLayout(false);
            this.adminTab.ResumeLayout(false);
            this.authGroupBox.ResumeLayout(false);
            this.infoTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage configTab;
        private System.Windows.Forms.Button excecuteButton;
        private System.Windows.Forms.Label returnPaperListSettingLabel;
        private System.Windows.Forms.RadioButton inchRadioButton;
        private System.Windows.Forms.RadioButton mmRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label unitSettingLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ComboBox languageSettingComboBox2;
        private System.Windows.Forms.CheckBox resetSettingFilecheckBox;
        private System.Windows.Forms.Label languageSettingLabel;
        private System.Windows.Forms.Label resetInfomationLabel;
        private System.Windows.Forms.CheckBox drawerMouseOverSettingCheckbox;
        private System.Windows.Forms.Label inserterNoPaperTimeLabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabPage infoTab;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label versionValue;
        private System.Windows.Forms.Button favoriteEditButton;
        private System.Windows.Forms.Label favoriteLabel;
        private System.Windows.Forms.TabPage adminTab;
        private System.Windows.Forms.GroupBox authGroupBox;
        private System.Windows.Forms.RadioButton authRadioButton3;
        private System.Windows.Forms.RadioButton authRadioButton2;
        private System.Windows.Forms.RadioButton authRadioButton1;
        private System.Windows.Forms.TabPage tabShortCut;
        private System.Windows.Forms.Label adjImgTatAdjLabel;
        private System.Windows.Forms.Label copiesLabel;
        private System.Windows.Forms.Label copiesRange;
        private System.Windows.Forms.Button copiesButtonUp;
        private System.Windows.Forms.TextBox copiesTextBox;
        private System.Windows.Forms.Button copiesButtonDown;
        private System.Windows.Forms.Label testPageLabel;
        private System.Windows.Forms.Label sndTranslabel;
        private System.Windows.Forms.GroupBox printFaceGroup;
        private System.Windows.Forms.RadioButton printSideDuplex;
        private System.Windows.Forms.RadioButton frontSideSimplex;
        private System.Windows.Forms.CheckBox checkboxDetailedTrans;
        private System.Windows.Forms.Label labelinfoQuickAdjust;
    }
}

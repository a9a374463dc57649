using System.Windows.Forms;

namespace MediaConcierge
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox messageListBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button assignedButton141;
        private System.Windows.Forms.Button assignedButton142;
        private System.Windows.Forms.Button assignedButton161;
        private System.Windows.Forms.Button assignedButton162;
        private System.Windows.Forms.Button assignedButton163;
        private System.Windows.Forms.Button assignedButton164;
        private System.Windows.Forms.Button assignedButton165;
        private System.Windows.Forms.Button assignedButton166;
        private System.Windows.Forms.Button assignedButton194;
        private System.Windows.Forms.Button assignedButton196;
        private System.Windows.Forms.Button assignedButton197;
        private System.Windows.Forms.Button assignedButton101;
        private System.Windows.Forms.Button assignedButton102;
        private System.Windows.Forms.Button assignedButton103;
        private System.Windows.Forms.Button assignedButton212;

        private System.Windows.Forms.Button lockedButton141;
        private System.Windows.Forms.Button lockedButton142;
        private System.Windows.Forms.Button lockedButton161;
        private System.Windows.Forms.Button lockedButton162;
        private System.Windows.Forms.Button lockedButton163;
        private System.Windows.Forms.Button lockedButton164;
        private System.Windows.Forms.Button lockedButton165;
        private System.Windows.Forms.Button lockedButton166;
        private System.Windows.Forms.Button lockedButton194;
        private System.Windows.Forms.Button lockedButton196;
        private System.Windows.Forms.Button lockedButton197;
        private System.Windows.Forms.Button lockedButton101;
        private System.Windows.Forms.Button lockedButton102;
        private System.Windows.Forms.Button lockedButton103;
        private System.Windows.Forms.Button lockedButton212;

        private System.Windows.Forms.Button openedButton141;
        private System.Windows.Forms.Button openedButton142;
        private System.Windows.Forms.Button openedButton161;
        private System.Windows.Forms.Button openedButton162;
        private System.Windows.Forms.Button openedButton163;
        private System.Windows.Forms.Button openedButton164;
        private System.Windows.Forms.Button openedButton165;
        private System.Windows.Forms.Button openedButton166;

        private System.Windows.Forms.Button openedButtonShitajiki141;
        private System.Windows.Forms.Button openedButtonShitajiki142;
        private System.Windows.Forms.Button openedButtonShitajiki161;
        private System.Windows.Forms.Button openedButtonShitajiki162;
        private System.Windows.Forms.Button openedButtonShitajiki163;
        private System.Windows.Forms.Button openedButtonShitajiki164;
        private System.Windows.Forms.Button openedButtonShitajiki165;
        private System.Windows.Forms.Button openedButtonShitajiki166;

        private System.Windows.Forms.Button assignedButton7;
        private System.Windows.Forms.Button nakajikiButton;
        private System.Windows.Forms.Button lockedButton7;
        private System.Windows.Forms.Button mediaListButton;
        private System.Windows.Forms.ContextMenuStrip autoAdjContextMenu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel tabPage1;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Panel panel2;
        private DeckButton inputTrayButton141;
        private DeckButton inputTrayButton142;
        private DeckButton inputTrayButton161;
        private DeckButton inputTrayButton162;
        private DeckButton inputTrayButton163;
        private DeckButton inputTrayButton164;
        private DeckButton inputTrayButton165;
        private DeckButton inputTrayButton166;
        private DeckButton inputTrayButton194;
        private DeckButton inputTrayButton196;
        private DeckButton inputTrayButton197;
        private DeckButton inputTrayButton7;
        private DeckButton inputTrayButton101;
        private DeckButton inputTrayButton102;
        private DeckButton inputTrayButton103;
        private DeckButton inputTrayButton212;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.messageListBox = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.assignedButton141 = new System.Windows.Forms.Button();
            this.assignedButton142 = new System.Windows.Forms.Button();
            this.assignedButton161 = new System.Windows.Forms.Button();
            this.assignedButton162 = new System.Windows.Forms.Button();
            this.assignedButton163 = new System.Windows.Forms.Button();
            this.assignedButton164 = new System.Windows.Forms.Button();
            this.assignedButton165 = new System.Windows.Forms.Button();
            this.assignedButton166 = new System.Windows.Forms.Button();
            this.assignedButton194 = new System.Windows.Forms.Button();
            this.assignedButton196 = new System.Windows.Forms.Button();
            this.assignedButton197 = new System.Windows.Forms.Button();
            this.assignedButton101 = new System.Windows.Forms.Button();
            this.assignedButton102 = new System.Windows.Forms.Button();
            this.assignedButton103 = new System.Windows.Forms.Button();
            this.assignedButton212 = new System.Windows.Forms.Button();
            this.lockedButton141 = new System.Windows.Forms.Button();
            this.lockedButton142 = new System.Windows.Forms.Button();
            this.lockedButton161 = new System.Windows.Forms.Button();
            this.lockedButton162 = new System.Windows.Forms.Button();
            this.lockedButton163 = new System.Windows.Forms.Button();
            this.lockedButton164 = new System.Windows.Forms.Button();
            this.lockedButton165 = new System.Windows.Forms.Button();
            this.lockedButton166 = new System.Windows.Forms.Button();
            this.lockedButton194 = new System.Windows.Forms.Button();
            this.lockedButton196 = new System.Windows.Forms.Button();
            this.lockedButton197 = new System.Windows.Forms.Button();
            this.lockedButton101 = new System.Windows.Forms.Button();
            this.lockedButton102 = new System.Windows.Forms.Button();
            this.lockedButton103 = new System.Windows.Forms.Button();
            this.lockedButton212 = new System.Windows.Forms.Button();
            this.openedButton141 = new System.Windows.Forms.Button();
            this.openedButton142 = new System.Windows.Forms.Button();
            this.openedButton161 = new System.Windows.Forms.Button();
            this.openedButton162 = new System.Windows.Forms.Button();
            this.openedButton163 = new System.Windows.Forms.Button();
            this.openedButton164 = new System.Windows.Forms.Button();
            this.openedButton165 = new System.Windows.Forms.Button();
            this.openedButton166 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki141 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki142 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki161 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki162 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki163 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki164 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki165 = new System.Windows.Forms.Button();
            this.openedButtonShitajiki166 = new System.Windows.Forms.Button();
            this.assignedButton7 = new System.Windows.Forms.Button();
            this.nakajikiButton = new System.Windows.Forms.Button();
            this.lockedButton7 = new System.Windows.Forms.Button();
            this.mediaListButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.Panel();
            this.button11 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.inputTrayButton141 = new DeckButton();
            this.inputTrayButton142 = new DeckButton();
            this.inputTrayButton161 = new DeckButton();
            this.inputTrayButton162 = new DeckButton();
            this.inputTrayButton163 = new DeckButton();
            this.inputTrayButton164 = new DeckButton();
            this.inputTrayButton165 = new DeckButton();
            this.inputTrayButton166 = new DeckButton();
            this.inputTrayButton194 = new DeckButton();
            this.inputTrayButton196 = new DeckButton();
            this.inputTrayButton197 = new DeckButton();
            this.inputTrayButton7 = new DeckButton();
            this.inputTrayButton101 = new DeckButton();
            this.inputTrayButton102 = new DeckButton();
            this.inputTrayButton103 = new DeckButton();
            this.inputTrayButton212 = new DeckButton();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            // autoAdjContextMenu
            this.autoAdjContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.autoAdjContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.AutoAdjContextMenu_ItemClicked);

            // messageListBox
            this.messageListBox.BackColor = System.Drawing.SystemColors.Control;
            this.messageListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.messageListBox, "messageListBox");
            this.messageListBox.FormattingEnabled = true;
            this.messageListBox.Name = "messageListBox";
            this.messageListBox.TabStop = false;
            this.messageListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MessageListBox_MouseDown_Move);
            this.messageListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MessageListBox_MouseDown_Move);

            // pictureBox1
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;

            // assignedButton141
            this.assignedButton141.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton141.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton141, "assignedButton141");
            this.assignedButton141.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton141.FlatAppearance.BorderSize = 0;
            this.assignedButton141.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton141.Name = "assignedButton141";
            this.assignedButton141.TabStop = false;
            this.assignedButton141.UseVisualStyleBackColor = false;
            this.assignedButton141.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton141.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton141.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton142
            this.assignedButton142.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton142.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton142, "assignedButton142");
            this.assignedButton142.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton142.FlatAppearance.BorderSize = 0;
            this.assignedButton142.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton142.Name = "assignedButton142";
            this.assignedButton142.TabStop = false;
            this.assignedButton142.UseVisualStyleBackColor = false;
            this.assignedButton142.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton142.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton142.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton161
            this.assignedButton161.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton161.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton161, "assignedButton161");
            this.assignedButton161.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton161.FlatAppearance.BorderSize = 0;
            this.assignedButton161.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton161.Name = "assignedButton161";
            this.assignedButton161.TabStop = false;
            this.assignedButton161.UseVisualStyleBackColor = false;
            this.assignedButton161.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton161.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton161.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton162
            this.assignedButton162.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton162.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton162, "assignedButton162");
            this.assignedButton162.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton162.FlatAppearance.BorderSize = 0;
            this.assignedButton162.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton162.Name = "assignedButton162";
            this.assignedButton162.TabStop = false;
            this.assignedButton162.UseVisualStyleBackColor = false;
            this.assignedButton162.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton162.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton162.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton163
            this.assignedButton163.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton163.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton163, "assignedButton163");
            this.assignedButton163.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton163.FlatAppearance.BorderSize = 0;
            this.assignedButton163.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton163.Name = "assignedButton163";
            this.assignedButton163.TabStop = false;
            this.assignedButton163.UseVisualStyleBackColor = false;
            this.assignedButton163.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton163.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton163.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton164
            this.assignedButton164.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton164.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton164, "assignedButton164");
            this.assignedButton164.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton164.FlatAppearance.BorderSize = 0;
            this.assignedButton164.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton164.Name = "assignedButton164";
            this.assignedButton164.TabStop = false;
            this.assignedButton164.UseVisualStyleBackColor = false;
            this.assignedButton164.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton164.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton164.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton165
            this.assignedButton165.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton165.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton165, "assignedButton165");
            this.assignedButton165.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton165.FlatAppearance.BorderSize = 0;
            this.assignedButton165.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton165.Name = "assignedButton165";
            this.assignedButton165.TabStop = false;
            this.assignedButton165.UseVisualStyleBackColor = false;
            this.assignedButton165.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton165.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton165.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton166
            this.assignedButton166.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton166.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton166, "assignedButton166");
            this.assignedButton166.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton166.FlatAppearance.BorderSize = 0;
            this.assignedButton166.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton166.Name = "assignedButton166";
            this.assignedButton166.TabStop = false;
            this.assignedButton166.UseVisualStyleBackColor = false;
            this.assignedButton166.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton166.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton166.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton194
            this.assignedButton194.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton194.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton194, "assignedButton194");
            this.assignedButton194.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton194.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.assignedButton194.FlatAppearance.BorderSize = 0;
            this.assignedButton194.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton194.Name = "assignedButton194";
            this.assignedButton194.TabStop = false;
            this.assignedButton194.UseVisualStyleBackColor = false;
            this.assignedButton194.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton194.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton194.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton196
            this.assignedButton196.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton196.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton196, "assignedButton196");
            this.assignedButton196.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton196.FlatAppearance.BorderSize = 0;
            this.assignedButton196.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton196.Name = "assignedButton196";
            this.assignedButton196.TabStop = false;
            this.assignedButton196.UseVisualStyleBackColor = false;
            this.assignedButton196.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton196.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton196.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton197
            this.assignedButton197.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton197.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton197, "assignedButton197");
            this.assignedButton197.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton197.FlatAppearance.BorderSize = 0;
            this.assignedButton197.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton197.Name = "assignedButton197";
            this.assignedButton197.TabStop = false;
            this.assignedButton197.UseVisualStyleBackColor = false;
            this.assignedButton197.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton197.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton197.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton101
            this.assignedButton101.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton101.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton101, "assignedButton101");
            this.assignedButton101.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton101.FlatAppearance.BorderSize = 0;
            this.assignedButton101.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton101.Name = "assignedButton101";
            this.assignedButton101.TabStop = false;
            this.assignedButton101.UseVisualStyleBackColor = false;
            this.assignedButton101.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton101.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton101.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton102
            this.assignedButton102.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton102.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton102, "assignedButton102");
            this.assignedButton102.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton102.FlatAppearance.BorderSize = 0;
            this.assignedButton102.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton102.Name = "assignedButton102";
            this.assignedButton102.TabStop = false;
            this.assignedButton102.UseVisualStyleBackColor = false;
            this.assignedButton102.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton102.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton102.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton103
            this.assignedButton103.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton103.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton103, "assignedButton103");
            this.assignedButton103.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton103.FlatAppearance.BorderSize = 0;
            this.assignedButton103.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton103.Name = "assignedButton103";
            this.assignedButton103.TabStop = false;
            this.assignedButton103.UseVisualStyleBackColor = false;
            this.assignedButton103.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton103.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton103.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // assignedButton212
            this.assignedButton212.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton212.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton212, "assignedButton212");
            this.assignedButton212.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton212.FlatAppearance.BorderSize = 0;
            this.assignedButton212.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton212.Name = "assignedButton212";
            this.assignedButton212.TabStop = false;
            this.assignedButton212.UseVisualStyleBackColor = false;
            this.assignedButton212.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton212.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton212.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // lockedButton141
            this.lockedButton141.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton141.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton141, "lockedButton141");
            this.lockedButton141.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton141.FlatAppearance.BorderSize = 0;
            this.lockedButton141.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton141.Name = "lockedButton141";
            this.lockedButton141.TabStop = false;
            this.lockedButton141.UseVisualStyleBackColor = false;
            this.lockedButton141.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton141.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton141.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton142
            this.lockedButton142.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton142.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton142, "lockedButton142");
            this.lockedButton142.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton142.FlatAppearance.BorderSize = 0;
            this.lockedButton142.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton142.Name = "lockedButton142";
            this.lockedButton142.TabStop = false;
            this.lockedButton142.UseVisualStyleBackColor = false;
            this.lockedButton142.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton142.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton142.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton161
            this.lockedButton161.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton161.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton161, "lockedButton161");
            this.lockedButton161.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton161.FlatAppearance.BorderSize = 0;
            this.lockedButton161.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton161.Name = "lockedButton161";
            this.lockedButton161.TabStop = false;
            this.lockedButton161.UseVisualStyleBackColor = false;
            this.lockedButton161.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton161.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton161.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton162
            this.lockedButton162.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton162.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton162, "lockedButton162");
            this.lockedButton162.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton162.FlatAppearance.BorderSize = 0;
            this.lockedButton162.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton162.Name = "lockedButton162";
            this.lockedButton162.TabStop = false;
            this.lockedButton162.UseVisualStyleBackColor = false;
            this.lockedButton162.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton162.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton162.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton163
            this.lockedButton163.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton163.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton163, "lockedButton163");
            this.lockedButton163.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton163.FlatAppearance.BorderSize = 0;
            this.lockedButton163.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton163.Name = "lockedButton163";
            this.lockedButton163.TabStop = false;
            this.lockedButton163.UseVisualStyleBackColor = false;
            this.lockedButton163.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton163.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton163.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton164
            this.lockedButton164.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton164.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton164, "lockedButton164");
            this.lockedButton164.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton164.FlatAppearance.BorderSize = 0;
            this.lockedButton164.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton164.Name = "lockedButton164";
            this.lockedButton164.TabStop = false;
            this.lockedButton164.UseVisualStyleBackColor = false;
            this.lockedButton164.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton164.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton164.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton165
            this.lockedButton165.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton165.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton165, "lockedButton165");
            this.lockedButton165.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton165.FlatAppearance.BorderSize = 0;
            this.lockedButton165.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton165.Name = "lockedButton165";
            this.lockedButton165.TabStop = false;
            this.lockedButton165.UseVisualStyleBackColor = false;
            this.lockedButton165.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton165.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton165.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton166
            this.lockedButton166.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton166.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton166, "lockedButton166");
            this.lockedButton166.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton166.FlatAppearance.BorderSize = 0;
            this.lockedButton166.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton166.Name = "lockedButton166";
            this.lockedButton166.TabStop = false;
            this.lockedButton166.UseVisualStyleBackColor = false;
            this.lockedButton166.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton166.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton166.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton194
            this.lockedButton194.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton194.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton194, "lockedButton194");
            this.lockedButton194.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton194.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lockedButton194.FlatAppearance.BorderSize = 0;
            this.lockedButton194.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton194.Name = "lockedButton194";
            this.lockedButton194.TabStop = false;
            this.lockedButton194.UseVisualStyleBackColor = false;
            this.lockedButton194.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton194.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton194.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton196
            this.lockedButton196.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton196.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton196, "lockedButton196");
            this.lockedButton196.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton196.FlatAppearance.BorderSize = 0;
            this.lockedButton196.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton196.Name = "lockedButton196";
            this.lockedButton196.TabStop = false;
            this.lockedButton196.UseVisualStyleBackColor = false;
            this.lockedButton196.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton196.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton196.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton197
            this.lockedButton197.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton197.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton197, "lockedButton197");
            this.lockedButton197.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton197.FlatAppearance.BorderSize = 0;
            this.lockedButton197.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton197.Name = "lockedButton197";
            this.lockedButton197.TabStop = false;
            this.lockedButton197.UseVisualStyleBackColor = false;
            this.lockedButton197.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton197.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton197.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton101
            this.lockedButton101.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton101.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton101, "lockedButton101");
            this.lockedButton101.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton101.FlatAppearance.BorderSize = 0;
            this.lockedButton101.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton101.Name = "lockedButton101";
            this.lockedButton101.TabStop = false;
            this.lockedButton101.UseVisualStyleBackColor = false;
            this.lockedButton101.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton101.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton101.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton102
            this.lockedButton102.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton102.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton102, "lockedButton102");
            this.lockedButton102.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton102.FlatAppearance.BorderSize = 0;
            this.lockedButton102.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton102.Name = "lockedButton102";
            this.lockedButton102.TabStop = false;
            this.lockedButton102.UseVisualStyleBackColor = false;
            this.lockedButton102.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton102.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton102.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton103
            this.lockedButton103.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton103.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton103, "lockedButton103");
            this.lockedButton103.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton103.FlatAppearance.BorderSize = 0;
            this.lockedButton103.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton103.Name = "lockedButton103";
            this.lockedButton103.TabStop = false;
            this.lockedButton103.UseVisualStyleBackColor = false;
            this.lockedButton103.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton103.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton103.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // lockedButton212
            this.lockedButton212.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton212.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton212, "lockedButton212");
            this.lockedButton212.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton212.FlatAppearance.BorderSize = 0;
            this.lockedButton212.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton212.Name = "lockedButton212";
            this.lockedButton212.TabStop = false;
            this.lockedButton212.UseVisualStyleBackColor = false;
            this.lockedButton212.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton212.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton212.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // openedButton141
            this.openedButton141.BackColor = System.Drawing.Color.Transparent;
            this.openedButton141.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton141, "openedButton141");
            this.openedButton141.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton141.FlatAppearance.BorderSize = 0;
            this.openedButton141.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton141.Name = "openedButton141";
            this.openedButton141.TabStop = false;
            this.openedButton141.UseVisualStyleBackColor = false;
            this.openedButton141.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton141.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton141.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton142
            this.openedButton142.BackColor = System.Drawing.Color.Transparent;
            this.openedButton142.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton142, "openedButton142");
            this.openedButton142.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton142.FlatAppearance.BorderSize = 0;
            this.openedButton142.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton142.Name = "openedButton142";
            this.openedButton142.TabStop = false;
            this.openedButton142.UseVisualStyleBackColor = false;
            this.openedButton142.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton142.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton142.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton161
            this.openedButton161.BackColor = System.Drawing.Color.Transparent;
            this.openedButton161.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton161, "openedButton161");
            this.openedButton161.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton161.FlatAppearance.BorderSize = 0;
            this.openedButton161.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton161.Name = "openedButton161";
            this.openedButton161.TabStop = false;
            this.openedButton161.UseVisualStyleBackColor = false;
            this.openedButton161.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton161.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton161.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton162
            this.openedButton162.BackColor = System.Drawing.Color.Transparent;
            this.openedButton162.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton162, "openedButton162");
            this.openedButton162.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton162.FlatAppearance.BorderSize = 0;
            this.openedButton162.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton162.Name = "openedButton162";
            this.openedButton162.TabStop = false;
            this.openedButton162.UseVisualStyleBackColor = false;
            this.openedButton162.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton162.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton162.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton163
            this.openedButton163.BackColor = System.Drawing.Color.Transparent;
            this.openedButton163.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton163, "openedButton163");
            this.openedButton163.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton163.FlatAppearance.BorderSize = 0;
            this.openedButton163.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton163.Name = "openedButton163";
            this.openedButton163.TabStop = false;
            this.openedButton163.UseVisualStyleBackColor = false;
            this.openedButton163.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton163.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton163.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton164
            this.openedButton164.BackColor = System.Drawing.Color.Transparent;
            this.openedButton164.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton164, "openedButton164");
            this.openedButton164.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton164.FlatAppearance.BorderSize = 0;
            this.openedButton164.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton164.Name = "openedButton164";
            this.openedButton164.TabStop = false;
            this.openedButton164.UseVisualStyleBackColor = false;
            this.openedButton164.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton164.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton164.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton165
            this.openedButton165.BackColor = System.Drawing.Color.Transparent;
            this.openedButton165.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton165, "openedButton165");
            this.openedButton165.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton165.FlatAppearance.BorderSize = 0;
            this.openedButton165.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton165.Name = "openedButton165";
            this.openedButton165.TabStop = false;
            this.openedButton165.UseVisualStyleBackColor = false;
            this.openedButton165.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton165.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton165.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButton166
            this.openedButton166.BackColor = System.Drawing.Color.Transparent;
            this.openedButton166.BackgroundImage = Properties.Resources.Closed2;
            resources.ApplyResources(this.openedButton166, "openedButton166");
            this.openedButton166.Cursor = System.Windows.Forms.Cursors.Hand;
            this.openedButton166.FlatAppearance.BorderSize = 0;
            this.openedButton166.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.openedButton166.Name = "openedButton166";
            this.openedButton166.TabStop = false;
            this.openedButton166.UseVisualStyleBackColor = false;
            this.openedButton166.Click += new System.EventHandler(this.openedButton_Click);
            this.openedButton166.MouseEnter += new System.EventHandler(this.OpenButton_MouseEnter);
            this.openedButton166.MouseLeave += new System.EventHandler(this.OpenButton_MouseLeave);

            // openedButtonShitajiki141
            this.openedButtonShitajiki141.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki141.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki141, "openedButtonShitajiki141");
            this.openedButtonShitajiki141.Name = "openedButtonShitajiki141";
            this.openedButtonShitajiki141.TabStop = false;
            this.openedButtonShitajiki141.UseVisualStyleBackColor = false;

            // openedButtonShitajiki142
            this.openedButtonShitajiki142.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki142.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki142, "openedButtonShitajiki142");
            this.openedButtonShitajiki142.Name = "openedButtonShitajiki142";
            this.openedButtonShitajiki142.TabStop = false;
            this.openedButtonShitajiki142.UseVisualStyleBackColor = false;

            // openedButtonShitajiki161
            this.openedButtonShitajiki161.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki161.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki161, "openedButtonShitajiki161");
            this.openedButtonShitajiki161.Name = "openedButtonShitajiki161";
            this.openedButtonShitajiki161.TabStop = false;
            this.openedButtonShitajiki161.UseVisualStyleBackColor = false;

            // openedButtonShitajiki162
            this.openedButtonShitajiki162.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki162.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki162, "openedButtonShitajiki162");
            this.openedButtonShitajiki162.Name = "openedButtonShitajiki162";
            this.openedButtonShitajiki162.TabStop = false;
            this.openedButtonShitajiki162.UseVisualStyleBackColor = false;

            // openedButtonShitajiki163
            this.openedButtonShitajiki163.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki163.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki163, "openedButtonShitajiki163");
            this.openedButtonShitajiki163.Name = "openedButtonShitajiki163";
            this.openedButtonShitajiki163.TabStop = false;
            this.openedButtonShitajiki163.UseVisualStyleBackColor = false;

            // openedButtonShitajiki164
            this.openedButtonShitajiki164.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki164.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki164, "openedButtonShitajiki164");
            this.openedButtonShitajiki164.Name = "openedButtonShitajiki164";
            this.openedButtonShitajiki164.TabStop = false;
            this.openedButtonShitajiki164.UseVisualStyleBackColor = false;

            // openedButtonShitajiki165
            this.openedButtonShitajiki165.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki165.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki165, "openedButtonShitajiki165");
            this.openedButtonShitajiki165.Name = "openedButtonShitajiki165";
            this.openedButtonShitajiki165.TabStop = false;
            this.openedButtonShitajiki165.UseVisualStyleBackColor = false;

            // openedButtonShitajiki166
            this.openedButtonShitajiki166.BackColor = System.Drawing.Color.Transparent;
            this.openedButtonShitajiki166.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.openedButtonShitajiki166, "openedButtonShitajiki166");
            this.openedButtonShitajiki166.Name = "openedButtonShitajiki166";
            this.openedButtonShitajiki166.TabStop = false;
            this.openedButtonShitajiki166.UseVisualStyleBackColor = false;

            // assignedButton7
            this.assignedButton7.BackColor = System.Drawing.Color.Transparent;
            this.assignedButton7.BackgroundImage = Properties.Resources.Assigned100;
            resources.ApplyResources(this.assignedButton7, "assignedButton7");
            this.assignedButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.assignedButton7.FlatAppearance.BorderSize = 0;
            this.assignedButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.assignedButton7.Name = "assignedButton7";
            this.assignedButton7.TabStop = false;
            this.assignedButton7.UseVisualStyleBackColor = false;
            this.assignedButton7.Click += new System.EventHandler(this.assignedButton_Click);
            this.assignedButton7.MouseEnter += new System.EventHandler(this.AssignedButton_MouseEnter);
            this.assignedButton7.MouseLeave += new System.EventHandler(this.assignedButton_MouseLeave);

            // nakajikiButton
            resources.ApplyResources(this.nakajikiButton, "nakajikiButton");
            this.nakajikiButton.Name = "nakajikiButton";
            this.nakajikiButton.TabStop = false;

            // lockedButton7
            this.lockedButton7.BackColor = System.Drawing.Color.Transparent;
            this.lockedButton7.BackgroundImage = Properties.Resources.unLocked2;
            resources.ApplyResources(this.lockedButton7, "lockedButton7");
            this.lockedButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lockedButton7.FlatAppearance.BorderSize = 0;
            this.lockedButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            this.lockedButton7.Name = "lockedButton7";
            this.lockedButton7.TabStop = false;
            this.lockedButton7.UseVisualStyleBackColor = false;
            this.lockedButton7.Click += new System.EventHandler(this.lockedButton_Click);
            this.lockedButton7.MouseEnter += new System.EventHandler(this.LockedButton_MouseEnter);
            this.lockedButton7.MouseLeave += new System.EventHandler(this.LockedButton_MouseLeave);

            // mediaListButton
            this.mediaListButton.BackColor = System.Drawing.SystemColors.Control;
            this.mediaListButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mediaListButton, "mediaListButton");
            this.mediaListButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mediaListButton.Name = "mediaListButton";
            this.mediaListButton.UseVisualStyleBackColor = false;
            this.mediaListButton.Click += new System.EventHandler(this.MediaListButton_Click);

            // panel1
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";

            // tabPage1
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";

            // button11
            this.button11.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button11, "button11");
            this.button11.Name = "button11";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);

            // panel2
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";

            // inputTrayButton141
            this.inputTrayButton141.AllowDrop = true;
            this.inputTrayButton141.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton141.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton141.FlatAppearance.BorderSize = 0;
            this.inputTrayButton141.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton141, "inputTrayButton141");
            this.inputTrayButton141.Name = "inputTrayButton141";
            this.inputTrayButton141.PrintingBoxVisible = false;
            this.inputTrayButton141.UseVisualStyleBackColor = false;
            this.inputTrayButton141.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton141.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton141.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton141.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton141.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton141.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton141.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton141.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton142
            this.inputTrayButton142.AllowDrop = true;
            this.inputTrayButton142.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton142.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton142.FlatAppearance.BorderSize = 0;
            this.inputTrayButton142.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton142, "inputTrayButton142");
            this.inputTrayButton142.Name = "inputTrayButton142";
            this.inputTrayButton142.PrintingBoxVisible = false;
            this.inputTrayButton142.UseVisualStyleBackColor = false;
            this.inputTrayButton142.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton142.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton142.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton142.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton142.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton142.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton142.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton142.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton161
            this.inputTrayButton161.AllowDrop = true;
            this.inputTrayButton161.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton161.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton161.FlatAppearance.BorderSize = 0;
            this.inputTrayButton161.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton161, "inputTrayButton161");
            this.inputTrayButton161.Name = "inputTrayButton161";
            this.inputTrayButton161.PrintingBoxVisible = false;
            this.inputTrayButton161.UseVisualStyleBackColor = false;
            this.inputTrayButton161.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton161.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton161.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton161.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton161.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton161.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton161.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton161.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton162
            this.inputTrayButton162.AllowDrop = true;
            this.inputTrayButton162.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton162.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton162.FlatAppearance.BorderSize = 0;
            this.inputTrayButton162.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton162, "inputTrayButton162");
            this.inputTrayButton162.Name = "inputTrayButton162";
            this.inputTrayButton162.PrintingBoxVisible = false;
            this.inputTrayButton162.UseVisualStyleBackColor = false;
            this.inputTrayButton162.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton162.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton162.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton162.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton162.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton162.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton162.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton162.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton163
            this.inputTrayButton163.AllowDrop = true;
            this.inputTrayButton163.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton163.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton163.FlatAppearance.BorderSize = 0;
            this.inputTrayButton163.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton163, "inputTrayButton163");
            this.inputTrayButton163.Name = "inputTrayButton163";
            this.inputTrayButton163.PrintingBoxVisible = false;
            this.inputTrayButton163.UseVisualStyleBackColor = false;
            this.inputTrayButton163.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton163.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton163.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton163.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton163.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton163.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton163.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton163.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton164
            this.inputTrayButton164.AllowDrop = true;
            this.inputTrayButton164.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton164.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton164.FlatAppearance.BorderSize = 0;
            this.inputTrayButton164.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton164, "inputTrayButton164");
            this.inputTrayButton164.Name = "inputTrayButton164";
            this.inputTrayButton164.PrintingBoxVisible = false;
            this.inputTrayButton164.UseVisualStyleBackColor = false;
            this.inputTrayButton164.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton164.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton164.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton164.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton164.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton164.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton164.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton164.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton165
            this.inputTrayButton165.AllowDrop = true;
            this.inputTrayButton165.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton165.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton165.FlatAppearance.BorderSize = 0;
            this.inputTrayButton165.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton165, "inputTrayButton165");
            this.inputTrayButton165.Name = "inputTrayButton165";
            this.inputTrayButton165.PrintingBoxVisible = false;
            this.inputTrayButton165.UseVisualStyleBackColor = false;
            this.inputTrayButton165.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton165.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton165.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton165.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton165.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton165.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton165.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton165.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton166
            this.inputTrayButton166.AllowDrop = true;
            this.inputTrayButton166.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton166.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton166.FlatAppearance.BorderSize = 0;
            this.inputTrayButton166.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton166, "inputTrayButton166");
            this.inputTrayButton166.Name = "inputTrayButton166";
            this.inputTrayButton166.PrintingBoxVisible = false;
            this.inputTrayButton166.UseVisualStyleBackColor = false;
            this.inputTrayButton166.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton166.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton166.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton166.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton166.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton166.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton166.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton166.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton194
            this.inputTrayButton194.AllowDrop = true;
            this.inputTrayButton194.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton194.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton194.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.inputTrayButton194.FlatAppearance.BorderSize = 0;
            this.inputTrayButton194.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton194, "inputTrayButton194");
            this.inputTrayButton194.Name = "inputTrayButton194";
            this.inputTrayButton194.PrintingBoxVisible = false;
            this.inputTrayButton194.UseVisualStyleBackColor = false;
            this.inputTrayButton194.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton194.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton194.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton194.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton194.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton194.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton194.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton194.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton196
            this.inputTrayButton196.AllowDrop = true;
            this.inputTrayButton196.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton196.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton196.FlatAppearance.BorderSize = 0;
            this.inputTrayButton196.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton196, "inputTrayButton196");
            this.inputTrayButton196.Name = "inputTrayButton196";
            this.inputTrayButton196.PrintingBoxVisible = false;
            this.inputTrayButton196.UseVisualStyleBackColor = false;
            this.inputTrayButton196.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton196.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton196.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton196.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton196.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton196.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton196.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton196.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton197
            this.inputTrayButton197.AllowDrop = true;
            this.inputTrayButton197.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton197.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton197.FlatAppearance.BorderSize = 0;
            this.inputTrayButton197.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton197, "inputTrayButton197");
            this.inputTrayButton197.Name = "inputTrayButton197";
            this.inputTrayButton197.PrintingBoxVisible = false;
            this.inputTrayButton197.UseVisualStyleBackColor = false;
            this.inputTrayButton197.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton197.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton197.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton197.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton197.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton197.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton197.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton197.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton7
            this.inputTrayButton7.AllowDrop = true;
            this.inputTrayButton7.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton7.FlatAppearance.BorderSize = 0;
            this.inputTrayButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton7, "inputTrayButton7");
            this.inputTrayButton7.Name = "inputTrayButton7";
            this.inputTrayButton7.PrintingBoxVisible = false;
            this.inputTrayButton7.UseVisualStyleBackColor = false;
            this.inputTrayButton7.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton7.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton7.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton7.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton101
            this.inputTrayButton101.AllowDrop = true;
            this.inputTrayButton101.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton101.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton101.FlatAppearance.BorderSize = 0;
            this.inputTrayButton101.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton101, "inputTrayButton101");
            this.inputTrayButton101.Name = "inputTrayButton101";
            this.inputTrayButton101.PrintingBoxVisible = false;
            this.inputTrayButton101.UseVisualStyleBackColor = false;
            this.inputTrayButton101.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton101.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton101.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton101.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton101.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton101.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton101.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton101.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton102
            this.inputTrayButton102.AllowDrop = true;
            this.inputTrayButton102.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton102.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton102.FlatAppearance.BorderSize = 0;
            this.inputTrayButton102.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton102, "inputTrayButton102");
            this.inputTrayButton102.Name = "inputTrayButton102";
            this.inputTrayButton102.PrintingBoxVisible = false;
            this.inputTrayButton102.UseVisualStyleBackColor = false;
            this.inputTrayButton102.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton102.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton102.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton102.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton102.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton102.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton102.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton102.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton103
            this.inputTrayButton103.AllowDrop = true;
            this.inputTrayButton103.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton103.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton103.FlatAppearance.BorderSize = 0;
            this.inputTrayButton103.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton103, "inputTrayButton103");
            this.inputTrayButton103.Name = "inputTrayButton103";
            this.inputTrayButton103.PrintingBoxVisible = false;
            this.inputTrayButton103.UseVisualStyleBackColor = false;
            this.inputTrayButton103.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton103.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton103.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton103.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton103.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton103.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton103.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton103.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // inputTrayButton212
            this.inputTrayButton212.AllowDrop = true;
            this.inputTrayButton212.BackColor = System.Drawing.Color.Transparent;
            this.inputTrayButton212.Cursor = System.Windows.Forms.Cursors.Hand;
            this.inputTrayButton212.FlatAppearance.BorderSize = 0;
            this.inputTrayButton212.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 212, 233);
            resources.ApplyResources(this.inputTrayButton212, "inputTrayButton212");
            this.inputTrayButton212.Name = "inputTrayButton212";
            this.inputTrayButton212.PrintingBoxVisible = false;
            this.inputTrayButton212.UseVisualStyleBackColor = false;
            this.inputTrayButton212.DragDrop += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragDrop);
            this.inputTrayButton212.DragEnter += new System.Windows.Forms.DragEventHandler(this.inputTrayButton_DragEnter);
            this.inputTrayButton212.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseClick);
            this.inputTrayButton212.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseDown);
            this.inputTrayButton212.MouseEnter += new System.EventHandler(this.inputTrayButton_MouseEnter);
            this.inputTrayButton212.MouseLeave += new System.EventHandler(this.inputTrayButton_MouseLeave);
            this.inputTrayButton212.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseMove);
            this.inputTrayButton212.MouseUp += new System.Windows.Forms.MouseEventHandler(this.inputTrayButton_MouseUp);

            // Form
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;

            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.mediaListButton);
            this.Controls.Add(this.messageListBox);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

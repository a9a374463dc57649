/*
 * A Windows Forms dialog for printing a second-transfer adjustment test chart from a paper input
 * tray through TUIFWrapper. The user picks a chart range (fine or full) and the sides to print
 * (simplex or duplex). The constructor that takes only a tray ID shows that tray's name and icon.
 * The constructor that takes media and a tray ID fills an owner-drawn combo box with the trays
 * holding the same media. Either way the chosen tray ends up in inputTrayID, which
 * PrintButton_Click converts to a deck ID; the wrapper's return code then decides between a
 * printing dialog, an error message, or an engine dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TUIFWrapper;
using MediaConcierge.Properties;

namespace MediaConcierge
{
	/// <summary>
	/// FrmAdj2ndTransVChartPrint の概要の説明です。
	/// </summary>
	public class FrmAdj2ndTransVChartPrint : Form
	{
		/// <summary>
		/// Tray the chart is printed from. Each parameterised constructor sets it, the combo box
		/// selection handler overwrites it, and PrintButton_Click reads it. The parameterless
		/// constructor leaves it at 0.
		/// </summary>
		private byte inputTrayID;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private RadioButton radioButtonFine;
		private RadioButton radioButtonFull;
		private RadioButton radioButtonDuplex;
		private RadioButton radioButtonSimplex;
		private GroupBox groupBox2;
		private Label cassetSelectLabel;
		protected Button printButton;
		protected Button cancelButton;
        private Label cassetteLabel;
        private PictureBox pictureBox1;
        protected ComboBox cassetteSelectComboBox;
        /// <summary>
        /// Filled in the same order as cassetteSelectComboBox.Items, so the item index passed to
        /// the DrawItem handler also picks the matching icon.
        /// </summary>
        protected ImageList iconImageList;



		/// <summary>
		/// Only builds and localises the controls; no tray lookup is done and duplex stays enabled.
		/// </summary>
		public FrmAdj2ndTransVChartPrint()
		{
			InitializeComponent();

            // Must run after InitializeComponent, because it writes Text and Tag on the controls
            // created there.
            initContName();

		}

        /**********************************************/
        public FrmAdj2ndTransVChartPrint(byte dkID)
        {
            this.inputTrayID = dkID;

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            this.initContName();

            // Looks the tray up by the ID passed in; the combo box is hidden on both branches
            // below because only this one tray is offered.
            InputTrayListViewModel inputModel = new InputTrayListViewModel();
            InputTray inputTray = inputModel.getInstanceInputTrayList().getInputTray(this.inputTrayID);

            CommonFunctions cf = new CommonFunctions();
            // A tray with no assigned paper shows the localised not-registered message with the
            // tray icon, and printing is disabled.
            if (inputTray.AssignedTray == false)
            {
                cassetteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
                pictureBox1.Image = inputTray.GetDrawerImageIcon();
                cassetteSelectComboBox.Visible = false;
                cassetteLabel.Visible = true;
                pictureBox1.Visible = true;
                printButton.Enabled = false;
            }
            else
            {
                cassetteLabel.Text = inputTray.GetLocalizedDrawerName();
                pictureBox1.Image = inputTray.GetDrawerImageIcon();
                cassetteSelectComboBox.Visible = false;
            }

            // Duplex is disabled when the engine reports it cannot duplex this media or when the
            // media's Uramen is 1; otherwise the designer's simplex default stays selected.
            Media media = cf.MakeMediaFromMediaAndInputTraySize(inputTray.AssignedMedia,this.inputTrayID);
            if ( !EngineInfo.CanExecuteDuplexPrint(media) || media.Uramen == 1 )
            {
                radioButtonDuplex.Enabled = false;
            }
        }

        /// <summary>
        /// Lists every tray, except the three excluded deck IDs, whose assigned media matches
        /// selectedMedia on both LocalID and OriginalID.
        /// </summary>
        private void createCassetteSelectComboBox(Media selectedMedia)
        {
            int count = 0;
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();

            foreach(InputTray tray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                if(tray.TrayID == ((byte)YZ_DKID_ENUM.YZ_DRW2_DK_ENUM)
                    || tray.TrayID == ((byte)YZ_DKID_ENUM.YZ_DRW3_DK_ENUM)
                    || tray.TrayID == ((byte)YZ_DKID_ENUM.YZ_FIXED_DK_ENUM)
                    )
                {
                    continue;
                }

                // Trays with no assigned media are skipped before their IDs are compared, so the
                // Equals calls below always have a media object.
                if(tray.AssignedMedia == null)
                {
                    continue;
                }

                if(!tray.AssignedMedia.LocalID.Equals(selectedMedia.LocalID))
                {
                    continue;
                }
                
                if(!tray.AssignedMedia.OriginalID.Equals(selectedMedia.OriginalID))
                {
                    continue;
                }

                // Item text and icon are added together so their indices stay aligned for drawing.
                cassetteSelectComboBox.Items.Add(tray.GetLocalizedDrawerName());

                //イメージアイコン
                iconImageList.Images.Add(tray.GetDrawerImageIcon());

                count++;
            }


            // No matching tray: show the not-registered message without an icon and block
            // printing.
            if (count == 0)
            {
                CommonFunctions cf = new CommonFunctions();
                cassetteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
                cassetteSelectComboBox.Visible = false;
                cassetteLabel.Visible = true;
                pictureBox1.Visible = false;
                printButton.Enabled = false;
                return;
            }
            
            // Selecting the first entry lets the SelectedIndexChanged handler, attached in
            // InitializeComponent, map that tray name back into inputTrayID.
            cassetteSelectComboBox.SelectedIndex = 0;
            cassetteSelectComboBox.Visible = true;
            cassetteLabel.Visible = false;
            pictureBox1.Visible = false;
            printButton.Enabled = true;
        }
        
        /**********************************************/
        public FrmAdj2ndTransVChartPrint(Media DeckMedia, byte dkID)
        {
            // Stored before the list is built; a later combo box selection can replace it.
            this.inputTrayID = dkID;

            InitializeComponent();

            this.initContName();

            createCassetteSelectComboBox(DeckMedia);
            CommonFunctions cf = new CommonFunctions();
            // Only the engine's duplex capability is checked here, using DeckMedia sized for the
            // tray ID as it stands after the list is built.
            if ( !EngineInfo.CanExecuteDuplexPrint(cf.MakeMediaFromMediaAndInputTraySize(DeckMedia, inputTrayID)) )
            {		
				radioButtonDuplex.Enabled = false;
            }
        }

        /// <summary>
        /// FrmAdj2ndTransVChartPrint_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAdj2ndTransVChartPrint_Load(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            // Applies one font, taken from the default-font helper, to the form and to every
            // control returned by GetAllControls, and logs each control's position and size data.
            Font fnt = cf.getFormFont(Control.DefaultFont);// defaultフォント機能を使用
            Control[] controls = cf.GetAllControls(this);
            this.Font = fnt; // ベースフォント

            CommonFunctionsDebug cf_debug = new CommonFunctionsDebug();

            //リソース化されたウィンドウ位置・サイズの出力
            cf_debug.OutputRyouikiListItemName(this);

            foreach (Control ctl in controls)
            {
                if (ctl != null)
                {
                    ctl.Font = fnt;// ベースフォント

                    //リソース化されたウィンドウ位置・サイズの出力
                    cf_debug.OutputRyouikiListItemData(ctl);
                }            
            }

            // Owner drawing lets cassetteSelectComboBox_DrawItem paint an icon beside each name;
            // the 20-pixel item height matches the 20x20 images in iconImageList.
            cassetteSelectComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            cassetteSelectComboBox.ItemHeight = 20;

            Activate();

        }


        /**********************************************/
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Sends an update event with null to the main view before closing, so the caller's
            // screen refreshes even though nothing was printed.
            MainViewModel mainModel = new MainViewModel();
            mainModel.SendEventForUpdateViewInfo(null);
            Close();
        }


        /**********************************************/
        private void PrintButton_Click(object sender, EventArgs e)
        {
            YP_REVISE_MODE revise_mode;

            // Fine selects the fine-tune mode, and anything else selects full. Simplex selects
            // single-sided, and anything else selects double-sided.
            if (radioButtonFine.Checked)
                revise_mode = YP_REVISE_MODE.YP_2TURNELEC_FINETUNE;
            else
                revise_mode = YP_REVISE_MODE.YP_2TURNELEC_FULL;

            YP_SIDEFLG side;

            if (radioButtonSimplex.Checked)
                side = YP_SIDEFLG.YP_SIDEFLG_SINGLE;
            else
                side = YP_SIDEFLG.YP_SIDEFLG_DOUBLE;

            YZ_CAST_ENUM cast_id;

            CommonFunctions cf = new CommonFunctions();

            // Converts the stored tray ID into the deck enum the wrapper expects.
            cast_id = cf.GetTuifDeckID(this.inputTrayID);

            TUIFWrapper.TUIFWrapper tuifwrapper = new TUIFWrapper.TUIFWrapper();

            switch (tuifwrapper.printTestChart2ndTransAdj(revise_mode, cast_id, side))
            {
                case 0:
                    // On 0 a modal printing dialog is shown and disposed, and then this form
                    // closes.
                    PrintingDialog printingDialog;
                    printingDialog = new PrintingDialog();
                    printingDialog.StartPosition = FormStartPosition.CenterParent;
                    printingDialog.ShowDialog();
                    printingDialog.Dispose();
                    Close();
                    break;
                // On 1 an error message box with a single OK button appears, and the form stays
                // open so the user can retry or cancel.
                case 1:
                    //  警告ダイアログ表示
					ButtonTextCustomizableMessageBox msgbox2 = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
					msgbox2.Show(cf.GetMessageFromMessage_ID("MCT_ERR_CHARTPRINT_MS"), cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
                // Any other return value opens the engine dialog in its NW_ERROR mode; this form
                // also stays open.
                default:
                    //  警告ダイアログ表示
                    FrmEngineInitializing frmEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                    frmEngineInitializing.ShowDialog();
                    frmEngineInitializing.Dispose();
                    break;
            }

        }

        /// <summary>
        /// Sets each control's localised text and keeps the message ID in Tag, so the text can be
        /// looked up again from the control itself.
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTPRNT_WT");
            this.Tag = "MCT_COM_CHARTPRNT_WT";
            this.groupBox1.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTPRNTRNG_IT");
            this.groupBox1.Tag = "MCT_COM_CHARTPRNTRNG_IT";
            this.radioButtonFull.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTALLRNG_IT");
            this.radioButtonFull.Tag = "MCT_COM_CHARTALLRNG_IT";
            this.radioButtonFine.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTSETRNG_IT");
            this.radioButtonFine.Tag = "MCT_COM_CHARTSETRNG_IT";
            this.groupBox2.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTPRNTSIDE_IT");
            this.groupBox2.Tag = "MCT_COM_CHARTPRNTSIDE_IT";
            this.radioButtonDuplex.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHART2SIDE_IT");
            this.radioButtonDuplex.Tag = "MCT_COM_CHART2SIDE_IT";
            this.radioButtonSimplex.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTONLFRSIDE_IT");
            this.radioButtonSimplex.Tag = "MCT_COM_CHARTONLFRSIDE_IT";
            this.cassetSelectLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PASRC_IT");
            this.cassetSelectLabel.Tag = "MCT_COM_PASRC_IT";
            this.printButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_PRINT_KT");
            this.printButton.Tag = "MCT_COM_PRINT_KT";
            this.cancelButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            this.cancelButton.Tag = "MCT_COM_CANCEL_KT";
            this.cassetteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
            this.cassetteLabel.Tag = "MCT_COM_PAPERNOREG_TX";
        }

        private void cassetteSelectComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to paint, for example when the list is empty,
            // so nothing is drawn.
            if (e.Index == -1)
            {
                return;
            }

            CommonFunctions cf = new CommonFunctions();
            Font fnt = cf.getFormFont(Control.DefaultFont);// defaultフォント機能を使用

            e.DrawBackground();
            // The text starts to the right of the icon, offset by the width of Resources._1 (the
            // designer's default tray image). The icon is drawn at the left edge from the image
            // list, at the same index as the item.
            e.Graphics.DrawString(cassetteSelectComboBox.Items[e.Index].ToString(), fnt, new SolidBrush(Color.Black), e.Bounds.X + Resources._1.Width, e.Bounds.Y);
            e.Graphics.DrawImage(iconImageList.Images[e.Index], e.Bounds.X, e.Bounds.Y);
            e.DrawFocusRectangle();
        }
        private void cassetteSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the tray whose localised name equals the selected text. If several trays share
            // a name, the last one wins; if none match, inputTrayID keeps its previous value.
            if (cassetteSelectComboBox.SelectedItem == null)
            {
                return;
            }
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                if (inputTray.GetLocalizedDrawerName() == cassetteSelectComboBox.SelectedItem.ToString())
                {
                    this.inputTrayID = inputTray.TrayID;
                }
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The components container owns iconImageList, so disposing the container releases the
			// icons too.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new GroupBox();
			this.radioButtonFull = new RadioButton();
			this.radioButtonFine = new RadioButton();
			this.radioButtonDuplex = new RadioButton();
			this.radioButtonSimplex = new RadioButton();
			this.groupBox2 = new GroupBox();
			this.cassetSelectLabel = new Label();
			this.printButton = new Button();
			this.cancelButton = new Button();
			this.cassetteLabel = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cassetteSelectComboBox = new System.Windows.Forms.ComboBox();
			this.iconImageList = new ImageList(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonFull);
			this.groupBox1.Controls.Add(this.radioButtonFine);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(422, 70);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "出力するチャートの範囲：";
            // 
			// radioButtonFull
			// 
			this.radioButtonFull.Location = new System.Drawing.Point(14, 42);
			this.radioButtonFull.Name = "radioButtonFull";
			this.radioButtonFull.Size = new System.Drawing.Size(400, 20);
			this.radioButtonFull.TabIndex = 1;
			this.radioButtonFull.Text = "すべてのチャート";
			this.radioButtonFull.UseVisualStyleBackColor = true;
            // 
			// radioButtonFine
			// 
			this.radioButtonFine.Checked = true;
			this.radioButtonFine.Location = new System.Drawing.Point(14, 20);
			this.radioButtonFine.Name = "radioButtonFine";
			this.radioButtonFine.Size = new System.Drawing.Size(400, 20);
			this.radioButtonFine.TabIndex = 0;
			this.radioButtonFine.TabStop = true;
			this.radioButtonFine.Text = "現在設定の付近のチャート";
			this.radioButtonFine.UseVisualStyleBackColor = true;
            // 
			// radioButtonDuplex
			// 
			this.radioButtonDuplex.Location = new System.Drawing.Point(14, 42);
			this.radioButtonDuplex.Name = "radioButtonDuplex";
			this.radioButtonDuplex.Size = new System.Drawing.Size(400, 20);
			this.radioButtonDuplex.TabIndex = 1;
			this.radioButtonDuplex.Text = "オモテ面とウラ面";
			this.radioButtonDuplex.UseVisualStyleBackColor = true;
            // 
			// radioButtonSimplex
			// 
			this.radioButtonSimplex.Checked = true;
			this.radioButtonSimplex.Location = new System.Drawing.Point(14, 20);
			this.radioButtonSimplex.Name = "radioButtonSimplex";
			this.radioButtonSimplex.Size = new System.Drawing.Size(400, 20);
			this.radioButtonSimplex.TabIndex = 0;
			this.radioButtonSimplex.TabStop = true;
			this.radioButtonSimplex.Text = "オモテ面のみ";
			this.radioButtonSimplex.UseVisualStyleBackColor = true;
            // 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButtonDuplex);
			this.groupBox2.Controls.Add(this.radioButtonSimplex);
			this.groupBox2.Location = new System.Drawing.Point(12, 92);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(422, 70);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "出力するチャートの範囲：";
            // 
			// cassetSelectLabel
			// 
			this.cassetSelectLabel.Location = new System.Drawing.Point(12, 174);
			this.cassetSelectLabel.Name = "cassetSelectLabel";
			this.cassetSelectLabel.Size = new System.Drawing.Size(400, 20);
			this.cassetSelectLabel.TabIndex = 2;
			this.cassetSelectLabel.Text = "給紙箇所：";
            // 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(229, 234);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(100, 23);
			this.printButton.TabIndex = 3;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(335, 234);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // cassetteLabel
            // 
            this.cassetteLabel.BackColor = SystemColors.Control;
            this.cassetteLabel.Location = new System.Drawing.Point(46, 196);
            this.cassetteLabel.Name = "cassetteLabel";
            this.cassetteLabel.Size = new System.Drawing.Size(388, 23);
            this.cassetteLabel.TabIndex = 1;
            this.cassetteLabel.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MediaConcierge.Properties.Resources._1;
            this.pictureBox1.Location = new System.Drawing.Point(14, 192);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 29);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cassetteSelectComboBox.FormattingEnabled = true;
            this.cassetteSelectComboBox.Location = new System.Drawing.Point(18, 193);
            this.cassetteSelectComboBox.Name = "cassetteSelectComboBox";
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(417, 20);
            this.cassetteSelectComboBox.TabIndex = 2;
            this.cassetteSelectComboBox.DrawItem += new DrawItemEventHandler(this.cassetteSelectComboBox_DrawItem);
            this.cassetteSelectComboBox.SelectedIndexChanged += new EventHandler(this.cassetteSelectComboBox_SelectedIndexChanged);
            // iconImageList
            // 
            this.iconImageList.ColorDepth = ColorDepth.Depth8Bit;
            this.iconImageList.ImageSize = new Size(20, 20);
            this.iconImageList.TransparentColor = Color.Transparent;
            // FrmAdj2ndTransVChartPrint
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(447, 269);
            this.Controls.Add(this.cassetteLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cassetteSelectComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.cassetSelectLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdj2ndTransVChartPrint";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAdj2ndTransVChartPrint";
            this.Load += new System.EventHandler(this.FrmAdj2ndTransVChartPrint_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

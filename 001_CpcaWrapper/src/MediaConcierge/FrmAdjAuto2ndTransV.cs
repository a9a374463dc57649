/*
 * A dialog that starts an automatic adjustment run for one media and tray, then chains to
 * follow-up dialogs depending on the result. The parameterised constructor stores the media, tray
 * ID and open status and localises the controls. It then either shows one fixed tray or fills an
 * owner-drawn combo box with matching trays, and finally applies the duplex checks. Load sets
 * fonts and may disable the run controls. Picking a combo item rewrites dkID, which
 * PrintButton_Click converts and passes to TUIFWrapper.DoAuto2ndTransAdj; the returned code
 * chooses the next dialog.
 */
using MediaConcierge.Properties;
using TUIFWrapper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace MediaConcierge
{
	public class FrmAdjAuto2ndTransV : Form
	{
		/// <summary>
		/// Starts as the constructor's deckID and is overwritten by
		/// cassetteSelectComboBox_SelectedIndexChanged; IsAvailableChartPrint and PrintButton_Click
		/// read whatever value it holds at that moment.
		/// </summary>
		private byte dkID;

		private Media dkMedia;

		/// <summary>
		/// Copy of the constructor's openStatus; IsAvailableChartPrint returns false when it is 2.
		/// </summary>
		private int dataFlowKind;

		/// <summary>
		/// Reused by ToManualButton_Click while it is non-null and not disposed, otherwise replaced
		/// with a new instance.
		/// </summary>
		public FrmAdj2ndTransV frmAdj2ndTransV;

		private IContainer components;

		private RadioButton radioButtonDuplex;

		private RadioButton radioButtonSimplex;

		private GroupBox groupBox2;

		private Label cassetSelectLabel;

		protected Button printButton;

		protected Button cancelButton;

		private Label cassetteLabel;

		private PictureBox pictureBox1;

		protected ComboBox cassetteSelectComboBox;

		protected ImageList iconImageList;

		private Label labelInfo;

		protected Button toManualButton;

		private CheckBox checkboxDetailedTrans;

		/// <summary>
		/// Leaves dkMedia null and dkID and dataFlowKind at their defaults; only the designer
		/// controls and localised texts are set up.
		/// </summary>
		public FrmAdjAuto2ndTransV()
		{
			InitializeComponent();
			initContName();
		}

		public FrmAdjAuto2ndTransV(Media DeckMedia, byte deckID, int openStatus)
		{
			dataFlowKind = openStatus;
			dkMedia = DeckMedia;
			dkID = deckID;
			// InitializeComponent must run first because initContName and the tray logic below set
			// properties on the controls it creates.
			InitializeComponent();
			initContName();
			var cf = new CommonFunctions();
			// With open status 4 the tray stays fixed at dkID and the combo box is hidden. An
			// unassigned tray shows the not-registered message with the run button disabled; an
			// assigned tray shows its localized name and icon.
			if (openStatus == 4)
			{
				var inputTrayListViewModel = new InputTrayListViewModel();
				var inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(dkID);
				if (!inputTray.AssignedTray)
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
			}
			else
			{
				createCassetteSelectComboBox(DeckMedia);
			}
			var cf2 = new CommonFunctions();
			// These checks run after createCassetteSelectComboBox, which enables duplex when it
			// finds a tray. They can therefore still disable it: when the engine rejects duplex
			// for the media combined with the tray size, or when Uramen is 1.
			if (!EngineInfo.CanExecuteDuplexPrint(cf2.MakeMediaFromMediaAndInputTraySize(dkMedia, dkID)))
			{
				radioButtonDuplex.Enabled = false;
			}
			if (dkMedia.Uramen == 1)
			{
				radioButtonDuplex.Enabled = false;
			}
		}

		/// <summary>
		/// Adds trays whose assigned media matches selectedMedia on both LocalID and OriginalID,
		/// skipping tray IDs 194, 196 and 197. Names and icons are appended in the same order, so
		/// combo index i matches iconImageList image i, which DrawItem relies on. For example, two
		/// matches give num 2 and select index 0.
		/// </summary>
		private void createCassetteSelectComboBox(Media selectedMedia)
		{
			var num = 0;
			var inputTrayListViewModel = new InputTrayListViewModel();
			foreach (var item in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
			{
				if (item.TrayID != 196 && item.TrayID != 197 && item.TrayID != 194 && item.AssignedMedia != null && item.AssignedMedia.LocalID.Equals(selectedMedia.LocalID) && item.AssignedMedia.OriginalID.Equals(selectedMedia.OriginalID))
				{
					cassetteSelectComboBox.Items.Add(item.GetLocalizedDrawerName());
					iconImageList.Images.Add(item.GetDrawerImageIcon());
					num++;
				}
			}
			// No matching tray: the combo box is hidden, the not-registered text is shown, and
			// every run control is disabled.
			if (num == 0)
			{
				var cf = new CommonFunctions();
				cassetteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
				cassetteSelectComboBox.Visible = false;
				cassetteLabel.Visible = true;
				pictureBox1.Visible = false;
				printButton.Enabled = false;
				groupBox2.Enabled = false;
				radioButtonSimplex.Enabled = false;
				radioButtonDuplex.Enabled = false;
				checkboxDetailedTrans.Enabled = false;
			}
			else
			{
				cassetteSelectComboBox.SelectedIndex = 0;
				cassetteSelectComboBox.Visible = true;
				cassetteLabel.Visible = false;
				pictureBox1.Visible = false;
				printButton.Enabled = true;
				groupBox2.Enabled = true;
				radioButtonSimplex.Enabled = true;
				radioButtonDuplex.Enabled = true;
				checkboxDetailedTrans.Enabled = true;
			}
		}

		/// <summary>
		/// Runs after the constructor, so the IsAvailableChartPrint check can override the enabling
		/// done in createCassetteSelectComboBox. OwnerDrawFixed is set here, so the DrawItem
		/// handler only takes effect from load onward; ItemHeight 20 matches the 20x20 icon size.
		/// </summary>
		private void FrmAdjAuto2ndTransV_Load(object sender, EventArgs e)
		{
			var cf = new CommonFunctions();
			var formFont = cf.getFormFont(DefaultFont);
			var allControls = cf.GetAllControls(this);
			Font = formFont;
			if (!IsAvailableChartPrint())
			{
				groupBox2.Enabled = false;
				radioButtonSimplex.Enabled = false;
				radioButtonDuplex.Enabled = false;
				checkboxDetailedTrans.Enabled = false;
				printButton.Enabled = false;
			}
			var cfd = new CommonFunctionsDebug();
			cfd.OutputRyouikiListItemName(this);
			var array = allControls;
			foreach (var control in array)
			{
				if (control != null)
				{
					control.Font = formFont;
					cfd.OutputRyouikiListItemData(control);
				}
			}
			cassetteSelectComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			cassetteSelectComboBox.ItemHeight = 20;
			Activate();
		}

		/// <summary>
		/// Excludes the same three tray IDs that createCassetteSelectComboBox skips, plus open
		/// status 2.
		/// </summary>
		private bool IsAvailableChartPrint()
		{
			if (dkID == 196 || dkID == 197 || dkID == 194)
			{
				return false;
			}
			if (dataFlowKind == 2)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sends a view-update event with a null argument before closing, as the other exit paths
		/// do.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			var mainViewModel = new MainViewModel();
			mainViewModel.SendEventForUpdateViewInfo(null);
			Close();
		}

		/// <summary>
		/// Side 1 and side 2 transfer values are read from dkMedia before the run and handed to the
		/// completion dialog unchanged. The media object for that dialog is fetched from the
		/// catalog again afterwards. The checkbox selects fine or rough tuning, and the simplex
		/// radio selects single or double side.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			var val = dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
			var val2 = dkMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER);
			YP_REVISE_MODE yP_REVISE_MODE;
			if (checkboxDetailedTrans.Checked)
			{
				yP_REVISE_MODE = YP_REVISE_MODE.YP_2TURNELEC_FINETUNE;
			}
			else
			{
				yP_REVISE_MODE = YP_REVISE_MODE.YP_2TURNELEC_ROUGHTUNE;
			}
			YP_SIDEFLG yP_SIDEFLG;
			if (radioButtonSimplex.Checked)
			{
				yP_SIDEFLG = YP_SIDEFLG.YP_SIDEFLG_SINGLE;
			}
			else
			{
				yP_SIDEFLG = YP_SIDEFLG.YP_SIDEFLG_DOUBLE;
			}
			var cf = new CommonFunctions();
			var tuifDeckID = cf.GetTuifDeckID(dkID);
			var tUIFWrapper = new TUIFWrapper.TUIFWrapper();
			var num = tUIFWrapper.DoAuto2ndTransAdj(yP_REVISE_MODE, tuifDeckID, yP_SIDEFLG);
			// Result 0 shows PrintingDialog modally. Only when it returns OK does this form hide,
			// show the completion dialog, send the update event and close; any other dialog result
			// leaves the form open. Result 1 shows an error box. Any other result opens
			// FrmEngineInitializing with NW_ERROR and a null address.
			switch (num)
			{
			case 0:
			{
				var printingDialog = new PrintingDialog();
				printingDialog.StartPosition = FormStartPosition.CenterParent;
				var formStartPosition = printingDialog;
				var dialogResult = formStartPosition.ShowDialog(this);
				printingDialog.Dispose();
				if (dialogResult == DialogResult.OK)
				{
					var mediaListViewModel = new MediaListViewModel();
					var media = mediaListViewModel.getInstanceMediaCatalogType2().getMedia(dkMedia.LocalID, dkMedia.OriginalID);
					Visible = false;
					var completeDialogAuto2ndTransV = new CompleteDialogAuto2ndTransV(media, dkID, val, val2);
					completeDialogAuto2ndTransV.StartPosition = FormStartPosition.CenterParent;
					var formStartPosition2 = completeDialogAuto2ndTransV;
					formStartPosition2.ShowDialog(this);
					completeDialogAuto2ndTransV.Dispose();
					var mainViewModel = new MainViewModel();
					mainViewModel.SendEventForUpdateViewInfo(null);
					Close();
				}
				break;
			}
			case 1:
			{
				var buttonTextCustomizableMessageBox = new ButtonTextCustomizableMessageBox(cf.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
				buttonTextCustomizableMessageBox.Show(cf.GetMessageFromMessage_ID("MCT_ERR_CHARTPRINT_MS"), cf.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				break;
			}
			default:
			{
				var frmEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, (IPAddress)null);
				frmEngineInitializing.ShowDialog();
				frmEngineInitializing.Dispose();
				break;
			}
			}
		}

		/// <summary>
		/// The update event is sent before the login prompt, even if login is refused. Nothing else
		/// happens unless RequestLogin returns true. The manual form is opened with status 5, and
		/// the using block disposes it after ShowDialog, so the next click builds a new one.
		/// </summary>
		private void ToManualButton_Click(object sender, EventArgs e)
		{
			var mainViewModel = new MainViewModel();
			mainViewModel.SendEventForUpdateViewInfo(null);
			if (Administorator.GetInstance.RequestLogin())
			{
				if (frmAdj2ndTransV == null || frmAdj2ndTransV.IsDisposed)
				{
					frmAdj2ndTransV = new FrmAdj2ndTransV(dkMedia, dkID, 5);
				}
				if (!frmAdj2ndTransV.Visible)
				{
					using (frmAdj2ndTransV)
					{
						frmAdj2ndTransV.ShowDialog(this);
						frmAdj2ndTransV.Dispose();
					}
				}
				// 手動調整画面が非表示にしたこの画面を閉じる (Mono は閉じないモーダルの親画面を無効のまま残す)
				Close();
			}
		}

		/// <summary>
		/// Called by both constructors. It replaces each designer text with the localised message
		/// and keeps the message ID in Tag. cassetteLabel starts with the not-registered text,
		/// which the constructor may replace later.
		/// </summary>
		private void initContName()
		{
			var cf = new CommonFunctions();
			Text = cf.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX");
			Tag = "MCT_COM_SECTRANSVL_TX";
			labelInfo.Text = cf.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLAUTO_MS");
			labelInfo.Tag = "MCT_COM_SECTRANSVLAUTO_MS";
			groupBox2.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTPRNTSIDE_IT");
			groupBox2.Tag = "MCT_COM_CHARTPRNTSIDE_IT";
			radioButtonDuplex.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHART2SIDE_IT");
			radioButtonDuplex.Tag = "MCT_COM_CHART2SIDE_IT";
			radioButtonSimplex.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTONLFRSIDE_IT");
			radioButtonSimplex.Tag = "MCT_COM_CHARTONLFRSIDE_IT";
			cassetSelectLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PASRC_IT");
			cassetSelectLabel.Tag = "MCT_COM_PASRC_IT";
			printButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_START_KT");
			printButton.Tag = "MCT_COM_START_KT";
			cancelButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
			cancelButton.Tag = "MCT_COM_CANCEL_KT";
			cassetteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
			cassetteLabel.Tag = "MCT_COM_PAPERNOREG_TX";
			toManualButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_MANUALADJ_KT");
			toManualButton.Tag = "MCT_COM_MANUALADJ_KT";
			checkboxDetailedTrans.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHTPTYPEFINE_TX");
			checkboxDetailedTrans.Tag = "MCT_COM_CHTPTYPEFINE_TX";
		}

		/// <summary>
		/// Index -1 means there is no item to paint. The icon from iconImageList at the same index
		/// is drawn at the left edge, and the text is shifted right by the width of Resources._1 to
		/// clear it.
		/// </summary>
		private void cassetteSelectComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index != -1)
			{
				var cf = new CommonFunctions();
				var formFont = cf.getFormFont(DefaultFont);
				e.DrawBackground();
				e.Graphics.DrawString(cassetteSelectComboBox.Items[e.Index].ToString(), formFont, new SolidBrush(Color.Black), e.Bounds.X + Resources._1.Width, e.Bounds.Y);
				e.Graphics.DrawImage(iconImageList.Images[e.Index], e.Bounds.X, e.Bounds.Y);
				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// Matches trays by localized name against the selected text. With duplicate names the last
		/// match in the list wins, and with no match dkID keeps its previous value.
		/// </summary>
		private void cassetteSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cassetteSelectComboBox.SelectedItem != null)
			{
				var inputTrayListViewModel = new InputTrayListViewModel();
				foreach (var item in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
				{
					if (item.GetLocalizedDrawerName() == cassetteSelectComboBox.SelectedItem.ToString())
					{
						dkID = item.TrayID;
					}
				}
			}
		}

		/// <summary>
		/// components owns iconImageList, which is created with this.components, so disposing it
		/// here releases that list too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// cassetteLabel, pictureBox1 and the combo box sit on the same row near y 240; the
		/// visibility set in the constructor decides which one shows. Simplex is checked by
		/// default, so a run is single-sided unless duplex is chosen.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.radioButtonDuplex = new System.Windows.Forms.RadioButton();
			this.radioButtonSimplex = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cassetSelectLabel = new System.Windows.Forms.Label();
			this.printButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.cassetteLabel = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cassetteSelectComboBox = new System.Windows.Forms.ComboBox();
			this.iconImageList = new System.Windows.Forms.ImageList(this.components);
			this.labelInfo = new System.Windows.Forms.Label();
			this.toManualButton = new System.Windows.Forms.Button();
			this.checkboxDetailedTrans = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// radioButtonDuplex
			// 
			this.radioButtonDuplex.Location = new System.Drawing.Point(14, 42);
			this.radioButtonDuplex.Name = "radioButtonDuplex";
			this.radioButtonDuplex.Size = new System.Drawing.Size(400, 20);
			this.radioButtonDuplex.TabIndex = 1;
			this.radioButtonDuplex.Text = "両面";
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
			this.groupBox2.Location = new System.Drawing.Point(12, 114);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(422, 70);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "プリント面：";
			// 
			// cassetSelectLabel
			// 
			this.cassetSelectLabel.Location = new System.Drawing.Point(12, 222);
			this.cassetSelectLabel.Name = "cassetSelectLabel";
			this.cassetSelectLabel.Size = new System.Drawing.Size(400, 20);
			this.cassetSelectLabel.TabIndex = 2;
			this.cassetSelectLabel.Text = "給紙箇所：";
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(228, 281);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(100, 23);
			this.printButton.TabIndex = 3;
			this.printButton.Text = "実行";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(335, 281);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// cassetteLabel
			// 
			this.cassetteLabel.BackColor = System.Drawing.SystemColors.Control;
			this.cassetteLabel.Location = new System.Drawing.Point(47, 240);
			this.cassetteLabel.Name = "cassetteLabel";
			this.cassetteLabel.Size = new System.Drawing.Size(390, 26);
			this.cassetteLabel.TabIndex = 1;
			this.cassetteLabel.Text = "label1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::MediaConcierge.Properties.Resources._1;
			this.pictureBox1.Location = new System.Drawing.Point(14, 239);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(33, 29);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// cassetteSelectComboBox
			// 
			this.cassetteSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cassetteSelectComboBox.FormattingEnabled = true;
			this.cassetteSelectComboBox.Location = new System.Drawing.Point(18, 240);
			this.cassetteSelectComboBox.Name = "cassetteSelectComboBox";
			this.cassetteSelectComboBox.Size = new System.Drawing.Size(417, 20);
			this.cassetteSelectComboBox.TabIndex = 2;
			this.cassetteSelectComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cassetteSelectComboBox_DrawItem);
			this.cassetteSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.cassetteSelectComboBox_SelectedIndexChanged);
			// 
			// iconImageList
			// 
			this.iconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.iconImageList.ImageSize = new System.Drawing.Size(20, 20);
			this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// labelInfo
			// 
			this.labelInfo.Location = new System.Drawing.Point(12, 13);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(422, 90);
			this.labelInfo.TabIndex = 16;
			this.labelInfo.Text = "ここに説明文が入ります。5行分を確保しています。\r\n\r\n";
			// 
			// toManualButton
			// 
			this.toManualButton.Location = new System.Drawing.Point(12, 281);
			this.toManualButton.Name = "toManualButton";
			this.toManualButton.Size = new System.Drawing.Size(100, 23);
			this.toManualButton.TabIndex = 17;
			this.toManualButton.Text = "手動調整へ";
			this.toManualButton.UseVisualStyleBackColor = true;
			this.toManualButton.Click += new System.EventHandler(this.ToManualButton_Click);
			// 
			// checkboxDetailedTrans
			// 
			this.checkboxDetailedTrans.Location = new System.Drawing.Point(12, 192);
			this.checkboxDetailedTrans.Name = "checkboxDetailedTrans";
			this.checkboxDetailedTrans.Size = new System.Drawing.Size(400, 20);
			this.checkboxDetailedTrans.TabIndex = 34;
			this.checkboxDetailedTrans.Text = "細かく調整する";
			this.checkboxDetailedTrans.UseVisualStyleBackColor = true;
			// 
			// FrmAdjAuto2ndTransV
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(447, 316);
			this.Controls.Add(this.checkboxDetailedTrans);
			this.Controls.Add(this.toManualButton);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.cassetteLabel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.cassetteSelectComboBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.printButton);
			this.Controls.Add(this.cassetSelectLabel);
			this.Controls.Add(this.groupBox2);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAdjAuto2ndTransV";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "二次転写電圧の自動調整";
			this.Load += new System.EventHandler(this.FrmAdjAuto2ndTransV_Load);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

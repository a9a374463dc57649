/*
 * Shows a dialog that collects a copy count from 1 to 10 and an input tray, and hands both to the
 * owning FrmAdjImgPosition when Print is clicked. The constructor used decides how the tray is
 * shown: either an owner-drawn combo box of trays whose assigned media match a given Media, or one
 * fixed tray shown as a label and icon. The copy count is kept in range by key filtering,
 * validation on leaving the box or pressing Enter, and the plus and minus buttons, which enable
 * and disable each other at the limits. inputTrayID is set by the constructors, updated by combo
 * selection and read by Print.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
	public class FrmAdjImgPositionChartPrint:System.Windows.Forms.Form
	{
		
		
		/// <summary>
		/// Bounds shared by validation and both step buttons; the designer's range label text
		/// "(1-10)" matches them.
		/// </summary>
		private const ushort copiesMin = 1;
		
		
		private const ushort copiesMax = 10;
		
		
		/// <summary>
		/// Tray ID handed back to the owner; it stays 0 with the parameterless constructor, since
		/// its combo box has no items to select.
		/// </summary>
		private byte inputTrayID;
		
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label cassetSelectLabel;
		
		protected System.Windows.Forms.Button printButton;
		
		protected System.Windows.Forms.Button cancelButton;
		
		private Label cassetteLabel;
		
		private System.Windows.Forms.PictureBox pictureBox1;
		
		protected System.Windows.Forms.ComboBox cassetteSelectComboBox;
		
		protected System.Windows.Forms.ImageList iconImageList;
		
		private Label copiesLabelRange;
		
		private Button copiesButtonUp;
		
		private TextBox copiesTextBox;
		
		private Button copiesButtonDown;
		
		private Label copiesLabel;
		
		private Label labelInfo;
		
		private Label copiesUnitLabel;
		
		public FrmAdjImgPositionChartPrint()
		{
			InitializeComponent();
			initContName();
		}
		
		/// <summary>
		/// dkID is stored first, but if any tray matches, filling the combo box selects index 0,
		/// which raises SelectedIndexChanged and replaces inputTrayID with that tray's ID.
		/// </summary>
		public FrmAdjImgPositionChartPrint(Media DeckMedia, byte dkID)
		{
			inputTrayID = dkID;

			InitializeComponent();
			initContName();
			CreateCassetteSelectComboBox(DeckMedia);
		}
		
		/// <summary>
		/// An unassigned tray shows the no-paper message and disables Print; an assigned one shows
		/// its name and icon, with label and picture keeping their designer visibility.
		/// </summary>
		public FrmAdjImgPositionChartPrint(byte dkID)
		{
			inputTrayID = dkID;
			
			InitializeComponent();
			initContName();
			
			InputTrayListViewModel viewIT = new InputTrayListViewModel();
			InputTray inputTray = viewIT.getInstanceInputTrayList().getInputTray(inputTrayID);
			if (!inputTray.AssignedTray)
			{
				CommonFunctions commonMsgID = new CommonFunctions();
				cassetteLabel.Text = commonMsgID.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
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
		
		/// <summary>
		/// Applies the font from getFormFont to the form and every non-null control, logging each
		/// control, then sets up the combo box and the copy count.
		/// </summary>
		private void FrmAdjImgPositionChartPrint_Load(object sender, System.EventArgs e)
		{
			CommonFunctions common = new CommonFunctions();
			Font fontNew = common.getFormFont(DefaultFont);
			Control[] controlList = common.GetAllControls(this);
			
			Font = fontNew;
			CommonFunctionsDebug commonDebug = new CommonFunctionsDebug();
			
			commonDebug.OutputRyouikiListItemName(this);
			
			for (int i = 0; i < controlList.Length; i++)
			{
				if (controlList[i] != null)
				{
					controlList[i].Font = fontNew;
					commonDebug.OutputRyouikiListItemData(controlList[i]);
				}
			}
			
			// Owner draw makes the combo box raise DrawItem, so each tray's icon is painted beside
			// its name.
			cassetteSelectComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			cassetteSelectComboBox.ItemHeight = 20;
			copiesTextBox.Text = copiesMin.ToString();
			// The count starts at the minimum, so minus starts disabled.
			copiesButtonDown.Enabled = false;
			// Runs after the font loop because that loop overwrote the plus and minus button
			// fonts.
			SetButtonLabel();
			Activate();
		}
		
		private void SetButtonLabel()
		{
			Font iconFont = new System.Drawing.Font("MS UI Gothic", 14.0f, FontStyle.Bold, GraphicsUnit.Point, 128);
			copiesButtonDown.Font = iconFont;
			copiesButtonUp.Font = iconFont;
		}
		
		private void CreateCassetteSelectComboBox(Media selectedMedia)
		{
			int assignedTrayCount = 0;
			
			InputTrayListViewModel viewIT = new InputTrayListViewModel();
			foreach (InputTray inputTray in viewIT.getInstanceInputTrayList().getInputTrayList())
			{
				// Skips tray IDs 194, 196 and 197 and trays without media; a tray is listed only
				// when both LocalID and OriginalID equal the selected media's.
				if (inputTray.TrayID != 196 && inputTray.TrayID != 197 && inputTray.TrayID != 194 && inputTray.AssignedMedia != null)
				{
					if (inputTray.AssignedMedia.LocalID.Equals(selectedMedia.LocalID) == true)
					{
						if (inputTray.AssignedMedia.OriginalID.Equals(selectedMedia.OriginalID) == true)
						{
							cassetteSelectComboBox.Items.Add(inputTray.GetLocalizedDrawerName());
							// Names and icons are added in the same order, so combo index i pairs
							// with image i, which DrawItem relies on.
							iconImageList.Images.Add(inputTray.GetDrawerImageIcon());
							assignedTrayCount += 1;
						}
					}
				}
			}
			
			// With no match, nothing can be chosen, so the message replaces the combo box and
			// Print is disabled.
			if (assignedTrayCount == 0)
			{
				CommonFunctions commonMsgID = new CommonFunctions();
				cassetteLabel.Text = commonMsgID.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
				cassetteSelectComboBox.Visible = false;
				cassetteLabel.Visible = true;
				pictureBox1.Visible = false;
				printButton.Enabled = false;
			}
			else
			{
				cassetteSelectComboBox.SelectedIndex = 0;
				cassetteSelectComboBox.Visible = true;
				cassetteLabel.Visible = false;
				pictureBox1.Visible = false;
				printButton.Enabled = true;
			}
		}
		
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			MainViewModel MVM = new MainViewModel();
			MVM.SendEventForUpdateViewInfo(null);
			this.Close();
		}
		
		/// <summary>
		/// The designer gives this button DialogResult OK; a null Owner skips handing back the
		/// values but the form still closes.
		/// </summary>
		private void PrintButton_Click(object sender, System.EventArgs e)
		{
			ushort copies = ushort.Parse(copiesTextBox.Text);
			FrmAdjImgPosition parentControl = (FrmAdjImgPosition) this.Owner;
			if (parentControl != null)
			{
				parentControl.ReceiveNumofCopies = copies;
				parentControl.ReceiveInputTrayID = inputTrayID;
			}
			this.Close();
		}
		
		private void CopiesTextBox_Validating(object sender, EventArgs e)
		{
			ValidateCopiesRange();
		}
		
		// copiesTextBoxでフォーマットチェック
		private void CopiesTextBox_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace reach the text box. Enter is swallowed too, but then
			// triggers range validation below.
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
			if (e.KeyChar == '\r')
			{
				ValidateCopiesRange();
			}
		}
		
		/// <summary>
		/// Empty text becomes the minimum and other values are clamped, e.g. "0" becomes "1" and
		/// "25" becomes "10"; MaxLength 2 keeps input at two digits.
		/// </summary>
		private void ValidateCopiesRange()
		{
			if (copiesTextBox.Text != "")
			{
				ushort num = ushort.Parse(copiesTextBox.Text);
				if (num < copiesMin)
				{
					num = copiesMin;
				}
				else if (num > copiesMax)
				{
					num = copiesMax;
				}
				copiesTextBox.Text = num.ToString();
			}
			else
			{
				copiesTextBox.Text = copiesMin.ToString();
			}
		}
		
		//+ボタンの場合
		private void ButtonUp_Click(System.Object sender, EventArgs e)
		{
			// Example: from 9, the count becomes 10, focus moves to minus before plus is disabled,
			// and plus stays off until minus is used.
			ushort num = ushort.Parse(copiesTextBox.Text);
			num++;
			if (num >= copiesMax)
			{
				num = copiesMax;
				copiesButtonDown.Focus();
				copiesButtonDown.Enabled = true;
				copiesButtonUp.Enabled = false;
			}
			else
			{
				copiesButtonDown.Enabled = true;
				copiesButtonUp.Enabled = true;
			}
			copiesTextBox.Text = num.ToString();
		}
		
		//-ボタンの場合
		private void ButtonDown_Click(System.Object sender, EventArgs e)
		{
			// Example: from 2, the count becomes 1, focus moves to plus and minus is disabled.
			ushort num = ushort.Parse(copiesTextBox.Text);
			num--;
			if (num <= copiesMin)
			{
				num = copiesMin;
				copiesButtonUp.Focus();
				copiesButtonDown.Enabled = false;
				copiesButtonUp.Enabled = true;
			}
			else
			{
				copiesButtonDown.Enabled = true;
				copiesButtonUp.Enabled = true;
			}
			copiesTextBox.Text = num.ToString();
		}
		
		/// <summary>
		/// Each visible text comes from a message ID, and the ID is kept in Tag; copiesLabelRange
		/// gets only a Tag, so its text stays the designer's.
		/// </summary>
		private void initContName()
		{
			CommonFunctions common = new CommonFunctions();
			
			this.Text = common.GetMessageFromMessage_ID("MCT_COM_TESTPRT_IT");
			this.Tag = "MCT_COM_TESTPRT_IT";

			labelInfo.Text = common.GetMessageFromMessage_ID("MCT_COM_TESTPRT_MS");
			labelInfo.Tag = "MCT_COM_TESTPRT_MS";
			
			copiesLabel.Text = common.GetMessageFromMessage_ID("MCT_COM_NUMOFCP_IT");
			copiesLabel.Tag = "MCT_COM_NUMOFCP_IT";

			copiesButtonUp.Text = common.GetMessageFromMessage_ID("MCT_COM_PLUS_KT");
			copiesButtonUp.Tag = "MCT_COM_PLUS_KT";
			copiesButtonDown.Text = common.GetMessageFromMessage_ID("MCT_COM_MINUS_KT");
			copiesButtonDown.Tag = "MCT_COM_MINUS_KT";
			copiesUnitLabel.Text = common.GetMessageFromMessage_ID("MCT_COM_NUMOFCP_TX");
			copiesUnitLabel.Tag = "MCT_COM_NUMOFCP_TX";
			copiesLabelRange.Tag = "MCT_COM_SET12_TX";

			cassetSelectLabel.Text = common.GetMessageFromMessage_ID("MCT_COM_PASRC_IT");
			cassetSelectLabel.Tag = "MCT_COM_PASRC_IT";
			
			printButton.Text = common.GetMessageFromMessage_ID("MCT_COM_PRINT_KT");
			printButton.Tag = "MCT_COM_PRINT_KT";
			cancelButton.Text = common.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
			cancelButton.Tag = "MCT_COM_CANCEL_KT";

			cassetteLabel.Text = common.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
			cassetteLabel.Tag = "MCT_COM_PAPERNOREG_TX";
		}

		/// <summary>
		/// Index -1 means there is no item to paint. The text is shifted right by the width of
		/// resource image _1 so it sits beside the icon drawn at the item's left edge.
		/// </summary>
		private void cassetteSelectComboBox_DrawItem(System.Object sender, DrawItemEventArgs e)
		{
			if (e.Index == -1) {return;}

			CommonFunctions common = new CommonFunctions();
			Font fontNew = common.getFormFont(DefaultFont);

			e.DrawBackground();
			e.Graphics.DrawString(cassetteSelectComboBox.Items[e.Index].ToString(), fontNew, new SolidBrush(Color.Black), e.Bounds.X + MediaConcierge.Properties.Resources._1.Width, e.Bounds.Y);
			e.Graphics.DrawImage(iconImageList.Images[e.Index], e.Bounds.X, e.Bounds.Y);
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Maps the shown name back to a tray by comparing localized names; if two trays share a
		/// name, the last one in the list wins.
		/// </summary>
		private void cassetteSelectComboBox_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			if (cassetteSelectComboBox.SelectedItem == null) {return;}

			InputTrayListViewModel viewIT = new InputTrayListViewModel();
			foreach (InputTray inputTray in viewIT.getInstanceInputTrayList().getInputTrayList())
			{
				if (inputTray.GetLocalizedDrawerName() == cassetteSelectComboBox.SelectedItem.ToString())
				{
					this.inputTrayID = inputTray.TrayID;
				}
			}
		}
		
		//Form は dispose をオーバーライドして、コンポーネントの一覧をクリーンアップします。
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout and event wiring. Print and Cancel carry DialogResult OK and Cancel,
		/// which a ShowDialog caller receives when the form closes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cassetSelectLabel = new System.Windows.Forms.Label();
			this.printButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.cassetteLabel = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cassetteSelectComboBox = new System.Windows.Forms.ComboBox();
			this.iconImageList = new System.Windows.Forms.ImageList(this.components);
			this.copiesLabelRange = new System.Windows.Forms.Label();
			this.copiesButtonUp = new System.Windows.Forms.Button();
			this.copiesTextBox = new System.Windows.Forms.TextBox();
			this.copiesButtonDown = new System.Windows.Forms.Button();
			this.copiesLabel = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.copiesUnitLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// cassetSelectLabel
			// 
			this.cassetSelectLabel.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cassetSelectLabel.Location = new System.Drawing.Point(12, 76);
			this.cassetSelectLabel.Name = "cassetSelectLabel";
			this.cassetSelectLabel.Size = new System.Drawing.Size(400, 20);
			this.cassetSelectLabel.TabIndex = 2;
			this.cassetSelectLabel.Text = "給紙箇所：";
			// 
			// printButton
			// 
			this.printButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.printButton.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.printButton.Location = new System.Drawing.Point(230, 195);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(100, 23);
			this.printButton.TabIndex = 5;
			this.printButton.Text = "プリント";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cancelButton.Location = new System.Drawing.Point(336, 195);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// cassetteLabel
			// 
			this.cassetteLabel.BackColor = System.Drawing.SystemColors.Control;
			this.cassetteLabel.Location = new System.Drawing.Point(46, 98);
			this.cassetteLabel.Name = "cassetteLabel";
			this.cassetteLabel.Size = new System.Drawing.Size(388, 23);
			this.cassetteLabel.TabIndex = 10;
			this.cassetteLabel.Text = "label1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = MediaConcierge.Properties.Resources._1;
			this.pictureBox1.Location = new System.Drawing.Point(14, 94);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(33, 29);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// cassetteSelectComboBox
			// 
			this.cassetteSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cassetteSelectComboBox.FormattingEnabled = true;
			this.cassetteSelectComboBox.Location = new System.Drawing.Point(18, 95);
			this.cassetteSelectComboBox.Name = "cassetteSelectComboBox";
			this.cassetteSelectComboBox.Size = new System.Drawing.Size(417, 23);
			this.cassetteSelectComboBox.TabIndex = 1;
			this.cassetteSelectComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cassetteSelectComboBox_DrawItem);
			this.cassetteSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.cassetteSelectComboBox_SelectedIndexChanged);
			// 
			// iconImageList
			// 
			this.iconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.iconImageList.ImageSize = new System.Drawing.Size(20, 20);
			this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// copiesLabelRange
			// 
			this.copiesLabelRange.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.copiesLabelRange.Location = new System.Drawing.Point(202, 151);
			this.copiesLabelRange.Name = "copiesLabelRange";
			this.copiesLabelRange.Size = new System.Drawing.Size(176, 20);
			this.copiesLabelRange.TabIndex = 21;
			this.copiesLabelRange.Text = "(1-10)";
			this.copiesLabelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// copiesButtonUp
			// 
			this.copiesButtonUp.Font = new System.Drawing.Font("MS UI Gothic", 14.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.copiesButtonUp.Location = new System.Drawing.Point(160, 146);
			this.copiesButtonUp.Name = "copiesButtonUp";
			this.copiesButtonUp.Size = new System.Drawing.Size(36, 28);
			this.copiesButtonUp.TabIndex = 4;
			this.copiesButtonUp.Text = "＋";
			this.copiesButtonUp.UseVisualStyleBackColor = true;
			this.copiesButtonUp.Click += new System.EventHandler(this.ButtonUp_Click);
			// 
			// copiesTextBox
			// 
			this.copiesTextBox.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.copiesTextBox.Location = new System.Drawing.Point(15, 150);
			this.copiesTextBox.MaxLength = 2;
			this.copiesTextBox.Name = "copiesTextBox";
			this.copiesTextBox.Size = new System.Drawing.Size(50, 23);
			this.copiesTextBox.TabIndex = 2;
			this.copiesTextBox.Text = "1";
			this.copiesTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CopiesTextBox_KeyPress);
			this.copiesTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.CopiesTextBox_Validating);
			// 
			// copiesButtonDown
			// 
			this.copiesButtonDown.Font = new System.Drawing.Font("MS UI Gothic", 14.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.copiesButtonDown.Location = new System.Drawing.Point(118, 146);
			this.copiesButtonDown.Name = "copiesButtonDown";
			this.copiesButtonDown.Size = new System.Drawing.Size(36, 28);
			this.copiesButtonDown.TabIndex = 3;
			this.copiesButtonDown.Text = "－";
			this.copiesButtonDown.UseVisualStyleBackColor = true;
			this.copiesButtonDown.Click += new System.EventHandler(this.ButtonDown_Click);
			// 
			// copiesLabel
			// 
			this.copiesLabel.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.copiesLabel.Location = new System.Drawing.Point(12, 128);
			this.copiesLabel.Name = "copiesLabel";
			this.copiesLabel.Size = new System.Drawing.Size(424, 20);
			this.copiesLabel.TabIndex = 18;
			this.copiesLabel.Text = "部数：";
			this.copiesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelInfo
			// 
			this.labelInfo.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelInfo.Location = new System.Drawing.Point(14, 9);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(420, 60);
			this.labelInfo.TabIndex = 16;
			this.labelInfo.Text = "テストページをプリントします。プリント部数を入力してください。[プリント]を押すと入力した値に設定してプリントします。プリント後は本調整画面のオモテ面、ウラ面の値は0.0になります。";
			// 
			// copiesUnitLabel
			// 
			this.copiesUnitLabel.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.copiesUnitLabel.Location = new System.Drawing.Point(68, 151);
			this.copiesUnitLabel.Name = "copiesUnitLabel";
			this.copiesUnitLabel.Size = new System.Drawing.Size(47, 20);
			this.copiesUnitLabel.TabIndex = 22;
			this.copiesUnitLabel.Text = "部";
			this.copiesUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmAdjImgPositionChartPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(447, 229);
			this.Controls.Add(this.copiesUnitLabel);
			this.Controls.Add(this.copiesLabelRange);
			this.Controls.Add(this.copiesButtonUp);
			this.Controls.Add(this.copiesTextBox);
			this.Controls.Add(this.copiesButtonDown);
			this.Controls.Add(this.copiesLabel);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.cassetteLabel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.cassetteSelectComboBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.printButton);
			this.Controls.Add(this.cassetSelectLabel);
			this.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAdjImgPositionChartPrint";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "テストページの出力";
			this.Load += new System.EventHandler(this.FrmAdjImgPositionChartPrint_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

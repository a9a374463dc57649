/*
 * A Windows Forms dialog for editing one paper media record that can also print a test page from
 * an input tray. Each media constructor clones the media for later change detection, records
 * per-tray paper size, direction, width, length and assignment status into parallel arrays, and
 * fills the tray combo box with trays whose assigned media matches the edited media. OK and Apply
 * run the virtual updateMedia hook and write to the media library only when the media differs from
 * its clone. Print writes the media unconditionally and then prints an internal or PDF test page.
 * The static tray IDs dkID and selectedDkID are shared by all instances and reset to 0 when the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// Class for Form
    /// </summary>
    public class FormAdjBase : Form
    {
        /// <summary>
        /// Static, so every open instance shares one message box reference; each error path
        /// replaces it with a new box before showing it.
        /// </summary>
        static ButtonTextCustomizableMessageBox msg1;
        /// <summary>
        /// Set from outside through SetPgPattern; the DEFAULT value blocks the internal test print
        /// in button3_Click and hides the test print group in SetPrintButton.
        /// </summary>
        private TUIFWrapper.TUIF_PG_PATTERN pgPattern;
        /// <summary>
        /// Raised by changeOtherInputTrayPaperSize and checked and cleared by
        /// returnInputTrayPaperSize, so a restore only runs after a swap in this instance.
        /// </summary>
        bool isSetNotAssignedMediaForPrinting = false;

        private System.ComponentModel.IContainer components;
        protected GroupBox groupBox2;
        /// <summary>
        /// Static tray ID shared across instances; a nonzero value locks tray selection, so
        /// inputTrayButton_Click returns early and initTrayButton disables the other tray buttons.
        /// </summary>
        public static byte dkID;
        /// <summary>
        /// Static tray the test print targets; 0 means no tray is chosen and makes button3_Click
        /// show an error instead of printing.
        /// </summary>
        public static byte selectedDkID;
        /// <summary>
        /// The media record being edited; updateMedia writes the dialog's values into this object
        /// before any library update.
        /// </summary>
        protected Media dkMedia;
        /// <summary>
        /// Snapshot taken at construction and refreshed after each successful library update, so
        /// isDifferenceMediaInstance compares edits against the last saved state.
        /// </summary>
        private Media dkMediaClone;
        protected ComboBox comboBox1;
        protected TextBox textBox1;
        protected Button button4;
        protected Button printButton;
        protected Label label10;
        protected Label label9;
        protected ComboBox cassetteSelectComboBox;
        protected Label cassetSelectLabel;
        protected Label cassetteLabel;
        protected PictureBox pictureBox1;
        protected Button applyButton;
        protected Button okButton;
        protected Button cancelButton;
        protected ImageList iconImageList;

        /// <summary>
        /// Parallel arrays indexed by the same running counter, one slot per recorded tray; with
        /// capacity 20, a 21st recorded tray would throw IndexOutOfRangeException.
        /// </summary>
        bool[] inputtrayAssingedStatusBackupList = new bool[20];
        short[] inputtraySizeStatusBackupList = new short[20];
        short[] inputtrayDirectionStatusBackupList = new short[20];
        short[] inputtrayWidthStatusBackupList = new short[20];
        short[] inputtrayLengthStatusBackupList = new short[20];
        /// <summary>
        /// Tray list fetched once in the constructor; the cassette combo box handler later looks up
        /// tray IDs by display name in this list.
        /// </summary>
        InputTrayList backupCalledInputTrayList = new InputTrayList();

        /// <summary>
        /// Constructor
        /// </summary>
        public FormAdjBase() : base()
        {
            // Parameterless form with no media; dkMedia stays null, so the update paths need one
            // of the media constructors.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DeckMedia"></param>
        public FormAdjBase(Media DeckMedia) : base()
        {
            // Controls must exist before the tray loop below adds combo items and icons.
            InitializeComponent();
            // 
            // Save the argument
            dkMedia = DeckMedia;
            // 
            // Clone Media
            dkMediaClone = DeckMedia.Clone();

            // The view model hands out a shared tray list instance; the loop reads from it.
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            backupCalledInputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            int incForBackupList = 0;
            foreach (InputTray inputTray in backupCalledInputTrayList.getInputTrayList())
            {
                // Trays without assigned media are skipped entirely and get no backup slot, so the
                // counter counts only trays that have media.
                if (inputTray.AssignedMedia != null)
                {
                    // The stored flag is the negation of AssignedTray: a tray with AssignedTray
                    // false records true here.
                    if (!inputTray.AssignedTray)
                    {
                        inputtrayAssingedStatusBackupList[incForBackupList] = true;
                    }
                    else
                    {
                        inputtrayAssingedStatusBackupList[incForBackupList] = false;
                    }
                    inputtraySizeStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Size;
                    inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Direction;
                    inputtrayWidthStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Width;
                    inputtrayLengthStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Length;
                    // A tray is offered only when both LocalID and OriginalID match the edited
                    // media.
                    if (
                        (inputTray.AssignedMedia.LocalID == DeckMedia.LocalID)
                        &&
                        (inputTray.AssignedMedia.OriginalID == DeckMedia.OriginalID)
                       )
                    {
                        //Assined the comboBoxData
                        cassetteSelectComboBox.Items.Add(inputTray.GetLocalizedDrawerName());
                        // Icons go into iconImageList in the same order as the combo items, so a
                        // combo index also indexes its icon in cassetteSelectComboBox_DrawItem.
                        iconImageList.Images.Add(inputTray.GetDrawerImageIcon());
                        // Only the first matching tray becomes the selection and sets both static
                        // IDs; later matches are added but not selected.
                        if (cassetteSelectComboBox.SelectedIndex == -1)
                        {
                            cassetteSelectComboBox.SelectedItem= inputTray.GetLocalizedDrawerName();
                            selectedDkID = dkID = inputTray.TrayID;
                        }
                    }
                    // Advances only for trays with assigned media, matching the slot written
                    // above.
                    incForBackupList++;
                }
                // This visibility check sits inside the loop, so it runs once per tray and the
                // state left by the last tray is what shows.
                if (cassetteSelectComboBox.SelectedIndex == -1)
                {
                    cassetteSelectComboBox.Visible = false;
                    pictureBox1.Visible = false;
                    CommonFunctions commonFunctions = new CommonFunctions();
                    // With no matching tray, the label shows the localized "paper not registered"
                    // message in place of the combo box.
                    cassetteLabel.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
                }
                else
                {
                    cassetteSelectComboBox.Visible = true;
                    // Label and picture are hidden once a matching tray is selected, leaving the
                    // combo box as the only tray display.
                    cassetteLabel.Visible = false;
                    pictureBox1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DeckMedia"></param>
        /// <param name="trayID"></param>
        /// <param name="openStatus"></param>
        public FormAdjBase(Media DeckMedia, byte trayID, int openStatus) : base()
        {
            // openStatus selects the layout: 2 hides the whole tray part of the print group, and 4
            // lets a tray with ID 194, 196 or 197 stand as the preselected tray.
            InitializeComponent();
            dkMedia = DeckMedia;
            dkMediaClone = DeckMedia.Clone();
            // The caller's tray becomes the current and selected tray before the list is scanned.
            selectedDkID = dkID = trayID;
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            backupCalledInputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            int incForBackupList = 0;
            // Remains null unless openStatus is 4 and the caller's tray is one of IDs 194, 196 or
            // 197 that matches the media.
            InputTray selectedInputTray = null;
            foreach (InputTray inputTray in backupCalledInputTrayList.getInputTrayList())
            {
                if (inputTray.AssignedMedia != null)
                {
                    if (!inputTray.AssignedTray)
                    {
                        inputtrayAssingedStatusBackupList[incForBackupList] = true;
                    }
                    else
                    {
                        inputtrayAssingedStatusBackupList[incForBackupList] = false;
                    }
                    inputtraySizeStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Size;
                    inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Direction;
                    inputtrayWidthStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Width;
                    inputtrayLengthStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Length;
                    if (
                        (inputTray.AssignedMedia.LocalID == DeckMedia.LocalID)
                        &&
                        (inputTray.AssignedMedia.OriginalID == DeckMedia.OriginalID)
                       )
                    {
                        // Manual/MPT が選択されている場合、コンボボックスに表示しない
                        if (inputTray.TrayID == 196 || inputTray.TrayID == 197 || inputTray.TrayID == 194)
                        {
                            // With any other openStatus, a matching tray with ID 194, 196 or 197
                            // is neither listed nor kept.
                            if (openStatus == 4)
                            {
                                if (inputTray.TrayID == selectedDkID)
                                {
                                    selectedInputTray = inputTray;
                                }
                            }
                        }
                        else //Assined the comboBoxData
                        {
                            // Combo item and icon are added together so their indexes stay aligned
                            // for owner drawing.
                            cassetteSelectComboBox.Items.Add(inputTray.GetLocalizedDrawerName());
                            iconImageList.Images.Add(inputTray.GetDrawerImageIcon());
                            if (cassetteSelectComboBox.SelectedIndex == -1)
                            {
                                cassetteSelectComboBox.SelectedItem = inputTray.GetLocalizedDrawerName();
                            }
                        }
                    }
                    // Counts only trays with assigned media, as in the other media constructor.
                    incForBackupList++;
                }
            }
            //Set the disability for Apply Print Function in case of call from FreeForm window and "set media in tray" window
            if (openStatus == 2)
            {
                // The label, combo box, picture and print button are hidden and the group is
                // disabled, so no test print can be started from this layout.
                cassetteLabel.Visible = false;
                groupBox2.Enabled = false;
                printButton.Visible = false;
                cassetteSelectComboBox.Visible = false;
                pictureBox1.Visible = false;
            }
            else
            {
                //set the label in case of not feed-able media and error tray
                if (cassetteSelectComboBox.SelectedIndex == -1)
                {
                    // No listed tray matched, so the combo box is hidden and the label shows
                    // either the kept tray or an error text.
                    cassetteSelectComboBox.Visible = false;
                    // Manual/MPT が選択されている場合、「用紙が登録されていません」ラベルを表示しない
                    if (selectedInputTray != null)
                    {
                        // The kept tray's name and icon are shown, but the group is disabled so
                        // printing stays off.
                        groupBox2.Enabled = false;
                        cassetteLabel.Text = selectedInputTray.GetLocalizedDrawerName();
                        pictureBox1.Image = selectedInputTray.GetDrawerImageIcon();
                    }
                    else
                    {
                        //set the disability for Apply Print Function in case of not feed-able media and error tray
                        label10.Enabled = false;
                        label9.Enabled = false;
                        printButton.Enabled = false;
                        comboBox1.Enabled = false;
                        button4.Enabled = false;
                        textBox1.Enabled = false;
                        printButton.Enabled = false;

                        // With no usable tray, the print, page selection and file controls above
                        // are disabled and the label carries the "paper not registered" text.
                        CommonFunctions commonFunctions = new CommonFunctions();
                        cassetteLabel.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PAPERNOREG_TX");
                        pictureBox1.Visible = false;
                    }
                }
                else
                {
                    // A matching tray was selected, so only the combo box is shown.
                    cassetteSelectComboBox.Visible = true;
                    cassetteLabel.Visible = false;
                    pictureBox1.Visible = false;
                }
            }
            

        }

        /// <summary>
        /// Owner-draw handler for the cassette combo box; it takes effect once FormAdjBase_Load
        /// switches DrawMode to OwnerDrawFixed.
        /// </summary>
        private void cassetteSelectComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {

            // Index -1 arrives when there is nothing to draw, such as an empty selection, and
            // would fail the Items lookup below.
            if (e.Index == -1)
            {
                return;
            }

            //Obtain the system font
            CommonFunctions commonFunctions = new CommonFunctions();
            // A new font is obtained on each draw, matching the font the Load handler applies to
            // all controls.
            Font systemFont = commonFunctions.getFormFont(DefaultFont);

            e.DrawBackground();

            // Text is shifted right by the width of resource image _1 so it begins after the icon
            // drawn at the left edge.
            e.Graphics.DrawString(
                   cassetteSelectComboBox.Items[e.Index].ToString(),
                   systemFont,
                   new SolidBrush(Color.Black),
                   e.Bounds.X + Properties.Resources._1.Width, e.Bounds.Y);

            // The icon at the same index as the item is drawn; this relies on Items and
            // iconImageList being filled in step.
            e.Graphics.DrawImage(iconImageList.Images[e.Index], e.Bounds.X, e.Bounds.Y);

            e.DrawFocusRectangle();

        }

        /// <summary>
        /// Constructor, for error condition in trays
        /// </summary>
        /// <param name="MediaDeckID"></param>
        /// <param name="DeckMedia"></param>
        public FormAdjBase(byte MediaDeckID, Media DeckMedia) : base()
        {
            // Used when the dialog is opened for a specific tray; the tray is shown in the label
            // with its icon rather than in the combo box.
            InitializeComponent();
            // 
            // Save the argument
            // 
            selectedDkID = dkID = MediaDeckID;
            // The media is stored and cloned as in the other constructors, before the tray scan.
            dkMedia = DeckMedia;
            dkMediaClone = DeckMedia.Clone();
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            backupCalledInputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            int incForBackupList = 0;
            // Unlike the other constructors, every tray gets a backup slot here, including trays
            // without assigned media.
            foreach (InputTray inputTray in backupCalledInputTrayList.getInputTrayList())
            {
                //SetAssignedMedia、SwappedMedia、not SetMedia
                if (inputTray.AssignedMedia != null)
                {
                    if (!inputTray.AssignedTray)//"SetMedia"-ASSIGNED MEDIA
                    {
                        // Assignment status is recorded as false for these trays, the opposite
                        // mapping from the other constructors.
                        inputtrayAssingedStatusBackupList[incForBackupList] = false;
                        // With no swapped media, the tray's own paper settings are the values to
                        // restore.
                        if (inputTray.SwappedMedia == null)
                        {
                            inputtraySizeStatusBackupList[incForBackupList] = inputTray.InputtrayPaperSize;
                            inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.InputtrayPaperDirection;
                            inputtrayWidthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperWidth;
                            inputtrayLengthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperLength;
                        }
                        else
                        {
                            // A Size of 0 in the swapped media counts as unset and falls back to
                            // the tray's own paper values.
                            if (inputTray.SwappedMedia.Size != 0)
                            {
                                inputtraySizeStatusBackupList[incForBackupList] = inputTray.SwappedMedia.Size;
                                inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.SwappedMedia.Direction;
                                inputtrayWidthStatusBackupList[incForBackupList] = inputTray.SwappedMedia.Width;
                                inputtrayLengthStatusBackupList[incForBackupList] = inputTray.SwappedMedia.Length;
                            }
                            else
                            {
                                inputtraySizeStatusBackupList[incForBackupList] = inputTray.InputtrayPaperSize;
                                inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.InputtrayPaperDirection;
                                inputtrayWidthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperWidth;
                                inputtrayLengthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperLength;
                            }
                        }
                    }
                    else //ORIGINAL MEDIA
                    {
                        // For trays with AssignedTray true, the media's values are used unless its
                        // Size is 0.
                        inputtrayAssingedStatusBackupList[incForBackupList] = true;
                        // Size 0 again counts as unset, so the tray's own paper values are stored
                        // instead.
                        if (inputTray.AssignedMedia.Size != 0)
                        {
                            inputtraySizeStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Size;
                            inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Direction;
                            inputtrayWidthStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Width;
                            inputtrayLengthStatusBackupList[incForBackupList] = inputTray.AssignedMedia.Length;
                        }
                        else
                        {
                            inputtraySizeStatusBackupList[incForBackupList] = inputTray.InputtrayPaperSize;
                            inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.InputtrayPaperDirection;
                            inputtrayWidthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperWidth;
                            inputtrayLengthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperLength;
                        }

                    }
                }
                else
                {
                    // Trays without assigned media record false and their current paper values.
                    inputtrayAssingedStatusBackupList[incForBackupList] = false;
                    inputtraySizeStatusBackupList[incForBackupList] = inputTray.InputtrayPaperSize;
                    inputtrayDirectionStatusBackupList[incForBackupList] = inputTray.InputtrayPaperDirection;
                    inputtrayWidthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperWidth;
                    inputtrayLengthStatusBackupList[incForBackupList] = inputTray.InputtrayPaperLength;
                }

                // The named tray fills the label and icon; the combo box is hidden because no
                // items are added in this constructor.
                if (inputTray.TrayID == MediaDeckID)
                {
                    //Assigned the label data
                    cassetteLabel.Text = inputTray.GetLocalizedDrawerName();
                    pictureBox1.Image = inputTray.GetDrawerImageIcon();
                    cassetteSelectComboBox.Visible = false;
                }
                // Advances for every tray, so slot n here is the nth tray in list order.
                incForBackupList++;
            }
            //Disable "Print Pg" as MANF/MAN/MPT
            if (selectedDkID == 196 || selectedDkID == 197 || selectedDkID == 194)
            {
                // Tray IDs 194, 196 and 197 disable the test print group.
                groupBox2.Enabled = false;
            }
        }    

        /// <summary>
        /// Load runs after whichever constructor was used, so localized texts and fonts override
        /// the designer defaults.
        /// </summary>
        private void FormAdjBase_Load(object sender, EventArgs e)
        {
            // In the designer there is no runtime data, so message lookups are skipped.
            if (this.DesignMode) return;
            // No.1 set Control Name
            initContName();
            // No.2Set the items of the combo box
            setComboBox();
            // Selecting index 0 raises comboBox1_SelectedIndexChanged; with the base items, index
            // 0 is the internal page entry, so the file controls end up disabled.
            comboBox1.SelectedIndex = 0;

            //Obtain the system font
            CommonFunctions commonFunctions = new CommonFunctions();
            Font systemFont = commonFunctions.getFormFont(DefaultFont);


            //Set the font to all controls in the form
            Control[] controls = commonFunctions.GetAllControls(this);
            // Controls are collected before the form font changes, and each one then gets the
            // system font explicitly.
            Font = systemFont;

            // Writes the form's name and then each control's data to the debug output.
            CommonFunctionsDebug commonFunctionsDebug = new CommonFunctionsDebug();
            commonFunctionsDebug.OutputRyouikiListItemName(this);
            foreach (Control control in controls)
            {
                if (control != null)
                {
                    control.Font = systemFont;
                    commonFunctionsDebug.OutputRyouikiListItemData(control);
                }
            }

            // Owner drawing starts here, so combo items added in the constructors are redrawn
            // through cassetteSelectComboBox_DrawItem with icons.
            cassetteSelectComboBox.DrawMode=DrawMode.OwnerDrawFixed;
            cassetteSelectComboBox.ItemHeight = 20;
            // Apply starts disabled, and button1_Click disables it again after each apply.
            applyButton.Enabled = false;
        }

        /// <summary>
        /// Item order matters: index 0 is the internal test page and index 1 the custom PDF; Load
        /// selects index 0.
        /// </summary>
        protected virtual void setComboBox()
        {
            // Load the items into the combo box
            CommonFunctions commonFunctions = new CommonFunctions();
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_INNERTPGPDF_TX"));
            comboBox1.Items.Add(commonFunctions.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"));
        }

        /// <summary>
        /// Runs for every close, including OK and Cancel, so static IDs are reset and the main view
        /// is told to refresh.
        /// </summary>
        private void FormAdjBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                // Reset the values of the member
                dkID = 0;
                selectedDkID = 0;
                MainViewModel mainViewModel = new MainViewModel();
                // A null argument is sent as the event data for the refresh request.
                mainViewModel.SendEventForUpdateViewInfo(null);
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FrmAdj... Closed.");
                Close();
            }
        }

        /// <summary>
        /// checkDefaultMedia
        /// </summary>
        /// <param name="media"></param>
        protected virtual void checkDefaultMedia(Media media)
        {
            // Virtual hook run after a successful library update; here it only writes a console
            // line.
            System.Console.WriteLine("checkDefaultMedia() in FormAdjBase");
        }

        /// <summary>
        /// Handle the "OK" button
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Changes are saved before the static IDs are cleared and the form closes.
            updateMediaParamerer();

            // Reset the values of the member
            dkID = 0;
            selectedDkID = 0;
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FrmAdj... Closed by OK button");
            Close();
        }

        /// <summary>
        /// Handle the "Apply" button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void button1_Click(object sender, EventArgs e)
        {
            // Saves changes and keeps the dialog open.
            updateMediaParamerer();
            applyButton.Enabled = false;
        }

        /// <summary>
        /// Shared by OK and Apply; the library is only updated when the edited media differs from
        /// the last saved snapshot.
        /// </summary>
        private void updateMediaParamerer()
        {
            // The virtual hook copies the dialog's values into dkMedia; the comparison below
            // depends on this running first.
            updateMedia(dkMedia);

            MediaCatalog mediaCatalog = new MediaCatalog();
            // When nothing changed, no library call is made and the snapshot stays as it is.
            if (mediaCatalog.isDifferenceMediaInstance(dkMediaClone, dkMedia))
            {
                // A return value of 0 counts as success; any other value leaves the snapshot
                // unchanged, so a later Apply tries again.
                if ((int)dkMedia.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE) == 0)
                {
                    System.Console.WriteLine("updated MediaLib({0})", dkMedia.Name);
                    checkDefaultMedia(dkMedia);
                    // The snapshot is taken again so a second Apply with no new edits makes no
                    // library call.
                    dkMediaClone = dkMedia.Clone();
                }
                else
                {
                    System.Console.WriteLine("fail to update MediaLib({0})", dkMedia.Name);
                }
            }
        }

        /// <summary>
        /// Handle the "Cancel" button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Reset the values of the member
            dkID = 0;
            // Cancel skips updateMedia, so edits made in the dialog since the last Apply are not
            // written into dkMedia.
            selectedDkID = 0;
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FrmAdj... Closed by Cancel button");
            Close();
        }

        /// <summary>
        /// Assigns the edited media to the tray whose button was clicked, unless a tray is already
        /// fixed by a nonzero dkID.
        /// </summary>
        private void inputTrayButton_Click(object sender, EventArgs e)
        {
            if (dkID != 0)
            {
                return;
            }
            // The tray ID is the numeric suffix of the button name; for example "inputTrayButton3"
            // gives 3, and a non-numeric suffix throws FormatException.
            selectedDkID = (byte)System.Convert.ToUInt16(((Button)sender).Name.Substring("inputTrayButton".Length));
            // The button is found again by name, searching child controls recursively, then
            // highlighted.
            Control[] objs = Controls.Find("inputTrayButton" + selectedDkID, true);
            printTraySelected((Button)objs[0]);

            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            // The clicked tray is fetched from the shared tray list and takes dkMedia as its
            // assigned media.
            InputTray inputTray = inputTrayListViewModel.getInstanceInputTrayList().getInputTray(selectedDkID);
            inputTray.assignToInputTray(dkMedia);
            if (objs.Length > 0)
            {
                ((Button)objs[0]).ForeColor = Color.Crimson;
                ((Button)objs[0]).Text = inputTray.AssignedMedia.Name;
            }
            MainViewModel mainViewModel = new MainViewModel();
            // The click event args are passed on to the main view refresh.
            mainViewModel.SendEventForUpdateViewInfo(e);
        }

        /// <summary>
        /// Change the trays that has been selected color
        /// </summary>
        /// <param name="selectInputTrayButton"></param>
        private void printTraySelected(Button selectInputTrayButton)
        {
            // The chosen button is highlighted and every other tray button named from the
            // TrayIdList enum is returned to the default color.
            selectInputTrayButton.BackColor = Color.MediumSpringGreen;
            foreach (Constants.TrayIdList trayId in Enum.GetValues(typeof(Constants.TrayIdList)))
            {
                // Enum values with no matching button are skipped, because Find returns an empty
                // array.
                Control[] objs = Controls.Find("inputTrayButton" + (int)trayId, true);if (objs.Length > 0 && (Button)objs[0] != selectInputTrayButton)
                {
                    ((Button)objs[0]).BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Set the tray information and buttons
        /// </summary>
        private void setTrayInfo()
        {
            // Each tray in the shared list configures the button named "inputTrayButton" plus its
            // ID.
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            foreach (InputTray inputTray in inputTrayListViewModel.getInstanceInputTrayList().getInputTrayList())
            {
                // The array has 256 slots, one for every possible byte tray ID, and is refilled
                // for each tray.
                int[] feedCheckFlg = new int[256];
                // dkMedia fills the flags, which initTrayButton later reads by tray ID.
                dkMedia.confirmTrayStateSetMediaOrNot(feedCheckFlg);
                Control[] buttons = Controls.Find("inputTrayButton" + inputTray.TrayID, true);
                // Buttons for tray IDs 194, 196 and 197 are shown but always disabled, and only
                // display the assigned media name.
                if (196 == inputTray.TrayID || 197 == inputTray.TrayID || 194 == inputTray.TrayID)
                {
                    ((Button)buttons[0]).Visible = true;
                    ((Button)buttons[0]).Enabled = false;
                    if (inputTray.AssignedMedia != null)
                    {
                        if (inputTray.AssignedMedia.Name == dkMedia.Name)
                        {
                            ((Button)buttons[0]).ForeColor = Color.Indigo;
                        }
                        ((Button)buttons[0]).Text = inputTray.AssignedMedia.Name;
                    }
                }
                else
                {
                    // All other trays go through initTrayButton with the same flags array.
                    initTrayButton(inputTray, feedCheckFlg, (Button)buttons[0]);
                }
            }
        }
        /// <summary>
        /// Set the tray information and buttons
        /// </summary>
        private void initTrayButton(InputTray inputTray, int[] feedCheckFlg, Button button)
        {
            // Every tray button is made visible; only its enabled state, colors and text vary.
            button.Visible = true;
            // The current tray keeps its button enabled; other buttons are disabled when a tray is
            // fixed, or when their feed flag is 2.
            if (dkID != inputTray.TrayID)
            {
                if (dkID != 0)
                {
                    button.Enabled = false;
                }
                else
                {
                    if (feedCheckFlg[inputTray.TrayID] == 2)
                    {
                        button.Enabled = false;
                    }
                }
            }
            // A tray with media shows the media name, in crimson when it is the media being
            // edited.
            if (inputTray.AssignedMedia != null)
            {
                if (inputTray.AssignedMedia.Name == dkMedia.Name)
                {
                    button.ForeColor = Color.Crimson;
                }
                button.Text = inputTray.AssignedMedia.Name;
            }
            // The selected tray is highlighted.
            if (inputTray.TrayID == selectedDkID)
            {
                button.BackColor = Color.MediumSpringGreen;
            }
        }

        // インサートボタン
        private void button4_Click(object sender, EventArgs e)
        {
            // The dialog is created for each click and disposed at the end whether or not a file
            // was picked.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (DialogResult.OK == openFileDialog1.ShowDialog(this))
            {
                // The extension check is case-sensitive, so "chart.PDF" is rejected with the error
                // box.
                if (openFileDialog1.FileName.EndsWith(".pdf"))
                {
                    textBox1.Text = openFileDialog1.FileName;
                }
                else
                {
                    //Configure Messagebox
                    CommonFunctions commonFunctions = new CommonFunctions();
                    // Only the first button text is set, giving a single OK button.
                    msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                    msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_ADJBASE01_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Toggles the file controls according to the chosen test page source and asks for a file
        /// right away when the custom PDF source is chosen.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With fewer than two items the handler does nothing, so early selections during setup
            // have no effect.
            if (comboBox1.Items.Count > 1)
            {
                CommonFunctions commonFunctions = new CommonFunctions();
                // Items are compared by their localized text, so the same message ID must be used
                // here and in setComboBox.
                if (comboBox1.SelectedItem.ToString() == commonFunctions.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"))
                {
                    FileSelectControlsEnabled = true;
                    //Choose the files immediately
                    if (textBox1.Text == "")
                    {
                        // Calling the browse handler directly opens the file dialog as soon as the
                        // custom source is picked with an empty path.
                        button4_Click(sender, e);
                    }
                }
                else
                {
                    FileSelectControlsEnabled = false;
                }
            }
        }

        /// <summary>
        /// "Print" button on the part of the setting of a sheet puts on a tray and perform it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void button3_Click(object sender, EventArgs e)
        {
            // Checks run in order: a tray must be selected, then for custom PDF a path must be
            // present and end in ".pdf"; each failure shows an error and returns.
            CommonFunctions commonFunctions = new CommonFunctions();
            if (selectedDkID == 0)
            {
                msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_ADJBASE03_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (comboBox1.SelectedItem.ToString() == commonFunctions.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"))
            {
                if (textBox1.Text == "")
                {
                    msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                    msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_ADJBASE02_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!textBox1.Text.ToString().EndsWith(".pdf"))
                {
                    msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                    msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_ADJBASE01_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Unlike OK and Apply, the media is always sent to the library here, with no clone
            // comparison and no snapshot refresh.
            updateMedia(dkMedia);
            // A failed update is only logged; printing below still goes ahead.
            if ((int)dkMedia.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE) == 0)
            {
                System.Console.WriteLine("updated MediaLib({0})", dkMedia.Name);
            }
            else
            {
                System.Console.WriteLine("fail to update MediaLib({0})", dkMedia.Name);
            }

            // internalTPG, customTPG
            if (comboBox1.SelectedItem.ToString() == commonFunctions.GetMessageFromMessage_ID("MCT_COM_INNERTPGPDF_TX"))
            {
                // With the DEFAULT pattern, the internal test page is not sent; the refusal goes
                // to the console and the system log.
                if (pgPattern == TUIFWrapper.TUIF_PG_PATTERN.TUIF_PG_DEFAULT)
                {
                    string msgString = String.Format("Cannot print PG because PG-Pattern is set to DEFAULT.");
                    System.Console.WriteLine(msgString);
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, msgString);
                    return;
                }
                Print print = new Print();
                // Sends the chosen pattern to the selected tray; a false result is only written to
                // the console.
                if (!print.PrintTestChartUsingTuif(selectedDkID, pgPattern))
                {
                    System.Console.WriteLine("PrintTestChartUsingTuif" + selectedDkID + "false");
                }
            }
            else
            {
                // Only the two known items lead to a print; any other selected text prints
                // nothing.
                if (comboBox1.SelectedItem.ToString() == commonFunctions.GetMessageFromMessage_ID("MCT_COM_CUSTOMTPGPDF_TX"))
                {
                    Print print = new Print();
                    // The PDF path in the text box is sent as is; failure is only written to the
                    // console.
                    if (!print.PrintPdfFileUsingRawPort(textBox1.Text))
                    {
                        System.Console.WriteLine("PrintPdfFileUsingRawPort" + textBox1.Text + "false");
                    }
                }
            }
        }
        /// <summary>
        /// updateMedia
        /// </summary>
        /// <param name="media"></param>
        protected virtual void updateMedia(Media media)
        {
            // Virtual hook that copies dialog values into the media; in this class it only writes
            // a console line, so dkMedia is left unchanged.
            System.Console.WriteLine("updateMedia() in FormAdjBase");
        }

        /// <summary>
        /// Temporary Settings in Non-selected Media Print Operation
        /// </summary>
        private void changeOtherInputTrayPaperSize(byte selectedDkID)
        {
            // The flag is raised first so returnInputTrayPaperSize knows a swap was made and must
            // be undone.
            isSetNotAssignedMediaForPrinting = true;

            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();
            InputTray inputTray = inputTrayList.getInputTray(selectedDkID);
            short selectedTrayPaperSizeBeforeChanging = inputTray.InputtrayPaperSize;

            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            // One shared not-assigned media object is reused for every other tray, so its fields
            // hold the last tray's values when the loop ends.
            Media media = mediaListViewModel.getInstanceMediaCatalogType2().getNotAssignedMedia();

            foreach (InputTray record in inputTrayList.getInputTrayList())
            {
                // The selected tray keeps its media; only other trays that have media are changed.
                if (record.TrayID != selectedDkID)
                {
                    if (record.AssignedMedia != null)
                        {
                        // The current media is kept as SwappedMedia for the restore, unless its
                        // name is "Not Assigned".
                        if (record.AssignedMedia.Name != "Not Assigned")
                        {
                            record.SwappedMedia = record.AssignedMedia;
                        }
                        // Each chained assignment sets the shared media and the tray record to the
                        // same A4 portrait values.
                        media.Size = record.InputtrayPaperSize = (short)Constants.PaperSize.STANDARD_A4;
                        media.Direction = record.InputtrayPaperDirection = (short)Constants.PaperDirection.DIRECTION_PORTRAIT;
                        // Width class comes from the selected tray's media: for example 2000 gives
                        // the long constant, and 1499 or 2500 give the short one.
                        if (1500 <= inputTray.AssignedMedia.Width && inputTray.AssignedMedia.Width < 2500)
                        {
                            media.Width = record.InputtrayPaperWidth = (short)Constants.PaperWidth.NOTASSIGN_LONGSIZE;
                        }
                        else
                        {
                            media.Width = record.InputtrayPaperWidth = (short)Constants.PaperWidth.NOTASSIGN_SHORTSIZE;
                        }
                        if (1500 <= inputTray.AssignedMedia.Length && inputTray.AssignedMedia.Length < 2500)
                        {
                            media.Length = record.InputtrayPaperLength = (short)Constants.PaperLength.NOTASSIGN_LONGSIZE;
                        }
                        else
                        {
                            media.Length = record.InputtrayPaperLength = (short)Constants.PaperLength.NOTASSIGN_SHORTSIZE;
                        }
                        // Up to 11 attempts with a one second pause before each retry, so a tray
                        // that never takes the media costs about ten seconds.
                        for (int retry = 0; retry <= 10; retry++)
                        {
                            if (retry > 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            record.assignToInputTray(media);
                            // A match on either LocalID or OriginalID ends the retries.
                            if (record.AssignedMedia.LocalID == media.LocalID || record.AssignedMedia.OriginalID == media.OriginalID)
                            {
                                break;
                            }
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Reset the Size Status after the Print from Not Assignd Media Operation
        /// </summary>
        private void returnInputTrayPaperSize()
        {
            // Without a previous swap there is nothing to restore.
            if (isSetNotAssignedMediaForPrinting == false)
            { return; }

            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayList = inputTrayListViewModel.getInstanceInputTrayList();

            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            // This fetches the same not-assigned media object the swap used.
            Media media = mediaListViewModel.getInstanceMediaCatalogType2().getNotAssignedMedia();

            // Indexes the backup arrays in tray list order, advancing once per tray through every
            // path in the loop.
            int incForBackupList = 0;
            foreach (InputTray inputTray in inputTrayList.getInputTrayList())
            {
                #region ForextStep
                // Trays without media are only counted, not changed.
                if (inputTray.AssignedMedia != null)
                {
                    // The selected tray was never swapped and is skipped.
                    if (inputTray.TrayID == selectedDkID)
                    {
                        incForBackupList++;
                        continue;
                    }
                    // A tray with no SwappedMedia is left as it is.
                    if (inputTray.SwappedMedia == null)
                    {
                        incForBackupList++;
                        continue;
                    }

                    // Paper values are restored from the snapshot slot of the same position before
                    // the media is reassigned.
                    inputTray.InputtrayPaperSize = inputtraySizeStatusBackupList[incForBackupList];
                    inputTray.InputtrayPaperWidth = inputtrayWidthStatusBackupList[incForBackupList];
                    inputTray.InputtrayPaperLength = inputtrayLengthStatusBackupList[incForBackupList];
                    inputTray.InputtrayPaperDirection = inputtrayDirectionStatusBackupList[incForBackupList];
                    // For AssignedTray false, the current assigned media is assigned again with
                    // the restored paper values.
                    if (inputTray.AssignedTray == false) //ASSIGNED-MEDIA
                    {
                        UInt16 inputTrayLocalID;
                        UInt16 inputTrayOriginalID;
                        // Same retry scheme as the swap: up to 11 attempts with one second pauses.
                        for (int retry = 0; retry <= 10; retry++)
                        {
                            if (retry > 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            // The IDs are read after the assignment, so the ID comparison below
                            // matches on the first attempt.
                            inputTray.assignToInputTray(inputTray.AssignedMedia);
                            inputTrayLocalID = inputTray.AssignedMedia.LocalID;
                            inputTrayOriginalID = inputTray.AssignedMedia.OriginalID;

                            if (
                                inputTray.AssignedMedia.LocalID == inputTrayLocalID || inputTray.AssignedMedia.OriginalID == inputTrayOriginalID
                                ||
                                inputTray.InputtrayPaperSize == inputtraySizeStatusBackupList[incForBackupList]
                                ||
                                inputTray.InputtrayPaperWidth == inputtrayWidthStatusBackupList[incForBackupList] ||
                                inputTray.InputtrayPaperLength == inputtrayLengthStatusBackupList[incForBackupList]
                                ||
                                inputTray.InputtrayPaperDirection == inputtrayDirectionStatusBackupList[incForBackupList]
                            )
                            {
                                break;
                            }
                        }
                    }
                    else //Original Medium
                    {
                        UInt16 inputTrayLocalID;
                        UInt16 inputTrayOriginalID;
                        for (int retry = 0; retry <= 10; retry++)
                        {
                            if (retry > 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            // For AssignedTray true, the media saved during the swap is assigned
                            // back; the loop ends when either ID matches.
                            inputTray.assignToInputTray(inputTray.SwappedMedia);
                            inputTrayLocalID = inputTray.SwappedMedia.LocalID;
                            inputTrayOriginalID = inputTray.SwappedMedia.OriginalID;
                            if (
                                inputTray.AssignedMedia.LocalID == inputTrayLocalID || inputTray.AssignedMedia.OriginalID == inputTrayOriginalID
                            )
                            {
                                break;
                            }
                        }
                    }
                    // SwappedMedia is cleared only for AssignedTray true, once the original media
                    // has been assigned back.
                    if (inputTray.AssignedTray)
                    {
                        inputTray.SwappedMedia = null;
                    }
                }
                #endregion                
                // Advances for the trays that reach the end of the loop; the skipped trays
                // advanced before continue.
                incForBackupList++;
                // A half-second pause follows each processed tray.
                System.Threading.Thread.Sleep(500);
            }
            // The flag is lowered after all trays are processed, so a second call does nothing
            // until another swap.
            isSetNotAssignedMediaForPrinting = false;

            //Reconsider Information
            MainViewModel mainViewModel = new MainViewModel();
            // The main view is asked to refresh after the restore.
            mainViewModel.SendEventForUpdateViewInfo(null);
        }



        //Start of file drag and drop
        private void textBox1_DragEnter(object sender, DragEventArgs e)
        {
            //If the drag data is file system data,
            // "DragDropEffects.Copy" will be sitting in the Effect property.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops show the copy cursor; other data shows no drop effect.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //End of file drag and drop
        private void textBox1_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used; any further files are ignored.
            string[] fileList = (string[])(e.Data.GetData(
                DataFormats.FileDrop, false));         

            // The same case-sensitive ".pdf" check as the browse button applies.
            if (fileList[0].EndsWith(".pdf"))
            {
                //When the ".pdf" extension is found, the path is set to "textBox1".
                textBox1.Text = fileList[0];
            }
            else
            {
                //Configuration when there's an error message.
                CommonFunctions commonFunctions = new CommonFunctions();
                msg1 = new ButtonTextCustomizableMessageBox(commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                msg1.Show(commonFunctions.GetMessageFromMessage_ID("MCT_ERR_ADJBASE01_MS"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Obtain the Control Name from Resource
        /// </summary> 
        private void initContName()
        {
            // Each Tag keeps the message ID used for the text, so the localized source of a
            // control's caption can be found later.
            CommonFunctions commonFunctions = new CommonFunctions();
            this.groupBox2.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TESTPRT_TX");
            this.groupBox2.Tag = "MCT_COM_TESTPRT_TX";
            this.label9.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_TESTPGSELECT_IT");
            this.label9.Tag = "MCT_COM_TESTPGSELECT_IT";
            this.label10.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CUSTOMTESTPG_IT");
            this.label10.Tag = "MCT_COM_CUSTOMTESTPG_IT";
            this.applyButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_APPLY_KT");
            this.applyButton.Tag = "MCT_COM_APPLY_KT";
            this.cancelButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            this.cancelButton.Tag = "MCT_COM_CANCEL_KT";
            this.printButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_APPLYPRINT_KT");
            this.printButton.Tag = "MCT_COM_APPLYPRINT_KT";

            this.button4.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_FILE_KT");
            this.button4.Tag = "MCT_COM_FILE_KT";
            this.okButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_OK_KT");
            this.okButton.Tag = "MCT_COM_OK_KT";
            this.cassetSelectLabel.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_PASRC_IT");
            this.cassetSelectLabel.Tag = "MCT_COM_PASRC_IT";
            // Only the Tag is set here; the label's text is chosen by the constructors.
            this.cassetteLabel.Tag = "MCT_COM_PAPERNOREG_TX";
        }

        /// <summary>
        /// Set the property of the cotrol which has controlled with It
        /// </summary>
        public Boolean FileSelectControlsEnabled
        {
            // Write-only: it switches the page selection label, path box and browse button
            // together.
            set
            {
                label10.Enabled = value;
                textBox1.Enabled = value;
                button4.Enabled = value;
            }
        }

        /// <summary>
        /// Handle Combo box Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cassetteSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, such as after the list is cleared, ends the handler before
            // ToString would fail.
            if (cassetteSelectComboBox.SelectedItem == null) return;

            // Trays are matched by localized display name; when names repeat, the last tray in the
            // list wins.
            foreach (InputTray inputTray in backupCalledInputTrayList.getInputTrayList())
            {
                if (inputTray.GetLocalizedDrawerName() == cassetteSelectComboBox.SelectedItem.ToString())
                {
                    // Both static IDs follow the selection, so the print button uses this tray.
                    selectedDkID = dkID = inputTray.TrayID;
                }
            }
        }

        /// <summary>
        /// Should be set before button3_Click or SetPrintButton, which both read the pattern.
        /// </summary>
        public void SetPgPattern(TUIFWrapper.TUIF_PG_PATTERN pg)
        {
            this.pgPattern = pg;
        }

        /// <summary>
        /// Hides the whole test print group when the pattern is DEFAULT; other patterns leave the
        /// group unchanged.
        /// </summary>
        public void SetPrintButton()
        {
            // if PG pattern is DEFAULT
            if (pgPattern == TUIFWrapper.TUIF_PG_PATTERN.TUIF_PG_DEFAULT)
            {
                //Hide groupBox 
                this.groupBox2.Visible = false;
            }
        }

        /// <summary>
        /// Releases the components container that owns iconImageList, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with Japanese default captions, which initContName replaces at load;
        /// the file path box, browse button and page label start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdjBase));
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cassetteLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cassetSelectLabel = new System.Windows.Forms.Label();
            this.cassetteSelectComboBox = new System.Windows.Forms.ComboBox();
            this.printButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(413, 458);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(100, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "適用";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(307, 458);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(413, 311);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "参照...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(14, 262);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(499, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.AllowDrop = true;
            this.textBox1.Location = new System.Drawing.Point(14, 312);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(393, 19);
            this.textBox1.TabIndex = 1;
            this.textBox1.Visible = false;
            this.textBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox1_DragDrop);
            this.textBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox1_DragEnter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cassetteLabel);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.cassetSelectLabel);
            this.groupBox2.Controls.Add(this.cassetteSelectComboBox);
            this.groupBox2.Controls.Add(this.printButton);
            this.groupBox2.Location = new System.Drawing.Point(12, 348);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 97);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "テスト印刷";
            // 
            // cassetteLabel
            // 
            this.cassetteLabel.Location = new System.Drawing.Point(50, 52);
            this.cassetteLabel.Name = "cassetteLabel";
            this.cassetteLabel.Size = new System.Drawing.Size(283, 23);
            this.cassetteLabel.TabIndex = 9;
            this.cassetteLabel.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MediaConcierge.Properties.Resources._1;
            this.pictureBox1.Location = new System.Drawing.Point(18, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 29);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // cassetSelectLabel
            // 
            this.cassetSelectLabel.Location = new System.Drawing.Point(14, 24);
            this.cassetSelectLabel.Name = "cassetSelectLabel";
            this.cassetSelectLabel.Size = new System.Drawing.Size(240, 20);
            this.cassetSelectLabel.TabIndex = 10;
            this.cassetSelectLabel.Text = "カセット（用紙）：";
            this.cassetSelectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cassetteSelectComboBox
            // 
            this.cassetteSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cassetteSelectComboBox.FormattingEnabled = true;
            this.cassetteSelectComboBox.Location = new System.Drawing.Point(22, 49);
            this.cassetteSelectComboBox.Name = "cassetteSelectComboBox";
            this.cassetteSelectComboBox.Size = new System.Drawing.Size(311, 20);
            this.cassetteSelectComboBox.TabIndex = 9;
            this.cassetteSelectComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cassetteSelectComboBox_DrawItem);
            this.cassetteSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.cassetteSelectComboBox_SelectedIndexChanged);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(339, 49);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(149, 23);
            this.printButton.TabIndex = 0;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.button3_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 290);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(240, 20);
            this.label10.TabIndex = 4;
            this.label10.Text = "ページ指定：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(441, 20);
            this.label9.TabIndex = 3;
            this.label9.Text = "テストページの印刷：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(201, 458);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.button5_Click);
            // 
            // iconImageList
            // 
            this.iconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.iconImageList.ImageSize = new System.Drawing.Size(20, 20);
            this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormAdjBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(528, 497);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjBase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "調整基本画面";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAdjBase_FormClosed);
            this.Load += new System.EventHandler(this.FormAdjBase_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

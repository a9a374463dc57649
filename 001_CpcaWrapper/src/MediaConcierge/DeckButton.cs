/*
 * Custom WinForms button that shows one input tray's media. It has a number icon in the top-left
 * corner, an animated printing indicator beside it, and two labels for the media name and for its
 * size, weight and surface. The constructor builds the child controls through InitializeComponent
 * and starts the printing animation, which stays hidden until PrintingBoxVisible is set. Callers
 * supply the enabled and disabled number icons, call setInputTray to fill the labels, and call an
 * AlignLabelWithCurrentButtonSize overload to place the labels for the button's current size. The
 * layout overload also wires hover highlighting through background images.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;

namespace MediaConcierge {
	/// <summary>
	/// Custom Button (Deck button)
	/// </summary>
    public class DeckButton : Button {

        /// <summary>
        /// printing animation object
        /// </summary>
        private Bitmap printingBmp = null;

        /// <summary>
        /// Number icon images supplied by the caller; both stay null until set, and a null icon
        /// leaves the picture box image unchanged in DispNumberIcon and setInputTray.
        /// </summary>
        private Image enableNumberIcon = null;
        private Image disableNumberIcon = null;

        /// <summary>
        /// Layout codes accepted by AlignLabelWithCurrentButtonSize(int); any other value falls to
        /// the default placement without hover highlighting.
        /// </summary>
        public const int TYPE_LAYOUT_A = 0;     //Copier Basic Screen
        public const int TYPE_LAYOUT_B = 1;     //Scanner Basic Screen
        public const int TYPE_LAYOUT_C = 2;     //Fax Basic Screen
        /// <summary>
        /// constructor
        /// </summary>
        public DeckButton() {
            // Must run first, because it creates printingBox, pictureBox and the labels that the
            // following lines use.
            InitializeComponent();

            // Add font setting
            Font = SystemFonts.DefaultFont;

            SetStyle( ControlStyles.Selectable, false );    // Will not receive mouse input focus

            // The printing bitmap animates through three cooperating steps: Animate calls
            // Image_FrameChanged on each frame change, that handler invalidates printingBox, and
            // the resulting Paint runs pictureBox_Paint, which advances the frame with
            // UpdateFrames.
            printingBmp = Properties.Resources.printing;
            printingBox.BackgroundImage = printingBmp;
            printingBox.Paint += new PaintEventHandler( pictureBox_Paint );
            ImageAnimator.Animate( printingBmp, new EventHandler( this.Image_FrameChanged ) ); //Add an event handler to update an animated gif

            // Hidden by default; callers show it through PrintingBoxVisible.
            printingBox.Visible = false;
        }

        private void Image_FrameChanged(object o, EventArgs e) {
            //Make print animation refresh
            printingBox.Invalidate();
        }

        /// <summary>
        /// printingBox property
        /// </summary>
        public bool PrintingBoxVisible {
            get { return printingBox.Visible; }
            set { printingBox.Visible = value; }
        }

        /// <summary>
        /// Event handling for printingBox Paint
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        private void pictureBox_Paint( object sender, PaintEventArgs e ) {
            // Advances the bitmap to its current frame so the repaint of printingBox shows the new
            // frame.
            ImageAnimator.UpdateFrames(printingBmp);
        }

        /// <summary>
        /// OnPaint Event
        /// </summary>
        /// <param name="pe">Event information</param>
        protected override void OnPaint( PaintEventArgs pe ) {
            base.OnPaint( pe );
        }

        public void SetEnableNumberIcon(Image image) {
            this.enableNumberIcon = image;
        }

        public void SetDisableNumberIcon(Image image) {
            this.disableNumberIcon = image;
        }

        /**
         * Switches the number icon between its enabled and disabled image.
         * @param enable  True if the enabled number icon is displayed
         */  
        public void DispNumberIcon(bool enable) {
            // A null image for the requested state leaves whatever image is already shown.
            if (enable) {
                if (enableNumberIcon != null) {
                    pictureBox.Image = enableNumberIcon;
                }
            } else {
                if (disableNumberIcon != null) {
                    pictureBox.Image = disableNumberIcon;
                }
            }
        }

		/// <summary>
		/// Fills the two labels from the tray. A media named "Not Assigned" falls back to the
		/// swapped media, shown in gray. With no usable media, the name label shows the no-assign
		/// message and the attribute label is emptied. tray must not be null, since its
		/// AssignedMedia is read without a check.
		/// </summary>
		public void setInputTray(InputTray tray) {
			// Set media name and media size, basis weight, surface
            MediaListViewModel mediaListViewModel = new MediaListViewModel();
            CommonFunctions common = new CommonFunctions();
            //Displays the number icon on the deck button, if number defined
            if (this.disableNumberIcon != null) {
                // Every update resets the number icon to the disabled image when one is set, so
                // the enabled image needs a later DispNumberIcon(true).
                pictureBox.Image = this.disableNumberIcon;
            }

            // Update the UI with the media of the assigned input tray
            if (tray.AssignedMedia != null) {
                MediaSizeStringInfo info = new MediaSizeStringInfo();

                // With a media size of 0, the tray's own paper size and direction are converted
                // instead of the media's.
                if (tray.AssignedMedia.Size == 0) {
                    info = mediaListViewModel.convertMediaSizeIdToStringInfo( tray.InputtrayPaperSize, tray.InputtrayPaperDirection );
                } else {
                    info = mediaListViewModel.convertMediaSizeIdToStringInfo( tray.AssignedMedia.Size, tray.AssignedMedia.Direction );
                }

                if (tray.AssignedMedia.Name == "Not Assigned") {
                    if (tray.SwappedMedia != null) {
                        if (tray.SwappedMedia.Name == "Not Assigned") {
                            this.label_name.Text = common.GetMessageFromMessage_ID("MCT_COM_NOASSIGN_TX");
                            this.label_name.ForeColor = System.Drawing.Color.Gray;
                            this.label_attribute.Text = "";
                            return;
                        }
                        else {
                            // The size string was computed from the unassigned media or the tray;
                            // if it came back empty, the swapped media's own size and direction
                            // are tried.
                            if(info.strSizeID == "") {
                                info = mediaListViewModel.convertMediaSizeIdToStringInfo( tray.SwappedMedia.Size, tray.SwappedMedia.Direction );
                            }
                            this.label_name.Text = tray.SwappedMedia.Name;
                            this.label_name.ForeColor = System.Drawing.Color.Gray;
                            // Attribute text reads size, weight followed by the unit message, and
                            // surface, separated by commas.
                            this.label_attribute.Text = info.strSizeID + ", "
                                + tray.SwappedMedia.Weight + common.GetMessageFromMessage_ID("MCT_COM_GPERM2_TX") + ", "
                                + mediaListViewModel.convertMediaSurfaceValueToString( tray.SwappedMedia.Surface );
                            this.label_attribute.ForeColor = System.Drawing.Color.Gray;
                            return;
                        }
                    }
                    else {
                        this.label_name.Text = common.GetMessageFromMessage_ID("MCT_COM_NOASSIGN_TX");
                        this.label_name.ForeColor = System.Drawing.Color.Gray;
                        this.label_attribute.Text = "";
                        return;
                    }
                }
                else {
                    this.label_name.Text = tray.AssignedMedia.Name;
                    this.label_name.ForeColor = System.Drawing.Color.Black;
                    this.label_attribute.Text = info.strSizeID + ", "
                        + tray.AssignedMedia.Weight + common.GetMessageFromMessage_ID("MCT_COM_GPERM2_TX") + ", "
                        + mediaListViewModel.convertMediaSurfaceValueToString( tray.AssignedMedia.Surface );
                    CommonFunctions common_f = new CommonFunctions();
                    // On devices other than Gen_XPT1, this replaces the text built just above,
                    // putting the surface on a second line instead of after a comma.
                    if (common_f.GetDeviceGen() != CommonFunctions.Gen_XPT1) {
                        this.label_attribute.Text = info.strSizeID + ", "
                            + tray.AssignedMedia.Weight + common.GetMessageFromMessage_ID("MCT_COM_GPERM2_TX") + Environment.NewLine
                            + mediaListViewModel.convertMediaSurfaceValueToString(tray.AssignedMedia.Surface);
                    }
                    this.label_attribute.ForeColor = System.Drawing.Color.Black;
                    return;
                }
            }
            else {
                // No assigned media at all gives the same gray no-assign message as the Not
                // Assigned cases.
                this.label_name.Text = common.GetMessageFromMessage_ID("MCT_COM_NOASSIGN_TX");
                this.label_name.ForeColor = System.Drawing.Color.Gray;
                this.label_attribute.Text = "";
            }
		}

		/// <summary>
		/// Default placement below the icons: both labels start at x 46 and leave 6 px on the
		/// right. For a 260 x 100 button, the name label is 208 x 18 at (46, 62) and the attribute
		/// label is 208 x 18 at (46, 81).
		/// </summary>
		public void AlignLabelWithCurrentButtonSize() {
			// Fit the label sizes and locations to the current button size
			this.label_name.Size = new Size( this.Size.Width - 46 - 6, 18 );
			this.label_name.Location = new Point(46, this.Size.Height - 38);
			this.label_attribute.Size = new Size( this.Size.Width - 46 - 6, 18 );
			this.label_attribute.Location = new Point(46, this.Size.Height - 38 + 19);
		}
        /// <summary>
        /// Places the labels for one of the three layouts and wires hover highlighting; the mouse
        /// handlers are subscribed on every call, not replaced.
        /// </summary>
        public void AlignLabelWithCurrentButtonSize(int type)
        {
            switch (type)
            {
                // Size adjustment process at layout C
                case DeckButton.TYPE_LAYOUT_C:
                    //media button
                    this.label_name.Size = new Size(this.Size.Width - 10 - 10, 18);
                    // Layout C stacks the labels: with an 18 px name height, the name sits at y 92
                    // - 54 = 38, and the attribute label, 37 px high for two lines, starts right
                    // under it at y 56.
                    this.label_name.Location = new Point(10, 92 - this.label_name.Size.Height*3);
                    this.label_attribute.Size = new Size(this.label_name.Size.Width, this.label_name.Size.Height*2+1);
                    this.label_attribute.Location = new Point(10, this.label_name.Location.Y + this.label_name.Size.Height);

                    //Handling highlights with mouse movement
                    this.MouseEnter += new EventHandler(button_MouseEnterC);
                    // Enter, Hover and Move all set the highlight image, so the highlight returns
                    // after a MouseUp cleared it while the pointer is still over the button.
                    this.MouseHover += new EventHandler(button_MouseEnterC);
                    this.MouseMove += new MouseEventHandler(button_MouseEnterC);
                break;
                // Size adjustment process at layout B
                case DeckButton.TYPE_LAYOUT_B:
                    // Layout B leaves room on the left: the name is at (52, 34) with width Width -
                    // 62, and the attribute label starts one pixel below it at y 53.
                    this.label_name.Size = new Size(this.Size.Width - 10 - 10 - 10 - 32, 18);
                    this.label_name.Location = new Point(52, 34);
                    this.label_attribute.Size = new Size(this.label_name.Size.Width, this.label_name.Size.Height*2+1);
                    this.label_attribute.Location = new Point(this.label_name.Location.X, this.label_name.Location.Y + this.label_name.Size.Height+1);

                    //Handling highlights with mouse movement
                    this.MouseEnter += new EventHandler(button_MouseEnterB);
                    this.MouseHover += new EventHandler(button_MouseEnterB);
                    this.MouseMove += new MouseEventHandler(button_MouseEnterB);
                break;
                // Size adjustment process at layout A
                case DeckButton.TYPE_LAYOUT_A:
                    // Layout A reserves 161 px for icons and margins; for a 400 px wide button the
                    // name label is 239 x 18 at (82, 10) and the attribute label starts at y 28.
                    this.label_name.Size = new Size(this.Size.Width - 40 - 32 - 10 - 5 - 32 - 5 - 32 - 5, 18);
                    this.label_name.Location = new Point(82, 10);
                    this.label_attribute.Size = new Size(this.label_name.Size.Width, this.label_name.Size.Height*2+1);
                    this.label_attribute.Location = new Point(this.label_name.Location.X, this.label_name.Location.Y + this.label_name.Size.Height);

                    //Handling highlights with mouse movement
                    this.MouseEnter += new EventHandler(button_MouseEnterA);
                    this.MouseHover += new EventHandler(button_MouseEnterA);
                    this.MouseMove += new MouseEventHandler(button_MouseEnterA);
                break;
                // Size adjustment process for other layouts
                default:
                    // Same placement as the parameterless overload; unknown layouts get no hover
                    // handlers, though the leave handlers and flat style below still apply.
                    this.label_name.Size = new Size(this.Size.Width - 46 - 6, 18);
                    this.label_name.Location = new Point(46, this.Size.Height - 38);
                    this.label_attribute.Size = new Size(this.Size.Width - 46 - 6, 18);
                    this.label_attribute.Location = new Point(46, this.Size.Height - 38 + 19);
                break;
            }
            //button MouseLeave handling
            this.MouseLeave += new EventHandler(button_MouseLeave);
            // MouseUp also clears the highlight, so a click removes it until the pointer moves
            // again.
            this.MouseUp += new MouseEventHandler(button_MouseLeave);

            //Remove button Easing
            this.FlatAppearance.BorderSize = 0;
            // Flat style with no border and a white hover color leaves the background image as the
            // only hover feedback.
            this.FlatAppearance.MouseOverBackColor = Color.White;
            this.FlatStyle = FlatStyle.Flat;
        }

        //Create a handler to use when the cursor leaves the button.
        private void button_MouseLeave(Object sender, EventArgs e){
            ((Button)sender).BackgroundImage = null;
        }
        //Layout A For
        private void button_MouseEnterA(Object sender, EventArgs e){
            ((Button)sender).BackgroundImage = Properties.Resources.select_LayoutA;
        }
        //Layout B For
        private void button_MouseEnterB(Object sender, EventArgs e){
            ((Button)sender).BackgroundImage = Properties.Resources.select_LayoutB;
        }
        //Layout C For
        private void button_MouseEnterC(Object sender, EventArgs e){
            ((Button)sender).BackgroundImage = Properties.Resources.select_LayoutC;
        }

        /* Clean up any resources being used.
		   Releases resources.
		 * Dispose of all resources that Form is using.
		 * @param disposing  specify "true" when discarding managed resource
		 */
        protected override void Dispose( bool disposing ) {
            // Only components is disposed here; the child controls added to Controls are disposed
            // by base.Dispose.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// method for generating the control of the deck button
        /// </summary>
        private void InitializeComponent() {
            //Pictures for Numbered Tray (31x23) Number mark showing
            this.components = new System.ComponentModel.Container();
            this.pictureBox = new PictureBox();
            this.pictureBox.Location = new System.Drawing.Point(1, 1);
			this.pictureBox.Size = new System.Drawing.Size(31, 23);
            this.pictureBox.Enabled = false;
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox);

			//Pictures for Printing
			this.printingBox = new PictureBox();
			this.printingBox.Location = new System.Drawing.Point(35, 2);
			this.printingBox.Size = new System.Drawing.Size(21, 21);
			this.printingBox.Enabled = false;
			this.printingBox.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add( this.printingBox );

            //Namelable for Media button
            this.label_name = new System.Windows.Forms.Label();
            this.label_name.Size = new Size(210, 15);
			this.label_name.Location = new Point(48, 28);
			this.label_name.BackColor = System.Drawing.Color.Transparent;
			this.label_name.AutoEllipsis = true;
			this.label_name.Text = "###";
            this.label_name.FlatStyle = FlatStyle.Flat;
            this.Controls.Add(this.label_name);

            //Attributelable for Media button
            this.label_attribute = new System.Windows.Forms.Label();
			this.label_attribute.Size = new Size(210, 15);
			this.label_attribute.Location = new Point(48, 28);
			this.label_attribute.BackColor = System.Drawing.Color.Transparent;
			this.label_attribute.AutoEllipsis = true;
			this.label_attribute.Text = "###";
			this.label_attribute.FlatStyle = FlatStyle.Flat;
			this.Controls.Add(this.label_attribute);
        }

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private PictureBox printingBox;
        /// <summary>
        /// The labels are public, so forms can also read or change their text directly.
        /// </summary>
        public System.Windows.Forms.Label label_name;
        public System.Windows.Forms.Label label_attribute;
    }
}

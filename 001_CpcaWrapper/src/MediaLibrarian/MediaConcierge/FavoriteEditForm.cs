/*
 * Lets the user register a new favorite or edit an existing one by typing a name and picking one
 * of twelve icons from a one-row grid. The constructors set the mode and load localized captions,
 * and the Load handler builds the icon grid, preselects the icon when editing and applies the form
 * font to every control. On OK, the name must be non-empty and must not clash with another
 * favorite. The name and icon are then written into one of ten slots in FavoriteGroup.csv under
 * the device serial-number folder, the FavoriteGroup is updated and the main view model is told to
 * refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    public partial class FavoriteEditForm : Form
    {
        /// <summary>
        /// 0 selects the register captions in initContName; okButton_Click treats 1 as edit and any
        /// other value as add.
        /// </summary>
        public int FormOpenStatus = 0;
        /// <summary>
        /// The original name and icon ID come from the second constructor and stay empty for a new
        /// favorite; the icon ID is compared against FAVORITE_ICON value names.
        /// </summary>
        private String selectedFavoriteName = "";
        private String selectedFavoriteIconID = "";
        private DataGridViewImageColumn[] favoriteIconDataTableImageColumn;
        /// <summary>
        /// Static, so it is shared by all instances and replaced each time an error box is shown.
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1;
        // Code for constructor part

        public FavoriteEditForm(int OpenStatus)
        {
            InitializeComponent();
            FormOpenStatus = OpenStatus;
            // initContName reads FormOpenStatus, so it must run after the assignment above.
            initContName();

        }
        public FavoriteEditForm(int OpenStatus, String favoriteName, String favoriteIconID)
        {
            InitializeComponent();
            FormOpenStatus = OpenStatus;
            initContName();
            // These are only read later in the Load handler, so setting them after initContName is
            // enough.
            this.selectedFavoriteName = favoriteName;
            this.selectedFavoriteIconID = favoriteIconID;

        }
        /// <summary>
        /// Each caption is looked up by message ID, and the ID is also kept in the control's Tag.
        /// </summary>
        public void initContName()
        {
            CommonFunctions cf = new CommonFunctions();

            if (FormOpenStatus == 0)
            {
                this.Text = cf.GetMessageFromMessage_ID("MCT_COM_FVRTREG_WT");
                this.Tag = "MCT_COM_FVRTREG_WT";
            }
            else
            {
                this.Text = cf.GetMessageFromMessage_ID("MCT_COM_FVRTEDIT_WT");
                this.Tag = "MCT_COM_FVRTEDIT_WT";
            }

            this.favoriteNameLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_FVRTNAME_IT");
            this.favoriteNameLabel.Tag = "MCT_COM_FVRTNAME_IT";

            this.favoriteIconLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_FVRTICON_IT");
            this.favoriteIconLabel.Tag = "MCT_COM_FVRTICON_IT";

            this.okButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_OK_KT");
            this.okButton.Tag = "MCT_COM_OK_KT";

            this.cancelButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            this.cancelButton.Tag = "MCT_COM_CANCEL_KT";


        }

        private void FavoriteGoupEditForm_Load(object sender, EventArgs e)
        {

            // Builds the icon columns before the font pass, so the new grid content exists when
            // fonts are applied to the collected controls.
            this.SetFavoriteInfo();
 
            CommonFunctions cf = new CommonFunctions();

            Font font = cf.getFormFont(Control.DefaultFont);
            Control[] cls = cf.GetAllControls(this);
            this.Font = font;

            CommonFunctionsDebug cfd = new CommonFunctionsDebug();
            cfd.OutputRyouikiListItemName(this);

            foreach (Control tmpCl in cls)
            {
                // Null entries in the returned control array are skipped.
                if (tmpCl != null)
                {
                    tmpCl.Font = font;
                    cfd.OutputRyouikiListItemData(tmpCl);
                }

            }





        }


        /// <summary>
        /// Favoriteの初期設定処理
        /// </summary>
        private void SetFavoriteInfo()
        {

            int tmp = 0;
            tmp = 0;
            // DataGridViewImageColumnのnewを12個作成
            this.favoriteIconDataTableImageColumn = new DataGridViewImageColumn[12];

            // Each pass inserts column tmp, 30 pixels wide, and then puts icon tmp into row 0 of
            // that column.
            for (tmp = 0; tmp < 12; tmp++)
            {

                this.favoriteIconDataTableImageColumn[tmp] = new DataGridViewImageColumn();
                this.favoriteIconDataTableImageColumn[tmp].Name = "お気に入りアイコン" + tmp.ToString();
                this.favoriteIconDataTableImageColumn[tmp].HeaderText = String.Empty;
                this.favoriteIconDataTableImageColumn[tmp].DefaultCellStyle.NullValue = null;
                // エラー抑止コーディング
                this.favoriteIconDataTableImageColumn[tmp].ValuesAreIcons = true;

                this.favoriteIconDataGridView.Columns.Insert(tmp, this.favoriteIconDataTableImageColumn[tmp]);

                this.favoriteIconDataGridView.Columns["お気に入りアイコン" + tmp.ToString()].Width = 30;
                                    
                // Row 0 does not exist until the first pass inserts it with the column-0 icon.
                // Later passes can only set the cell of the column just added.
                if (tmp == 0)
                {
                    this.favoriteIconDataGridView.Rows.Insert(0, this.favoriteIconResource(tmp).ToBitmap());
                }
                else
                {

                    this.favoriteIconDataGridView[tmp, 0].Value = this.favoriteIconResource(tmp).ToBitmap();

                }
            }


    
            int selectIndex = 0;
            selectIndex = 0;

            // selectIndex counts FAVORITE_ICON values in declaration order, and the matching
            // value's position minus one picks the grid column. For example, a match on the third
            // value (selectIndex 2) selects column 1. The name box is filled only when an icon
            // matches, and return stops the scan.
            foreach (var itemFI in Enum.GetValues(typeof(FAVORITE_ICON)))
            {
                if (itemFI.ToString() == this.selectedFavoriteIconID)
                {
                    this.favoriteNameTextBox.Text = this.selectedFavoriteName;
                    this.favoriteIconDataGridView.CurrentCell = this.favoriteIconDataGridView[selectIndex - 1, 0];

                    return;
                }
                selectIndex = selectIndex + 1;
            }
            

        }

        /// <summary>
        /// お気に入りボタンに設定するアイコンを取得する処理
        /// </summary>
        /// <param name="icount">お気に入りボタンが何番目か</param>
        /// <returns>画像の戻り値</returns>
        private Icon favoriteIconResource(int icount)
        {
            // Indices 0 to 11 return the twelve numbered favorite icons in order; any other index
            // returns the plain favorite icon.
            switch (icount)
            {
                case 0:
                    return MediaConcierge.Properties.Resources.favorite1;
                case 1:
                    return MediaConcierge.Properties.Resources.favorite2;
                case 2:
                    return MediaConcierge.Properties.Resources.favorite3;
                case 3:
                    return MediaConcierge.Properties.Resources.favorite4;
                case 4:
                    return MediaConcierge.Properties.Resources.favorite5;
                case 5:
                    return MediaConcierge.Properties.Resources.favorite6;
                case 6:
                    return MediaConcierge.Properties.Resources.favorite7;
                case 7:
                    return MediaConcierge.Properties.Resources.favorite8;
                case 8:
                    return MediaConcierge.Properties.Resources.favorite9;
                case 9:
                    return MediaConcierge.Properties.Resources.favorite10;
                case 10:
                    return MediaConcierge.Properties.Resources.favorite11;
                case 11:
                    return MediaConcierge.Properties.Resources.favorite12;
                default:
                    return MediaConcierge.Properties.Resources.favorite;

            }

        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            FavoriteGroup favoriteGroup = new FavoriteGroup();

            Setting settting = new Setting();
            CommonFunctions cm = new CommonFunctions();
            int i = 0;
            // An empty name shows a two-line error and returns without saving or closing.
            if (this.favoriteNameTextBox.Text == "")
            {
                //エラーメッセージを表示する
                string errmsg = cm.GetMessageFromMessage_ID("MCT_ERR_NOMEDIANAME01_MS") +
                        "\n" + cm.GetMessageFromMessage_ID("MCT_ERR_NOMEDIANAME02_MS");

                msg1 = new ButtonTextCustomizableMessageBox(cm.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                msg1.Show(errmsg, cm.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //すでに登録されているかどうかチェックする
            if (this.selectedFavoriteName != this.favoriteNameTextBox.Text)
            {

                foreach (Favorite favorite1 in favoriteGroup.getFavoriteList())
                {
                    if (favorite1.Name == this.favoriteNameTextBox.Text)
                    {
                        //エラーメッセージを表示する
                        string errmsg = cm.GetMessageFromMessage_ID("MCT_ERR_MEDIANAMEEXIST01_MS");

                        msg1 = new ButtonTextCustomizableMessageBox(cm.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                        msg1.Show(errmsg, cm.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }



            // Edit path, which rewrites the slot that holds the original favorite.
            if (this.FormOpenStatus == 1)
            {
                String deviceSerialNumber = cm.getDeviceSerialNumber();

                for (i = 0; i < 10; i++)
                {
                    // The original icon ID is parsed case-insensitively into FAVORITE_ICON and
                    // compared as an int. Both name and icon must match for the slot to be chosen.
                    if (settting.getFavoriteName(i) == this.selectedFavoriteName &&
                        settting.getFavoriteIcon(i) == (int)(FAVORITE_ICON)Enum.Parse(typeof(FAVORITE_ICON), this.selectedFavoriteIconID, true))
                    {
                        settting.updateSettingFile(
                            "FavoriteName" + i.ToString(), this.favoriteNameTextBox.Text,
                            System.IO.Path.Combine(deviceSerialNumber, "FavoriteGroup.csv"));

                        // The icon is stored as the selected column index plus one, so picking the
                        // first column saves 1.
                        settting.updateSettingFile(
                            "FavoriteIcon" + i.ToString(), (this.favoriteIconDataGridView.CurrentCell.ColumnIndex + 1).ToString(),
                            System.IO.Path.Combine(deviceSerialNumber, "FavoriteGroup.csv"));

                        int tmpint = 1;
                        // Slot i becomes a single-bit FAVORITE_GROUP value; for example, slot 3
                        // gives 1 << 3 = 8.
                        tmpint = 1 << i;
                        Favorite favorite1 = new Favorite((FAVORITE_GROUP)Enum.ToObject(typeof(FAVORITE_GROUP), tmpint),
                        this.favoriteNameTextBox.Text,
                        (FAVORITE_ICON)Enum.ToObject(typeof(FAVORITE_ICON),
                        (this.favoriteIconDataGridView.CurrentCell.ColumnIndex + 1))
                        );

                        // The existing favorite is replaced with the new name and icon. Only the
                        // first matching slot is rewritten, and if none matches, nothing is
                        // written.
                        favoriteGroup.Update(favorite1);

                        break;
                    }
                }
            }
            else
            {
                String deviceSerialNumber = cm.getDeviceSerialNumber();
                for (i = 0; i < 10; i++)
                {
                    // A slot counts as free when its name is empty and its icon is 0, and the
                    // first free slot is used. If all ten are taken, nothing is saved.
                    if (settting.getFavoriteName(i) == "" && settting.getFavoriteIcon(i) == 0)
                    {
                        settting.updateSettingFile(
                            "FavoriteName" + i.ToString(), this.favoriteNameTextBox.Text,
                            System.IO.Path.Combine(deviceSerialNumber, "FavoriteGroup.csv"));
                        settting.updateSettingFile(
                            "FavoriteIcon" + i.ToString(), (this.favoriteIconDataGridView.CurrentCell.ColumnIndex + 1).ToString(),
                            System.IO.Path.Combine(deviceSerialNumber, "FavoriteGroup.csv"));

                        int tmpint = 1;
                        tmpint = 1 << i;
                        // Unlike the edit path, this Favorite is built from the name and icon read
                        // back from settings right after they were written.
                        Favorite favorite1 = new Favorite((FAVORITE_GROUP)Enum.ToObject(typeof(FAVORITE_GROUP), tmpint),
                            settting.getFavoriteName(i),
                            (FAVORITE_ICON)Enum.ToObject(typeof(FAVORITE_ICON), settting.getFavoriteIcon(i))
                            );

                        favoriteGroup.Add(favorite1);

                        break;
                    }
                }
            }
            // In both paths the view model is signalled and the form closes, even when no slot was
            // written.
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);
            this.Close();
        }

    }
}

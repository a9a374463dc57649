using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// Settings, administrator and favorite jobs through the program's forms against the stand-in printer
    /// (administrator 1234 / "5678"). Setting.csv, &lt;serial&gt;/FavoriteGroup.csv, the favorite group list and the
    /// static authentication state are restored after each test; the favorite bit is set on "My Plain A4" and restored.
    /// </summary>
    public class SettingsTests
    {
        private const string SETTING_FILE = "Setting.csv";
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;
        private readonly CommonFunctions m_cf = new CommonFunctions();

        private static T Field<T>(object i_obj, string i_name)
        {
            return (T)i_obj.GetType().GetField(i_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(i_obj);
        }

        private static object Call(object i_obj, string i_name, params object[] i_args)
        {
            return i_obj.GetType().GetMethod(i_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(i_obj, i_args);
        }

        private static void Click(object i_form, string i_handler)
        {
            Call(i_form, i_handler, i_form, EventArgs.Empty);
        }

        /// <summary>Runs i_body with the file's content (or its absence) restored afterwards.</summary>
        private static void KeepingFile(string i_path, Action i_body)
        {
            byte[] kept = File.Exists(i_path) ? File.ReadAllBytes(i_path) : null;
            try
            {
                i_body();
            }
            finally
            {
                if (null == kept) { File.Delete(i_path); } else { File.WriteAllBytes(i_path, kept); }
            }
        }

        private string FavoriteFile
        {
            get { return Path.Combine(m_cf.getDeviceSerialNumber(), "FavoriteGroup.csv"); }
        }

        /// <summary>Starts from the three default groups (as Form1.InitFavorite does without a file); restores file and list.</summary>
        private void WithDefaultFavorites(Action i_body)
        {
            List<Favorite> keptList = FavoriteGroup.favoriteGroupList.ToList();
            KeepingFile(FavoriteFile, () =>
            {
                try
                {
                    File.Delete(FavoriteFile);
                    FavoriteGroup.favoriteGroupList.Clear();
                    new FavoriteGroup().CreateDefaultGroup();
                    i_body();
                }
                finally
                {
                    FavoriteGroup.favoriteGroupList.Clear();
                    FavoriteGroup.favoriteGroupList.AddRange(keptList);
                }
            });
        }

        /// <summary>FavoriteEditForm as FavoriteGoupEditForm opens it: name, icon column, OK.</summary>
        private static void EditFavorite(FavoriteEditForm i_form, string i_name, int i_iconColumn)
        {
            using (i_form)
            {
                i_form.Show();
                Field<TextBox>(i_form, "favoriteNameTextBox").Text = i_name;
                DataGridView icons = Field<DataGridView>(i_form, "favoriteIconDataGridView");
                icons.CurrentCell = icons[i_iconColumn, 0];
                Click(i_form, "okButton_Click");
            }
        }

        // 1: the settings dialog shows Setting.csv, OK writes it back; the shortcut tab is there with a sensing unit;
        //    "reset the media-list window" removes its size and column widths.
        [Fact]
        public void SettingFormWritesSettingCsv()
        {
            bool keptAdminRegMode = Administorator.IsAdminRegMode;
            KeepingFile(SETTING_FILE, () =>
            {
                try
                {
                    Administorator.IsAdminRegMode = false;      // no admin tab: OK changes no authentication mode
                    File.Delete(SETTING_FILE);
                    var setting = new Setting();
                    setting.updateSettingFile("lastTimeFormWidth", "900", SETTING_FILE);
                    setting.updateSettingFile("Form3DataGridVewColumn3", "210", SETTING_FILE);

                    using (var form = new SettingForm())
                    {
                        Assert.Equal("3", Field<TextBox>(form, "textBox1").Text);
                        Assert.True(Field<CheckBox>(form, "drawerMouseOverSettingCheckbox").Checked);
                        Assert.True(Field<RadioButton>(form, "mmRadioButton").Checked);
                        TabControl tabs = Field<TabControl>(form, "tabControl1");
                        Assert.Contains(Field<TabPage>(form, "tabShortCut"), tabs.TabPages.Cast<TabPage>());
                        Assert.DoesNotContain(Field<TabPage>(form, "adminTab"), tabs.TabPages.Cast<TabPage>());

                        Click(form, "button3_Click");
                        Assert.Equal(0, setting.getlastTimeFormWidth());
                        Assert.Equal(0, setting.getForm3DataGridVieColumnsWidth("Form3DataGridVewColumn3"));

                        Field<TextBox>(form, "textBox1").Text = "7";
                        Field<CheckBox>(form, "drawerMouseOverSettingCheckbox").Checked = false;
                        Field<TextBox>(form, "copiesTextBox").Text = "12";
                        Field<CheckBox>(form, "checkboxDetailedTrans").Checked = false;
                        Field<RadioButton>(form, "printSideDuplex").Checked = true;
                        Click(form, "button1_Click");
                        Assert.Equal(0, form.closeState);               // language and unit unchanged: no restart
                    }

                    Assert.Equal(7, setting.getMultiInserterWarningTimeSetting(2));
                    Assert.Equal(7 * 60 * 1000, setting.getMultiInserterWarningTimeSetting(0));
                    Assert.False(setting.getMouseOverFuncOnOffSetting());
                    Assert.Equal(12, setting.getSCAutoImgPosCopies());
                    Assert.Equal((int)Constants.REQ_2ND_TRANS_TRANS_DENSITY.THIN, setting.getSCAuto2ndPosChartGroup());
                    Assert.Equal((int)Constants.REQ_CHART_PRINT_SIDE.DUPLEX, setting.getSCAuto2ndPosPrintFaceGroup());

                    using (var form = new SettingForm())
                    {
                        Assert.Equal("7", Field<TextBox>(form, "textBox1").Text);
                        Assert.Equal("12", Field<TextBox>(form, "copiesTextBox").Text);
                        Assert.True(Field<RadioButton>(form, "printSideDuplex").Checked);
                        Assert.False(Field<CheckBox>(form, "checkboxDetailedTrans").Checked);
                    }
                }
                finally
                {
                    Administorator.IsAdminRegMode = keptAdminRegMode;
                }
            });
        }

        // 2: the authentication mode SettingForm writes (INFO / DefaultLocation pairs) is read back at start as
        //    Program.Main does it, and Administorator.RequestLogin applies it; guest mode disables the media list's buttons.
        [Fact]
        public void AuthenticationModeIsKeptAndApplied()
        {
            int keptAuthMode = Setting.AuthMode;
            bool keptLogined = Administorator.IsLogined;
            bool keptAdminRegMode = Administorator.IsAdminRegMode;
            KeepingFile(SETTING_FILE, () =>
            {
                try
                {
                    var setting = new Setting();
                    Administorator admin = Administorator.GetInstance;
                    // INFO / DefaultLocation as SettingForm.button1_Click writes them for each radio button
                    foreach (int[] pair in new[] { new[] { 2, 4, Administorator.AUTH_MODE.REQ_LOGIN },
                                                   new[] { 11, 2, Administorator.AUTH_MODE.ADMIN },
                                                   new[] { 9, 7, Administorator.AUTH_MODE.GUEST } })
                    {
                        setting.updateSettingFile("INFO", pair[0].ToString(), SETTING_FILE);
                        setting.updateSettingFile("DefaultLocation", pair[1].ToString(), SETTING_FILE);
                        admin.Init();                                   // the stand-in has an administrator
                        Assert.True(Administorator.IsAdminRegMode);
                        Assert.Equal(pair[2], setting.getAuthMode());
                        Assert.Equal(pair[2], Setting.AuthMode);
                    }

                    // guest: refused without a login screen, and the media list's buttons are disabled
                    Assert.False(admin.RequestLogin());
                    new MainViewModel().mediaListVM.initialzieMediaLibraryInfo();
                    using (var form = new Form3())
                    {
                        form.Show();
                        foreach (string name in new[] { "CreateNewButton", "DuplicateButton", "RegisterFromDBButton", "AdjButton", "EditButton", "DeleteButton" })
                        {
                            Assert.False(Field<Button>(form, name).Enabled, name);
                        }
                        form.Close();
                    }

                    // no login required: allowed without a login screen
                    setting.updateSettingFile("INFO", "11", SETTING_FILE);
                    setting.updateSettingFile("DefaultLocation", "2", SETTING_FILE);
                    setting.getAuthMode();
                    Assert.True(admin.RequestLogin());

                    // a pair that decodes to no mode falls back to "login required"
                    setting.updateSettingFile("INFO", "2", SETTING_FILE);
                    setting.updateSettingFile("DefaultLocation", "2", SETTING_FILE);
                    Assert.Equal(Administorator.AUTH_MODE.REQ_LOGIN, setting.getAuthMode());
                }
                finally
                {
                    Setting.AuthMode = keptAuthMode;
                    Administorator.IsLogined = keptLogined;
                    Administorator.IsAdminRegMode = keptAdminRegMode;
                }
            });
        }

        // 2: FrmLogin asks the printer (CheckUserPassword2): the administrator's password is accepted, a wrong one refused.
        [Fact]
        public void LoginIsCheckedByThePrinter()
        {
            using (var login = new FrmLogin())
            {
                Assert.True((bool)Call(login, "CheckAdminPassword", "1234", "5678"));
                Assert.False((bool)Call(login, "CheckAdminPassword", "1234", "9999"));
                Assert.False((bool)Call(login, "CheckAdminPassword", "4321", "5678"));
            }
        }

        // 3: groups are added (first free slot, chosen icon) up to 10, edited and deleted in <serial>/FavoriteGroup.csv.
        [Fact]
        public void FavoriteGroupsAreAddedEditedAndDeletedUpToTen()
        {
            WithDefaultFavorites(() =>
            {
                var setting = new Setting();
                var groups = new FavoriteGroup();
                Assert.True(File.Exists(FavoriteFile));
                Assert.Equal(3, groups.GetFavoriteNum());
                Assert.True(groups.IsDefaultGroup());

                for (int i = 3; i < 10; i++)
                {
                    EditFavorite(new FavoriteEditForm(0), "Group " + i, i);        // icon column i = ICON(i+1)
                }
                Assert.Equal(10, groups.GetFavoriteNum());
                Assert.Equal("Group 9", setting.getFavoriteName(9));
                Assert.Equal(10, setting.getFavoriteIcon(9));
                Assert.Equal((FAVORITE_GROUP)(1 << 9), groups.getFavoriteList()[9].Id);
                groups.Add(new Favorite(FAVORITE_GROUP.GR10, "Eleventh", FAVORITE_ICON.ICON1));
                Assert.Equal(10, groups.GetFavoriteNum());

                using (var form = new FavoriteGoupEditForm())
                {
                    form.Show();
                    Assert.False(Field<Button>(form, "addNewGroupButton").Enabled);

                    // edit "Group 5": new name and icon in the same slot
                    EditFavorite(new FavoriteEditForm(1, "Group 5", "ICON6"), "Renamed", 11);
                    Assert.Equal("Renamed", setting.getFavoriteName(5));
                    Assert.Equal(12, setting.getFavoriteIcon(5));
                    Assert.Equal(FAVORITE_ICON.ICON12, groups.getFavoriteList()[5].IconID);
                    EditFavorite(new FavoriteEditForm(1, "Renamed", "ICON12"), "Renamed, again", 11);

                    // delete "Group 4" (no media uses it, so nothing is asked)
                    Call(form, "SetFavoriteInfo");
                    DataGridView grid = Field<DataGridView>(form, "favoriteGropuDataGridView");
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().First(r => "Group 4" == Convert.ToString(r.Cells[1].Value)).Selected = true;
                    Click(form, "deleteGroupButton_Click");
                    Assert.Equal(9, groups.GetFavoriteNum());
                    Assert.Equal("", setting.getFavoriteName(4));
                    Assert.DoesNotContain("FavoriteName4,", File.ReadAllText(FavoriteFile));
                    Assert.Equal("Renamed, again", setting.getFavoriteName(5));       // the other lines are written back whole
                    Assert.True(Field<Button>(form, "addNewGroupButton").Enabled);
                    form.Close();
                }

                // the freed slot 4 is the next one taken
                EditFavorite(new FavoriteEditForm(0), "Again", 0);
                Assert.Equal("Again", setting.getFavoriteName(4));
                Assert.Equal(1, setting.getFavoriteIcon(4));
            });
        }

        // 4: a media goes into a group from the media list's favorite menu; the group filter shows it; the attribute file keeps it.
        [Fact]
        public void MediaIsPutIntoAFavoriteGroupFromTheMediaList()
        {
            const string MEDIA = "My Plain A4";
            new MainViewModel().mediaListVM.initialzieMediaLibraryInfo();
            var mlvm = new MediaListViewModel();
            Media media = mlvm.getInstanceMediaCatalogType2().getMediaByName(MEDIA);
            uint keptFavorite = media.Favorite;
            WithDefaultFavorites(() =>
            {
                try
                {
                    mlvm.updateFavoriteMedia(media, 0);
                    Favorite group2 = new FavoriteGroup().getFavoriteList()[1];
                    using (var form = new Form3())
                    {
                        form.Show();
                        DataGridView grid = Field<DataGridView>(form, "dataGridView1");
                        int nameColumn = grid.Columns[m_cf.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Index;
                        int row = grid.Rows.Cast<DataGridViewRow>().First(r => MEDIA == Convert.ToString(r.Cells[nameColumn].Value)).Index;
                        form.GetType().GetField("selectedRowIndexForContextMenuStirp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, row);
                        Call(form, "ContextMenuStrip1_ItemClicked", form, new ToolStripItemClickedEventArgs(new ToolStripMenuItem(group2.Name)));

                        Assert.Equal((uint)FAVORITE_GROUP.GR2, media.Favorite);
                        string[] line = File.ReadAllLines(Path.Combine(m_cf.getDeviceSerialNumber(), MediaListViewModel.ATTRIBUTE_FILE))
                                            .Select(l => l.Split(','))
                                            .First(l => l[0] == media.LocalID.ToString() && l[1] == media.OriginalID.ToString());
                        Assert.Equal(((uint)FAVORITE_GROUP.GR2).ToString(), line[2]);

                        ComboBox filter = Field<ComboBox>(form, "filterComboBox");
                        filter.SelectedItem = group2.Name;
                        Assert.Equal(new[] { MEDIA }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[nameColumn].Value)).ToArray());
                        Assert.NotNull(grid["お気に入りアイコン", 0].Value);

                        // the same item again takes it out of the group
                        filter.SelectedIndex = 0;
                        row = grid.Rows.Cast<DataGridViewRow>().First(r => MEDIA == Convert.ToString(r.Cells[nameColumn].Value)).Index;
                        form.GetType().GetField("selectedRowIndexForContextMenuStirp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, row);
                        Call(form, "ContextMenuStrip1_ItemClicked", form, new ToolStripItemClickedEventArgs(new ToolStripMenuItem(group2.Name)));
                        Assert.Equal(0u, media.Favorite);
                        form.Close();
                    }
                }
                finally
                {
                    mlvm.updateFavoriteMedia(media, keptFavorite);
                    mlvm.writeAttrInfoToFile();
                }
            });
        }
    }
}

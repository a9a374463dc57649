/*
 * Exercises media-library jobs through the program's forms and view models: the Form3 list,
 * CreateNewMediaForm (create, edit, duplicate, details), MediaDBForm, the Form2 tray dialog, and
 * Form1's drop and allot paths. Each job is checked on two sides: in the program's catalogs and in
 * StandInPrinter's library lists. The tests treat Libraries[0], [1] and [2] as the standard
 * (Type1), user (Type2) and additional (Type3) lists. They read those lists under a lock on
 * Engine.State. Media created here are named "Jobs ..." and removed in finally blocks, and tray
 * 163 is restored through RestoreTray163.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// Media jobs through the program's forms and view models against the stand-in printer.
    /// The media these tests create are named "Jobs ..." and removed again; Form2/assignment use tray 163 (POD Deck 1-3),
    /// whose assignment is restored.
    /// </summary>
    public class MediaJobsTests
    {
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;
        private readonly CommonFunctions m_cf = new CommonFunctions();

        /// <summary>
        /// xUnit builds a new instance for each test, so this refresh runs before every test.
        /// </summary>
        public MediaJobsTests()
        {
            m_printer.Refresh();
        }

        private static T Field<T>(object i_obj, string i_name)
        {
            return (T)i_obj.GetType().GetField(i_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(i_obj);
        }

        private static object Call(object i_obj, string i_name, params object[] i_args)
        {
            return i_obj.GetType().GetMethod(i_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(i_obj, i_args);
        }

        private EngineStandIn.Medium Printers(string i_name)
        {
            // Uses the same lock the tests take around their other reads and edits of the library
            // lists.
            lock (m_printer.Engine.State)
            {
                // Searches the user library only and takes the first entry with that name. It
                // returns null when the name is absent, which the tests use to prove a removal.
                return m_printer.Engine.State.Libraries[1].FirstOrDefault(m => m.Name == i_name);
            }
        }

        private static MediaCatalog Type2
        {
            // Every access builds a new view model. The tests rely on getting the same catalog
            // back each time, for example when Assert.Same compares media taken at different
            // points.
            get { return new MediaListViewModel().getInstanceMediaCatalogType2(); }
        }

        private static string[] Names(DataGridView i_grid)
        {
            // Finds the name column by its localised header text rather than by position, so a
            // change in column order does not break the lookup.
            int col = i_grid.Columns[new CommonFunctions().GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Index;
            // Convert.ToString turns a null or DBNull cell into "", so an empty cell yields an
            // empty name instead of throwing.
            return i_grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        /// <summary>CreateNewMediaForm in create mode: name, weight (A4), OK → ADD at the printer.</summary>
        private Media Create(string i_name, string i_weight)
        {
            using (var form = new CreateNewMediaForm())
            {
                form.NameTextBox = i_name;
                form.WeightTextBox = i_weight;
                // Registers while the form is still open. The using block then disposes it, and
                // the catalog is asked by name, which returns null if registration failed.
                form.registMedia();
            }
            return Type2.getMediaByName(i_name);
        }

        private void Remove(string i_name)
        {
            Media media = Type2.getMediaByName(i_name);
            // An unknown name does nothing, so a finally can call this even when the create step
            // never succeeded.
            if (media != null)
            {
                media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.REMOVE);
            }
        }

        // 1: the media list shows the printer's library; its size and column widths go to Setting.csv on close.
        [Fact]
        public void MediaListShowsThePrintersLibraryAndKeepsItsSize()
        {
            using (var form = new Form3())
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dataGridView1");
                string[] printers;
                lock (m_printer.Engine.State)
                {
                    // Both sides are sorted before comparing, because the grid's row order need
                    // not match the printer's list.
                    printers = m_printer.Engine.State.Libraries[1].Select(m => m.Name).OrderBy(n => n).ToArray();
                }
                Assert.Equal(printers, Names(grid).OrderBy(n => n).ToArray());
                form.Size = new System.Drawing.Size(900, 640);
                grid.Columns[3].Width = 210;
                // The size and column width are stored on close. A new Setting instance then reads
                // them back.
                form.Close();
            }
            var setting = new Setting();
            Assert.Equal(900, setting.getlastTimeFormWidth());
            Assert.Equal(640, setting.getlastTimeFormHeight());
            Assert.Equal(210, setting.getForm3DataGridVieColumnsWidth("Form3DataGridVewColumn3"));
        }

        // 2: search (words AND-ed, into the history), sort by a header (asc, desc, none).
        [Fact]
        public void MediaListSearchesAndSorts()
        {
            using (var form = new Form3())
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dataGridView1");
                ComboBox search = Field<ComboBox>(form, "SearchComboBox");
                // Setting Text starts the search. "my a4" keeps only rows that contain both words,
                // ignoring case.
                search.Text = "my a4";
                Assert.Equal(new[] { "My Plain A4" }, Names(grid));
                search.Text = "my nothing";
                Assert.Empty(Names(grid));
                // A search string that was used must appear in the form's history.
                Assert.Contains("my a4", Field<string[]>(form, "searchHistoryData"));
                search.Text = "";

                int nameCol = grid.Columns[m_cf.GetMessageFromMessage_ID("MCT_COM_PAPERNAME_TX")].Index;
                // Column index nameCol with row -1 is a click on the header of the name column.
                var click = new DataGridViewCellMouseEventArgs(nameCol, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Call(form, "dataGridView1_ColumnHeaderMouseClick", grid, click);
                string[] asc = Names(grid);
                Assert.Equal(asc.OrderBy(n => n, StringComparer.Ordinal).ToArray(), asc);
                // A second click on the same header reverses the ascending order.
                Call(form, "dataGridView1_ColumnHeaderMouseClick", grid, click);
                string[] desc = Names(grid);
                Assert.Equal(Enumerable.Reverse(asc).ToArray(), desc);
                // A third click removes the sort. Only the row count is checked, since the
                // unsorted order is not fixed.
                Call(form, "dataGridView1_ColumnHeaderMouseClick", grid, click);
                Assert.Equal(asc.Length, grid.RowCount);
                form.Close();
            }
        }

        // 2: the rules beneath: words AND-ed over all columns, favorite filter by bit, sort asc/desc.
        [Fact]
        public void DataTableRulesFilterSearchAndSort()
        {
            var table = new DataTable();
            table.Columns.Add("name", typeof(string));
            table.Columns.Add(m_cf.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT"), typeof(string));
            table.Rows.Add("Gloss Paper", ((uint)FAVORITE_GROUP.GR1).ToString());
            table.Rows.Add("Plain Paper", ((uint)(FAVORITE_GROUP.GR1 | FAVORITE_GROUP.GR2)).ToString());
            // Favorites are stored as the numeric text of a FAVORITE_GROUP bit mask. This row has
            // no bits set.
            table.Rows.Add("Plain Card", "0");
            var vm = new MediaListViewModel();

            // Every word must appear. "Gloss Paper" lacks "plain" and "Plain Card" lacks "paper",
            // so one row remains.
            Assert.Equal(new[] { "Plain Paper" }, vm.mediaListSearch(table, "paper plain", 2).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // Upper case "PLAIN" still matches both Plain rows.
            Assert.Equal(2, vm.mediaListSearch(table, "PLAIN", 2).Rows.Count);
            // Only "Plain Paper" has the GR2 bit, since GR1|GR2 contains it while GR1 alone and 0
            // do not.
            Assert.Equal(new[] { "Plain Paper" }, vm.mediaListFilter(table, new object[] { null, "GR2" }, 2).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // 1 sorts ascending and 2 descending. An empty column with 0 returns the very same
            // table.
            Assert.Equal(new[] { "Gloss Paper", "Plain Card", "Plain Paper" }, vm.mediaListSort(table, "name", 1).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal(new[] { "Plain Paper", "Plain Card", "Gloss Paper" }, vm.mediaListSort(table, "name", 2).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Same(table, vm.mediaListSort(table, "", 0));
        }

        // 3: the tooltip of a row names the media, its size and weight.
        [Fact]
        public void TooltipShowsTheMediasDetails()
        {
            Media media = Type2.getMediaByName("My Plain A4");
            // The tooltip text must start with the media's name and contain its size and weight.
            string tip = media.getTipToolString();
            Assert.StartsWith("My Plain A4", tip);
            Assert.Contains("A4", tip);
            Assert.Contains("80", tip);
        }

        // 4: create → ADD at the printer, the catalog holds it with the printer's local ID.
        [Fact]
        public void CreateAddsTheMediaToThePrintersLibrary()
        {
            const string name = "Jobs Created";
            try
            {
                Media media = Create(name, "120");
                Assert.NotNull(media);
                EngineStandIn.Medium printers = Printers(name);
                Assert.NotNull(printers);
                // The catalog entry must carry the local ID that the printer gave the new medium.
                Assert.Equal(printers.LocalId, media.LocalID);
                // Index 0 of the printer medium's Parameters1 holds the weight entered on the
                // form.
                Assert.Equal(120, printers.Parameters1[0]);
            }
            finally
            {
                Remove(name);
            }
            // After the finally has run, the printer's user library must no longer hold the name.
            Assert.Null(Printers(name));
        }

        // 4: each check of the form has its message.
        [Fact]
        public void CreateFormChecksNameWeightAndSize()
        {
            using (var form = new CreateNewMediaForm())
            {
                // Step by step: a weight with no name gives the missing-name message. An existing
                // name, "My Plain A4", is rejected, a new name passes, a weight of 9999 is
                // rejected, and an irregular size of 1 by 1 is rejected.
                form.WeightTextBox = "100";
                Assert.Contains(m_cf.GetMessageFromMessage_ID("MCT_ERR_NOMEDIANAME01_MS"), form.checkRequiredSetting());
                form.NameTextBox = "My Plain A4";
                Assert.NotEqual("", form.checkRequiredSetting());
                form.NameTextBox = "Jobs Unique";
                Assert.Equal("", form.checkRequiredSetting());
                form.WeightTextBox = "9999";
                Assert.NotEqual("", form.checkRequiredSetting());
                form.WeightTextBox = "100";
                form.SizeComboBox.SelectedItem = m_cf.GetMessageFromMessage_ID("MCT_COM_IRRGSIZE_TX");
                Field<TextBox>(form, "widthTextBox").Text = "1";
                Field<TextBox>(form, "lengthTextBox").Text = "1";
                Assert.NotEqual("", form.checkRequiredSetting());
            }
        }

        // 5 + 6: edit → UPDATE; duplicate → ADD of a copy.
        [Fact]
        public void EditUpdatesAndDuplicateAddsACopy()
        {
            const string name = "Jobs Edited", copy = "Jobs Copy";
            try
            {
                Media media = Create(name, "100");
                // Mode 1 edits the given media in place.
                using (var form = new CreateNewMediaForm(media, 1))
                {
                    form.WeightTextBox = "140";
                    form.registMedia();
                }
                Assert.Equal(140, Printers(name).Parameters1[0]);
                Assert.Equal(140, Type2.getMediaByName(name).Weight);

                // Mode 2 duplicates. The media is fetched again so the copy starts from the weight
                // just saved, which is why the copy must also show 140.
                using (var form = new CreateNewMediaForm(Type2.getMediaByName(name), 2))
                {
                    form.NameTextBox = copy;
                    form.registMedia();
                }
                Assert.NotNull(Printers(name));
                Assert.Equal(140, Printers(copy).Parameters1[0]);
                // The copy is a separate printer medium with its own local ID, and the original
                // remains.
                Assert.NotEqual(Printers(name).LocalId, Printers(copy).LocalId);
            }
            finally
            {
                Remove(name);
                Remove(copy);
            }
        }

        // 5 + 7: edit (printing/locked) and delete are refused by finding the trays that hold the media;
        // that still holds after the library changed.
        [Fact]
        public void TraysHoldingAMediaAreFoundAfterALibraryChange()
        {
            const string name = "Jobs Library Change";
            try
            {
                // Adding a media changes the library. The catalog must then still return the very
                // same Media object that tray 161 holds, so trays can still be found by reference.
                Create(name, "100");
                Media media = Type2.getMediaByName("My Plain A4");
                InputTrayList trays = new InputTrayListViewModel().getInstanceInputTrayList();
                Assert.Same(media, trays.getInputTray(161).AssignedMedia);
                Assert.Contains(trays.getInputTray(161), trays.getAssignedInputTrayList(media));
            }
            finally
            {
                Remove(name);
            }
        }

        // 7: delete → the printer's library no longer holds it; a media in a tray is refused.
        [Fact]
        public void DeleteRemovesTheMediaFromThePrintersLibrary()
        {
            const string name = "Jobs Deleted";
            Media media = Create(name, "90");
            Assert.NotNull(Printers(name));
            // Removal must report SUCCESS and take the media out of both the printer and the
            // catalog.
            Assert.Equal(Media.OPERATION_RESULT_FOR_MEDIALIB.SUCCESS, media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.REMOVE));
            Assert.Null(Printers(name));
            Assert.Null(Type2.getMediaByName(name));
        }

        // 8: the media database lists the standard (Type1) and additional (Type3) libraries; duplicate adds to the user library.
        [Fact]
        public void MediaDatabaseListsStandardAndAdditionalAndDuplicates()
        {
            const string name = "Jobs From DB";
            using (var form = new MediaDBForm(MediaListDataTableManagement.GetDataGridViewColumnSize(m_cf.getDeviceName())))
            {
                int type1, type3;
                lock (m_printer.Engine.State)
                {
                    type1 = m_printer.Engine.State.Libraries[0].Count;
                    type3 = m_printer.Engine.State.Libraries[2].Count;
                }
                // Each grid must show one row for each medium in its printer library.
                Assert.Equal(type1, Field<DataGridView>(form, "dataGridViewType1").RowCount);
                Assert.Equal(type3, Field<DataGridView>(form, "dataGridViewType3").RowCount);
            }
            try
            {
                Media standard = new MediaListViewModel().getInstanceMediaCatalogType1().getMediaList().First();
                // Duplicating a standard media in mode 2 adds it to the user library with the
                // standard media's weight.
                using (var form = new CreateNewMediaForm(standard, 2))
                {
                    form.NameTextBox = name;
                    form.registMedia();
                }
                Assert.Equal(standard.Weight, Printers(name).Parameters1[0]);
                Media type3Media = new MediaListViewModel().getInstanceMediaCatalogType3().getMediaList().First();
                // Mode 3 opens the details view.
                using (var form = new CreateNewMediaForm(type3Media, 3))
                {
                    // details: read-only (no OK), with the adjustment list of the media
                    form.Show();
                    Assert.False(Field<Button>(form, "okButton").Visible);
                    Assert.True(Field<DataGridView>(form, "dataGridView1").Enabled);
                    Assert.NotEqual(0, Field<DataGridView>(form, "dataGridView1").RowCount);
                    form.Close();
                }
            }
            finally
            {
                Remove(name);
            }
        }

        // 9: Form2 of a tray greys the media it cannot take; OK assigns the selected one at the printer and counts its use.
        [Fact]
        public void Form2AssignsTheSelectedMediaToItsTray()
        {
            const byte trayId = 163;
            EngineStandIn.Tray tray = m_printer.Tray(trayId);
            EngineStandIn.Medium before = tray.Assigned;
            Media media = Type2.getMediaByName("My Plain A4");
            int uses = media.UseHistoryCount;
            try
            {
                using (var form = new Form2(trayId))
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "dataGridView1");
                    int[] flags = new int[256];
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        // Cells 1 and 2 hold the row's local and original ID, the same pair
                        // RestoreTray163 uses to find a media in the catalog.
                        Media m = Type2.getMedia(Convert.ToUInt16(row.Cells[1].Value), Convert.ToUInt16(row.Cells[2].Value));
                        m.confirmTrayStateSetMediaOrNot(flags);
                        // A flag of 2 for this tray must coincide with a row drawn in LightGray, a
                        // colour different from the grid's default. Every other row must keep the
                        // default colour.
                        Assert.Equal(flags[trayId] == 2, grid.DefaultCellStyle.ForeColor != row.DefaultCellStyle.ForeColor && row.DefaultCellStyle.ForeColor == System.Drawing.Color.LightGray);
                    }
                    // Sets the selection the way a row click would, then presses OK.
                    form.GetType().GetField("selectedMedia", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, media);
                    Call(form, "button4_Click", form, EventArgs.Empty);
                }
                Assert.Equal("My Plain A4", tray.Assigned.Name);
                // Assigning through Form2 raises the media's use count by one.
                Assert.Equal(uses + 1, media.UseHistoryCount);
            }
            finally
            {
                RestoreTray163(before);
            }
        }

        /// <summary>Form1 as Program.InitAsync and Form1_Load prepare it, with its tray buttons.</summary>
        private Form1 CreateForm1()
        {
            // No refresh here: the constructor has already refreshed the printer before each test.
            var form = new Form1();
            form.setTrayInfo();
            return form;
        }

        private void RestoreTray163(EngineStandIn.Medium i_before)
        {
            // Maps the printer's medium back to the catalog by its local and original ID. A null
            // medium, or one the catalog does not know, falls back to the not-assigned media.
            Media media = i_before == null ? null : Type2.getMedia(i_before.LocalId, i_before.OriginalId);
            new InputTrayListViewModel().getInstanceInputTrayList().getInputTray(163).assignToInputTray(media ?? Type2.getNotAssignedMedia());
        }

        // 10: a list row dropped on a tray button (Form1's DragDrop, "list" branch; Mono's drag itself works under Xvfb)
        // assigns the media to that tray at the printer (2425).
        [Fact]
        public void DroppingAListRowOnATrayAssignsItAtThePrinter()
        {
            EngineStandIn.Medium before = m_printer.Tray(163).Assigned;
            Media media = Type2.getMediaByName("My Plain A4");
            using (Form1 form = CreateForm1())
            {
                try
                {
                    Control button = form.Controls.Find("inputTrayButton163", true)[0];
                    // The dragged data is the Media object itself, as a list row provides it,
                    // offered and allowed as a copy.
                    var drop = new DragEventArgs(new DataObject(media), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    Call(form, "inputTrayButton_DragDrop", button, drop);
                    Assert.Equal(media.LocalID, m_printer.Tray(163).Assigned.LocalId);
                    Assert.Equal(media.OriginalID, m_printer.Tray(163).Assigned.OriginalId);
                }
                finally
                {
                    RestoreTray163(before);
                }
            }
        }

        // 10: the list's "allot" button makes the trays blink; a click on a tray of Form1 then assigns the row's media.
        [Fact]
        public void AllotButtonThenATrayClickAssignsTheSelectedMedia()
        {
            EngineStandIn.Medium before = m_printer.Tray(163).Assigned;
            using (Form1 form = CreateForm1())
            {
                // Opens the media list, which Form1 keeps in its form3 field.
                Call(form, "MediaListButton_Click", form, EventArgs.Empty);
                Form3 list = Field<Form3>(form, "form3");
                try
                {
                    int row = Array.IndexOf(Names(Field<DataGridView>(list, "dataGridView1")), "My Plain A4");
                    // Selects the row by writing the index that a click on the row would store.
                    list.GetType().GetField("dataGridView1_selectedRowID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(list, row);
                    Call(list, "button3_ClickAsync", list, EventArgs.Empty);
                    // The allot handler sets Form1's media asynchronously, so the test polls up to
                    // 100 times 20 ms, about 2 s.
                    for (int i = 0; i < 100 && Field<Media>(form, "mediaFromMediaList") == null; i++)
                    {
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Equal("My Plain A4", Field<Media>(form, "mediaFromMediaList").Name);

                    Control button = form.Controls.Find("inputTrayButton163", true)[0];
                    Call(form, "inputTrayButton_MouseClick", button, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal("My Plain A4", m_printer.Tray(163).Assigned.Name);
                    // A tray click consumes the pending media, and the field goes back to null.
                    Assert.Null(Field<Media>(form, "mediaFromMediaList"));
                }
                finally
                {
                    list.Close();
                    RestoreTray163(before);
                }
            }
        }

        // 11: a change of the printer's library reaches the catalog the lists are built from (event 197 / APEX 849 path).
        [Fact]
        public void CatalogFollowsTheLibraryChangedAtThePrinter()
        {
            const string name = "Jobs Other Client";
            EngineStandIn.Medium medium;
            lock (m_printer.Engine.State)
            {
                // Copies an existing user medium and gives it a new name and an unused local ID.
                // For example, if the highest ID is 5, the new one is 6.
                medium = m_printer.Engine.State.Libraries[1][0].Clone();
                medium.Name = name;
                medium.LocalId = (ushort)(m_printer.Engine.State.Libraries[1].Max(m => m.LocalId) + 1);
                // The medium is added directly to the printer's list, as if another client had
                // changed it, without going through the program.
                m_printer.Engine.State.Libraries[1].Add(medium);
            }
            try
            {
                // Rebuilds the Type2 catalog from the printer's library, so the new name must
                // appear.
                Type2.updateType2MediaCatalogByMediaLib();
                Assert.NotNull(Type2.getMediaByName(name));
            }
            finally
            {
                lock (m_printer.Engine.State)
                {
                    m_printer.Engine.State.Libraries[1].Remove(medium);
                }
                // Rebuilds the catalog again after the removal, so the name is gone when the last
                // assert runs.
                Type2.updateType2MediaCatalogByMediaLib();
            }
            Assert.Null(Type2.getMediaByName(name));
        }
    }
}

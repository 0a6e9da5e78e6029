/*
 * Drives the main window's dialogs end to end. Each test opens the main form, queues answers for
 * the dialog it expects and for any file dialog or message that dialog raises, and only then
 * clicks the ribbon command, because the dialogs are modal and the click returns only after they
 * close. Afterwards it checks the main form's controls, the data set or the database file. The
 * constructor copies every user setting, and the licence record is read when the instance is
 * created; Dispose puts both back and deletes the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HotelDesk.Forms;
using HotelDesk.Properties;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;
using Janus.Windows.UI.Dock;
using Mono.Data.Sqlite;
using Xunit;

namespace HotelDesk.Tests
{
    public class ApplicationDialogTests : IDisposable
    {
        /// <summary>
        /// The licence record's path is built from the program's data path and product name; the
        /// About test overwrites this file, so its contents are kept per instance and written back
        /// in Dispose.
        /// </summary>
        static readonly string licenceRecord = Globals.Application.DataPath + Globals.Application.AssemblyProduct + ".lic";
        readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        /// <summary>
        /// Null means no record existed before the test, and Dispose then deletes whatever the test
        /// wrote there.
        /// </summary>
        readonly string savedRecord = File.Exists(licenceRecord) ? File.ReadAllText(licenceRecord) : null;
        /// <summary>
        /// Each instance gets its own temp folder, ending in a slash because file names are joined
        /// to it by plain concatenation, as in folder + "logo.png".
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "hoteldesk-dialogs-" + Guid.NewGuid().ToString("N")) + "/";
        MainForm form;

        public ApplicationDialogTests()
        {
            // The tests change look, plan colours, reduced data and the database folder through
            // the dialogs, so every setting's value is copied first.
            foreach (SettingsProperty p in Settings.Default.Properties) saved[p.Name] = Settings.Default[p.Name];
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The settings are given back before the window closes, since closing saves them.
            foreach (var p in saved) Settings.Default[p.Key] = p.Value;
            // form is null when a test fails before the main window opens, hence the null check.
            form?.Close();
            if (savedRecord != null) File.WriteAllText(licenceRecord, savedRecord); else File.Delete(licenceRecord);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Controls of the form and of its dialogs are reached by their field names through
        /// StartTests.Get.
        /// </summary>
        static T Get<T>(object owner, string field) => StartTests.Get<T>(owner, field);

        T Field<T>(string name) => Get<T>(form, name);

        /// <summary>Clicks the command's button on the ribbon, as a user does.</summary>
        void Click(string command)
        {
            // The command object is read from the form's field of that name, and the first entry
            // of CommandBase's private items list is clicked; an empty list makes the indexer
            // throw ArgumentOutOfRangeException.
            var items = (List<ToolStripItem>)typeof(CommandBase).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<CommandBase>(command));
            items[0].PerformClick();
        }

        /// <summary>
        /// The next dialog of type T is driven by the steps from its own message loop, so that the file
        /// dialogs and messages they open are answered too; then it is closed unless it closed itself.
        /// </summary>
        static void Drive<T>(Action<T> steps) where T : Form
        {
            // The predicate returns false for any other form, so that form is left to the other
            // queued answers.
            TestHost.Answer(f =>
            {
                if (!(f is T)) return false;
                // BeginInvoke posts the steps to the dialog's message queue, so they run inside
                // its modal loop and any file dialog or message box they open can be answered in
                // turn.
                f.BeginInvoke(new Action(() =>
                {
                    steps((T)f);
                    // When a step has already closed the dialog, for example through okBtn,
                    // Visible is false and Close is not called again.
                    if (f.Visible) f.Close();
                }));
                return true;
            });
        }

        /// <summary>Answers the next file dialog with the path and its Open/Save button.</summary>
        static void AnswerFileDialog(string button, string path)
        {
            TestHost.Answer(f =>
            {
                // A file dialog is recognised by a button whose text is exactly the given caption,
                // such as "Open" or "Save"; forms without such a button are left to other answers.
                Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == button);
                if (b == null) return false;
                // The path goes into the first ComboBox of exactly that type whose style is
                // DropDown, that is, an editable one; First throws if the dialog has none.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                b.PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Values come as name, value pairs, as in DataTests.Add; the row is added to the table but
        /// not saved.
        /// </summary>
        static DataRow Add(DataTable table, params object[] values) => DataTests.Add(table, values);

        /// <summary>
        /// The first name is always "A"; only the last name matters to the assertions.
        /// </summary>
        static DataRow Customer(string lastName) => Add(Data.DataSet.Customers, "LastName", lastName, "FirstName", "A");

        /// <summary>
        /// Reads the in-memory data set in table order, not the database file.
        /// </summary>
        static string[] LastNames() => Data.DataSet.Customers.Select(c => (string)c["LastName"]).ToArray();

        /// <summary>
        /// The database file is read directly, not through the program, so the result shows what
        /// was really saved in that folder; the folder must end with a separator, since the file
        /// name is appended to it.
        /// </summary>
        static long Count(string databaseFolder, string lastName)
        {
            using (var connection = new SqliteConnection("Data Source=" + databaseFolder + Resources.DatabaseFileName))
            using (var command = new SqliteCommand("SELECT COUNT(*) FROM Customers WHERE LastName = @n", connection))
            {
                command.Parameters.AddWithValue("@n", lastName);
                connection.Open();
                // SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
                return (long)command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Depth first, with each control listed before its children; used to find the grid's inner
        /// view and filter box.
        /// </summary>
        static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void SettingsApplyTheLookAndPlanColoursAtOnceReloadFromTheReducedYearAndResetGridLayouts()
        {
            // Reduced data is switched off first so that both years' reservations load and save;
            // the dialog then switches it on for 2024.
            Settings.Default.ReducedDataEnabled = false;
            form = StartTests.OpenMainForm();
            object room = Add(Data.DataSet.Rooms, "RoomNumber", 101)["RoomID"];
            foreach (int year in new[] { 2023, 2024 })
                Add(Data.DataSet.Reservations, "RoomID", room, "StartDate", new DateTime(year, 6, 1, 12, 0, 0), "EndDate", new DateTime(year, 6, 3, 11, 59, 59));
            // Saved so that the reload after the dialog reads both reservations from the database.
            Data.SaveAllData();
            GridEX today = Field<GridEX>("todayArrivalsGrid");
            DataGridView view = All(today).OfType<DataGridView>().Single();
            TextBox filter = All(today).OfType<TextBox>().Single();
            // The first column is widened by 40 and a filter is typed, so the reset-grids option
            // has something to undo; the checks expect the old width and an empty filter.
            int width = view.Columns[0].Width;
            view.Columns[0].Width = width + 40;
            filter.Text = "zzz";

            Drive<SettingsForm>(f =>
            {
                Get<ComboBox>(f, "lookAndFeelCmbBox").SelectedItem = "Office2007Black";
                Get<ComboBox>(f, "itemTextCmbBox").SelectedIndex = 2;
                Get<Button>(f, "itemColorBtn").BackColor = Color.Orange;
                Get<Button>(f, "checkInColorBtn").BackColor = Color.Lime;
                Get<Button>(f, "checkOutColorBtn").BackColor = Color.Purple;
                Get<CheckBox>(f, "reducedDataChkBox").Checked = true;
                Get<NumericUpDown>(f, "reducedDataYearNumUpDown").Value = 2024;
                Get<CheckBox>(f, "resetGridsChkBox").Checked = true;
                Get<Button>(f, "okBtn").PerformClick();
            });
            Click("settingsCommand");

            Assert.Equal(Office2007ColorScheme.Black, Field<Ribbon>("ribbon").Office2007ColorScheme);
            Assert.Equal(Office2007ColorScheme.Black, Field<RibbonStatusBar>("statusBar").Office2007ColorScheme);
            TimeLine plan = Field<TimeLine>("reservationsTimeLine");
            Assert.Equal(Color.Orange, plan.ItemsFormatStyle.BackColor);
            Assert.Equal(Color.Lime, plan.FormatConditions["WithCheckIn"].FormatStyle.BackColor);
            Assert.Equal(Color.Purple, plan.FormatConditions["WithCheckOut"].FormatStyle.BackColor);
            Assert.Equal("RoomNameOrNumber", plan.TextMember);
            // After the reload with start year 2024, only the June 2024 reservation remains.
            Assert.Equal(new[] { 2024 }, Data.DataSet.Reservations.Select(r => ((DateTime)r["StartDate"]).Year));
            Assert.Equal(width, view.Columns[0].Width);
            Assert.Equal("", filter.Text);
        }

        [Fact]
        public void HotelDataSavesTheHotelsNameAndLogoToTheSettingsTable()
        {
            form = StartTests.OpenMainForm();
            string logo = folder + "logo.png";
            // A 3×2 PNG is written so that the logo bytes read back can be compared with the file
            // byte for byte.
            using (var bitmap = new Bitmap(3, 2)) bitmap.Save(logo, ImageFormat.Png);
            Drive<HotelDataForm>(f =>
            {
                // The name is typed with spaces around it; the check below expects it trimmed.
                Get<List<TextBox>>(f, "fieldTxtBoxes").First(t => (string)t.Tag == "HotelName").Text = " Hotel Aigaio ";
                Get<Button>(f, "chooseLogoBtn").PerformClick();
                Get<Button>(f, "okBtn").PerformClick();
            });
            // This answer is for the file dialog that chooseLogoBtn opens from inside the hotel
            // dialog.
            AnswerFileDialog("Open", logo);
            Click("hotelDataCommand");

            Click("refreshDataCommand");
            Assert.Equal("Hotel Aigaio", Data.DataSet.Settings[0]["HotelName"]);
            Assert.Equal(File.ReadAllBytes(logo), Data.DataSet.Settings[0]["Logo"] as byte[]);
        }

        [Fact]
        public void ChangeDatabaseTakesTheDataFromAndSavesThemToTheChosenFolder()
        {
            form = StartTests.OpenMainForm();
            string first = Data.DatabaseFilePath;
            Customer("Alpha");
            Data.SaveAllData();
            // The copy is taken after Alpha is saved but before Beta, so the chosen folder holds
            // Alpha only.
            File.Copy(first + Resources.DatabaseFileName, folder + Resources.DatabaseFileName);
            Customer("Beta");
            Data.SaveAllData();

            Drive<ChangeDatabaseForm>(f =>
            {
                // The folder is typed without its trailing slash; the check expects
                // DatabaseFilePath to end with one again.
                Get<TextBox>(f, "folderTxtBox").Text = folder.TrimEnd('/');
                Get<Button>(f, "okBtn").PerformClick();
            });
            Click("changeDatabaseCommand");
            Assert.Equal(folder, Data.DatabaseFilePath);
            Assert.Equal(new[] { "Alpha" }, LastNames());

            Customer("Gamma");
            Data.SaveAllData();
            // Gamma is saved in the new folder only, and the first file is left as it was.
            Assert.Equal(1, Count(folder, "Gamma"));
            Assert.Equal(0, Count(first, "Gamma"));
        }

        [Fact]
        public void BackupThenRestoreBringsBackADeletedRecord()
        {
            form = StartTests.OpenMainForm();
            DataRow customer = Customer("Alpha");
            Add(Data.DataSet.Rooms, "RoomNumber", 101);
            Data.SaveAllData();
            string backup = folder + "backup.mdb";
            // Queued in the order they appear: the backup dialog's button, its Save file dialog,
            // then a message answered OK.
            Drive<BackupForm>(f => Get<Button>(f, "backupBtn").PerformClick());
            AnswerFileDialog("Save", backup);
            TestHost.AnswerMessage(DialogResult.OK);
            Click("backupCommand");
            Assert.True(File.Exists(backup));

            customer.Delete();
            Data.SaveAllData();
            Assert.Empty(LastNames());
            // Restoring needs three answers: the Open file dialog, a question answered Yes, then a
            // message answered OK.
            Drive<BackupForm>(f => Get<Button>(f, "restoreBtn").PerformClick());
            AnswerFileDialog("Open", backup);
            TestHost.AnswerMessage(DialogResult.Yes);
            TestHost.AnswerMessage(DialogResult.OK);
            Click("backupCommand");
            Assert.Equal(new[] { "Alpha" }, LastNames());
            // The plan's rooms are the restored ones too.
            Assert.Equal(new[] { "101" }, MainWindowTests.Rows(Field<TimeLine>("reservationsTimeLine")).Select(g => g.GroupCaption));
        }

        [Fact]
        public void AboutShowsTheTitleVersionAndTheTrialDaysLeft()
        {
            // The record holds a date ten days back, in yyyy-MM-dd and invariant culture; the
            // expected 20 days left is counted from that date.
            File.WriteAllText(licenceRecord, DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
            form = StartTests.OpenMainForm();
            string[] texts = null;
            // The caption and the three labels' texts are captured while the dialog is still open.
            TestHost.AnswerDialog<AboutForm>(f => texts = new[] { f.Text }.Concat(new[] { "titleLbl", "versionLbl", "licenseLbl" }.Select(l => Get<Label>(f, l).Text)).ToArray());
            Click("aboutAppCommand");
            // ToString(3) gives major.minor.build, the form the version label is expected to show.
            Version version = typeof(MainForm).Assembly.GetName().Version;
            Assert.Equal(new[] { "Σχετικά με HotelDesk", "HotelDesk", "Έκδοση " + version.ToString(3),
                "Άδεια χρήσης: δοκιμαστική έκδοση. Απομένουν 20 ημέρες." }, texts);
            // Closing the About dialog leaves the main window open.
            Assert.True(form.Visible);
        }

        [Fact]
        public void GoToDateScrollsThePlanToTheChosenDate()
        {
            form = StartTests.OpenMainForm();
            var navigator = Field<UIPanelGroup>("navigationPanel");
            // The navigator's button at index 3 is clicked through its non-public ButtonBounds and
            // OnMouseClick, 5 pixels inside its top-left corner; the plan being visible afterwards
            // shows the plan is on screen.
            Rectangle button = (Rectangle)StartTests.Call(navigator, "ButtonBounds", 3);
            StartTests.Call(navigator, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, button.X + 5, button.Y + 5, 0));
            TimeLine plan = Field<TimeLine>("reservationsTimeLine");
            Assert.True(plan.Visible);

            DateTime day = new DateTime(DateTime.Today.Year + 3, 5, 17);
            TestHost.AnswerDialog<GoToDateForm>(f => Get<DateTimePicker>(f, "dateDtPick").Value = day);
            Click("reservationsTLGoToDateCommand");
            Func<string, object> shown = name => typeof(TimeLine).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plan);
            // The shown range runs from ShownFirstDay for ShownDays days; if the first day is 10
            // May and 14 days are shown, the range is 10 to 23 May, which holds the 17th.
            Assert.InRange(day, (DateTime)shown("ShownFirstDay"), ((DateTime)shown("ShownFirstDay")).AddDays((int)shown("ShownDays") - 1));
        }
    }
}

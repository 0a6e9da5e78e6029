/*
 * Drives the main window through reflection and simulated input. With builds a fresh database
 * holding three rooms, two customers and an agency, refreshes the form and runs one test; Stay
 * adds and saves reservations. Show, Item, Plan, At and Drag turn pages, list items, rooms and
 * times into clicks on the navigator, explorer bars and timeline. Db queries the SQLite file over
 * its own connection, so stored values are checked apart from the in-memory data set. RoomID,
 * GuestID and AgencyID are refilled by each With call and are only valid inside that test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using HotelDesk.Forms;
using HotelDesk.Properties;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;
using Janus.Windows.UI.Dock;
using Mono.Data.Sqlite;
using Xunit;

namespace HotelDesk.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Covers every access level and both instance and static members, so private fields and
        /// methods of the form and its controls can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Indexed by the 0-based room and guest numbers that Stay takes: RoomID[0] belongs to room
        /// 101 and GuestID[0] to the first customer added in With.
        /// </summary>
        internal static int[] RoomID, GuestID;
        internal static int AgencyID;

        #region Helpers

        /// <summary>
        /// Offsets in days from today at 12:00; Out ends one second before that noon, so Noon(0) to
        /// Out(2) runs from today 12:00:00 to the day after tomorrow 11:59:59.
        /// </summary>
        internal static DateTime Noon(int day) => DateTime.Today.AddDays(day).AddHours(12);
        internal static DateTime Out(int day) => Noon(day).AddSeconds(-1);
        internal static T Get<T>(object owner, string field) => StartTests.Get<T>(owner, field);

        /// <summary>A field or property of any access, declared anywhere up the type chain (a Type for static ones).</summary>
        internal static T Member<T>(object owner, string name)
        {
            // A Type as owner means static members, which reflection reads with a null target.
            object target = owner is Type ? null : owner;
            // Each type in the chain is asked with DeclaredOnly while walking BaseType, so private
            // members of base classes are found; at each level a field wins over a property of the
            // same name.
            for (Type type = owner as Type ?? owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (property != null) return (T)property.GetValue(target);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Arguments alternate column name and value, so they must come in pairs; the row is added
        /// to the table but not saved.
        /// </summary>
        static DataRow Row(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2) row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            table.Rows.Add(row);
            return row;
        }

        /// <summary>Opens the main window on a new database holding rooms 101-103, two customers and an agency, then refreshes it.</summary>
        internal static void With(Action<MainForm> test)
        {
            MainForm form = StartTests.OpenMainForm();
            try
            {
                // All rows go into the shared data set and are saved in one call; the IDs are read
                // only after SaveAllData, so they carry the values the save leaves in the rows.
                var set = Data.DataSet;
                DataRow category = Row(set.RoomCategories, "CategoryName", "Δίκλινο");
                DataRow[] rooms = new[] { 101, 102, 103 }.Select(n => Row(set.Rooms, "RoomNumber", n, "RoomCategoryID", category["RoomCategoryID"])).ToArray();
                DataRow[] guests = { Row(set.Customers, "LastName", "Παππάς", "FirstName", "Νίκος"), Row(set.Customers, "LastName", "Ζήσης", "FirstName", "Άρης") };
                DataRow agency = Row(set.Agencies, "AgencyName", "Ταξίδια");
                Data.SaveAllData();
                RoomID = rooms.Select(r => (int)r["RoomID"]).ToArray();
                GuestID = guests.Select(r => (int)r["CustomerID"]).ToArray();
                AgencyID = (int)agency["AgencyID"];
                // The refresh loads the new rows into the form, and messages raised during setup
                // are cleared so each test sees only its own.
                Click(form, "refreshDataCommand");
                TestHost.Messages.Clear();
                test(form);
            }
            finally
            {
                // A delegate built for the same form and method compares equal to one the form may
                // have added, so this removes that subscription from the static Idle event before
                // the form closes.
                System.Windows.Forms.Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, typeof(MainForm).GetMethod("Application_Idle", Any));
                form.Close();
            }
        }

        internal static int Stay(int room, int guest, DateTime start, DateTime end, params object[] more)
        {
            // room and guest are indexes into RoomID and GuestID, and more appends further column
            // and value pairs such as AgencyID; the row is saved at once and its new ReservationID
            // returned.
            DataRow row = Row(Data.DataSet.Reservations, new object[] { "RoomID", RoomID[room], "CustomerID", GuestID[guest], "StartDate", start, "EndDate", end }.Concat(more).ToArray());
            Data.SaveAllData();
            return (int)row["ReservationID"];
        }

        internal static object Db(string sql)
        {
            // A new connection per query reads the database file as written, not the data set the
            // form holds.
            using (var connection = new SqliteConnection("Data Source=" + Data.DatabaseFilePath + Resources.DatabaseFileName))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// where is pasted into the SQL unchanged; the default "1" counts every reservation.
        /// </summary>
        internal static int Count(string where = "1") => Convert.ToInt32(Db("SELECT COUNT(*) FROM Reservations WHERE " + where));

        /// <summary>The reservation's room and times as the database holds them.</summary>
        internal static string Saved(int id) => (string)Db("SELECT RoomID||'|'||StartDate||'|'||EndDate FROM Reservations WHERE ReservationID=" + id);

        /// <summary>
        /// Produces the same RoomID|start|end text that Saved reads, with times as yyyy-MM-dd
        /// HH:mm:ss, so a stay is compared as one string.
        /// </summary>
        internal static string Stored(int room, DateTime start, DateTime end) =>
            string.Format(CultureInfo.InvariantCulture, "{0}|{1:yyyy-MM-dd HH:mm:ss}|{2:yyyy-MM-dd HH:mm:ss}", room, start, end);

        internal static void Click(MainForm form, string command)
        {
            var button = Get<CommandBase>(form, command);
            // A disabled or hidden command fails here with its name, instead of a click that
            // silently does nothing.
            Assert.True(button.Enabled && button.Visible, command + " is not available.");
            // The command keeps its toolbar buttons in a private items list; clicking the first
            // runs the command, and the 100 ms of message pumping lets its handlers finish.
            Member<List<ToolStripItem>>(button, "items")[0].PerformClick();
            TestHost.DoEvents(100);
        }

        /// <summary>
        /// Integer halves: Rectangle(10, 20, 31, 41) gives (10 + 15, 20 + 20) = (25, 40).
        /// </summary>
        static Point Center(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);

        /// <summary>
        /// Calls the control's protected OnMouseDown, OnMouseMove, OnMouseUp or OnMouseClick
        /// directly with the left button at p, so no real pointer is moved.
        /// </summary>
        internal static void Mouse(Control control, string action, Point p) =>
            StartTests.Call(control, "OnMouse" + action, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

        /// <summary>Clicks the navigation button of the panel.</summary>
        internal static void Show(MainForm form, string navigationPanel)
        {
            var navigation = Get<UIPanelGroup>(form, "navigationPanel");
            // The panel's position among the navigator's panels picks which button rectangle is
            // clicked.
            int index = navigation.Panels.IndexOf(Get<UIPanelBase>(form, navigationPanel));
            Mouse(navigation, "Click", Center((Rectangle)StartTests.Call(navigation, "ButtonBounds", index)));
            TestHost.DoEvents(200);
        }

        internal static void Item(MainForm form, string explorerBar, string key)
        {
            var bar = Get<ExplorerBar>(form, explorerBar);
            ExplorerBarItem item = bar.Groups.SelectMany(g => g.Items).First(i => i.Key == key);
            // AutoScrollPosition reads zero or negative, so adding it moves the item's bounds by
            // the scrolled amount before the click.
            Mouse(bar, "Click", Center(Member<Rectangle>(item, "Bounds")) + (Size)bar.AutoScrollPosition);
            TestHost.DoEvents(200);
        }

        internal static TimeLine Plan(MainForm form)
        {
            // The reservations page is opened first so that the timeline is laid out before its
            // coordinates are used.
            Show(form, "reservationsNavigationPanel");
            return Get<TimeLine>(form, "reservationsTimeLine");
        }

        internal static List<TimeLineGroupRow> Rows(TimeLine plan) => Member<List<TimeLineGroupRow>>(plan, "Groups");

        /// <summary>The point of the plan in the room's row at that time.</summary>
        internal static Point At(TimeLine plan, int room, DateTime time)
        {
            // Rows are matched by their group value as text, so room is a RoomID, not an index
            // into RoomID.
            int row = Rows(plan).FindIndex(g => g.Value.ToString() == room.ToString());
            // x advances IntervalSize pixels per day after the caption column: with a caption
            // width of 100, an interval of 30 and a time 1.5 days after the first shown day, x =
            // 100 + 45 = 145.
            double x = Member<int>(typeof(TimeLine), "CaptionWidth") + (time - Member<DateTime>(plan, "ShownFirstDay")).TotalDays * plan.IntervalSize;
            int rowHeight = Member<int>(typeof(TimeLine), "RowHeight");
            // y is the middle of the room's row, counted below the header.
            return new Point((int)x, Member<int>(typeof(TimeLine), "HeaderHeight") + row * rowHeight + rowHeight / 2);
        }

        /// <summary>
        /// Down, Move and Up in that order form one drag; the final pump lets the drop and its save
        /// run before the caller checks the database.
        /// </summary>
        static void Drag(TimeLine plan, Point from, Point to)
        {
            Mouse(plan, "Down", from);
            Mouse(plan, "Move", to);
            Mouse(plan, "Up", to);
            TestHost.DoEvents(100);
        }

        internal static void DoubleClick(TimeLine plan, Point p)
        {
            // OnDoubleClick carries no position, so the cursor is moved onto p first for code that
            // reads where it is.
            Cursor.Position = plan.PointToScreen(p);
            TestHost.DoEvents(100);
            StartTests.Call(plan, "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs open, which shows a modal window that match picks; act then works in it from its own message loop.
        /// True when the window closed by itself during act (else it is closed with Cancel afterwards).
        /// </summary>
        internal static bool Dialog(Action open, Func<Form, bool> match, Action<Form> act)
        {
            Exception error = null;
            bool shown = false, closed = false, closedByAct = false;
            // The callback is handed each form that opens; only one accepted by match is taken
            // over here.
            TestHost.Answer(f =>
            {
                if (!match(f)) return false;
                shown = true;
                // closed is set from FormClosed, so closedByAct can tell whether act itself ended
                // the window.
                f.FormClosed += (s, e) => closed = true;
                // BeginInvoke runs act once the modal loop is pumping, so the clicks it makes are
                // handled by that loop.
                f.BeginInvoke((Action)(() =>
                {
                    try { act(f); }
                    catch (Exception e) { error = e; }
                    closedByAct = closed;
                    // A window act left open gets DialogResult Cancel, which ends its modal loop
                    // so open can return.
                    if (!closed && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                }));
                return true;
            });
            open();
            TestHost.DoEvents(100);
            Assert.True(shown, "The dialog did not open.");
            // ExceptionDispatchInfo rethrows act's exception with its original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return closedByAct;
        }

        internal static bool Dialog<T>(Action open, Action<T> act) where T : Form => Dialog(open, f => f is T, f => act((T)f));

        /// <summary>
        /// Depth first, each control before its own children.
        /// </summary>
        internal static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        static void Key(GridEX grid, Keys keys)
        {
            // The key reaches the grid's inner DataGridView, held in its private view field,
            // through its protected OnKeyDown.
            StartTests.Call(Member<DataGridView>(grid, "view"), "OnKeyDown", new KeyEventArgs(keys));
            TestHost.DoEvents(100);
        }

        static int ShownRows(GridEX grid)
        {
            // Asks for positions 0, 1, 2 … until GetRow returns null, so it counts what is shown:
            // two collapsed room groups give 2, and expanded with three records they give 5.
            int count = 0;
            while (grid.GetRow(count) != null) count++;
            return count;
        }

        #endregion

        [Fact]
        public void TodayPageListsTodaysArrivalsAndDeparturesWithTheirTotals() => With(form =>
        {
            // Arrivals start at noon today and departures end at Out(0), 11:59:59 today, which are
            // the stays the today page lists.
            int arrival = Stay(0, 0, Noon(0), Out(2)), shortArrival = Stay(1, 1, Noon(0), Out(1)), departure = Stay(2, 0, Noon(-2), Out(0));
            Stay(0, 1, Noon(3), Out(5));
            // Stays stored at midnight that arrive or leave tomorrow are not today's.
            Stay(1, 0, DateTime.Today.AddDays(1), DateTime.Today.AddDays(3));
            Stay(2, 1, DateTime.Today.AddDays(-3), DateTime.Today.AddDays(1));
            // Raising Idle once lets the form's idle work fill the today grids before they are
            // read.
            System.Windows.Forms.Application.RaiseIdle(EventArgs.Empty);
            Func<string, int[]> ids = grid => Get<GridEX>(form, grid).GetDataRows().Select(r => (int)r.Cells["ReservationID"].Value).OrderBy(i => i).ToArray();
            Assert.Equal(new[] { arrival, shortArrival }, ids("todayArrivalsGrid"));
            Assert.Equal(new[] { departure }, ids("todayDeparturesGrid"));
            Assert.Equal("Σύνολο αφίξεων: 2", Get<Label>(form, "todayArrivalsLbl").Text);
            Assert.Equal("Σύνολο αναχωρήσεων: 1", Get<Label>(form, "todayDeparturesLbl").Text);
            // The captions stand above the grids.
            Assert.True(Get<GridEX>(form, "todayArrivalsGrid").Top >= Get<Janus.Windows.EditControls.UIGroupBox>(form, "todayArrivalsGroupBox").Font.Height);
        });

        [Fact]
        public void PlanDragToAnotherRoomIsRefusedWhenItOverlapsAndOtherwiseSnappedToNoonAndSavedAtOnce() => With(form =>
        {
            // The stay starts at 09:00 and ends at 18:00, off the noon boundaries, so the later
            // save shows where it is snapped.
            int id = Stay(0, 0, DateTime.Today.AddHours(9), DateTime.Today.AddDays(2).AddHours(18));
            Stay(1, 1, Noon(1), Out(3));
            TimeLine plan = Plan(form);
            DateTime day = DateTime.Today.AddDays(1);
            // Tomorrow in room 0 dropped onto tomorrow in room 1 would overlap the stay there from
            // Noon(1), so the overlap message appears and the stored row keeps its room and times.
            Drag(plan, At(plan, RoomID[0], day), At(plan, RoomID[1], day));
            Assert.Equal(new[] { Resources.ReservationOverlappingMessage }, TestHost.Messages);
            Assert.Equal(Stored(RoomID[0], DateTime.Today.AddHours(9), DateTime.Today.AddDays(2).AddHours(18)), Saved(id));
            // Dropped in room 2 one day later, the stay is saved at once as Noon(1) to Out(3),
            // both ends on the noon boundary.
            Drag(plan, At(plan, RoomID[0], day), At(plan, RoomID[2], day.AddDays(1)));
            Assert.Equal(Stored(RoomID[2], Noon(1), Out(3)), Saved(id));
            // Only the earlier overlap message is present, so the successful move raised none.
            Assert.Single(TestHost.Messages);
        });

        [Fact]
        public void PlanDropInsideTheSameRoomIsCancelledSoAStayCannotBeDraggedOntoAnother() => With(form =>
        {
            int id = Stay(0, 0, Noon(0), Out(2));
            Stay(0, 1, Noon(3), Out(5));
            TimeLine plan = Plan(form);
            TimeLineItem item = plan.Items.First(i => (int)i.GetValue("ReservationID") == id);
            // Calls the DroppingItem handler directly with a drop in the item's own room from
            // Noon(1) to Out(3); that range ends one second before the second stay starts, yet it
            // is still cancelled.
            var drop = new DroppingItemEventArgs(item, Rows(plan).First(g => g.Value.ToString() == RoomID[0].ToString()), Noon(1), Out(3));
            StartTests.Call(form, "reservationsTimeLine_DroppingItem", plan, drop);
            Assert.True(drop.Cancel);
            // A real drag two days along the same row leaves the stored times unchanged.
            Drag(plan, At(plan, RoomID[0], DateTime.Today.AddDays(1)), At(plan, RoomID[0], DateTime.Today.AddDays(3)));
            Assert.Equal(Stored(RoomID[0], Noon(0), Out(2)), Saved(id));
        });

        [Fact]
        public void PlanGoesToAMonthToAChosenDateAndBackToToday() => With(form =>
        {
            TimeLine plan = Plan(form);
            Func<DateTime> first = () => Member<DateTime>(plan, "ShownFirstDay");
            Click(form, "reservationsTLGoToFebruaryCommand");
            // The month commands show the first of that month in the current year.
            Assert.Equal(new DateTime(DateTime.Today.Year, 2, 1), first());
            Click(form, "reservationsTLGoToNovemberCommand");
            Assert.Equal(new DateTime(DateTime.Today.Year, 11, 1), first());
            DateTime date = DateTime.Today.AddDays(40);
            Dialog<GoToDateForm>(() => Click(form, "reservationsTLGoToDateCommand"), f =>
            {
                Get<DateTimePicker>(f, "dateDtPick").Value = date;
                Get<Button>(f, "okBtn").PerformClick();
            });
            Assert.Equal(date, first());
            Click(form, "reservationsTLGoToTodayCommand");
            // Today puts the first shown day three days before today.
            Assert.Equal(DateTime.Today.AddDays(-3), first());
        });

        [Fact]
        public void PlanDeleteRemovesTheSelectedReservationOnlyWhenConfirmed() => With(form =>
        {
            Stay(0, 0, Noon(0), Out(2));
            TimeLine plan = Plan(form);
            Point p = At(plan, RoomID[0], DateTime.Today.AddDays(1));
            Mouse(plan, "Down", p);
            Mouse(plan, "Up", p);
            // The first answer is No, so the row stays; Yes then removes it from the database and
            // from the plan.
            TestHost.AnswerMessage(DialogResult.No);
            Click(form, "deleteCommand");
            Assert.Equal(1, Count());
            TestHost.AnswerMessage(DialogResult.Yes);
            Click(form, "deleteCommand");
            Assert.Equal(0, Count());
            Assert.Empty(plan.Items);
            // The confirmation is asked on both clicks, whatever the answer.
            Assert.Equal(new[] { Resources.DeleteDataConfirmationMessage, Resources.DeleteDataConfirmationMessage }, TestHost.Messages);
        });

        [Fact]
        public void PlanCheckInAndCheckOutColoursAndItemTextComeFromTheSettings() => With(form =>
        {
            TimeLine plan = Get<TimeLine>(form, "reservationsTimeLine");
            Settings settings = Settings.Default;
            // Guards against both colours being empty, which would let the equality checks below
            // pass without any setting applied.
            Assert.NotEqual(Color.Empty, settings.CheckInReservationsTimeLineItemBackColor);
            Assert.Equal(settings.CheckInReservationsTimeLineItemBackColor, plan.FormatConditions["WithCheckIn"].FormatStyle.BackColor);
            Assert.Equal(settings.CheckOutReservationsTimeLineItemBackColor, plan.FormatConditions["WithCheckOut"].FormatStyle.BackColor);
            Assert.Equal(settings.ReservationsTimeLineItemBackColor, plan.ItemsFormatStyle.BackColor);
            Assert.Equal(settings.ReservationsTimeLineItemText, plan.TextMember);
        });

        [Fact]
        public void ReservationListsShowAllOrGroupedByRoomCategoryMonthOrAgencyUnderTheirCaption() => With(form =>
        {
            int year = DateTime.Today.Year;
            Stay(0, 0, new DateTime(year, 5, 10, 12, 0, 0), new DateTime(year, 5, 12, 11, 59, 59), "AgencyID", AgencyID);
            Stay(0, 1, new DateTime(year, 6, 10, 12, 0, 0), new DateTime(year, 6, 12, 11, 59, 59));
            Stay(1, 0, new DateTime(year, 6, 10, 12, 0, 0), new DateTime(year, 6, 12, 11, 59, 59), "AgencyID", AgencyID);
            Show(form, "reservationsNavigationPanel");
            var panel = Get<UIPanelGroup>(form, "reservationsPanel");
            var grid = Get<GridEX>(form, "reservationsGrid");
            // Each key gives a caption and a count of non-record rows. The stays are in rooms 101
            // and 102 of one category, in May and June, and two carry the agency. Grouping by
            // room, month or agency therefore gives 2 group rows, by category 1, and the flat list
            // 0.
            foreach (var (key, caption, groups) in new[] { ("ReservationsList", "Κρατήσεις", 0), ("ReservationsByRoomList", "Κρατήσεις ανά δωμάτιο", 2),
                ("ReservationsByRoomCategoryList", "Κρατήσεις ανά κατηγορία δωματίου", 1), ("ReservationsByMonthList", "Κρατήσεις ανά μήνα", 2),
                ("ReservationsByAgency", "Κρατήσεις ανά πρακτορείο", 2) })
            {
                Item(form, "reservationsExplorerBar", key);
                Assert.Equal(caption, panel.Text);
                Assert.True(grid.Visible);
                Assert.Equal(3, grid.RecordCount);
                Assert.Equal(groups, grid.GetRows().Count(r => r.RowType != RowType.Record));
            }
            Item(form, "reservationsExplorerBar", "ReservationsTimeLine");
            // The timeline item changes the caption and hides the grid.
            Assert.Equal(Resources.ReservationsTimeLineText, panel.Text);
            Assert.False(grid.Visible);
        });

        [Fact]
        public void GridToolsClearFiltersCollapseExpandExportSelectAllAndAskBeforeDeleting() => With(form =>
        {
            Stay(0, 0, Noon(0), Out(2));
            Stay(0, 1, Noon(3), Out(5));
            Stay(1, 0, Noon(0), Out(2));
            Show(form, "reservationsNavigationPanel");
            Item(form, "reservationsExplorerBar", "ReservationsByRoomList");
            var grid = Get<GridEX>(form, "reservationsGrid");
            // Typing the second customer's last name into the grid's filter box leaves one record.
            Member<TextBox>(grid, "filterBox").Text = "Ζήσης";
            Assert.Equal(1, grid.RecordCount);
            Click(form, "clearFiltersCommand");
            Assert.Equal(3, grid.RecordCount);
            Click(form, "collapseReservationsGridCommand");
            // Grouped by room, the 2 collapsed groups show 2 rows; expanded they show 2 headers
            // plus 3 records, 5.
            Assert.Equal(2, ShownRows(grid));
            Click(form, "expandReservationsGridCommand");
            Assert.Equal(5, ShownRows(grid));

            string file = Path.Combine(Path.GetTempPath(), "hoteldesk-" + Guid.NewGuid().ToString("N") + ".xls");
            // The save dialog is recognised by its type name and filled through its editable combo
            // box before Save is pressed.
            Dialog(() => Click(form, "exportToExcelCommand"), f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                (f.AcceptButton ?? All(f).OfType<Button>().First(b => b.Text.Contains("Save"))).PerformClick();
            });
            var sheet = new XmlDocument();
            sheet.Load(file);
            var ns = new XmlNamespaceManager(sheet.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            // 1 + 2 + 3 counts one further row, the 2 room groups and the 3 records in the
            // exported XML spreadsheet.
            Assert.Equal(1 + 2 + 3, sheet.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", ns).Count);
            Assert.Contains("Ζήσης Άρης", sheet.DocumentElement.InnerText);
            File.Delete(file);

            // The selection's row types are read before deleting, to check later that all 3
            // records were selected.
            Key(grid, Keys.Control | Keys.A);
            var selected = grid.SelectedItems.Select(i => i.GetRow().RowType).ToArray();
            TestHost.AnswerMessage(DialogResult.No);
            // Answering No keeps all three records.
            Key(grid, Keys.Delete);
            Assert.Equal(new[] { Resources.DeleteDataConfirmationMessage }, TestHost.Messages);
            Assert.Equal(3, grid.RecordCount);
            Assert.Equal(3, selected.Count(t => t == RowType.Record));
            // Confirmed, the deletion is saved at once and counted.
            TestHost.AnswerMessage(DialogResult.Yes);
            Key(grid, Keys.Delete);
            Assert.Equal(0, Count());
            // The status bar shows the count followed by the lower-cased records text.
            Assert.Equal("0 " + Resources.RecordsText.ToLower(), Get<LabelCommand>(form, "infoCommand").Text);
        });

        [Fact]
        public void RefreshDataShowsWhatTheDatabaseHoldsInTheListsAndThePlan() => With(form =>
        {
            TimeLine plan = Plan(form);
            // Rows written straight into the database stay out of the plan until Refresh Data
            // reloads; the subquery ties the reservation to the new room 204.
            Db("INSERT INTO Rooms (RoomNumber) VALUES (204)");
            Db(string.Format(CultureInfo.InvariantCulture, "INSERT INTO Reservations (RoomID, CustomerID, StartDate, EndDate, Subject) VALUES " +
                "((SELECT RoomID FROM Rooms WHERE RoomNumber=204), {0}, '{1:yyyy-MM-dd HH:mm:ss}', '{2:yyyy-MM-dd HH:mm:ss}', 'Νέα')", GuestID[0], Noon(0), Out(2)));
            Assert.Empty(plan.Items);
            Click(form, "refreshDataCommand");
            Assert.Equal("Νέα", plan.Items.Single().GetValue("Subject"));
            Assert.Contains("204", Rows(plan).Select(g => g.GroupCaption));
            Item(form, "reservationsExplorerBar", "ReservationsList");
            Assert.Equal(1, Get<GridEX>(form, "reservationsGrid").RecordCount);
        });

        [Fact]
        public void StatusBarCountsTheRecordsOfTheVisibleListAndShowsTheClock() => With(form =>
        {
            Stay(0, 0, Noon(0), Out(2));
            Stay(0, 1, Noon(3), Out(5));
            Stay(1, 0, Noon(0), Out(2));
            Show(form, "reservationsNavigationPanel");
            Item(form, "reservationsExplorerBar", "ReservationsList");
            var info = Get<LabelCommand>(form, "infoCommand");
            string records = " " + Resources.RecordsText.ToLower();
            Assert.Equal("3" + records, info.Text);
            Member<TextBox>(Get<GridEX>(form, "reservationsGrid"), "filterBox").Text = "Ζήσης";
            TestHost.DoEvents(200);
            Assert.Equal("1" + records, info.Text);
            Item(form, "reservationsExplorerBar", "ReservationsTimeLine");
            Assert.Equal("", info.Text);
            // The clock text is taken before and after a 1.2 s wait, so a minute change during the
            // test still matches one of them.
            string before = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            TestHost.DoEvents(1200);
            string after = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            Assert.Contains(Get<LabelCommand>(form, "clockCommand").Text, new[] { before, after });
        });
    }
}

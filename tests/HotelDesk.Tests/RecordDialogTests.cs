/*
 * Opens a main window per test and drives the record dialogs, closing the window in Dispose. Drive
 * and Save register a handler for the next form of a given type before a ribbon click, grid
 * double-click or dialog command opens it. The handler runs inside the dialog's own message loop,
 * fills boxes and presses SaveAndClose. Saved and Receipts reload the data set with
 * Data.GetAllData before reading, and TestHost collects the messages shown for the asserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HotelDesk.Properties;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Xunit;

namespace HotelDesk.Tests
{
    public class RecordDialogTests : IDisposable
    {
        /// <summary>
        /// Created anew with each test instance and closed in Dispose.
        /// </summary>
        readonly MainForm form = StartTests.OpenMainForm();

        public void Dispose() => form.Close();

        static T Get<T>(object owner, string field) => StartTests.Get<T>(owner, field);

        T Field<T>(string name) => Get<T>(form, name);

        static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Flattens menu items with their drop-down items, depth first, so a command nested in a
        /// menu can be found by caption.
        /// </summary>
        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Items(m.DropDownItems) : new ToolStripItem[0]));

        /// <summary>Clicks the command's button on the ribbon.</summary>
        void Click(string command)
        {
            // CommandBase keeps its toolbar buttons in a private items list; clicking the first
            // one runs the command.
            var items = (List<ToolStripItem>)typeof(CommandBase).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<CommandBase>(command));
            items[0].PerformClick();
        }

        /// <summary>Clicks the navigator's button of the page (0 Today … 5 Agencies).</summary>
        void Navigate(int page)
        {
            var navigator = Field<UIPanelGroup>("navigationPanel");
            // ButtonBounds is reached by reflection, and the click lands 5 pixels inside the
            // button's top-left corner.
            Rectangle button = (Rectangle)StartTests.Call(navigator, "ButtonBounds", page);
            StartTests.Call(navigator, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, button.X + 5, button.Y + 5, 0));
        }

        /// <summary>Clicks an item of an explorer bar.</summary>
        void Explore(string bar, string key)
        {
            ExplorerBarItem item = Field<ExplorerBar>(bar).Groups.SelectMany(g => g.Items).First(i => i.Key == key);
            // Bounds is non-public on ExplorerBarItem, so it is read by reflection.
            Rectangle r = (Rectangle)typeof(ExplorerBarItem).GetProperty("Bounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
            StartTests.Call(Field<ExplorerBar>(bar), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + 5, 0));
        }

        /// <summary>
        /// The GridEX holds one DataGridView somewhere among its controls; Single fails if there is
        /// none or more than one.
        /// </summary>
        DataGridView View(string grid) => All(Field<GridEX>(grid)).OfType<DataGridView>().Single();

        /// <summary>
        /// Matches with object.Equals, so the value must have the column's type: 101 as an int for
        /// RoomNumber, not "101".
        /// </summary>
        int Position(string grid, string column, object value) =>
            Field<GridEX>(grid).GetDataRows().First(r => Equals(((DataRowView)r.DataRow)[column], value)).Position;

        /// <summary>Selects the rows with these values, the first one current.</summary>
        void Select(string grid, string column, params object[] values)
        {
            DataGridView view = View(grid);
            // The first value's row is made current before any rows are marked selected, so the
            // current row is always the first value's.
            view.CurrentCell = view[0, Position(grid, column, values[0])];
            foreach (object value in values) view.Rows[Position(grid, column, value)].Selected = true;
            TestHost.DoEvents();
        }

        /// <summary>
        /// Double-clicks column 0 of the matched row, which opens that record's dialog.
        /// </summary>
        void DoubleClick(string grid, string column, object value) =>
            StartTests.Call(View(grid), "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, Position(grid, column, value), 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));

        /// <summary>Selects the row, clicks Delete and confirms.</summary>
        void Delete(string grid, string column, object value)
        {
            Select(grid, column, value);
            // The Yes answer is set up before the click, so the confirmation Delete asks for is
            // met.
            TestHost.AnswerMessage(DialogResult.Yes);
            Click("deleteCommand");
        }

        /// <summary>Clicks the command in the dialog's command bar.</summary>
        static void Press(Form dialog, string key)
        {
            // The dialog's first command bar is used; its command's caption is then matched
            // against the bar's items, nested menus included.
            UICommandBar bar = All(dialog).OfType<UICommandBar>().First();
            string text = bar.CommandManager.Commands[key].Text;
            Items(bar.Items).First(i => i.Text == text).PerformClick();
        }

        /// <summary>The next dialog of type T is filled and saved with its SaveAndClose; it is closed if it stays open.</summary>
        static void Save<T>(Action<T> fill) where T : Form => Drive<T>(f => { fill(f); Press(f, "SaveAndClose"); });

        static void Set(Form dialog, params string[] boxesAndTexts)
        {
            // Arguments alternate box name and text, so they must come in pairs.
            for (int i = 0; i < boxesAndTexts.Length; i += 2) Get<TextBox>(dialog, boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
        }

        /// <summary>
        /// The next dialog of type T is driven from its own message loop, so that the dialogs and messages it opens
        /// are answered too (a message nobody expects is closed, its text kept); then it is closed unless it closed itself.
        /// </summary>
        static void Drive<T>(Action<T> steps) where T : Form => TestHost.Answer(f =>
        {
            // Any other form is declined here.
            if (!(f is T)) return false;
            // BeginInvoke runs steps inside the dialog's modal loop; a dialog still visible
            // afterwards is closed so the call that opened it returns.
            f.BeginInvoke(new Action(() => { steps((T)f); if (f.Visible) f.Close(); }));
            return true;
        });

        /// <summary>The column's values of the table as saved, after a reload.</summary>
        static object[] Saved(DataTable table, string column)
        {
            // Values are read after a reload from the database and sorted by their text, so row
            // order does not matter.
            Data.GetAllData();
            return table.Rows.Cast<DataRow>().Select(r => r[column]).OrderBy(v => v.ToString()).ToArray();
        }

        static DataRow Add(DataTable table, params object[] values) => DataTests.Add(table, values);

        static int Reservation(object customerID)
        {
            // Each call adds its own category and a room numbered 101 plus the rooms already
            // present, so two calls make rooms 101 and 102.
            object category = Add(Data.DataSet.RoomCategories, "CategoryName", "Δίκλινο")["RoomCategoryID"];
            object room = Add(Data.DataSet.Rooms, "RoomNumber", 101 + Data.DataSet.Rooms.Rows.Count, "RoomCategoryID", category)["RoomID"];
            // The stay runs from noon yesterday to 11:59:59 tomorrow.
            DataRow reservation = Add(Data.DataSet.Reservations, "RoomID", room, "CustomerID", customerID,
                "StartDate", DateTime.Today.AddDays(-1).AddHours(12), "EndDate", DateTime.Today.AddDays(1).AddHours(12).AddSeconds(-1));
            Data.SaveAllData();
            return (int)reservation["ReservationID"];
        }

        [Fact]
        public void CustomersAreAddedEditedAndDeletedAndDuplicateNamesOrCodesAreRefused()
        {
            Navigate(1);
            // The first customer is saved with code C1. The second has the same names and no code
            // and is refused as existing. The third reuses C1 and is refused for its code.
            Save<CustomerForm>(f => Set(f, "customIDTextBox", "C1", "lastNameTextBox", "Παπάς", "firstNameTextBox", "Γιώργος"));
            Click("newCustomerCommand");
            Save<CustomerForm>(f => Set(f, "lastNameTextBox", "Παπάς", "firstNameTextBox", "Γιώργος"));
            Click("newCustomerCommand");
            Save<CustomerForm>(f => Set(f, "customIDTextBox", "C1", "lastNameTextBox", "Άλλος", "firstNameTextBox", "Νίκος"));
            Click("newCustomerCommand");
            Assert.Equal(new[] { Resources.CustomerExistsMessage, Resources.CustomerCustomIDExistsMessage }, TestHost.Messages);
            Assert.Equal(new object[] { "Παπάς" }, Saved(Data.DataSet.Customers, "LastName"));

            // The handler is registered first; the double-click then opens the saved customer for
            // editing.
            Save<CustomerForm>(f => Set(f, "emailTextBox", "g@x"));
            DoubleClick("customersGrid", "LastName", "Παπάς");
            Assert.Equal(new object[] { "g@x" }, Saved(Data.DataSet.Customers, "Email"));

            Delete("customersGrid", "LastName", "Παπάς");
            Assert.Empty(Saved(Data.DataSet.Customers, "LastName"));
        }

        [Fact]
        public void ACustomerShownFromAReservationIsReadOnlyAndNothingIsSaved()
        {
            DataRow customer = Add(Data.DataSet.Customers, "LastName", "Παπάς", "FirstName", "Γιώργος");
            Reservation(customer["CustomerID"]);
            Navigate(3);
            Explore("reservationsExplorerBar", "ReservationsList");
            bool? allowSave = null;
            Drive<ReservationForm>(r =>
            {
                // The customer dialog opens from inside the reservation dialog, so its handler is
                // registered in that dialog's loop before the button is pressed.
                Save<CustomerForm>(f => { allowSave = f.AllowSave; Set(f, "lastNameTextBox", "Άλλος"); });
                Get<Button>(r, "editCustomerBtn").PerformClick();
            });
            DoubleClick("reservationsGrid", "CustomerID", customer["CustomerID"]);
            // AllowSave false and the unchanged last name show that the edit was not stored.
            Assert.False(allowSave);
            Assert.Equal(new object[] { "Παπάς" }, Saved(Data.DataSet.Customers, "LastName"));
            // The read-only helper disables radio buttons too.
            var radio = new RadioButton();
            Globals.Application.MakeControlReadOnly(new Panel { Controls = { radio } });
            Assert.False(radio.Enabled);
        }

        [Fact]
        public void EmailGoesToTheSelectedCustomersOrToTheCustomersOfTheReservationsSelectedInTheListOrPlan()
        {
            // Three customers, the third with an empty e-mail.
            DataRow[] customers = new[] { "a@x", "b@y", "" }.Select((e, i) => Add(Data.DataSet.Customers, "LastName", "Πελάτης" + i, "Email", e)).ToArray();
            Data.SaveAllData();
            object[] ids = customers.Select(c => c["CustomerID"]).ToArray();
            int first = Reservation(ids[0]), second = Reservation(ids[1]);
            // The Bcc setting is shared by every test, so it is switched off here and restored in
            // finally.
            bool bcc = Settings.Default.UseBccOnEmails;
            Settings.Default.UseBccOnEmails = false;
            try
            {
                Navigate(1);
                Select("customersGrid", "LastName", "Πελάτης0", "Πελάτης1");
                // With Bcc off, the selected customers' addresses follow mailto: joined by a
                // semicolon.
                Assert.Equal("mailto:a@x;b@y", Mail());
                Select("customersGrid", "LastName", "Πελάτης2");
                // The customer without an address gives the no-emails message and no mail program
                // runs, so Mail waits 1 s and returns null.
                Assert.Null(Mail(1000));
                Assert.Equal(new[] { Resources.NoEmailsFoundMessage }, TestHost.Messages);

                Navigate(3);
                Explore("reservationsExplorerBar", "ReservationsList");
                Select("reservationsGrid", "ReservationID", second);
                Assert.Equal("mailto:b@y", Mail());
                Explore("reservationsExplorerBar", "ReservationsTimeLine");
                TimeLine plan = Field<TimeLine>("reservationsTimeLine");
                // Selecting the plan's item for the first reservation sends to that reservation's
                // customer.
                plan.GetItem(Data.DataSet.Reservations.Rows.Find(first)).Selected = true;
                Assert.Equal("mailto:a@x", Mail());
            }
            finally
            {
                Settings.Default.UseBccOnEmails = bcc;
            }
        }

        /// <summary>Clicks Send e-mail; returns the URI the mail program got, or null.</summary>
        string Mail(int wait = 5000)
        {
            // The stub folder goes first on PATH, once per process, so the mail program the
            // command starts is taken from stubs/bin.
            string stubs = TestHost.SourceFolder + "/stubs/bin", path = Environment.GetEnvironmentVariable("PATH");
            if (!path.StartsWith(stubs + ":")) Environment.SetEnvironmentVariable("PATH", stubs + ":" + path);
            string log = Path.Combine(Path.GetTempPath(), "hoteldesk-mail-" + Guid.NewGuid() + ".txt");
            // A fresh log path per call is handed to the stub, and the URI is read back from that
            // file.
            Environment.SetEnvironmentVariable("HOTELDESK_MAIL_LOG", log);
            Click("sendEmailCommand");
            // Polls every 100 ms until the log appears or wait ms pass; one more pump follows
            // before reading.
            for (int waited = 0; waited < wait && !File.Exists(log); waited += 100) TestHost.DoEvents(100);
            TestHost.DoEvents(100);
            return File.Exists(log) ? File.ReadAllText(log).Trim() : null;
        }

        [Fact]
        public void RoomsAndCategoriesShowInThreeViewsAndAreAddedEditedAndDeletedWithDuplicatesRefused()
        {
            Navigate(2);
            // Two rounds: the first adds the category and room 101, and the second tries both
            // again and gets one refusal each.
            for (int i = 0; i < 2; i++)
            {
                Save<RoomCategoryForm>(f => Set(f, "categoryNameTextBox", "Δίκλινο"));
                Click("newRoomCategoryCommand");
                Save<RoomForm>(f => { Set(f, "roomNumberTextBox", "101"); Get<UIComboBox>(f, "roomCategoryCmbBox").SelectedIndex = 0; });
                Click("newRoomCommand");
            }
            Assert.Equal(new[] { Resources.RoomCategoryExistsMessage, Resources.RoomExistsMessage }, TestHost.Messages);
            // The saved room points at the one saved category.
            Assert.Equal(Saved(Data.DataSet.RoomCategories, "RoomCategoryID"), Saved(Data.DataSet.Rooms, "RoomCategoryID"));

            GridEX grid = Field<GridEX>("roomsGrid");
            Explore("roomsExplorerBar", "RoomsByRoomCategory");
            // Grouped by category, the grid holds one group header and one room record.
            Assert.Equal(new object[] { RowType.GroupHeader, RowType.Record }, grid.GetRows().Concat(grid.GetDataRows()).Select(r => (object)r.RowType));
            Assert.Equal(Resources.RoomsByRoomCategoryText, Field<Control>("roomsPanel").Text);
            Explore("roomsExplorerBar", "RoomCategories");
            Assert.Equal("RoomCategories", grid.RootTable.Key);
            Save<RoomCategoryForm>(f => Set(f, "categoryNameTextBox", "Τρίκλινο"));
            DoubleClick("roomsGrid", "CategoryName", "Δίκλινο");
            Explore("roomsExplorerBar", "Rooms");
            Assert.Equal("Rooms", grid.RootTable.Key);
            Save<RoomForm>(f => Set(f, "roomNumberTextBox", "102"));
            DoubleClick("roomsGrid", "RoomNumber", 101);
            // The category was renamed and the room renumbered from 101 to 102.
            Assert.Equal(new object[] { "Τρίκλινο" }, Saved(Data.DataSet.RoomCategories, "CategoryName"));
            Assert.Equal(new object[] { 102 }, Saved(Data.DataSet.Rooms, "RoomNumber"));

            Delete("roomsGrid", "RoomNumber", 102);
            Assert.Empty(Saved(Data.DataSet.Rooms, "RoomNumber"));
            Explore("roomsExplorerBar", "RoomCategories");
            Delete("roomsGrid", "CategoryName", "Τρίκλινο");
            Assert.Empty(Saved(Data.DataSet.RoomCategories, "CategoryName"));
        }

        [Fact]
        public void ExpensesAreAddedEditedAndDeletedAndADuplicateDocumentNumberIsRefused()
        {
            Navigate(4);
            Explore("accountingExplorerBar", "ExpensesList");
            for (int i = 0; i < 2; i++)
            {
                // Two rounds with document number Τ-1; the second is refused, so only one amount
                // of 50 is stored.
                Save<ExpenseForm>(f => { Set(f, "documentNoTextBox", "Τ-1", "supplierTextBox", "ΔΕΗ"); Get<NumericEditBox>(f, "amountNumericEditBox").Value = 50m; });
                Click("newExpenseCommand");
            }
            Assert.Equal(new[] { Resources.ExpenseDocumentNoExistsMessage }, TestHost.Messages);
            Assert.Equal(new object[] { 50m }, Saved(Data.DataSet.Expenses, "Amount"));

            Save<ExpenseForm>(f => Set(f, "supplierTextBox", "ΟΤΕ"));
            DoubleClick("expensesGrid", "DocumentNo", "Τ-1");
            Assert.Equal(new object[] { "ΟΤΕ" }, Saved(Data.DataSet.Expenses, "Supplier"));
            Delete("expensesGrid", "DocumentNo", "Τ-1");
            Assert.Empty(Saved(Data.DataSet.Expenses, "Supplier"));
        }

        [Fact]
        public void ReceiptsAreNumberedAfterTheHighestOfTheirTypeEditedDeletedAndTiedToAReservation()
        {
            int reservation = Reservation(Add(Data.DataSet.Customers, "LastName", "Παπάς")["CustomerID"]);
            Navigate(4);
            Explore("accountingExplorerBar", "ReceiptsList");
            Action<string> newReceipt = name =>
            {
                // Type 3 receipts are numbered from the highest number of that type plus one.
                Save<ReceiptForm>(f => { Get<UIComboBox>(f, "receiptTypeCmbBox").SelectedValue = 3; Set(f, "lastNameTextBox", name); });
                Click("newReceiptCommand");
            };
            foreach (string name in new[] { "Α", "Β", "Γ" }) newReceipt(name);
            Navigate(3);
            Explore("reservationsExplorerBar", "ReservationsList");
            Drive<ReservationForm>(r =>
            {
                // The type 2 receipt made from the reservation dialog is the first of its type and
                // is tied to that reservation.
                Save<ReceiptForm>(f => Get<UIComboBox>(f, "receiptTypeCmbBox").SelectedValue = 2);
                Press(r, "NewReceipt");
            });
            DoubleClick("reservationsGrid", "ReservationID", reservation);
            // Each entry reads type, number, last name, reservation: Α, Β and Γ get 1, 2 and 3 of
            // type 3, and the type 2 receipt gets 1 with no last name.
            Assert.Equal(new[] { "3 1 Α ", "3 2 Β ", "3 3 Γ ", "2 1  " + reservation }, Receipts());

            Navigate(4);
            // Β is renamed Δ and Α deleted; Ε then gets 4, one above the highest type 3 number, 3,
            // though number 1 is free.
            Save<ReceiptForm>(f => Set(f, "lastNameTextBox", "Δ"));
            DoubleClick("receiptsGrid", "LastName", "Β");
            Delete("receiptsGrid", "LastName", "Α");
            newReceipt("Ε");
            Assert.Equal(new[] { "3 2 Δ ", "3 3 Γ ", "2 1  " + reservation, "3 4 Ε " }, Receipts());

            // A number is checked within the chosen type: type 3's number 3 leaves it free in type 2,
            // and the receipt cannot then move to type 3, which holds it.
            TestHost.Messages.Clear();
            // The type 2 receipt takes number 3, free in type 2; moving it to type 3 then meets
            // Γ's number 3 and is refused.
            Save<ReceiptForm>(f => Set(f, "serialNumberTextBox", "3"));
            DoubleClick("receiptsGrid", "ReservationID", reservation);
            Save<ReceiptForm>(f => { Get<UIComboBox>(f, "receiptTypeCmbBox").SelectedValue = 3; Set(f, "lastNameTextBox", "Ζ"); });
            DoubleClick("receiptsGrid", "ReservationID", reservation);
            Assert.Equal(new[] { Resources.ReceiptSerialNumberExistsMessage }, TestHost.Messages);
            // The refused change leaves the receipt as type 2, number 3, with an empty last name.
            Assert.Equal("2 3  " + reservation, Receipts()[2]);
        }

        static string[] Receipts()
        {
            Data.GetAllData();
            // Ordered by ReceiptID, which follows the order the receipts were added.
            return Data.DataSet.Receipts.Rows.Cast<DataRow>().OrderBy(r => r["ReceiptID"])
                .Select(r => r["ReceiptTypeID"] + " " + r["SerialNumber"] + " " + r["LastName"] + " " + r["ReservationID"]).ToArray();
        }

        [Fact]
        public void AgenciesAreAddedEditedAndDeletedAndDuplicateNamesOrCodesAreRefused()
        {
            Navigate(5);
            // The first agency is saved with code A1. The second repeats its name without a code,
            // and the third reuses A1; both are refused.
            Save<AgencyForm>(f => Set(f, "customIDTextBox", "A1", "agencyNameTextBox", "Ταξίδια"));
            Click("newAgencyCommand");
            Save<AgencyForm>(f => Set(f, "agencyNameTextBox", "Ταξίδια"));
            Click("newAgencyCommand");
            Save<AgencyForm>(f => Set(f, "customIDTextBox", "A1", "agencyNameTextBox", "Άλλο"));
            Click("newAgencyCommand");
            Assert.Equal(new[] { Resources.AgencyExistsMessage, Resources.AgencyCustomIDExistsMessage }, TestHost.Messages);
            Assert.Equal(new object[] { "Ταξίδια" }, Saved(Data.DataSet.Agencies, "AgencyName"));

            // Editing sets the contact person and a commission of 10 on the saved agency.
            Save<AgencyForm>(f => { Set(f, "contactPersonTextBox", "Μαρία"); Get<NumericEditBox>(f, "commissionNumericEditBox").Value = 10m; });
            DoubleClick("agenciesGrid", "AgencyName", "Ταξίδια");
            Assert.Equal(new object[] { "Μαρία" }, Saved(Data.DataSet.Agencies, "ContactPerson"));
            Assert.Equal(new object[] { 10m }, Saved(Data.DataSet.Agencies, "Commission"));
            Delete("agenciesGrid", "AgencyName", "Ταξίδια");
            Assert.Empty(Saved(Data.DataSet.Agencies, "AgencyName"));
        }

        [Fact]
        public void AnEmptyRequiredFieldIsRefusedAndFlaggedOnItsErrorProvider()
        {
            var errors = new[]
            {
                Refused<CustomerForm>("newCustomerCommand", "firstNameTextBox", f => Set(f, "lastNameTextBox", "Παπάς")),
                Refused<RoomCategoryForm>("newRoomCategoryCommand", "categoryNameTextBox"),
                Refused<RoomForm>("newRoomCommand", "roomNumberTextBox"),
                Refused<ExpenseForm>("newExpenseCommand", "documentNoTextBox"),
                Refused<ReceiptForm>("newReceiptCommand", "receiptTypeCmbBox"),
                Refused<AgencyForm>("newAgencyCommand", "agencyNameTextBox"),
            };
            Assert.All(errors, e => Assert.Equal(Resources.FieldRequiredMessage, e));
            // Each of the six refused saves shows the validation message once.
            Assert.Equal(Enumerable.Repeat(Resources.InputDataValidationErrorMessage, 6), TestHost.Messages);
            Data.GetAllData();
            // No table gained a row from the refused saves.
            Assert.Empty(new DataTable[] { Data.DataSet.Customers, Data.DataSet.RoomCategories, Data.DataSet.Rooms, Data.DataSet.Expenses,
                Data.DataSet.Receipts, Data.DataSet.Agencies }.SelectMany(t => t.Rows.Cast<DataRow>()));
        }

        /// <summary>Saves a new record with the required field left empty; returns the field's error and that of the customer's filled last name.</summary>
        string Refused<T>(string command, string field, Action<T> fill = null) where T : Form
        {
            string error = null;
            Drive<T>(f =>
            {
                fill?.Invoke(f);
                Press(f, "SaveAndClose");
                var provider = Get<ErrorProvider>(f, "errorProvider");
                // For CustomerForm the filled last name's error is appended; it must be empty for
                // the total to equal the required-field message.
                error = provider.GetError(Get<Control>(f, field)) + (f is CustomerForm ? provider.GetError(Get<Control>(f, "lastNameTextBox")) : "");
            });
            // The handler is registered before the click that opens the dialog, so the returned
            // error is already set.
            Click(command);
            return error;
        }
    }
}

/*
 * Runs the program's data layer against new databases. Rows are added to the shared data set with
 * Add, saved with Data.SaveAllData or a save for one table, reloaded with Data.GetAllData, and
 * checked through the layer's existence, overlap and serial-number queries. Each test starts with
 * TestHost.NewDatabase, directly or through TwoRooms. Settings and the database folder that a test
 * changes are put back in finally blocks.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace HotelDesk.Tests
{
    public class DataTests
    {
        static HotelDeskDataSet Set => Data.DataSet;

        /// <summary>
        /// Arguments are read as name, value, name, value; an odd count throws
        /// IndexOutOfRangeException on the last name. The row only joins the table, so it stays
        /// Added until a save.
        /// </summary>
        internal static DataRow Add(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2) row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Invariant culture, so "2024-05-01 12:00:00" parses the same on any machine.
        /// </summary>
        static DateTime D(string date) => DateTime.Parse(date, CultureInfo.InvariantCulture);

        static DataRow Stay(object roomID, string start, string end) =>
            Add(Set.Reservations, "RoomID", roomID, "StartDate", D(start), "EndDate", D(end));

        /// <summary>
        /// True when the room is free for the span; 0 stands for a new stay, while passing a stay's
        /// own ID leaves that stay out of the check, as the tests below show.
        /// </summary>
        static bool Free(int reservationID, string start, string end, object roomID) =>
            Data.Reservations.IsReservationUniqueOnTimeAndRoom(reservationID, D(start), D(end), (int)roomID);

        /// <summary>A new database with two saved rooms; returns their IDs.</summary>
        static object[] TwoRooms()
        {
            // The rooms are saved so that the returned IDs are the keys stored in the database.
            TestHost.NewDatabase();
            DataRow[] rooms = { Add(Set.Rooms, "RoomNumber", 101), Add(Set.Rooms, "RoomNumber", 102) };
            Data.SaveAllData();
            return rooms.Select(r => r["RoomID"]).ToArray();
        }

        [Fact]
        public void OverlappingUnsavedStayInTheSameRoomIsRefusedButOtherRoomsBackToBackStaysAndItselfAreNot()
        {
            object[] room = TwoRooms();
            // Stays run from 12:00 on arrival to 11:59:59 on departure, so a stay ending 4 May
            // 11:59:59 and one starting 4 May 12:00 do not overlap.
            int id = (int)Stay(room[0], "2024-05-01 12:00:00", "2024-05-04 11:59:59")["ReservationID"];
            // Five clashes in the same room: starting inside, ending inside, lying inside, the
            // same span, and sharing only the first day.
            Assert.False(Free(0, "2024-05-02 12:00:00", "2024-05-06 11:59:59", room[0]));
            Assert.False(Free(0, "2024-04-28 12:00:00", "2024-05-02 11:59:59", room[0]));
            Assert.False(Free(0, "2024-05-02 12:00:00", "2024-05-03 11:59:59", room[0]));
            Assert.False(Free(0, "2024-05-01 12:00:00", "2024-05-04 11:59:59", room[0]));
            Assert.False(Free(0, "2024-05-01 12:00:00", "2024-05-02 11:59:59", room[0]));
            Assert.True(Free(0, "2024-05-02 12:00:00", "2024-05-06 11:59:59", room[1]));
            Assert.True(Free(0, "2024-05-04 12:00:00", "2024-05-06 11:59:59", room[0]));
            Assert.True(Free(0, "2024-04-29 12:00:00", "2024-05-01 11:59:59", room[0]));
            // Passing this stay's own ID leaves it out, so it may be moved onto dates it already
            // holds.
            Assert.True(Free(id, "2024-05-02 12:00:00", "2024-05-06 11:59:59", room[0]));
        }

        [Fact]
        public void SavedStayBlocksTheSameDatesInItsRoomAfterAReloadButNotBackToBackStaysOrItself()
        {
            object[] room = TwoRooms();
            DataRow may = Stay(room[0], "2024-05-01 12:00:00", "2024-05-04 11:59:59");
            // A stay from midnight on 1 June to midnight on 3 June, saved with the May stay.
            Stay(room[0], "2024-06-01 00:00:00", "2024-06-03 00:00:00");
            Data.SaveAllData();
            int id = (int)may["ReservationID"];
            // A stay stored at midnight leaves its room free from that instant, in the database too.
            Assert.True(Free(0, "2024-06-03 00:00:00", "2024-06-05 00:00:00", room[0]));
            // Likewise a stay ending exactly at 00:00 on 1 June does not clash with this one.
            Assert.True(Free(0, "2024-05-30 00:00:00", "2024-06-01 00:00:00", room[0]));
            // After the reload, the same checks are repeated on the rows read back from the
            // database.
            Data.GetAllData();
            Assert.False(Free(0, "2024-05-01 12:00:00", "2024-05-04 11:59:59", room[0]));
            Assert.True(Free(0, "2024-05-01 12:00:00", "2024-05-04 11:59:59", room[1]));
            Assert.True(Free(0, "2024-05-04 12:00:00", "2024-05-06 11:59:59", room[0]));
            Assert.True(Free(0, "2024-04-29 12:00:00", "2024-05-01 11:59:59", room[0]));
            Assert.True(Free(id, "2024-05-01 12:00:00", "2024-05-04 11:59:59", room[0]));
        }

        [Fact]
        public void ReducedDataLoadsReservationsExpensesAndTheirReceiptsFromTheStartYearOnly()
        {
            object[] room = TwoRooms();
            // This stay starts in 2023 but ends in 2024 and is still left out, so the start date
            // is what decides.
            DataRow old = Stay(room[0], "2023-12-30 12:00:00", "2024-01-02 11:59:59");
            DataRow kept = Stay(room[0], "2024-01-02 12:00:00", "2024-01-04 11:59:59");
            // The two expenses lie one second apart on either side of New Year; only the one at
            // 2024-01-01 00:00:00 is loaded.
            Add(Set.Expenses, "ExpenseDate", D("2023-12-31 23:59:59"), "DocumentNo", "old");
            Add(Set.Expenses, "ExpenseDate", D("2024-01-01 00:00:00"), "DocumentNo", "new");
            // Each receipt follows its reservation: only the receipt of the kept stay is loaded.
            Add(Set.Receipts, "ReceiptTypeID", 1, "ReservationID", old["ReservationID"]);
            Add(Set.Receipts, "ReceiptTypeID", 1, "ReservationID", kept["ReservationID"]);
            Data.SaveAllData();
            object[] keptID = { kept["ReservationID"] };
            var settings = Properties.Settings.Default;
            // The old values are kept so the finally block can put them back for later tests.
            bool enabled = settings.ReducedDataEnabled;
            int year = settings.ReducedDataStartYear;
            try
            {
                settings.ReducedDataEnabled = true;
                settings.ReducedDataStartYear = 2024;
                Data.GetAllData();
                Assert.Equal(keptID, Set.Reservations.Select(r => r["ReservationID"]));
                Assert.Equal(new[] { "new" }, Set.Expenses.Select(e => e["DocumentNo"]));
                Assert.Equal(keptID, Set.Receipts.Select(r => r["ReservationID"]));
                // Rooms are loaded in full whatever the start year.
                Assert.Equal(2, Set.Rooms.Count);
                // The older stay is not loaded but still holds its room.
                Assert.False(Free(0, "2024-01-01 12:00:00", "2024-01-02 11:59:59", room[0]));
            }
            finally
            {
                settings.ReducedDataEnabled = enabled;
                settings.ReducedDataStartYear = year;
            }
        }

        [Fact]
        public void SaveAllDataGivesANewCustomerAndItsNewReservationRealKeysInOneSave()
        {
            TestHost.NewDatabase();
            DataRow customer = Add(Set.Customers, "LastName", "Παπαδόπουλος", "FirstName", "Γιώργος");
            // The stay points at the customer's key before either row has been saved.
            DataRow stay = Add(Set.Reservations, "CustomerID", customer["CustomerID"], "StartDate", D("2024-05-01 12:00:00"), "EndDate", D("2024-05-03 11:59:59"));
            // A save that fails (the database file is away) keeps the rows for the next save.
            string file = Data.DatabaseFilePath + Properties.Resources.DatabaseFileName;
            // With the file moved away the save throws, and the rows must still be Added
            // afterwards.
            File.Move(file, file + ".away");
            Assert.ThrowsAny<Exception>(() => Data.SaveAllData());
            File.Move(file + ".away", file);
            Assert.Equal(DataRowState.Added, stay.RowState);
            Data.SaveAllData();
            int customerID = (int)customer["CustomerID"];
            Assert.True(customerID > 0);
            Assert.True((int)stay["ReservationID"] > 0);
            // After the save the stay holds the customer's stored key, so the link survives the
            // key change.
            Assert.Equal(customerID, stay["CustomerID"]);
            Assert.Equal(DataRowState.Unchanged, stay.RowState);
            Data.GetAllData();
            Assert.Equal(customerID, Set.Reservations.Single()["CustomerID"]);
            // The full name is built as last name then first name.
            Assert.Equal("Παπαδόπουλος Γιώργος", Set.Reservations.Single()["CustomerFullName"]);
        }

        [Fact]
        public void SaveCustomersAndSaveRoomsSaveOnlyTheirOwnTable()
        {
            TestHost.NewDatabase();
            DataRow customer = Add(Set.Customers, "LastName", "Νικολάου", "FirstName", "Ελένη");
            DataRow expense = Add(Set.Expenses, "ExpenseDate", D("2024-05-01"), "DocumentNo", "Τ-1");
            // Only customers are saved; the expense keeps its Added state.
            Data.SaveCustomers();
            Assert.True((int)customer["CustomerID"] > 0);
            Assert.Equal(DataRowState.Unchanged, customer.RowState);
            Assert.Equal(DataRowState.Added, expense.RowState);
            DataRow room = Add(Set.Rooms, "RoomNumber", 101);
            Data.SaveRooms();
            Assert.Equal(DataRowState.Unchanged, room.RowState);
            Assert.Equal(DataRowState.Added, expense.RowState);
            Assert.True(Data.Customers.CheckCustomerExistence("Νικολάου", "Ελένη"));
            // False although the expense is in the data set, because it was never saved.
            Assert.False(Data.Expenses.CheckExpenseDocumentNoExistence("Τ-1"));
        }

        [Fact]
        public void DuplicateChecksFindTakenValuesAndPassFreeOnes()
        {
            TestHost.NewDatabase();
            Add(Set.Customers, "LastName", "Γεωργίου", "FirstName", "Μαρία", "CustomID", "Π-1");
            Add(Set.RoomCategories, "CategoryName", "Δίκλινο");
            Add(Set.Rooms, "RoomNumber", 101);
            Add(Set.Expenses, "ExpenseDate", D("2024-05-01"), "DocumentNo", "Τ-1");
            Add(Set.Agencies, "AgencyName", "Ήλιος Travel", "CustomID", "Τ-9");
            Add(Set.Receipts, "ReceiptTypeID", 2, "SerialNumber", 7);
            Data.SaveAllData();
            Assert.True(Data.Customers.CheckCustomerExistence("Γεωργίου", "Μαρία"));
            Assert.False(Data.Customers.CheckCustomerExistence("Γεωργίου", "Άννα"));
            Assert.True(Data.Customers.CheckCustomerCustomIDExistence("Π-1"));
            // Custom IDs are checked per table: "Τ-9" belongs to an agency, so no customer has it.
            Assert.False(Data.Customers.CheckCustomerCustomIDExistence("Τ-9"));
            Assert.True(Data.RoomCategories.CheckRoomCategoryExistence("Δίκλινο"));
            Assert.False(Data.RoomCategories.CheckRoomCategoryExistence("Μονόκλινο"));
            Assert.True(Data.Rooms.CheckRoomExistence(101));
            Assert.False(Data.Rooms.CheckRoomExistence(102));
            Assert.True(Data.Expenses.CheckExpenseDocumentNoExistence("Τ-1"));
            Assert.False(Data.Expenses.CheckExpenseDocumentNoExistence("Τ-2"));
            Assert.True(Data.Agencies.CheckAgencyExistence("Ήλιος Travel"));
            Assert.False(Data.Agencies.CheckAgencyExistence("Άλλο Travel"));
            Assert.True(Data.Agencies.CheckAgencyCustomIDExistence("Τ-9"));
            Assert.False(Data.Agencies.CheckAgencyCustomIDExistence("Π-1"));
            // Arguments are the serial number, then the receipt type: serial 7 exists for type 2
            // only.
            Assert.True(Data.Receipts.CheckReceiptSerialNumberExistence(7, 2));
            Assert.False(Data.Receipts.CheckReceiptSerialNumberExistence(8, 2));
        }

        /// <summary>Runs the action in a transaction on the program's connection, as receipt numbering does.</summary>
        static void InTransaction<T>(Func<T> begin, Action<T> action)
        {
            // The transaction is begun only after Open, since begin is called inside the try; the
            // connection is closed even when the action throws.
            Data.Connection.Open();
            try
            {
                action(begin());
            }
            finally
            {
                Data.Connection.Close();
            }
        }

        [Fact]
        public void ReceiptSerialNumbersRunPerTypeAndANumberingTransactionKeepsOnlyWhatItCommits()
        {
            TestHost.NewDatabase();
            // Type 1 gets serials 3, 12 and 7, type 2 gets 20, and the fresh type 1 receipt gets
            // none, so the maxima are 12, 20 and 0 for the unused type 3.
            foreach (int serial in new[] { 3, 12, 7 }) Add(Set.Receipts, "ReceiptTypeID", 1, "SerialNumber", serial);
            Add(Set.Receipts, "ReceiptTypeID", 2, "SerialNumber", 20);
            DataRow fresh = Add(Set.Receipts, "ReceiptTypeID", 1);
            Data.SaveAllData();
            int id = (int)fresh["ReceiptID"];
            Assert.Equal(12, Data.Receipts.GetMaxSerialNumber(1));
            Assert.Equal(20, Data.Receipts.GetMaxSerialNumber(2));
            Assert.Equal(0, Data.Receipts.GetMaxSerialNumber(3));
            InTransaction(Data.Connection.BeginTransaction, t =>
            {
                // The next number is 12 + 1 = 13, read and written in the same transaction; the
                // update reports one row changed.
                Assert.Equal(1, Data.Receipts.UpdateSerialNumber(id, Data.Receipts.GetMaxSerialNumber(1, t) + 1, t));
                t.Commit();
            });
            Assert.Equal(13, Data.Receipts.GetMaxSerialNumber(1));
            InTransaction(Data.Connection.BeginTransaction, t =>
            {
                // Inside the transaction 14 is seen as the maximum, but after the rollback the
                // committed 13 is back.
                Data.Receipts.UpdateSerialNumber(id, 14, t);
                Assert.Equal(14, Data.Receipts.GetMaxSerialNumber(1, t));
                t.Rollback();
            });
            Assert.Equal(13, Data.Receipts.GetMaxSerialNumber(1));
            // An ID with no receipt changes no rows, so 0 comes back.
            Assert.Equal(0, Data.Receipts.UpdateSerialNumber(id + 100, 1));
        }

        [Fact]
        public void ChangingTheDatabaseFolderReadsAndSavesTheOtherFile()
        {
            // Two databases are created; the folder of the first is kept so the test can switch
            // between them.
            TestHost.NewDatabase();
            string first = Data.DatabaseFilePath;
            TestHost.NewDatabase();
            string second = Data.DatabaseFilePath;
            Data.DatabaseFilePath = first;
            Data.GetAllData();
            Add(Set.Customers, "LastName", "Πρώτη");
            // Receipt type 1 is renamed in the first file only.
            Set.ReceiptTypes.Rows.Find(1)["ReceiptTypeName"] = "Απόδειξη Α";
            Data.SaveAllData();
            Data.DatabaseFilePath = second;
            Data.GetAllData();
            Assert.Empty(Set.Customers);
            // The second file still has its own name for type 1, so nothing was saved to the wrong
            // file.
            Assert.Equal("Απόδειξη Παροχής Υπηρεσιών", Set.ReceiptTypes.Rows.Find(1)["ReceiptTypeName"]);
            Add(Set.Customers, "LastName", "Δεύτερη");
            Set.ReceiptTypes.Rows.Find(2)["ReceiptTypeName"] = "Απόδειξη Β";
            Data.SaveAllData();
            Data.DatabaseFilePath = first;
            Data.GetAllData();
            Assert.Equal(new[] { "Πρώτη" }, Set.Customers.Select(c => c["LastName"]));
            // The first file keeps its renamed type 1, and type 2 keeps its name there, since it
            // was renamed only in the second file.
            Assert.Equal(new[] { "Απόδειξη Α", "Απόδειξη Είσπραξης" }, Set.ReceiptTypes.Select(t => t["ReceiptTypeName"]).Take(2));
        }

        [Fact]
        public void HandledErrorsAreAppendedToTheProductsErrorLogNextToTheProgram()
        {
            TestHost.NewDatabase();
            // The log lies in the program's base folder.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HotelDeskExceptions.txt");
            string before = File.Exists(log) ? File.ReadAllText(log) : "";
            string marker = "t1 " + Guid.NewGuid();
            ExceptionHandler.RecordException(new InvalidOperationException(marker));
            string after = File.ReadAllText(log);
            // The earlier contents must remain the prefix, so each error is appended, not
            // overwritten.
            Assert.StartsWith(before, after);
            Assert.Contains("ERROR: " + marker, after);
            string folder = Data.DatabaseFilePath;
            Data.DatabaseFilePath = Path.Combine(Path.GetTempPath(), "hoteldesk-missing-" + Guid.NewGuid()) + "/";
            try
            {
                Assert.ThrowsAny<Exception>(() => Data.Receipts.GetMaxSerialNumber(1));
            }
            finally
            {
                Data.DatabaseFilePath = folder;
            }
            string last = File.ReadAllText(log);
            Assert.StartsWith(after, last);
            // Only the part added by the failing query is searched for the error entry.
            Assert.Contains("ErrorID: ", last.Substring(after.Length));
        }
    }
}

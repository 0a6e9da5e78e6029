/*
 * Builds the program's DataSet in code. Each table class adds its integer key and its stored
 * columns, registers computed columns without expressions, and creates its own typed row class.
 * The constructor then adds the relations, and only afterwards gives the computed columns their
 * expressions, because an expression that reads Parent(relation) needs that relation to exist. The
 * table adapters read StoredColumns to choose the columns sent to and read from the database, so
 * computed columns stay out of every SQL statement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace HotelDesk
{
    /// <summary>
    /// The program's typed DataSet: the 9 tables of the database, their relations and the computed columns
    /// the grids, timeline and reports read. Keys are auto-increment (-1, -2, … until saved) and relations
    /// cascade key changes, so a saved parent's real key reaches its unsaved children.
    /// </summary>
    public partial class HotelDeskDataSet : DataSet
    {
        public HotelDeskDataSet()
        {
            DataSetName = "HotelDeskDataSet";
            // Parents come before children; computed columns are set up in this order.
            Tables.AddRange(new DataTable[] { new SettingsDataTable(), new ReceiptTypesDataTable(), new CustomersDataTable(),
                new AgenciesDataTable(), new RoomCategoriesDataTable(), new RoomsDataTable(), new ReservationsDataTable(),
                new ExpensesDataTable(), new ReceiptsDataTable() });
            // Each relation also adds a foreign-key constraint, so a child's key column must be
            // null or match an existing parent; a reservation with no agency keeps AgencyID null
            // and passes.
            Relate("RoomCategoriesRooms", "RoomCategories", "Rooms", "RoomCategoryID");
            Relate("CustomersReservations", "Customers", "Reservations", "CustomerID");
            Relate("RoomsReservations", "Rooms", "Reservations", "RoomID");
            Relate("AgenciesReservations", "Agencies", "Reservations", "AgencyID");
            Relate("ReservationsReceipts", "Reservations", "Receipts", "ReservationID");
            Relate("ReceiptTypesReceipts", "ReceiptTypes", "Receipts", "ReceiptTypeID");
            // Must follow every Relate call, since an expression naming a relation that does not
            // exist yet fails when it is set.
            foreach (IHotelDeskTable table in Tables) table.InitExpressions();
        }

        /// <summary>
        /// A key change cascades to the children; deleting a parent that still has children is refused, as the
        /// database's foreign keys refuse it.
        /// </summary>
        void Relate(string name, string parent, string child, string column)
        {
            // This DataRelation constructor also builds the child's foreign-key constraint, whose
            // rules are changed next.
            var relation = new DataRelation(name, Tables[parent].Columns[column], Tables[child].Columns[column]);
            Relations.Add(relation);
            // Example: a new customer gets CustomerID -1, and a new reservation for it also has
            // CustomerID -1. When the save gives the customer 42, this rule rewrites the
            // reservation's CustomerID to 42 before the reservation is inserted.
            relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
            // With Rule.None, deleting a customer that still has reservations throws instead of
            // deleting or orphaning them.
            relation.ChildKeyConstraint.DeleteRule = Rule.None;
        }

        /// <summary>
        /// Each property looks its table up by name on every call; the cast holds because the
        /// constructor added these exact classes under these names.
        /// </summary>
        public CustomersDataTable Customers => (CustomersDataTable)Tables["Customers"];
        public RoomCategoriesDataTable RoomCategories => (RoomCategoriesDataTable)Tables["RoomCategories"];
        public RoomsDataTable Rooms => (RoomsDataTable)Tables["Rooms"];
        public ReservationsDataTable Reservations => (ReservationsDataTable)Tables["Reservations"];
        public ExpensesDataTable Expenses => (ExpensesDataTable)Tables["Expenses"];
        public SettingsDataTable Settings => (SettingsDataTable)Tables["Settings"];
        public ReceiptsDataTable Receipts => (ReceiptsDataTable)Tables["Receipts"];
        public AgenciesDataTable Agencies => (AgenciesDataTable)Tables["Agencies"];
        public ReceiptTypesDataTable ReceiptTypes => (ReceiptTypesDataTable)Tables["ReceiptTypes"];

        /// <summary>
        /// Lets the DataSet and the table adapters reach every table's expressions and stored
        /// columns without knowing its row type.
        /// </summary>
        internal interface IHotelDeskTable
        {
            void InitExpressions();
            IEnumerable<DataColumn> StoredColumns { get; }
        }

        /// <summary>Common part of the typed tables: typed rows, Count, the indexer and typed enumeration.</summary>
        public abstract class HotelDeskTable<TRow> : DataTable, IEnumerable<TRow>, IHotelDeskTable where TRow : DataRow
        {
            /// <summary>
            /// Maps computed column name to expression. A name with a null expression still counts
            /// as computed, so it is left out of StoredColumns.
            /// </summary>
            readonly Dictionary<string, string> expressions = new Dictionary<string, string>();

            /// <summary>
            /// Every table's key is one non-null int column; with autoIncrement false the caller
            /// must supply the key.
            /// </summary>
            protected HotelDeskTable(string name, string key, bool autoIncrement = true) : base(name)
            {
                DataColumn column = Columns.Add(key, typeof(int));
                column.AllowDBNull = false;
                column.AutoIncrement = autoIncrement;
                // New rows get -1, -2, -3 and so on, which stand for them until the save swaps in
                // the database's key; loaded rows keep the keys they were read with.
                if (autoIncrement) column.AutoIncrementSeed = column.AutoIncrementStep = -1;
                PrimaryKey = new[] { column };
            }

            protected void Add(Type type, params string[] names)
            {
                // Columns added this way allow nulls, so any stored field may be empty.
                foreach (string name in names) Columns.Add(name, type);
            }

            /// <summary>A column the database does not hold; its expression is set once the relations exist.</summary>
            protected void Computed(string name, Type type, string expression)
            {
                // The column exists at once with no expression, so until InitExpressions runs it
                // is an ordinary empty column.
                Columns.Add(name, type);
                expressions[name] = expression;
            }

            void IHotelDeskTable.InitExpressions()
            {
                // Null expressions are skipped, so ReservationTooltip gets none here.
                foreach (var e in expressions) if (e.Value != null) Columns[e.Key].Expression = e.Value;
            }

            /// <summary>
            /// Every column not registered through Computed, the key column included.
            /// </summary>
            IEnumerable<DataColumn> IHotelDeskTable.StoredColumns => Columns.Cast<DataColumn>().Where(c => !expressions.ContainsKey(c.ColumnName));

            /// <summary>
            /// Rows.Count counts rows marked deleted but not yet accepted, and the indexer still
            /// returns them.
            /// </summary>
            public int Count => Rows.Count;
            public TRow this[int index] => (TRow)Rows[index];
            /// <summary>
            /// Makes DataTable create rows of TRow; each subclass's NewRowFromBuilder supplies the
            /// actual instance.
            /// </summary>
            protected override Type GetRowType() => typeof(TRow);
            /// <summary>
            /// Enumerates deleted rows too; reading a deleted row's current values throws.
            /// </summary>
            public IEnumerator<TRow> GetEnumerator() => Rows.Cast<TRow>().GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public abstract class HotelDeskRow : DataRow
        {
            protected HotelDeskRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Returns default(T) when the value is DBNull or of another type: a null Email reads
            /// as null, a null key as 0.
            /// </summary>
            protected T Get<T>(string column) => this[column] is T value ? value : default(T);
        }

        public class CustomersDataTable : HotelDeskTable<CustomersRow>
        {
            public CustomersDataTable() : base("Customers", "CustomerID")
            {
                Add(typeof(string), "CustomID", "LastName", "FirstName", "FatherFirstName",
                    "HomeAddress", "HomePostalCode", "HomeCity", "HomeCountry", "HomePhone",
                    "WorkAddress", "WorkPostalCode", "WorkCity", "WorkCountry", "WorkPhone",
                    "MobilePhone", "Fax", "Email", "IdentityNumber", "TaxNumber", "Notes");
                // ISNULL turns a missing part into an empty string. LastName "Papas" with no
                // FirstName gives "Papas " with a trailing space, and a row with neither gives a
                // single space.
                Computed("FullName", typeof(string), "ISNULL(LastName,'') + ' ' + ISNULL(FirstName,'')");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CustomersRow(builder);
            /// <summary>
            /// Searches by primary key; returns null when no row has that ID.
            /// </summary>
            public CustomersRow FindByCustomerID(int customerID) => (CustomersRow)Rows.Find(customerID);
        }

        public class CustomersRow : HotelDeskRow
        {
            internal CustomersRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Setting CustomerID on a customer with reservations cascades the new value to them
            /// through CustomersReservations.
            /// </summary>
            public int CustomerID { get => Get<int>("CustomerID"); set => this["CustomerID"] = value; }
            public string Email { get => Get<string>("Email"); set => this["Email"] = value; }
            /// <summary>
            /// True when the stored Email is DBNull; the Email property then returns null.
            /// </summary>
            public bool IsEmailNull() => IsNull("Email");
        }

        public class RoomCategoriesDataTable : HotelDeskTable<RoomCategoriesRow>
        {
            public RoomCategoriesDataTable() : base("RoomCategories", "RoomCategoryID")
            {
                Add(typeof(string), "CategoryName", "Description");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RoomCategoriesRow(builder);
        }

        public class RoomCategoriesRow : HotelDeskRow
        {
            internal RoomCategoriesRow(DataRowBuilder builder) : base(builder) { }
            public int RoomCategoryID { get => Get<int>("RoomCategoryID"); set => this["RoomCategoryID"] = value; }
        }

        public class RoomsDataTable : HotelDeskTable<RoomsRow>
        {
            public RoomsDataTable() : base("Rooms", "RoomID")
            {
                Add(typeof(int), "RoomNumber");
                Add(typeof(string), "RoomName");
                Add(typeof(int), "RoomCategoryID", "Beds");
                Add(typeof(decimal), "Price");
                Add(typeof(bool), "OutOfService");
                Add(typeof(string), "Notes");
                // Reads the category through RoomCategoriesRooms; a room with no category gets
                // null.
                Computed("RoomCategoryName", typeof(string), "Parent(RoomCategoriesRooms).CategoryName");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new RoomsRow(builder);
            public DataColumn BedsColumn => Columns["Beds"];
        }

        public class RoomsRow : HotelDeskRow
        {
            internal RoomsRow(DataRowBuilder builder) : base(builder) { }
            public int RoomID { get => Get<int>("RoomID"); set => this["RoomID"] = value; }
        }

        public class AgenciesDataTable : HotelDeskTable<AgenciesRow>
        {
            public AgenciesDataTable() : base("Agencies", "AgencyID")
            {
                Add(typeof(string), "CustomID", "AgencyName", "ContactPerson", "Address", "City", "PostalCode", "Country",
                    "Phone", "Fax", "Email", "TaxNumber");
                Add(typeof(decimal), "Commission");
                Add(typeof(string), "Notes");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AgenciesRow(builder);
        }

        public class AgenciesRow : HotelDeskRow
        {
            internal AgenciesRow(DataRowBuilder builder) : base(builder) { }
            public int AgencyID { get => Get<int>("AgencyID"); set => this["AgencyID"] = value; }
        }

        public class ReservationsDataTable : HotelDeskTable<ReservationsRow>
        {
            public ReservationsDataTable() : base("Reservations", "ReservationID")
            {
                Add(typeof(int), "RoomID", "CustomerID", "AgencyID");
                Add(typeof(DateTime), "StartDate", "EndDate");
                Add(typeof(string), "Subject", "ContactPhone1", "ContactPhone2", "Fax");
                Add(typeof(int), "Adults", "Children");
                Add(typeof(bool), "Breakfast");
                Add(typeof(DateTime), "BreakfastTime");
                Add(typeof(string), "HowFoundUs");
                Add(typeof(decimal), "AmountByDay", "Amount", "AdvanceAmount");
                Add(typeof(DateTime), "AdvanceAmountDate");
                Add(typeof(string), "Bank");
                Add(typeof(short), "PaymentType");
                Add(typeof(string), "Notes");
                Add(typeof(bool), "CheckIn", "CheckOut");
                Add(typeof(string), "Layout", "RecurrencePattern");
                Computed("CustomerFullName", typeof(string), "Parent(CustomersReservations).FullName");
                Computed("CustomerHomeAddress", typeof(string), "Parent(CustomersReservations).HomeAddress");
                Computed("CustomerHomeCity", typeof(string), "Parent(CustomersReservations).HomeCity");
                Computed("CustomerHomePostalCode", typeof(string), "Parent(CustomersReservations).HomePostalCode");
                Computed("CustomerHomeCountry", typeof(string), "Parent(CustomersReservations).HomeCountry");
                Computed("RoomNumber", typeof(int), "Parent(RoomsReservations).RoomNumber");
                // Uses the room's name and falls back to its number as text. RoomName null or ""
                // with RoomNumber 12 gives "12"; RoomName "Suite" gives "Suite".
                Computed("RoomNameOrNumber", typeof(string), "IIF(ISNULL(Parent(RoomsReservations).RoomName,'')='', " +
                    "CONVERT(Parent(RoomsReservations).RoomNumber,'System.String'), Parent(RoomsReservations).RoomName)");
                // Chains through Rooms' own computed column, so it depends on both
                // RoomsReservations and RoomCategoriesRooms.
                Computed("RoomCategoryName", typeof(string), "Parent(RoomsReservations).RoomCategoryName");
                Computed("AgencyName", typeof(string), "Parent(AgenciesReservations).AgencyName");
                Computed("AgencyCommission", typeof(decimal), "Parent(AgenciesReservations).Commission");
                // Missing amounts count as 0: Amount 300 with no AdvanceAmount gives 300, and with
                // AdvanceAmount 100 it gives 200.
                Computed("Debt", typeof(decimal), "ISNULL(Amount,0) - ISNULL(AdvanceAmount,0)");
                // Its expression is set by Data when the program's DataSet is made.
                Computed("ReservationTooltip", typeof(string), null);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReservationsRow(builder);
            public DataColumn LayoutColumn => Columns["Layout"];
            public DataColumn RecurrencePatternColumn => Columns["RecurrencePattern"];
            public DataColumn ReservationTooltipColumn => Columns["ReservationTooltip"];
        }

        public class ReservationsRow : HotelDeskRow
        {
            internal ReservationsRow(DataRowBuilder builder) : base(builder) { }
            public int ReservationID { get => Get<int>("ReservationID"); set => this["ReservationID"] = value; }
        }

        public class ExpensesDataTable : HotelDeskTable<ExpensesRow>
        {
            public ExpensesDataTable() : base("Expenses", "ExpenseID")
            {
                Add(typeof(DateTime), "ExpenseDate");
                Add(typeof(string), "DocumentNo", "Supplier", "Description");
                Add(typeof(decimal), "Amount");
                Add(typeof(string), "Notes");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ExpensesRow(builder);
        }

        public class ExpensesRow : HotelDeskRow
        {
            internal ExpensesRow(DataRowBuilder builder) : base(builder) { }
            public int ExpenseID { get => Get<int>("ExpenseID"); set => this["ExpenseID"] = value; }
        }

        /// <summary>The hotel's own data (one row), shown on the reports.</summary>
        public class SettingsDataTable : HotelDeskTable<SettingsRow>
        {
            public SettingsDataTable() : base("Settings", "SettingID")
            {
                // These names match the Tags of the hotel form's text boxes, which read and write
                // the row by them.
                Add(typeof(string), "HotelName", "Profession", "Address", "City", "PostalCode", "Country",
                    "Phone1", "Phone2", "Fax", "Email", "WebSite", "TaxNumber", "TaxOffice");
                // The hotel form puts an image file's bytes here, or DBNull for no logo.
                Add(typeof(byte[]), "Logo");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SettingsRow(builder);
        }

        public class SettingsRow : HotelDeskRow
        {
            internal SettingsRow(DataRowBuilder builder) : base(builder) { }
            public bool IsLogoNull() => IsNull("Logo");
        }

        public class ReceiptsDataTable : HotelDeskTable<ReceiptsRow>
        {
            public ReceiptsDataTable() : base("Receipts", "ReceiptID")
            {
                // ReservationID links a receipt to its reservation through ReservationsReceipts,
                // and ReceiptTypeID links it to its type through ReceiptTypesReceipts.
                Add(typeof(int), "ReceiptTypeID", "SerialNumber", "ReservationID");
                Add(typeof(DateTime), "PaymentDate");
                Add(typeof(decimal), "Amount");
                Add(typeof(short), "PaymentType");
                // LastName … TaxOffice: the receiver's own data, used by receipt type 3.
                Add(typeof(string), "Description", "LastName", "Address", "City", "PostalCode", "Country",
                    "TaxNumber", "TaxOffice", "Notes");
                Computed("ReceiptTypeName", typeof(string), "Parent(ReceiptTypesReceipts).ReceiptTypeName");
                // The agency comes from the receipt's reservation, so it is computed here and not
                // saved with the receipt.
                Computed("AgencyID", typeof(int), "Parent(ReservationsReceipts).AgencyID");
                Computed("AgencyName", typeof(string), "Parent(ReservationsReceipts).AgencyName");
                Computed("AgencyCommission", typeof(decimal), "Parent(ReservationsReceipts).AgencyCommission");
                // Reads the reservation's computed customer columns, reaching the customer two
                // relations up; a receipt with no reservation gets nulls.
                Computed("CustomerFullName", typeof(string), "Parent(ReservationsReceipts).CustomerFullName");
                Computed("CustomerHomeAddress", typeof(string), "Parent(ReservationsReceipts).CustomerHomeAddress");
                Computed("CustomerHomeCity", typeof(string), "Parent(ReservationsReceipts).CustomerHomeCity");
                Computed("CustomerHomePostalCode", typeof(string), "Parent(ReservationsReceipts).CustomerHomePostalCode");
                Computed("CustomerHomeCountry", typeof(string), "Parent(ReservationsReceipts).CustomerHomeCountry");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReceiptsRow(builder);
            public DataColumn AmountColumn => Columns["Amount"];
            /// <summary>
            /// Searches by primary key; returns null when no receipt has that ID.
            /// </summary>
            public ReceiptsRow FindByReceiptID(int receiptID) => (ReceiptsRow)Rows.Find(receiptID);
        }

        public class ReceiptsRow : HotelDeskRow
        {
            internal ReceiptsRow(DataRowBuilder builder) : base(builder) { }
            public int ReceiptID { get => Get<int>("ReceiptID"); set => this["ReceiptID"] = value; }
            public int ReceiptTypeID { get => Get<int>("ReceiptTypeID"); set => this["ReceiptTypeID"] = value; }
        }

        /// <summary>Fixed lookup rows shipped with the database (type 3 carries its own receiver data).</summary>
        public class ReceiptTypesDataTable : HotelDeskTable<ReceiptTypesRow>
        {
            /// <summary>
            /// Keys are not generated here, so an insert writes ReceiptTypeID as given.
            /// </summary>
            public ReceiptTypesDataTable() : base("ReceiptTypes", "ReceiptTypeID", false)
            {
                Add(typeof(string), "ReceiptTypeName");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReceiptTypesRow(builder);
        }

        public class ReceiptTypesRow : HotelDeskRow
        {
            internal ReceiptTypesRow(DataRowBuilder builder) : base(builder) { }
            public int ReceiptTypeID { get => Get<int>("ReceiptTypeID"); set => this["ReceiptTypeID"] = value; }
        }
    }
}

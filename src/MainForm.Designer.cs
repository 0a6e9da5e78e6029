using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.EditControls;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;
using Janus.Windows.UI.Dock;
using OfficeColorScheme = Janus.Windows.Common.OfficeColorScheme;
using VisualStyle = Janus.Windows.Common.VisualStyle;

namespace HotelDesk
{
    partial class MainForm
    {
        /// <summary>
        /// Builds the main window: ribbon and status bar, the navigation pane with its explorer bars, the
        /// content panels with their grids and the reservations timeline. Every event handler is attached
        /// at the end, once everything it touches exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ButtonCommand Command(string key, string text) => new ButtonCommand { Key = key, Text = text };
            GridEXLayout GridLayout(string key, string layoutString, object dataSource = null) => new GridEXLayout { Key = key, LayoutString = layoutString, DataSource = dataSource };
            BindingSource Source(string table) => new BindingSource(this.components) { DataSource = this.hotelDeskDataSet, DataMember = table };
            UIPanelInnerContainer Inner(UIPanel panel, Control content)
            {
                UIPanelInnerContainer container = new UIPanelInnerContainer();
                if (content != null)
                {
                    content.Dock = DockStyle.Fill;
                    container.Controls.Add(content);
                }
                panel.InnerContainer = container;
                return container;
            }
            ExplorerBarGroup Group(string key, string text, params string[] items)
            {
                ExplorerBarGroup group = new ExplorerBarGroup { Key = key, Text = text };
                for (int i = 0; i < items.Length; i += 2)
                    group.Items.Add(new ExplorerBarItem { Key = items[i], Text = items[i + 1] });
                return group;
            }

            #region Data, colour schemes and other components
            this.hotelDeskDataSet = new HotelDeskDataSet { DataSetName = "HotelDeskDataSet" };
            this.customersBindingSource = Source("Customers");
            this.roomsBindingSource = Source("Rooms");
            this.roomCategoriesBindingSource = Source("RoomCategories");
            this.reservationsBindingSource = Source("Reservations");
            this.todayArrivalsBindingSource = Source("Reservations");
            this.todayDeparturesBindingSource = Source("Reservations");
            this.expensesBindingSource = Source("Expenses");
            this.receiptsBindingSource = Source("Receipts");
            this.agenciesBindingSource = Source("Agencies");

            // The names are the LookAndFeel values SetLookAndFeel accepts; the custom ones carry the ribbon colour.
            this.visualStyleManager = new VisualStyleManager(this.components);
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Office2007Blue", OfficeColorScheme = OfficeColorScheme.Blue, VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Office2007Silver", OfficeColorScheme = OfficeColorScheme.Silver, VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Office2007Black", OfficeColorScheme = OfficeColorScheme.Black, VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Office2003", OfficeColorScheme = OfficeColorScheme.Blue, VisualStyle = VisualStyle.Office2003 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Twilight", OfficeColorScheme = OfficeColorScheme.Custom, OfficeCustomColor = Color.FromArgb(70, 123, 200), VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "SlateGray", OfficeColorScheme = OfficeColorScheme.Custom, OfficeCustomColor = Color.LightSlateGray, VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Taupe", OfficeColorScheme = OfficeColorScheme.Custom, OfficeCustomColor = Color.FromArgb(155, 148, 132), VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "Gray", OfficeColorScheme = OfficeColorScheme.Custom, OfficeCustomColor = Color.Gray, VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.ColorSchemes.Add(new JanusColorScheme { Name = "SteelBlue", OfficeColorScheme = OfficeColorScheme.Custom, OfficeCustomColor = Color.SteelBlue, VisualStyle = VisualStyle.Office2007 });
            this.visualStyleManager.DefaultColorScheme = "SteelBlue";

            this.superTip = new JanusSuperTip(this.components);
            this.gridExporter = new GridEXExporter();
            this.components.Add(this.gridExporter);
            this.gridEXPrintDocument = new GridEXPrintDocument();
            this.reservationsTimeLinePrintDocument = new TimeLinePrintDocument();
            this.clockTimer = new System.Windows.Forms.Timer(this.components) { Interval = 1000, Enabled = true };
            #endregion

            #region Ribbon commands
            this.newCustomerCommand = Command("NewCustomer", "Νέος πελάτης");
            this.newReservationCommand = Command("NewReservation", "Νέα κράτηση");
            this.newRoomCategoryCommand = Command("NewRoomCategory", "Νέα κατηγορία");
            this.newRoomCommand = Command("NewRoom", "Νέο δωμάτιο");
            this.newExpenseCommand = Command("NewExpense", "Νέο έξοδο");
            this.newReceiptCommand = Command("NewReceipt", "Νέα απόδειξη");
            this.newAgencyCommand = Command("NewAgency", "Νέο πρακτορείο");
            this.separatorCommand1 = new SeparatorCommand();
            this.editCommand = Command("Edit", "Επεξεργασία");
            this.deleteCommand = Command("Delete", "Διαγραφή");
            this.refreshDataCommand = Command("RefreshData", "Ανανέωση");
            this.dataSeparator1Command = new SeparatorCommand();
            this.exportToExcelCommand = Command("ExportToExcel", "Εξαγωγή σε Excel");
            this.gridReportCommand = Command("GridReport", "Εκτύπωση λίστας");
            this.clearFiltersCommand = Command("ClearFilters", "Καθαρισμός φίλτρων");
            this.sendEmailCommand = Command("SendEmail", "Αποστολή e-mail");
            this.settingsCommand = Command("Settings", "Ρυθμίσεις");
            this.separatorCommand2 = new SeparatorCommand();
            this.changeDatabaseCommand = Command("ChangeDatabase", "Αλλαγή βάσης");
            this.backupCommand = Command("Backup", "Αντίγραφα ασφαλείας");
            this.hotelDataCommand = Command("HotelData", "Στοιχεία ξενοδοχείου");
            this.separatorCommand3 = new SeparatorCommand();
            this.aboutAppCommand = Command("AboutApp", "Σχετικά");
            this.reservationsTLZoomLabelCommand = new LabelCommand { Key = "ReservationsTLZoomLabel", Text = "Zoom: 100%" };
            // Its Control, the zoom TrackBar, is made and set by the constructor.
            this.reservationsTimeLineZoomCommand = new ContainerControlCommand { Key = "ReservationsTLZoom" };
            this.reservationsTLGoToTodayCommand = Command("ReservationsTLGoToToday", "Σήμερα");
            this.reservationsTLGoToDateCommand = Command("ReservationsTLGoToDate", "Ημερομηνία...");
            this.reservationsTLGoToJanuaryCommand = Command("ReservationsTLGoToJanuary", "Ιαν");
            this.reservationsTLGoToFebruaryCommand = Command("ReservationsTLGoToFebruary", "Φεβ");
            this.reservationsTLGoToMarchCommand = Command("ReservationsTLGoToMarch", "Μαρ");
            this.reservationsTLGoToAprilCommand = Command("ReservationsTLGoToApril", "Απρ");
            this.reservationsTLGoToMayCommand = Command("ReservationsTLGoToMay", "Μαΐ");
            this.reservationsTLGoToJuneCommand = Command("ReservationsTLGoToJune", "Ιουν");
            this.reservationsTLGoToJulyCommand = Command("ReservationsTLGoToJuly", "Ιουλ");
            this.reservationsTLGoToAugustCommand = Command("ReservationsTLGoToAugust", "Αυγ");
            this.reservationsTLGoToSeptemberCommand = Command("ReservationsTLGoToSeptember", "Σεπ");
            this.reservationsTLGoToOctoberCommand = Command("ReservationsTLGoToOctober", "Οκτ");
            this.reservationsTLGoToNovemberCommand = Command("ReservationsTLGoToNovember", "Νοε");
            this.reservationsTLGoToDecemberCommand = Command("ReservationsTLGoToDecember", "Δεκ");
            this.infoCommand = new LabelCommand { Key = "Info" };
            this.clockCommand = new LabelCommand { Key = "Clock" };

            // Context-menu commands. Edit, Delete, CollapseAll, ExpandAll and EditColumns act on the visible list.
            this.editCustomerCommand = Command("Edit", "Επεξεργασία");
            this.deleteCustomerCommand = Command("Delete", "Διαγραφή");
            this.customerReportCommand = Command("CustomerReport", "Καρτέλα πελάτη");
            this.buttonCommand2 = Command("CollapseAll", "Σύμπτυξη όλων");
            this.buttonCommand3 = Command("ExpandAll", "Ανάπτυξη όλων");
            this.buttonCommand1 = Command("EditColumns", "Επιλογή στηλών...");
            this.editRoomCommand = Command("Edit", "Επεξεργασία");
            this.deleteRoomCommand = Command("Delete", "Διαγραφή");
            this.collapseRoomsGridCommand = Command("CollapseAll", "Σύμπτυξη όλων");
            this.expandRoomsGridCommand = Command("ExpandAll", "Ανάπτυξη όλων");
            this.buttonCommand4 = Command("EditColumns", "Επιλογή στηλών...");
            this.editReservationCommand = Command("Edit", "Επεξεργασία");
            this.deleteReservationCommand = Command("Delete", "Διαγραφή");
            this.reservationsSeparator1Command = new SeparatorCommand();
            this.editReservationsGridColumnsCommand = Command("EditColumns", "Επιλογή στηλών...");
            this.reservationsSeparator2Command = new SeparatorCommand();
            this.collapseReservationsGridCommand = Command("CollapseAll", "Σύμπτυξη όλων");
            this.expandReservationsGridCommand = Command("ExpandAll", "Ανάπτυξη όλων");
            this.reservationReportCommand = Command("ReservationReport", "Αναφορά κράτησης");
            this.editExpenseCommand = Command("Edit", "Επεξεργασία");
            this.deleteExpenseCommand = Command("Delete", "Διαγραφή");
            this.editExpenseGridColumnsCommand = Command("EditColumns", "Επιλογή στηλών...");
            this.buttonCommand5 = Command("CollapseAll", "Σύμπτυξη όλων");
            this.buttonCommand6 = Command("ExpandAll", "Ανάπτυξη όλων");
            this.editReceiptCommand = Command("Edit", "Επεξεργασία");
            this.deleteReceiptCommand = Command("Delete", "Διαγραφή");
            this.separatorCommand11 = new SeparatorCommand();
            this.receiptReportCommand = Command("ReceiptReport", "Εκτύπωση απόδειξης");
            this.collapseReceiptsGridCommand = Command("CollapseAll", "Σύμπτυξη όλων");
            this.expandReceiptsGridCommand = Command("ExpandAll", "Ανάπτυξη όλων");
            this.separatorCommand16 = new SeparatorCommand();
            this.buttonCommand7 = Command("EditColumns", "Επιλογή στηλών...");
            this.editAgencyCommand = Command("Edit", "Επεξεργασία");
            this.deleteAgencyCommand = Command("Delete", "Διαγραφή");
            this.collapseAgenciesGridCommand = Command("CollapseAll", "Σύμπτυξη όλων");
            this.expandAgenciesGridCommand = Command("ExpandAll", "Ανάπτυξη όλων");
            this.buttonCommand = Command("EditColumns", "Επιλογή στηλών...");
            #endregion

            #region Ribbon, tabs, groups, status bar, context menus
            this.ribbon = new Ribbon { Name = "ribbon", Office2007ColorScheme = Office2007ColorScheme.Custom, Office2007CustomColor = Color.SteelBlue };
            this.newEditRibbonGroup = new RibbonGroup { Key = "NewEdit", Text = "Δημιουργία - Επεξεργασία" };
            this.newEditRibbonGroup.Commands.AddRange(new CommandBase[] {
                this.newCustomerCommand, this.newReservationCommand, this.newRoomCategoryCommand, this.newRoomCommand,
                this.newExpenseCommand, this.newReceiptCommand, this.newAgencyCommand, this.separatorCommand1,
                this.editCommand, this.deleteCommand });
            this.dataRibbonGroup = new RibbonGroup { Key = "Data", Text = "Δεδομένα" };
            this.dataRibbonGroup.Commands.AddRange(new CommandBase[] {
                this.refreshDataCommand, this.dataSeparator1Command, this.exportToExcelCommand, this.gridReportCommand });
            this.filtersRibbonGroup = new RibbonGroup { Key = "Filters", Text = "Φίλτρα" };
            this.filtersRibbonGroup.Commands.Add(this.clearFiltersCommand);
            this.contactRibbonGroup = new RibbonGroup { Key = "Contact", Text = "Επικοινωνία" };
            this.contactRibbonGroup.Commands.Add(this.sendEmailCommand);
            this.otherRibbonGroup = new RibbonGroup { Key = "Other", Text = "Εφαρμογή" };
            this.otherRibbonGroup.Commands.AddRange(new CommandBase[] {
                this.settingsCommand, this.separatorCommand2, this.changeDatabaseCommand, this.backupCommand,
                this.hotelDataCommand, this.separatorCommand3, this.aboutAppCommand });
            this.reservationsTLViewRibbonGroup = new RibbonGroup { Key = "ReservationsTLView", Text = "Μεγέθυνση" };
            this.reservationsTLViewRibbonGroup.Commands.AddRange(new CommandBase[] {
                this.reservationsTLZoomLabelCommand, this.reservationsTimeLineZoomCommand });
            this.reservationsTLNavigationRibbonGroup = new RibbonGroup { Key = "ReservationsTLNavigation", Text = "Μετάβαση" };
            this.reservationsTLNavigationRibbonGroup.Commands.AddRange(new CommandBase[] {
                this.reservationsTLGoToTodayCommand, this.reservationsTLGoToDateCommand,
                this.reservationsTLGoToJanuaryCommand, this.reservationsTLGoToFebruaryCommand, this.reservationsTLGoToMarchCommand,
                this.reservationsTLGoToAprilCommand, this.reservationsTLGoToMayCommand, this.reservationsTLGoToJuneCommand,
                this.reservationsTLGoToJulyCommand, this.reservationsTLGoToAugustCommand, this.reservationsTLGoToSeptemberCommand,
                this.reservationsTLGoToOctoberCommand, this.reservationsTLGoToNovemberCommand, this.reservationsTLGoToDecemberCommand });
            this.generalRibbonTab = new RibbonTab { Key = "General", Text = "Γενικά" };
            this.generalRibbonTab.Groups.AddRange(new RibbonGroup[] {
                this.newEditRibbonGroup, this.dataRibbonGroup, this.filtersRibbonGroup, this.contactRibbonGroup });
            this.optionsRibbonTab = new RibbonTab { Key = "Options", Text = "Επιλογές" };
            this.optionsRibbonTab.Groups.Add(this.otherRibbonGroup);
            this.reservationsTimeLineRibbonTab = new RibbonTab { Key = "ReservationsTimeLine", Text = "Πλάνο κρατήσεων" };
            this.reservationsTimeLineRibbonTab.Groups.AddRange(new RibbonGroup[] {
                this.reservationsTLViewRibbonGroup, this.reservationsTLNavigationRibbonGroup });
            this.ribbon.Tabs.AddRange(new RibbonTab[] { this.generalRibbonTab, this.optionsRibbonTab, this.reservationsTimeLineRibbonTab });
            this.ribbon.SelectedTab = this.generalRibbonTab;

            this.statusBar = new RibbonStatusBar { Name = "statusBar", Office2007ColorScheme = Office2007ColorScheme.Custom, Office2007CustomColor = Color.SteelBlue };
            this.statusBar.LeftPanelCommands.Add(this.infoCommand);
            this.statusBar.RightPanelCommands.Add(this.clockCommand);

            this.customersCtxMenu = new RibbonContextMenu(this.components);
            this.customersCtxMenu.Commands.AddRange(new CommandBase[] {
                this.editCustomerCommand, this.deleteCustomerCommand, this.customerReportCommand,
                this.buttonCommand2, this.buttonCommand3, this.buttonCommand1 });
            this.roomsCtxMenu = new RibbonContextMenu(this.components);
            this.roomsCtxMenu.Commands.AddRange(new CommandBase[] {
                this.editRoomCommand, this.deleteRoomCommand, this.collapseRoomsGridCommand, this.expandRoomsGridCommand, this.buttonCommand4 });
            this.reservationsCtxMenu = new RibbonContextMenu(this.components);
            this.reservationsCtxMenu.Commands.AddRange(new CommandBase[] {
                this.editReservationCommand, this.deleteReservationCommand, this.reservationsSeparator1Command,
                this.editReservationsGridColumnsCommand, this.reservationsSeparator2Command, this.collapseReservationsGridCommand,
                this.expandReservationsGridCommand, this.reservationReportCommand });
            this.expensesCtxMenu = new RibbonContextMenu(this.components);
            this.expensesCtxMenu.Commands.AddRange(new CommandBase[] {
                this.editExpenseCommand, this.deleteExpenseCommand, this.editExpenseGridColumnsCommand, this.buttonCommand5, this.buttonCommand6 });
            this.receiptsContextMenu = new RibbonContextMenu(this.components);
            this.receiptsContextMenu.Commands.AddRange(new CommandBase[] {
                this.editReceiptCommand, this.deleteReceiptCommand, this.separatorCommand11, this.receiptReportCommand,
                this.collapseReceiptsGridCommand, this.expandReceiptsGridCommand, this.separatorCommand16, this.buttonCommand7 });
            this.agenciesCtxMenu = new RibbonContextMenu(this.components);
            this.agenciesCtxMenu.Commands.AddRange(new CommandBase[] {
                this.editAgencyCommand, this.deleteAgencyCommand, this.collapseAgenciesGridCommand, this.expandAgenciesGridCommand, this.buttonCommand });
            #endregion

            #region Grids
            const string reservationColumns =
                "Column=ReservationID|Α/Α|50\nColumn=StartDate|Άφιξη|125\nColumn=EndDate|Αναχώρηση|125\n" +
                "Column=CustomerFullName|Πελάτης|170\nColumn=RoomNumber|Δωμάτιο|65\nColumn=Subject|Τίτλος|150\n" +
                "Column=Adults|Ενήλικες|60\nColumn=Children|Παιδιά|55\nColumn=AgencyName|Πρακτορείο|130\n" +
                "Column=Amount|Ποσό|80\nColumn=AdvanceAmount|Προκαταβολή|85\nColumn=Debt|Υπόλοιπο|80\n" +
                "Column=CheckIn|Αφίχθη|55\nColumn=CheckOut|Αναχώρησε|70\nSort=StartDate\n";
            const string roomColumns =
                "Column=RoomNumber|Αριθμός|70\nColumn=RoomName|Όνομα|150\nColumn=RoomCategoryName|Κατηγορία|150\n" +
                "Column=Beds|Κλίνες|60\nColumn=Price|Τιμή|80\nColumn=OutOfService|Εκτός λειτουργίας|110\nColumn=Notes|Σημειώσεις|250\nSort=RoomNumber\n";
            const string todayColumns =
                "Column=ReservationID|Α/Α|45\nColumn=CustomerFullName|Πελάτης|160\nColumn=RoomNameOrNumber|Δωμάτιο|90\n" +
                "Column=StartDate|Άφιξη|120\nColumn=EndDate|Αναχώρηση|120\nColumn=Adults|Ενήλικες|60\nColumn=Children|Παιδιά|55\nColumn=Debt|Υπόλοιπο|75\n";

            this.customersGrid = new GridEX { Name = "customersGrid", DataSource = this.customersBindingSource, SettingsKey = "MainCustomersGrid", SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection };
            this.customersGrid.Layouts.AddRange(new GridEXLayout[] {
                GridLayout("Default", "Table=Customers|Πελάτες\nColumn=CustomID|Κωδικός|70\nColumn=LastName|Επώνυμο|130\n" +
                    "Column=FirstName|Όνομα|110\nColumn=FatherFirstName|Πατρώνυμο|100\nColumn=HomeAddress|Διεύθυνση|160\nColumn=HomeCity|Πόλη|100\n" +
                    "Column=HomeCountry|Χώρα|80\nColumn=HomePhone|Τηλέφωνο|95\nColumn=MobilePhone|Κινητό|95\nColumn=Email|E-mail|170\nSort=LastName") });
            this.roomsGrid = new GridEX { Name = "roomsGrid", DataSource = this.roomsBindingSource, SettingsKey = "MainRoomsGrid" };
            this.roomsGrid.Layouts.AddRange(new GridEXLayout[] {
                GridLayout("Rooms", "Table=Rooms|Δωμάτια\n" + roomColumns, this.roomsBindingSource),
                GridLayout("RoomsByRoomCategory", "Table=Rooms|Δωμάτια ανά κατηγορία\n" + roomColumns + "GroupBy=RoomCategoryName", this.roomsBindingSource),
                GridLayout("RoomCategories", "Table=RoomCategories|Κατηγορίες δωματίων\nColumn=CategoryName|Κατηγορία|180\nColumn=Description|Περιγραφή|350\nSort=CategoryName", this.roomCategoriesBindingSource) });
            this.reservationsGrid = new GridEX { Name = "reservationsGrid", DataSource = this.reservationsBindingSource, SettingsKey = "MainReservationsGrid", SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection };
            this.reservationsGrid.Layouts.AddRange(new GridEXLayout[] {
                GridLayout("Reservations", "Table=Reservations|Κρατήσεις\n" + reservationColumns, this.reservationsBindingSource),
                GridLayout("ReservationsByRoom", "Table=Reservations|Κρατήσεις ανά δωμάτιο\n" + reservationColumns + "GroupBy=RoomNumber", this.reservationsBindingSource),
                GridLayout("ReservationsByRoomCategory", "Table=Reservations|Κρατήσεις ανά κατηγορία δωματίου\n" + reservationColumns + "GroupBy=RoomCategoryName", this.reservationsBindingSource),
                GridLayout("ReservationsByMonth", "Table=Reservations|Κρατήσεις ανά μήνα\n" + reservationColumns + "GroupBy=StartDate|Month", this.reservationsBindingSource),
                GridLayout("ReservationsByAgency", "Table=Reservations|Κρατήσεις ανά πρακτορείο\n" + reservationColumns + "GroupBy=AgencyName", this.reservationsBindingSource) });
            this.todayArrivalsGrid = new GridEX { Name = "todayArrivalsGrid", DataSource = this.todayArrivalsBindingSource, SettingsKey = "MainTodayArrivalsGrid" };
            this.todayArrivalsGrid.Layouts.AddRange(new GridEXLayout[] { GridLayout("Default", "Table=Reservations|Αφίξεις σήμερα\n" + todayColumns) });
            this.todayDeparturesGrid = new GridEX { Name = "todayDeparturesGrid", DataSource = this.todayDeparturesBindingSource, SettingsKey = "MainTodayDeparturesGrid" };
            this.todayDeparturesGrid.Layouts.AddRange(new GridEXLayout[] { GridLayout("Default", "Table=Reservations|Αναχωρήσεις σήμερα\n" + todayColumns) });
            this.expensesGrid = new GridEX { Name = "expensesGrid", DataSource = this.expensesBindingSource, SettingsKey = "MainExpensesGrid", SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection };
            this.expensesGrid.Layouts.AddRange(new GridEXLayout[] {
                GridLayout("Default", "Table=Expenses|Έξοδα\nColumn=ExpenseDate|Ημερομηνία|90\nColumn=DocumentNo|Αρ. παραστατικού|110\n" +
                    "Column=Supplier|Προμηθευτής|170\nColumn=Description|Περιγραφή|230\nColumn=Amount|Ποσό|80\nColumn=Notes|Σημειώσεις|220\nSort=ExpenseDate") });
            this.receiptsGrid = new GridEX { Name = "receiptsGrid", DataSource = this.receiptsBindingSource, SettingsKey = "MainReceiptsGrid", SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection };
            this.receiptsGrid.Layouts.AddRange(new GridEXLayout[] {
                GridLayout("Default", "Table=Receipts|Αποδείξεις\nColumn=ReceiptTypeName|Τύπος|200\nColumn=SerialNumber|Αριθμός|65\n" +
                    "Column=PaymentDate|Ημερομηνία πληρωμής|120\nColumn=ReservationID|Κράτηση|65\nColumn=Amount|Ποσό|80\nColumn=Description|Περιγραφή|220\nSort=PaymentDate") });
            this.agenciesGrid = new GridEX { Name = "agenciesGrid", DataSource = this.agenciesBindingSource, SettingsKey = "MainAgenciesGrid", SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection };
            this.agenciesGrid.Layouts.AddRange(new GridEXLayout[] {
                GridLayout("Default", "Table=Agencies|Πρακτορεία\nColumn=CustomID|Κωδικός|70\nColumn=AgencyName|Επωνυμία|190\nColumn=ContactPerson|Υπεύθυνος|140\n" +
                    "Column=City|Πόλη|110\nColumn=Phone|Τηλέφωνο|100\nColumn=Email|E-mail|160\nColumn=Commission|Προμήθεια %|85\nSort=AgencyName") });
            foreach (GridEX grid in new GridEX[] { this.customersGrid, this.roomsGrid, this.reservationsGrid, this.todayArrivalsGrid, this.todayDeparturesGrid, this.expensesGrid, this.receiptsGrid, this.agenciesGrid })
            {
                grid.CurrentLayout = grid.Layouts[0];
                // Records are changed through the dialogs; the Delete key asks first (DeletingRecords).
                grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
                grid.AllowDelete = grid == this.todayArrivalsGrid || grid == this.todayDeparturesGrid ? Janus.Windows.GridEX.InheritableBoolean.False : Janus.Windows.GridEX.InheritableBoolean.True;
                grid.GroupByBoxVisible = false;
                grid.VisualStyleManager = this.visualStyleManager;
                grid.Dock = DockStyle.Fill;
            }
            #endregion

            #region Reservations timeline
            this.reservationsTimeLine = new Janus.Windows.TimeLine.TimeLine { Name = "reservationsTimeLine", Dock = DockStyle.Fill };
            this.reservationsTimeLine.BeginInit();
            this.reservationsTimeLine.DataSource = this.reservationsBindingSource;
            this.reservationsTimeLine.DataMember = "";
            this.reservationsTimeLine.StartTimeMember = "StartDate";
            this.reservationsTimeLine.EndTimeMember = "EndDate";
            this.reservationsTimeLine.TextMember = "Subject";
            this.reservationsTimeLine.ToolTipMember = "ReservationTooltip";
            this.reservationsTimeLine.GroupMember = "RoomID";
            // A later condition overrides an earlier one, so a checked-out stay shows the check-out colour.
            this.reservationsTimeLine.FormatConditions.Add(new TimeLineFormatCondition("WithCheckIn", "CheckIn", true));
            this.reservationsTimeLine.FormatConditions.Add(new TimeLineFormatCondition("WithCheckOut", "CheckOut", true));
            this.reservationsTimeLine.VisualStyleManager = this.visualStyleManager;
            this.reservationsTimeLine.EndInit();
            this.reservationsTimeLinePrintDocument.TimeLine = this.reservationsTimeLine;
            #endregion

            #region Context menus on the lists and the timeline
            this.ribbon.SetContextMenu(this.customersGrid, this.customersCtxMenu);
            this.ribbon.SetContextMenu(this.roomsGrid, this.roomsCtxMenu);
            this.ribbon.SetContextMenu(this.reservationsGrid, this.reservationsCtxMenu);
            this.ribbon.SetContextMenu(this.reservationsTimeLine, this.reservationsCtxMenu);
            this.ribbon.SetContextMenu(this.todayArrivalsGrid, this.reservationsCtxMenu);
            this.ribbon.SetContextMenu(this.todayDeparturesGrid, this.reservationsCtxMenu);
            this.ribbon.SetContextMenu(this.expensesGrid, this.expensesCtxMenu);
            this.ribbon.SetContextMenu(this.receiptsGrid, this.receiptsContextMenu);
            this.ribbon.SetContextMenu(this.agenciesGrid, this.agenciesCtxMenu);
            #endregion

            #region Explorer bars
            this.customersExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar { Name = "customersExplorerBar" };
            this.customersExplorerBar.Groups.Add(Group("Reports", "Αναφορές",
                "CustomerReport", "Καρτέλα πελάτη", "CustomersLabelsReport", "Ετικέτες πελατών"));
            this.roomsExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar { Name = "roomsExplorerBar" };
            this.roomsExplorerBar.Groups.Add(Group("Views", "Προβολές",
                "Rooms", "Δωμάτια", "RoomsByRoomCategory", "Δωμάτια ανά κατηγορία", "RoomCategories", "Κατηγορίες δωματίων"));
            this.reservationsExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar { Name = "reservationsExplorerBar" };
            this.reservationsExplorerBar.Groups.Add(Group("Views", "Προβολές",
                "ReservationsTimeLine", "Πλάνο κρατήσεων", "ReservationsList", "Όλες οι κρατήσεις",
                "ReservationsByRoomList", "Κρατήσεις ανά δωμάτιο", "ReservationsByRoomCategoryList", "Κρατήσεις ανά κατηγορία δωματίου",
                "ReservationsByMonthList", "Κρατήσεις ανά μήνα", "ReservationsByAgency", "Κρατήσεις ανά πρακτορείο"));
            this.reservationsExplorerBar.Groups.Add(Group("Reports", "Αναφορές",
                "ReservationReport", "Αναφορά κράτησης", "ReservationsReport", "Αναφορά κρατήσεων",
                "ArrivalsDeparturesReport", "Αφίξεις - αναχωρήσεις", "ReservationsTimeLineReport", "Εκτύπωση πλάνου κρατήσεων"));
            this.accountingExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar { Name = "accountingExplorerBar" };
            this.accountingExplorerBar.Groups.Add(Group("Lists", "Λίστες", "ExpensesList", "Έξοδα", "ReceiptsList", "Αποδείξεις"));
            this.accountingExplorerBar.Groups.Add(Group("Reports", "Αναφορές", "ExpensesReport", "Αναφορά εξόδων", "ReceiptsReport", "Αναφορά εισπράξεων"));
            this.agenciesExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar { Name = "agenciesExplorerBar" };
            this.agenciesExplorerBar.Groups.Add(Group("Reports", "Αναφορές", "CommissionsReport", "Αναφορά προμηθειών"));
            foreach (Janus.Windows.ExplorerBar.ExplorerBar bar in new[] { this.customersExplorerBar, this.roomsExplorerBar, this.reservationsExplorerBar, this.accountingExplorerBar, this.agenciesExplorerBar })
                bar.VisualStyleManager = this.visualStyleManager;
            #endregion

            #region Today page
            this.label1 = new Label { Name = "label1", Dock = DockStyle.Top, Height = 32, Text = "Αφίξεις και αναχωρήσεις σήμερα", TextAlign = ContentAlignment.MiddleLeft, Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold) };
            this.todayArrivalsLbl = new Label { Name = "todayArrivalsLbl", Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
            this.todayArrivalsGroupBox = new UIGroupBox { Name = "todayArrivalsGroupBox", Dock = DockStyle.Fill, Padding = new Padding(0, 20, 0, 0), Text = "Αφίξεις σήμερα" };
            this.todayArrivalsGroupBox.Controls.Add(this.todayArrivalsGrid);
            this.todayArrivalsGroupBox.Controls.Add(this.todayArrivalsLbl);
            this.todayDeparturesLbl = new Label { Name = "todayDeparturesLbl", Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
            this.uiGroupBox1 = new UIGroupBox { Name = "uiGroupBox1", Dock = DockStyle.Fill, Padding = new Padding(0, 20, 0, 0), Text = "Αναχωρήσεις σήμερα" };
            this.uiGroupBox1.Controls.Add(this.todayDeparturesGrid);
            this.uiGroupBox1.Controls.Add(this.todayDeparturesLbl);
            this.tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.todayArrivalsGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uiGroupBox1, 1, 0);
            this.todayArrivalsDeparturesReportLnk = new LinkLabel { Name = "todayArrivalsDeparturesReportLnk", AutoSize = true, Location = new Point(6, 8), Text = "Αναφορά αφίξεων και αναχωρήσεων σήμερα" };
            this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Bottom, Height = 32 };
            this.panel1.Controls.Add(this.todayArrivalsDeparturesReportLnk);
            this.backgroundGrpBox = new UIGroupBox { Name = "backgroundGrpBox", Dock = DockStyle.Fill, Text = "" };
            this.backgroundGrpBox.Controls.Add(this.tableLayoutPanel1);
            this.backgroundGrpBox.Controls.Add(this.panel1);
            this.backgroundGrpBox.Controls.Add(this.label1);
            #endregion

            #region Panels
            this.navigationPanel = new UIPanelGroup { Name = "navigationPanel", Text = "Πλοήγηση", GroupStyle = PanelGroupStyle.OutlookNavigator, Dock = DockStyle.Left, Width = 230 };
            this.introNavigationPanel = new UIPanel { Name = "introNavigationPanel", Text = "Αρχική" };
            this.customersNavigationPanel = new UIPanel { Name = "customersNavigationPanel", Text = "Πελάτες" };
            this.roomsNavigationPanel = new UIPanel { Name = "roomsNavigationPanel", Text = "Δωμάτια" };
            this.reservationsNavigationPanel = new UIPanel { Name = "reservationsNavigationPanel", Text = "Κρατήσεις" };
            this.accountingNavigationPanel = new UIPanel { Name = "accountingNavigationPanel", Text = "Λογιστικά" };
            this.agenciesNavigationPanel = new UIPanel { Name = "agenciesNavigationPanel", Text = "Πρακτορεία" };
            this.introNavigationPanelContainer = Inner(this.introNavigationPanel, null);
            this.customersNavigationPanelContainer = Inner(this.customersNavigationPanel, this.customersExplorerBar);
            this.roomsNavigationPanelContainer = Inner(this.roomsNavigationPanel, this.roomsExplorerBar);
            this.reservationsNavigationPanelContainer = Inner(this.reservationsNavigationPanel, this.reservationsExplorerBar);
            this.accountingNavigationPanelContainer = Inner(this.accountingNavigationPanel, this.accountingExplorerBar);
            this.agenciesNavigationPanelContainer = Inner(this.agenciesNavigationPanel, this.agenciesExplorerBar);
            this.navigationPanel.Panels.AddRange(new UIPanelBase[] {
                this.introNavigationPanel, this.customersNavigationPanel, this.roomsNavigationPanel,
                this.reservationsNavigationPanel, this.accountingNavigationPanel, this.agenciesNavigationPanel });
            this.navigationPanel.SelectedPanel = this.introNavigationPanel;

            this.introPanel = new UIPanelGroup { Name = "introPanel", Text = "Αρχική σελίδα", Dock = DockStyle.Fill };
            this.introTodayPanel = new UIPanel { Name = "introTodayPanel", Text = "Σήμερα" };
            this.introTodayPanelContainer = Inner(this.introTodayPanel, this.backgroundGrpBox);
            this.introPanel.Panels.Add(this.introTodayPanel);

            this.customersPanel = new UIPanelGroup { Name = "customersPanel", Text = "Πελάτες", Dock = DockStyle.Fill };
            this.customersDataPanel = new UIPanel { Name = "customersDataPanel", Text = "Πελάτες" };
            this.customersDataPanelContainer = Inner(this.customersDataPanel, this.customersGrid);
            this.customersPanel.Panels.Add(this.customersDataPanel);

            this.roomsPanel = new UIPanelGroup { Name = "roomsPanel", Text = "Δωμάτια", Dock = DockStyle.Fill };
            this.roomsDataPanel = new UIPanel { Name = "roomsDataPanel", Text = "Δωμάτια" };
            this.roomsDataPanelContainer = Inner(this.roomsDataPanel, this.roomsGrid);
            this.roomsPanel.Panels.Add(this.roomsDataPanel);

            this.reservationsPanel = new UIPanelGroup { Name = "reservationsPanel", Text = "Πλάνο κρατήσεων", Dock = DockStyle.Fill };
            this.reservationsDataPanel = new UIPanel { Name = "reservationsDataPanel", Text = "Λίστα" };
            this.reservationsDataPanelContainer = Inner(this.reservationsDataPanel, this.reservationsGrid);
            this.reservationsTimeLinePanel = new UIPanel { Name = "reservationsTimeLinePanel", Text = "Πλάνο" };
            this.reservationsTimeLinePanelContainer = Inner(this.reservationsTimeLinePanel, this.reservationsTimeLine);
            this.reservationsPanel.Panels.AddRange(new UIPanelBase[] { this.reservationsDataPanel, this.reservationsTimeLinePanel });

            this.accountingPanel = new UIPanelGroup { Name = "accountingPanel", Text = "Λογιστικά", Dock = DockStyle.Fill };
            this.expensesDataPanel = new UIPanel { Name = "expensesDataPanel", Text = "Έξοδα" };
            this.expensesDataPanelContainer = Inner(this.expensesDataPanel, this.expensesGrid);
            this.receiptsDataPanel = new UIPanel { Name = "receiptsDataPanel", Text = "Αποδείξεις" };
            this.receiptsDataPanelContainer = Inner(this.receiptsDataPanel, this.receiptsGrid);
            this.accountingPanel.Panels.AddRange(new UIPanelBase[] { this.expensesDataPanel, this.receiptsDataPanel });

            this.agenciesPanel = new UIPanelGroup { Name = "agenciesPanel", Text = "Πρακτορεία", Dock = DockStyle.Fill };
            this.agenciesDataPanel = new UIPanel { Name = "agenciesDataPanel", Text = "Πρακτορεία" };
            this.agenciesDataPanelContainer = Inner(this.agenciesDataPanel, this.agenciesGrid);
            this.agenciesPanel.Panels.Add(this.agenciesDataPanel);

            // The window opens on the intro page: every other area, the reservations list and the receipts are closed.
            this.customersPanel.Closed = true;
            this.roomsPanel.Closed = true;
            this.reservationsPanel.Closed = true;
            this.reservationsDataPanel.Closed = true;
            this.accountingPanel.Closed = true;
            this.receiptsDataPanel.Closed = true;
            this.agenciesPanel.Closed = true;
            #endregion

            #region Form
            this.SuspendLayout();
            this.ClientSize = new Size(1240, 800);
            this.MinimumSize = new Size(800, 560);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "MainForm";
            this.Text = "HotelDesk";
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.statusBar);
            this.panelManager = new UIPanelManager(this.components) { ContainerControl = this, VisualStyleManager = this.visualStyleManager };
            this.panelManager.Panels.AddRange(new UIPanelGroup[] {
                this.navigationPanel, this.introPanel, this.customersPanel, this.roomsPanel,
                this.reservationsPanel, this.accountingPanel, this.agenciesPanel });
            this.ResumeLayout(false);
            #endregion

            #region Event handlers
            this.Load += this.MainForm_Load;
            this.Shown += this.MainForm_Shown;
            this.FormClosing += this.MainForm_FormClosing;
            this.ribbon.CommandClick += this.ribbon_CommandClick;
            this.panelManager.GroupSelectedPanelChanged += this.panelManager_GroupSelectedPanelChanged;
            this.clockTimer.Tick += this.clockTimer_Tick;
            this.todayArrivalsDeparturesReportLnk.LinkClicked += this.todayArrivalsDeparturesReportLnk_LinkClicked;
            this.customersExplorerBar.ItemClick += this.customersExplorerBar_ItemClick;
            this.roomsExplorerBar.ItemClick += this.roomsExplorerBar_ItemClick;
            this.reservationsExplorerBar.ItemClick += this.reservationsExplorerBar_ItemClick;
            this.accountingExplorerBar.ItemClick += this.accountingExplorerBar_ItemClick;
            this.agenciesExplorerBar.ItemClick += this.agenciesExplorerBar_ItemClick;
            foreach (GridEX grid in new GridEX[] { this.customersGrid, this.roomsGrid, this.reservationsGrid, this.todayArrivalsGrid, this.todayDeparturesGrid, this.expensesGrid, this.receiptsGrid, this.agenciesGrid })
            {
                grid.RowDoubleClick += this.grid_RowDoubleClick;
                grid.SelectionChanged += this.grid_SelectionChanged;
                grid.CurrentLayoutChanging += this.grid_CurrentLayoutChanging;
                grid.RowCountChanged += this.grid_RowCountChanged;
                grid.DeletingRecords += this.grid_DeletingRecords;
                // A deletion made with the Delete key is saved at once, as the ribbon's Delete does.
                grid.RecordsDeleted += (sender, e) =>
                {
                    try
                    {
                        Data.SaveAllData();
                        UpdateCommands();
                        UpdateStatusBar();
                    }
                    catch (System.Exception ex)
                    {
                        Data.DataSet.RejectChanges();
                        MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ExceptionHandler.RecordException(ex);
                    }
                };
                grid.KeyDown += this.grid_KeyDown;
                grid.MouseDown += this.grid_MouseDown;
                grid.Paint += this.grid_Paint;
            }
            this.reservationsTimeLine.DoubleClick += this.reservationsTimeLine_DoubleClick;
            this.reservationsTimeLine.MouseClick += this.reservationsTimeLine_MouseClick;
            this.reservationsTimeLine.ItemChanged += this.reservationsTimeLine_ItemChanged;
            this.reservationsTimeLine.SelectedItemsChanged += this.reservationsTimeLine_SelectedItemsChanged;
            this.reservationsTimeLine.DraggingItem += this.reservationsTimeLine_DraggingItem;
            this.reservationsTimeLine.DroppingItem += this.reservationsTimeLine_DroppingItem;
            this.reservationsTimeLine.ItemDropped += this.reservationsTimeLine_ItemDropped;
            this.reservationsTimeLine.FormattingGroupRow += this.reservationsTimeLine_FormattingGroupRow;
            #endregion
        }
    }
}

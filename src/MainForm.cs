/*
 * Builds the main window of a hotel front-desk program from Janus ribbon, docking panel, grid and
 * timeline controls bound to a typed data set. Setup runs in the three stages that WinForms always
 * calls in this order: constructor, Load, then Shown. The constructor reloads user settings,
 * applies styling and bindings, fills in missing report page settings, sets which panels start
 * open, and configures the reservations timeline and its zoom track bar. Load checks the license,
 * then refreshes data, commands and the status bar, and Shown applies the saved zoom and scrolls
 * the timeline. Each stage catches its own exceptions, shows one general message, records the
 * exception and resets the wait cursor.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using Janus.Windows.Ribbon;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.TimeLine;
using Janus.Windows.Common;
using Janus.Windows.EditControls;
using Skybound.VisualTips;
using CalvaNo;
using HotelDesk.Properties;
using HotelDesk.Globals;
using System.Net.Mail;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk
{
    public partial class MainForm : Form
    {
        #region Class Members

        /// <summary>
        /// Built in the constructor rather than by the designer, then hosted on the ribbon through
        /// reservationsTimeLineZoomCommand; its value is the timeline interval size.
        /// </summary>
        private TrackBar reservationsTimeLineZoomTrkBar;

        private TimeLineItem lastItem;

        private IContainer components;
        private Ribbon ribbon;
        private RibbonTab generalRibbonTab;
        private RibbonStatusBar statusBar;
        private UIPanelManager panelManager;
        private UIPanelGroup reservationsPanel;
        private UIPanelGroup roomsPanel;
        private UIPanelGroup navigationPanel;
        private UIPanel roomsNavigationPanel;
        private UIPanelInnerContainer roomsNavigationPanelContainer;
        private UIPanel reservationsNavigationPanel;
        private UIPanelInnerContainer reservationsNavigationPanelContainer;
        private UIPanel roomsDataPanel;
        private UIPanelInnerContainer roomsDataPanelContainer;
        private UIPanel reservationsDataPanel;
        private UIPanelInnerContainer reservationsDataPanelContainer;
        private HotelDeskDataSet hotelDeskDataSet;
        private BindingSource customersBindingSource;
        private Janus.Windows.ExplorerBar.ExplorerBar reservationsExplorerBar;
        private VisualStyleManager visualStyleManager;
        private GridEX roomsGrid;
        private RibbonGroup newEditRibbonGroup;
        private ButtonCommand newCustomerCommand;
        private ButtonCommand newReservationCommand;
        private ButtonCommand newRoomCategoryCommand;
        private ButtonCommand newRoomCommand;
        private RibbonGroup otherRibbonGroup;
        private SeparatorCommand separatorCommand1;
        private ButtonCommand editCommand;
        private ButtonCommand deleteCommand;
        private LabelCommand infoCommand;
        private BindingSource roomsBindingSource;
        private BindingSource roomCategoriesBindingSource;
        private Janus.Windows.ExplorerBar.ExplorerBar roomsExplorerBar;
        private ButtonCommand settingsCommand;
        private SeparatorCommand separatorCommand2;
        private ButtonCommand changeDatabaseCommand;
        private ButtonCommand aboutAppCommand;
        private RibbonGroup dataRibbonGroup;
        private ButtonCommand refreshDataCommand;
        private GridEX reservationsGrid;
        private UIPanel reservationsTimeLinePanel;
        private UIPanelInnerContainer reservationsTimeLinePanelContainer;
        private Janus.Windows.TimeLine.TimeLine reservationsTimeLine;
        private BindingSource reservationsBindingSource;
        private RibbonContextMenu customersCtxMenu;
        private ButtonCommand editCustomerCommand;
        private ButtonCommand deleteCustomerCommand;
        private RibbonContextMenu roomsCtxMenu;
        private ButtonCommand editRoomCommand;
        private ButtonCommand deleteRoomCommand;
        private RibbonContextMenu reservationsCtxMenu;
        private ButtonCommand editReservationCommand;
        private ButtonCommand deleteReservationCommand;
        private RibbonTab optionsRibbonTab;
        private RibbonGroup filtersRibbonGroup;
        private ButtonCommand clearFiltersCommand;
        private ButtonCommand exportToExcelCommand;
        private GridEXExporter gridExporter;
        private ButtonCommand gridReportCommand;
        private GridEXPrintDocument gridEXPrintDocument;
        private System.Windows.Forms.Timer clockTimer;
        private LabelCommand clockCommand;
        private SeparatorCommand reservationsSeparator1Command;
        private SeparatorCommand dataSeparator1Command;
        private RibbonGroup contactRibbonGroup;
        private ButtonCommand sendEmailCommand;
        private TimeLinePrintDocument reservationsTimeLinePrintDocument;
        private RibbonTab reservationsTimeLineRibbonTab;
        private RibbonGroup reservationsTLViewRibbonGroup;
        private ContainerControlCommand reservationsTimeLineZoomCommand;
        private RibbonGroup reservationsTLNavigationRibbonGroup;
        private ButtonCommand reservationsTLGoToTodayCommand;
        private LabelCommand reservationsTLZoomLabelCommand;
        private ButtonCommand reservationsTLGoToDateCommand;
        private ButtonCommand reservationsTLGoToAugustCommand;
        private ButtonCommand reservationsTLGoToDecemberCommand;
        private UIPanelGroup introPanel;
        private UIPanel introNavigationPanel;
        private UIPanelInnerContainer introNavigationPanelContainer;
        private UIPanel introTodayPanel;
        private UIPanelInnerContainer introTodayPanelContainer;
        private UIGroupBox backgroundGrpBox;
        private Label label1;
        private UIGroupBox uiGroupBox1;
        private GridEX todayDeparturesGrid;
        private Label todayDeparturesLbl;
        private UIGroupBox todayArrivalsGroupBox;
        private GridEX todayArrivalsGrid;
        private Label todayArrivalsLbl;
        private BindingSource todayArrivalsBindingSource;
        private BindingSource todayDeparturesBindingSource;
        private JanusSuperTip superTip;
        private ButtonCommand hotelDataCommand;
        private SeparatorCommand separatorCommand3;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private LinkLabel todayArrivalsDeparturesReportLnk;
        private BindingSource expensesBindingSource;
        private ButtonCommand newExpenseCommand;
        private RibbonContextMenu expensesCtxMenu;
        private ButtonCommand editExpenseCommand;
        private ButtonCommand deleteExpenseCommand;
        private ButtonCommand editExpenseGridColumnsCommand;
        private UIPanelGroup accountingPanel;
        private UIPanel accountingNavigationPanel;
        private UIPanelInnerContainer accountingNavigationPanelContainer;
        private UIPanel expensesDataPanel;
        private UIPanelInnerContainer expensesDataPanelContainer;
        private UIPanel receiptsDataPanel;
        private UIPanelInnerContainer receiptsDataPanelContainer;
        private GridEX expensesGrid;
        private GridEX receiptsGrid;
        private BindingSource receiptsBindingSource;
        private Janus.Windows.ExplorerBar.ExplorerBar accountingExplorerBar;
        private UIPanelGroup customersPanel;
        private UIPanel customersDataPanel;
        private UIPanelInnerContainer customersDataPanelContainer;
        private GridEX customersGrid;
        private ButtonCommand newReceiptCommand;
        private UIPanel customersNavigationPanel;
        private UIPanelInnerContainer customersNavigationPanelContainer;
        private Janus.Windows.ExplorerBar.ExplorerBar customersExplorerBar;
        private RibbonContextMenu receiptsContextMenu;
        private ButtonCommand reservationsTLGoToJulyCommand;
        private ButtonCommand reservationsTLGoToJuneCommand;
        private ButtonCommand reservationsTLGoToSeptemberCommand;
        private ButtonCommand reservationsTLGoToJanuaryCommand;
        private ButtonCommand reservationsTLGoToFebruaryCommand;
        private ButtonCommand reservationsTLGoToMarchCommand;
        private ButtonCommand reservationsTLGoToAprilCommand;
        private ButtonCommand reservationsTLGoToMayCommand;
        private ButtonCommand reservationsTLGoToOctoberCommand;
        private ButtonCommand reservationsTLGoToNovemberCommand;
        private ButtonCommand editReceiptCommand;
        private ButtonCommand deleteReceiptCommand;
        private ButtonCommand receiptReportCommand;
        private SeparatorCommand separatorCommand11;
        private ButtonCommand reservationReportCommand;
        private ButtonCommand customerReportCommand;
        private ButtonCommand buttonCommand2;
        private ButtonCommand buttonCommand3;
        private ButtonCommand buttonCommand1;
        private ButtonCommand collapseRoomsGridCommand;
        private ButtonCommand expandRoomsGridCommand;
        private ButtonCommand buttonCommand4;
        private ButtonCommand collapseReservationsGridCommand;
        private ButtonCommand expandReservationsGridCommand;
        private SeparatorCommand reservationsSeparator2Command;
        private ButtonCommand editReservationsGridColumnsCommand;
        private ButtonCommand buttonCommand5;
        private ButtonCommand buttonCommand6;
        private ButtonCommand collapseReceiptsGridCommand;
        private ButtonCommand expandReceiptsGridCommand;
        private SeparatorCommand separatorCommand16;
        private ButtonCommand buttonCommand7;
        private UIPanelGroup agenciesPanel;
        private UIPanel agenciesNavigationPanel;
        private UIPanelInnerContainer agenciesNavigationPanelContainer;
        private UIPanel agenciesDataPanel;
        private UIPanelInnerContainer agenciesDataPanelContainer;
        private GridEX agenciesGrid;
        private BindingSource agenciesBindingSource;
        private ButtonCommand newAgencyCommand;
        private RibbonContextMenu agenciesCtxMenu;
        private ButtonCommand editAgencyCommand;
        private ButtonCommand deleteAgencyCommand;
        private ButtonCommand collapseAgenciesGridCommand;
        private ButtonCommand expandAgenciesGridCommand;
        private ButtonCommand buttonCommand;
        private Janus.Windows.ExplorerBar.ExplorerBar agenciesExplorerBar;
        private ButtonCommand backupCommand;

        /// <summary>
        /// One shared tooltip whose text is a template of three labelled lines, with an empty line
        /// before the last label.
        /// </summary>
        private VisualTip vt = new VisualTip("Άφιξη: " + Environment.NewLine + "Αναχώρηση: " + Environment.NewLine + Environment.NewLine + "Άτομα: ");
        #endregion

        #region Construction and Initialization
        /// <summary>
        /// Runs every setup step inside one try block, so an exception skips all later steps,
        /// including creation of the zoom track bar, but the form is still constructed.
        /// </summary>
        public MainForm()
        {
            #region InitializeComponent
            InitializeComponent();
            #endregion

            try
            {
                // The wait cursor is reset in the finally block whether or not setup succeeds.
                Cursor.Current = Cursors.WaitCursor;

                Text = Application.AssemblyTitle + " - " + Application.AssemblyCompany;

                // Reloading first makes every later read of Settings.Default in this constructor
                // see the stored values instead of whatever is cached in memory.
                Settings.Default.Reload();

                SetLookAndFeel();

                SetDataBindings();

                #region PageSettings
                // Each of the ten report page settings is created only when it is still null, so
                // values the user already chose are kept. A new one starts from the default
                // printer's settings, and Margins(50, 50, 50, 50) is in hundredths of an inch, so
                // every edge gets half an inch.
                if (Settings.Default.DataGridReportsPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.DataGridReportsPageSettings = new PageSettings(printerSettings);
                    Settings.Default.DataGridReportsPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.TimeLineReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.TimeLineReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.TimeLineReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.ArrivalsDeparturesReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.ArrivalsDeparturesReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.ArrivalsDeparturesReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.ReservationReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.ReservationReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.ReservationReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.CustomerReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.CustomerReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.CustomerReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.CustomersLabelsReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.CustomersLabelsReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.CustomersLabelsReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.ExpensesReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.ExpensesReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.ExpensesReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.ReceiptReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.ReceiptReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.ReceiptReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.ReservationsReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.ReservationsReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.ReservationsReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                if (Settings.Default.ReceiptsReportPageSettings == null)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    Settings.Default.ReceiptsReportPageSettings = new PageSettings(printerSettings);
                    Settings.Default.ReceiptsReportPageSettings.Margins = new Margins(50, 50, 50, 50);
                }
                #endregion

                // Application_Idle then runs each time the WinForms message loop runs out of
                // messages to process, not only once.
                System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);

                #region UIPanelGroups
                // Start-up layout: the intro group is the selected navigation page, and each
                // group's data panel is opened or closed here so the right panel shows first when
                // that group is chosen.
                navigationPanel.SelectedPanel = introNavigationPanel;

                reservationsDataPanel.Closed = true;
                reservationsTimeLinePanel.Closed = false;
                introTodayPanel.Closed = false;

                customersPanel.Closed = true;

                accountingPanel.Closed = true;
                receiptsDataPanel.Closed = true;
                expensesDataPanel.Closed = false;

                agenciesPanel.Closed = true;
                agenciesDataPanel.Closed = false;

                roomsDataPanel.Closed = false;
                // Selects a grid layout by its stored name, so the name must match a layout saved
                // on roomsGrid.
                roomsGrid.CurrentLayout = roomsGrid.Layouts["Rooms"];
                #endregion

                #region ReservationsTimeLinePanel
                // Sets the group caption and reopens the timeline panel, which already had Closed
                // set to false a few lines above.
                reservationsPanel.Text = Resources.ReservationsTimeLineText;
                reservationsTimeLinePanel.Closed = false;

                // TextMember names the data field shown as each item's text. The two condition
                // names must match format conditions defined on the timeline control, since their
                // colours are looked up by name.
                reservationsTimeLine.TextMember = Settings.Default.ReservationsTimeLineItemText;
                reservationsTimeLine.ItemsFormatStyle.BackColor = Settings.Default.ReservationsTimeLineItemBackColor;
                reservationsTimeLine.FormatConditions["WithCheckIn"].FormatStyle.BackColor = Settings.Default.CheckInReservationsTimeLineItemBackColor;
                reservationsTimeLine.FormatConditions["WithCheckOut"].FormatStyle.BackColor = Settings.Default.CheckOutReservationsTimeLineItemBackColor;

                // Both today grids start filtered to one fixed ReservationID value, so they list
                // only rows matching it until their Filter is replaced.
                todayDeparturesBindingSource.Filter = "ReservationID=-33";
                todayArrivalsBindingSource.Filter = "ReservationID=-33";

                // Range 50 to 150 with TickFrequency 50 gives ticks at 50, 100 and 150, and each
                // arrow key or page step moves 10. A stored zoom outside 50 to 150 makes the Value
                // assignment throw ArgumentOutOfRangeException, which lands in the catch below.
                reservationsTimeLineZoomTrkBar = new TrackBar();
                reservationsTimeLineZoomTrkBar.TickStyle = TickStyle.BottomRight;
                reservationsTimeLineZoomTrkBar.TickFrequency = 50;
                reservationsTimeLineZoomTrkBar.SmallChange = 10;
                reservationsTimeLineZoomTrkBar.LargeChange = 10;
                reservationsTimeLineZoomTrkBar.AutoSize = false;
                reservationsTimeLineZoomTrkBar.MaximumSize = new Size(100, 42);
                reservationsTimeLineZoomTrkBar.Top = 10;
                reservationsTimeLineZoomTrkBar.Minimum = 50;
                reservationsTimeLineZoomTrkBar.Maximum = 150;
                reservationsTimeLineZoomTrkBar.Value = Settings.Default.ReservationsTimeLineZoom;
                // The handler is attached only after Value is set, so loading the stored zoom does
                // not raise ValueChanged.
                reservationsTimeLineZoomTrkBar.ValueChanged += new System.EventHandler(this.reservationsTimeLineZoomTrkBar_ValueChanged);
                // Hosting the track bar in a container command is what places it on the ribbon.
                reservationsTimeLineZoomCommand.Control = reservationsTimeLineZoomTrkBar;
                #endregion
            }
            catch (Exception ex)
            {
                // Catches failures from any step above, in the same way Load and Shown handle
                // theirs.
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs after the constructor and before the window first appears. The license check has
        /// its own try block so that a failure there is reported and closes the form. The outer try
        /// covers the data refresh and the UI updates after it.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                #region License
                try
                {
                    // Initialises licensing for this product and version. The other literal
                    // arguments are passed through as they stand.
                    Licenser.InitLicense(Application.AssemblyProduct, Application.AssemblyVersion, 30, 200, "333");
                    // Any status other than Registered shows the About form first. An Expired
                    // status then also closes the main form, so an expired copy sees the About
                    // form and then the window closes.
                    if (Licenser.Status != LicenseStatus.Registered)
                    {
                        ShowAboutForm();
                    }
                    if (Licenser.Status == LicenseStatus.Expired)
                    {
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other handlers in this class, this message box is shown without
                    // an icon, and the form is closed after the exception is recorded.
                    MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
                    ExceptionHandler.RecordException(ex);
                    Close();
                }
                #endregion

                // Data is refreshed first, so that UpdateCommands and UpdateStatusBar run against
                // freshly loaded data.
                RefreshData();
                UpdateCommands();
                UpdateStatusBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shown comes after Load, once the window is visible. The zoom is applied here to both the
        /// timeline and the track bar, so the two start in step.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Sets the interval size directly, because the track bar's ValueChanged handler
                // does not fire when the value it is given is the same as its current value.
                reservationsTimeLine.IntervalSize = Settings.Default.ReservationsTimeLineZoom;
                // If the constructor failed before the track bar was created, this field is still
                // null here and this line throws into the catch below.
                reservationsTimeLineZoomTrkBar.Value = Settings.Default.ReservationsTimeLineZoom;

                // Scrolls the timeline so the day three days before today is visible. For example,
                // on the 10th of a month the 7th is brought into view, leaving a few past days on
                // screen before today.
                reservationsTimeLine.EnsureVisible(DateTime.Today.AddDays(-3));
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                // Resets the cursor even though this method does not set the wait cursor itself.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}

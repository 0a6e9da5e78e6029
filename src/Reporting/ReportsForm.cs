/*
 * Lets the user set the options for one report and then preview, print, change page settings or
 * export it to a file; the caller reads the choice back through Result and the read-only
 * properties. The constructor hides the tab headers and shows only the options page for the
 * requested report, filling its controls from Settings and today's date. Each action handler
 * records the action in the result field, and the form closes through the button's or the form's
 * DialogResult. The label options are written to Settings before the form closes, and FormClosing
 * writes the remaining checkbox and receipt-mode choices.
 */
using System;
using System.Windows.Forms;
using System.Data;
using HotelDesk.Globals;
using HotelDesk.Properties;
using C1.C1Report;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk.Reporting
{
    public partial class ReportsForm : Form
    {
        #region Private fields

        /// <summary>
        /// Action chosen by the user. It keeps the enum's default value if the form closes through
        /// Cancel or Escape, since no handler sets it on those paths.
        /// </summary>
        private ReportsFormResult result;

        #endregion Private fields

        #region Constructors

        public ReportsForm(Report reportName)
        {
            InitializeComponent();
            Reports.InitPageAndPrinterSettings();
            // With the tab headers hidden, the user can't switch pages, so the SelectedTab chosen
            // below decides which options are visible and which action handlers store label
            // settings.
            this.optionsTab.ShowTabs = false;
            switch (reportName)
            {
                case Report.ArrivalsDeparturesReport:
                    this.optionsTab.SelectedTab = this.arrivalsDeparturesTabPage;
                    this.arrivalsDeparturesDateDtPick.Value = DateTime.Today;
                    break;
                case Report.CustomersLabelsReport:
                    this.optionsTab.SelectedTab = this.customersLabelsTabPage;
                    // The table has two string columns: Code is both the value and the display
                    // member of the combo, and Information holds the report's Tag text.
                    DataTable labelsTable = new DataTable("Labels");
                    labelsTable.Columns.Add("Code", typeof(string));
                    labelsTable.Columns.Add("Information", typeof(string));
                    C1.C1Report.C1Report c1Report = new C1.C1Report.C1Report();
                    // Gets the names of all reports defined in the report definition file in the
                    // application's base directory. Only names containing "CustomersLabels" are
                    // kept as label types.
                    string[] reportsInfo = c1Report.GetReportInfo(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml");
                    foreach (string reportInfo in reportsInfo)
                    {
                        if (reportInfo.Contains("CustomersLabels"))
                        {
                            C1.C1Report.C1Report report2 = new C1.C1Report.C1Report();
                            // Each matching report is loaded on its own, just to read its Tag. A
                            // null Tag becomes an empty Information cell.
                            report2.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", reportInfo);
                            string reportInformation = report2.Tag != null ? report2.Tag.ToString() : "";
                            // The code is the report name with its "CustomersLabels " prefix
                            // removed, so a report named "CustomersLabels Custom" gives the code
                            // "Custom". A name without the trailing space is kept unchanged.
                            labelsTable.Rows.Add(reportInfo.Replace("CustomersLabels ", ""), reportInformation);
                        }
                    }
                    this.labelsProductCmbBox.DataSource = labelsTable;
                    this.labelsProductCmbBox.SetDataBinding(labelsTable, "Labels");
                    int i = 0;
                    foreach (DataRow row in labelsTable.Rows)
                    {
                        // Restores the label type saved last time by matching its code. If no row
                        // matches, the combo keeps the designer's empty selection.
                        if (row["Code"].ToString() == Settings.Default.CustomersLabelsReportName)
                        {
                            this.labelsProductCmbBox.Value = row["Code"].ToString();
                            break;
                        }
                        i++;
                    }
                    // The edit button starts disabled in the designer, so it has to be enabled
                    // here when the restored type is Custom.
                    if (this.labelsProductCmbBox.Value != null && this.labelsProductCmbBox.Value.ToString() == "Custom")
                    {
                        this.editCustomLabelBtn.Enabled = true;
                    }
                    this.includeFatherNameChkBox.Checked = Settings.Default.IncludeFatherNameOnCustomersLabels;
                    this.homeDataRad.Checked = Settings.Default.PrintHomeDataOnCustomersLabels;
                    // The two radio buttons come from one stored flag, so exactly one of them is
                    // checked after loading.
                    this.workDataRad.Checked = !Settings.Default.PrintHomeDataOnCustomersLabels;
                    break;
                case Report.ExpensesReport:
                    this.optionsTab.SelectedTab = this.expensesTabPage;
                    // To is set first: assigning the From date then raises its ValueChanged handler,
                    // which sets the To picker's MinDate and, on the first of a month, moves To up to it.
                    this.expensesToDateDtPick.Value = DateTime.Today;
                    // Example: if today is 29 June 2011, From becomes 1 June, To's MinDate becomes
                    // 2 June, and To stays at 29 June.
                    this.expensesFromDateDtPick.Value = new DateTime(DateTime.Today.Year,DateTime.Today.Month,1);
                    this.showExpensesYearlyGroupChkBox.Checked = Settings.Default.ShowExpensesReportYearlyGroup;
                    this.showExpensesMonthlyGroupChkBox.Checked = Settings.Default.ShowExpensesReportMonthlyGroup;
                    break;
                case Report.ReservationsReport:
                    this.optionsTab.SelectedTab = this.reservationsTabPage;
                    // No ValueChanged handler is attached to the reservations From picker, so the
                    // order of these two assignments doesn't matter and To gets no minimum date.
                    this.reservationsFromDateDtPick.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    this.reservationsToDateDtPick.Value = DateTime.Today;
                    this.showReservationsYearlyGroupChkBox.Checked = Settings.Default.ShowReservationsReportYearlyGroup;
                    this.showReservationsMonthlyGroupChkBox.Checked = Settings.Default.ShowReservationsReportMonthlyGroup;
                    break;
                case Report.ReceiptsReport:
                    this.optionsTab.SelectedTab = this.receiptsTabPage;
                    this.receiptsToDateDtPick.Value = DateTime.Today;
                    // Set after To for the same reason as the expenses page: its ValueChanged
                    // handler raises To's MinDate to the day after From.
                    this.receiptsFromDateDtPick.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    this.showReceiptsYearlyGroupChkBox.Checked = Settings.Default.ShowReceiptsReportYearlyGroup;
                    this.showReceiptsMonthlyGroupChkBox.Checked = Settings.Default.ShowReceiptsReportMonthlyGroup;
                    break;
                case Report.CommissionsReport:
                    this.optionsTab.SelectedTab = this.commissionsTabPage;
                    this.commissionsToDateDtPick.Value = DateTime.Today;
                    // Set after To, because commissionsFromDateDtPick_ValueChanged sets To's
                    // MinDate from this value.
                    this.commissionsFromDateDtPick.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    this.showCommissionsYearlyGroupChkBox.Checked = Settings.Default.ShowCommissionsReportYearlyGroup;
                    this.showCommissionsMonthlyGroupChkBox.Checked = Settings.Default.ShowCommissionsReportMonthlyGroup;
                    break;
                case Report.ReceiptReport:
                    // The stored value is matched against the item values defined in the designer,
                    // such as "ReceiptHalfA4" or "ReceiptFullA4-Customer".
                    this.receiptModeCmbBox.SelectedValue = Settings.Default.ReceiptReportMode;
                    this.optionsTab.SelectedTab = this.receiptTabPage;
                    break;
                default:
                    // Reports without options show no option page, but the action buttons stay
                    // usable.
                    this.optionsTab.Visible = false;
                    break;
            }
        }

        #endregion Constructors

        #region Event Handlers

        private void previewBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores the label options first, so they are in Settings by the time the form
                // closes. On any other page this call does nothing.
                GetCustomerLabelsReportData();
                // The designer gives this button a DialogResult of OK, so a modal caller gets OK,
                // and this field tells it that preview was chosen.
                this.result = ReportsFormResult.Preview;
                this.Close();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex1);
            }
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            try
            {
                GetCustomerLabelsReportData();
                this.result = ReportsFormResult.Print;
                this.Close();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex1);
            }
        }

        private void pageSettingsBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is closed by the button's designer DialogResult of OK, not by this
                // handler. Closing still runs FormClosing, which saves settings.
                this.result = ReportsFormResult.PageSetup;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex1);
            }
        }

        private void exportPDFBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.result = ReportsFormResult.ExportToPdf;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex1);
            }
        }

        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            try
            {
                // Export commands come from the drop-down menu. Their keys match the UICommand
                // keys set in the designer.
                GetCustomerLabelsReportData();
                switch (e.Command.Key)
                {
                    case "ExportToHtml":
                        this.result = ReportsFormResult.ExportToHtml;
                        // Setting DialogResult on a modal form closes it, so this command path
                        // needs no Close call. A key not listed here leaves both the result and
                        // the DialogResult unchanged.
                        this.DialogResult = DialogResult.OK;
                        break;
                    case "ExportToPdf":
                        this.result = ReportsFormResult.ExportToPdf;
                        this.DialogResult = DialogResult.OK;
                        break;
                    case "ExportToRtf":
                        this.result = ReportsFormResult.ExportToRtf;
                        this.DialogResult = DialogResult.OK;
                        break;
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex1);
            }
        }

        private void labelsProductCmbBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is a DataRowView over a row of the bound labels table. When nothing
                // is selected, the button keeps its current state.
                if (this.labelsProductCmbBox.SelectedItem != null)
                {
                    DataRow dr = (this.labelsProductCmbBox.SelectedItem as DataRowView).Row;
                    this.editCustomLabelBtn.Enabled = dr["Code"].ToString() == "Custom";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(ex);
            }
            finally 
            { 
                Cursor.Current = Cursors.Default; 
            }
        }

        private void ReportsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Detached first, so that no ValueChanged handler for the label combo runs during
                // the rest of the closing.
                this.labelsProductCmbBox.ValueChanged -= new EventHandler(this.labelsProductCmbBox_ValueChanged);

                // All eight grouping checkboxes are written back on every close, whatever page was
                // shown and whether or not the form was cancelled.
                Settings.Default.ShowReceiptsReportYearlyGroup = showReceiptsYearlyGroupChkBox.Checked;
                Settings.Default.ShowReceiptsReportMonthlyGroup = showReceiptsMonthlyGroupChkBox.Checked;
                Settings.Default.ShowCommissionsReportYearlyGroup = showCommissionsYearlyGroupChkBox.Checked;
                Settings.Default.ShowCommissionsReportMonthlyGroup = showCommissionsMonthlyGroupChkBox.Checked;
                Settings.Default.ShowReservationsReportYearlyGroup = showReservationsYearlyGroupChkBox.Checked;
                Settings.Default.ShowReservationsReportMonthlyGroup = showReservationsMonthlyGroupChkBox.Checked;
                Settings.Default.ShowExpensesReportYearlyGroup = showExpensesYearlyGroupChkBox.Checked;
                Settings.Default.ShowExpensesReportMonthlyGroup = showExpensesMonthlyGroupChkBox.Checked;
                // Saved only when a receipt mode is selected, so an empty combo doesn't overwrite
                // the stored mode.
                if(receiptModeCmbBox.SelectedValue != null)
                {
                    Settings.Default.ReceiptReportMode = receiptModeCmbBox.SelectedValue.ToString();
                }
                if (this.labelsProductCmbBox.SelectedItem != null)
                {
                    DataRow dr = (this.labelsProductCmbBox.SelectedItem as DataRowView).Row;
                    Settings.Default.CustomersLabelsReportName = dr["Code"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void editCustomLabelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The custom-label editor is modal. A form shown with ShowDialog isn't disposed
                // when it closes, so it is disposed explicitly here.
                LabelSettingsForm form = new LabelSettingsForm();
                form.ShowDialog();
                form.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void fontBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with the saved label font. The setting changes only if the user
                // confirms with OK.
                this.fontDialog.Font = Settings.Default.CustomersLabelsFont;
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.CustomersLabelsFont = fontDialog.Font;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void expensesFromDateDtPick_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // From and To can never be the same day. For example, From 1 June 2011 gives To a
                // MinDate of 2 June 2011.
                this.expensesToDateDtPick.MinDate = this.expensesFromDateDtPick.Value.AddDays(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void commissionsFromDateDtPick_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the expenses page: To's earliest date is the day after the
                // commissions From date.
                this.commissionsToDateDtPick.MinDate = this.commissionsFromDateDtPick.Value.AddDays(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void receiptsFromDateDtPick_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule for receipts: To's MinDate is one day after From.
                this.receiptsToDateDtPick.MinDate = this.receiptsFromDateDtPick.Value.AddDays(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void ReportsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview to true, so Escape reaches this handler even when a
            // child control has focus. The result is left unset.
            if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion Event Handlers

        #region Public properties
        
        /// <summary>
        /// Read by the caller after the form closes to decide which action to run with the chosen
        /// options.
        /// </summary>
        public ReportsFormResult Result
        {
            get
            {
                return result;
            }

        }
        /// <summary>
        /// Starts as true to match the export button, which is visible by default.
        /// </summary>
        private bool exportToFileVisible = true;
        public bool ExportToFileVisible
        {
            get { return exportToFileVisible; }
            set
            {
                this.exportToFileVisible = value;
                // Sets the field and the button together, so the getter always reports the
                // button's actual visibility.
                this.exportToFileBtn.Visible = value;
            }
        }
        /// <summary>
        /// This and the date properties below read the pickers' current values. Only the pair for
        /// the shown page was set from today's date, and the others keep their designer values.
        /// </summary>
        public DateTime ArrivalsDeparturesDate
        {
            get
            {
                return this.arrivalsDeparturesDateDtPick.Value;
            }
        }
        public DateTime ExpensesFromDate
        {
            get
            {
                return this.expensesFromDateDtPick.Value;
            }
        }
        public DateTime ExpensesToDate
        {
            get
            {
                return this.expensesToDateDtPick.Value;
            }
        }
        public DateTime ReservationsFromDate
        {
            get
            {
                return this.reservationsFromDateDtPick.Value;
            }
        }
        public DateTime ReservationsToDate
        {
            get
            {
                return this.reservationsToDateDtPick.Value;
            }
        }
        public DateTime ReceiptsFromDate
        {
            get
            {
                return this.receiptsFromDateDtPick.Value;
            }
        }
        public DateTime ReceiptsToDate
        {
            get
            {
                return this.receiptsToDateDtPick.Value;
            }
        }
        public DateTime CommissionsFromDate
        {
            get
            {
                return this.commissionsFromDateDtPick.Value;
            }
        }
        public DateTime CommissionsToDate
        {
            get
            {
                return this.commissionsToDateDtPick.Value;
            }
        }
        /// <summary>
        /// The grouping flags read the checkboxes directly. They reflect the values restored from
        /// Settings plus any change the user made.
        /// </summary>
        public bool ShowReceiptsYearlyGroup
        {
            get
            {
                return this.showReceiptsYearlyGroupChkBox.Checked;
            }
        }
        public bool ShowReceiptsMonthlyGroup
        {
            get
            {
                return this.showReceiptsMonthlyGroupChkBox.Checked;
            }
        }
        public bool ShowReservationsMonthlyGroup
        {
            get
            {
                return this.showReservationsMonthlyGroupChkBox.Checked;
            }
        }
        public bool ShowReservationsYearlyGroup
        {
            get
            {
                return this.showReservationsYearlyGroupChkBox.Checked;
            }
        }
        public bool ShowCommissionsMonthlyGroup
        {
            get
            {
                return this.showCommissionsMonthlyGroupChkBox.Checked;
            }
        }
        public bool ShowCommissionsYearlyGroup
        {
            get
            {
                return this.showCommissionsYearlyGroupChkBox.Checked;
            }
        }
        public bool ShowExpensesMonthlyGroup
        {
            get
            {
                return this.showExpensesMonthlyGroupChkBox.Checked;
            }
        }
        public bool ShowExpensesYearlyGroup
        {
            get
            {
                return this.showExpensesYearlyGroupChkBox.Checked;
            }
        }        
        /// <summary>
        /// True unless the user picked "all customers". The selected-only option is checked by
        /// default in the designer.
        /// </summary>
        public bool SelectedCustomersOnly
        {
            get
            {
                return this.customersLabelsSelectedOnlyRad.Checked;
            }
        }
        /// <summary>
        /// Returns the Value of the chosen combo item, for example "ReceiptFullA4-CustomerCompany".
        /// </summary>
        public string ReceiptMode
        {
            get
            {
                return this.receiptModeCmbBox.SelectedValue.ToString();
            }
        }
        #endregion Public properties

        #region Private Methods
        private void GetCustomerLabelsReportData()
        {
            // Works only on the labels page, so that on other reports the label settings stay as
            // they were.
            if (this.optionsTab.SelectedTab == this.customersLabelsTabPage)
            {
                if (this.labelsProductCmbBox.SelectedItem != null)
                {
                    DataRow dr = (this.labelsProductCmbBox.SelectedItem as DataRowView).Row;
                    Settings.Default.CustomersLabelsReportName = dr["Code"].ToString();
                }
                // One flag covers both radio buttons: false means the work data option was chosen.
                Settings.Default.PrintHomeDataOnCustomersLabels = this.homeDataRad.Checked;
                Settings.Default.IncludeFatherNameOnCustomersLabels = this.includeFatherNameChkBox.Checked;
            }

        }
        #endregion Private Methods
    }
}

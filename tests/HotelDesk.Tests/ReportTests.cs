/*
 * Runs the hotel desk's reports end to end and checks what they produce. Each test builds a new
 * database around one fixed day: three customers, one agency, one room, three reservations, two
 * expenses and three receipts. It then answers the report's options dialog and the standard save
 * or print dialogs ahead of time, runs the report, and checks the exported text or the printed
 * output. Options queues the options answer, and Export queues one save answer per file before it
 * runs the report, so both come before the report starts. Exported PDF, RTF and HTML files are
 * turned into searchable text, PDFs through the external pdftotext and pdfinfo programs, and
 * Dispose puts back every setting a test changed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HotelDesk.Properties;
using HotelDesk.Reporting;
using Janus.Windows.CalendarCombo;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace HotelDesk.Tests
{
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The fixed day that all test rows and date ranges are set relative to, so the expected
        /// results do not depend on the real date.
        /// </summary>
        static readonly DateTime Day = new DateTime(2024, 3, 10);
        /// <summary>
        /// Holds the value of every application setting taken before the test, so Dispose can put
        /// back whatever a test changed.
        /// </summary>
        readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        /// <summary>
        /// A temporary folder named with a fresh Guid, so each test instance exports into its own
        /// folder and Dispose can delete it whole.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "hoteldesk-reports-" + Guid.NewGuid().ToString("N"));
        readonly DataRow c1, c2, c3, r1, rc1, rc2;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a new database with
        /// these same rows and its own export folder.
        /// </summary>
        public ReportTests()
        {
            foreach (SettingsProperty p in Settings.Default.Properties) saved[p.Name] = Settings.Default[p.Name];
            Directory.CreateDirectory(folder);
            TestHost.NewDatabase();
            HotelDeskDataSet ds = Data.DataSet;
            ds.Settings[0]["HotelName"] = "Hotel Aigaio";
            // Nikolaou has full home and work data plus a lower-case father's name, which the
            // label tests expect to appear as the initial "P.".
            c1 = Add(ds.Customers, "LastName", "Nikolaou", "FirstName", "Anna", "FatherFirstName", "petros", "HomeAddress", "Athinas 1",
                "HomePostalCode", "10551", "HomeCity", "Athina", "HomeCountry", "Ellada", "WorkAddress", "Ermou 2", "WorkPostalCode", "26221",
                "WorkCity", "Patra", "WorkCountry", "Ellada");
            // Georgiou has no father's name and an empty work postal code, so his work label is
            // expected to show "Volos" without a postal code in front of it.
            c2 = Add(ds.Customers, "LastName", "Georgiou", "FirstName", "Kostas", "HomeAddress", "Kifisias 5", "WorkAddress", "Syngrou 7",
                "WorkPostalCode", "", "WorkCity", "Volos", "WorkCountry", "Ellada");
            c3 = Add(ds.Customers, "LastName", "Zisis", "FirstName", "Eleni");
            DataRow agency = Add(ds.Agencies, "AgencyName", "Sunny Tours", "Commission", 10m);
            DataRow room = Add(ds.Rooms, "RoomNumber", 101);
            // Each stay runs from 12:00 on the start day to 11:59:59 on the last day. For example,
            // r1 runs from Day 12:00 to Day + 3 at 11:59:59.
            Func<DataRow, DateTime, int, DataRow> reservation = (c, start, nights) => Add(ds.Reservations, "CustomerID", c["CustomerID"],
                "RoomID", room["RoomID"], "StartDate", start.AddHours(12), "EndDate", start.AddDays(nights).AddSeconds(43199), "Adults", 2);
            // r1 is the only reservation linked to the agency, so only its receipt counts for
            // commissions.
            r1 = reservation(c1, Day, 3);
            r1["AgencyID"] = agency["AgencyID"];
            // r2 leaves on Day, after arriving three days before it. r3 arrives five days after
            // Day, outside every date range the tests pick.
            DataRow r2 = reservation(c2, Day.AddDays(-3), 3), r3 = reservation(c3, Day.AddDays(5), 2);
            // E1 falls on Day and E2 forty days later, so a range around Day keeps only E1.
            Add(ds.Expenses, "ExpenseDate", Day, "DocumentNo", "E1", "Supplier", "Power Co", "Amount", 80m);
            Add(ds.Expenses, "ExpenseDate", Day.AddDays(40), "DocumentNo", "E2", "Supplier", "Water Co", "Amount", 30m);
            rc1 = Add(ds.Receipts, "ReceiptTypeID", 1, "SerialNumber", 1, "ReservationID", r1["ReservationID"], "PaymentDate", Day, "Amount", 200m);
            // rc2 carries its own receiver name and address, which the invoice tests expect in
            // place of the customer's name.
            rc2 = Add(ds.Receipts, "ReceiptTypeID", 3, "SerialNumber", 1, "ReservationID", r2["ReservationID"], "PaymentDate", Day, "Amount", 150m,
                "LastName", "Acme AE", "Address", "Akti 9");
            // This receipt is dated forty days after Day, so reports limited to the days around
            // Day leave it out.
            Add(ds.Receipts, "ReceiptTypeID", 2, "SerialNumber", 1, "ReservationID", r3["ReservationID"], "PaymentDate", Day.AddDays(40), "Amount", 90m);
            Data.SaveAllData();
        }

        public void Dispose()
        {
            // Only the in-memory values are put back, which undoes changes tests made to
            // Settings.Default, including those a report saves.
            foreach (var p in saved) Settings.Default[p.Key] = p.Value;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Takes column names and values in pairs, for example ("RoomNumber", 101). An odd count
        /// fails when it reads the missing last value.
        /// </summary>
        static DataRow Add(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i += 2) row[(string)values[i]] = values[i + 1];
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Reads the first column as an int, which the tests use as the row's ID.
        /// </summary>
        static int Id(DataRow row) => (int)row[0];

        static T Get<T>(Form form, string field) => StartTests.Get<T>(form, field);

        /// <summary>Answers the next options dialog: fills it, then picks the action (a button, or an export command).</summary>
        static void Options(Action<ReportsForm> fill, string action)
        {
            TestHost.AnswerDialog<ReportsForm>(form =>
            {
                fill?.Invoke(form);
                // Actions starting with "Export" are command names run through the form's command
                // click handler. Any other action is the name of a button field that gets clicked.
                if (action.StartsWith("Export"))
                    StartTests.Call(form, "commandManager_CommandClick", null, new CommandEventArgs(Get<UICommandManager>(form, "commandManager").Commands[action]));
                else
                    Get<Button>(form, action).PerformClick();
            });
        }

        /// <summary>
        /// Sets From to the day before Day and To to the day after, which takes in only rows dated
        /// on Day.
        /// </summary>
        static void Dates(ReportsForm form, string report)
        {
            Get<CalendarCombo>(form, report + "FromDateDtPick").Value = Day.AddDays(-1);
            Get<CalendarCombo>(form, report + "ToDateDtPick").Value = Day.AddDays(1);
        }

        /// <summary>
        /// Picks the label type, the home or work address, whether the father's initial is shown,
        /// and whether only the passed customers or all of them are printed.
        /// </summary>
        static void Labels(ReportsForm form, string type, bool home, bool father, bool selectedOnly)
        {
            Get<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(form, "labelsProductCmbBox").Value = type;
            Get<RadioButton>(form, home ? "homeDataRad" : "workDataRad").Checked = true;
            Get<CheckBox>(form, "includeFatherNameChkBox").Checked = father;
            Get<RadioButton>(form, selectedOnly ? "customersLabelsSelectedOnlyRad" : "customersLabelsAllRad").Checked = true;
        }

        /// <summary>
        /// A standard dialog (save or print) answered with its button, as a user would. The save dialog is one
        /// shared instance, so its answered mark is dropped once it hides, for the next export.
        /// </summary>
        static void AnswerStandardDialog(string button, Action<Form> fill = null)
        {
            TestHost.Answer(form =>
            {
                // The callback returns false for a form with no button of that text and true once
                // it has filled the form and clicked the button.
                Button b = form.Controls.OfType<Button>().FirstOrDefault(x => x.Text == button);
                if (b == null) return false;
                fill?.Invoke(form);
                b.PerformClick();
                form.VisibleChanged += (s, e) => form.Tag = null;
                return true;
            });
        }

        /// <summary>Runs the report with the save dialog answered with these files, and gives back their text.</summary>
        string[] Export(Action run, params string[] files)
        {
            // Each file gets one queued save answer, in order, so a report that saves two files
            // receives the first path and then the second.
            string[] paths = files.Select(f => Path.Combine(folder, f)).ToArray();
            foreach (string path in paths)
                AnswerStandardDialog("Save", form => form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
            run();
            return paths.Select(path =>
            {
                Assert.True(File.Exists(path), path);
                string text = File.ReadAllText(path);
                // For a PDF, the text read above is not used. pdftotext writes the extracted text
                // to standard output ("-"), which is returned instead.
                if (path.EndsWith(".pdf")) return Run("pdftotext", "'" + path + "' -");
                if (path.EndsWith(".rtf")) return Regex.Replace(text, @"\\u(-?\d+)\?", m => ((char)short.Parse(m.Groups[1].Value)).ToString());
                // In HTML output, entities are decoded, so encoded names and Greek words match the
                // plain strings in the asserts.
                return WebUtility.HtmlDecode(text);
            }).ToArray();
        }

        /// <summary>
        /// The invariant culture makes "283.46" parse with a dot whatever the current culture's
        /// decimal separator is.
        /// </summary>
        static float Number(string text) => float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);

        static string Run(string program, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // The whole output is read before WaitForExit, so a program that fills the redirected
            // pipe cannot block while waiting for a reader.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        /// <summary>Types the digits into the first part of the date box, as a user would.</summary>
        static void Type(CalendarCombo box, string digits)
        {
            var picker = MainWindowTests.Member<DateTimePicker>(box, "picker");
            // A Right key press comes before the digits, which are then sent one by one as key
            // presses.
            StartTests.Call(picker, "OnKeyDown", new KeyEventArgs(Keys.Right));
            foreach (char digit in digits)
                StartTests.Call(picker, "OnKeyPress", new KeyPressEventArgs(digit));
        }

        [Fact]
        public void ExpensesReportExportsToPdfTheExpensesOfTheChosenDatesOnly()
        {
            DateTime? to = null;
            Options(f =>
            {
                Dates(f, "expenses");
                // A date typed below To's minimum (a day after From) is raised to it.
                Type(Get<CalendarCombo>(f, "expensesToDateDtPick"), "02");
                to = Get<CalendarCombo>(f, "expensesToDateDtPick").Value;
            }, "ExportToPdf");
            string text = Export(Reports.ShowExpensesReportForm, "expenses.pdf")[0];
            Assert.Equal(Day, to);
            // With From and To both effectively on Day, E1 is kept and E2, forty days later, is
            // expected to be left out.
            Assert.Contains("Power Co", text);
            Assert.DoesNotContain("Water Co", text);
        }

        [Fact]
        public void ReservationsReportExportsToHtmlTheReservationsOfTheDatesInTheChosenGroups()
        {
            Options(f =>
            {
                Dates(f, "reservations");
                // Nikolaou arrives at 12:00 on the To day, which the report includes.
                Get<CalendarCombo>(f, "reservationsToDateDtPick").Value = Day;
                Get<CheckBox>(f, "showReservationsYearlyGroupChkBox").Checked = true;
                Get<CheckBox>(f, "showReservationsMonthlyGroupChkBox").Checked = false;
            }, "ExportToHtml");
            string text = Export(Reports.ShowReservationsReportForm, "reservations.html")[0];
            Assert.Contains("Nikolaou Anna", text);
            // Georgiou's stay overlaps the range but began before From, and Zisis arrives after
            // To, so the asserts expect only stays that arrive within the range.
            Assert.DoesNotContain("Georgiou", text);
            Assert.DoesNotContain("Zisis", text);
            Assert.Contains("Έτος 2024", text);
            // With monthly groups off, no month heading such as the Day's month name and year is
            // expected.
            Assert.DoesNotContain(Day.ToString("MMMM yyyy"), text);
            // The yearly group choice is expected to be saved to the settings once the report
            // runs.
            Assert.True(Settings.Default.ShowReservationsReportYearlyGroup);
        }

        [Fact]
        public void ArrivalsDeparturesReportExportsToRtfTheArrivalsAndTheDeparturesOfTheDay()
        {
            // Stays stored at midnight that arrive or leave the next day are not the day's.
            Add(Data.DataSet.Reservations, "CustomerID", c3["CustomerID"], "RoomID", r1["RoomID"], "StartDate", Day.AddDays(1), "EndDate", Day.AddDays(2), "Adults", 1);
            // This stay leaves at midnight on the next day, so it is not expected among Day's
            // departures, just as the stay above is not among its arrivals.
            Add(Data.DataSet.Reservations, "CustomerID", c3["CustomerID"], "RoomID", r1["RoomID"], "StartDate", Day.AddDays(-2), "EndDate", Day.AddDays(1), "Adults", 1);
            Options(f => Get<CalendarCombo>(f, "arrivalsDeparturesDateDtPick").Value = Day, "ExportToRtf");
            string text = Export(Reports.ShowArrivalsDeparturesReportForm, "arrivals.rtf")[0];
            // Text found before the last "Αναχωρήσεις" heading counts as the arrivals part, and
            // text after it as the departures part.
            int departures = text.LastIndexOf("Αναχωρήσεις");
            Assert.InRange(text.IndexOf("Nikolaou Anna"), 0, departures);
            Assert.True(text.IndexOf("Georgiou Kostas") > departures);
            Assert.DoesNotContain("Zisis", text);
        }

        [Fact]
        public void ArrivalsDeparturesForTodayShowsTodaysArrivals()
        {
            Add(Data.DataSet.Reservations, "CustomerID", c3["CustomerID"], "RoomID", r1["RoomID"], "StartDate", DateTime.Today.AddHours(12),
                "EndDate", DateTime.Today.AddDays(1).AddHours(11), "Adults", 1);
            // No date is set in the dialog, so the day passed to the report is expected to show in
            // its date line.
            Options(null, "ExportToRtf");
            string text = Export(() => Reports.ShowArrivalsDeparturesReportForm(DateTime.Today), "today.rtf")[0];
            Assert.Contains("Zisis Eleni", text);
            Assert.Contains("Ημερομηνία: " + DateTime.Today.ToShortDateString(), text);
        }

        [Fact]
        public void ReservationsReportPreviewedThenPrintedGoesToTheDefaultPrinterInLandscape()
        {
            int pages = 0;
            using (var window = new Form())
            {
                window.Show();
                Options(f => Dates(f, "reservations"), "previewBtn");
                TestHost.AnswerDialog<PrintPreviewForm>(p =>
                {
                    TestHost.DoEvents(1500);
                    // After events are processed for 1.5 seconds, the preview's page count is
                    // read. The asserts expect the three-day range to fit on one page.
                    pages = StartTests.Get<int>(p, "pageCount");
                });
                Reports.ShowReservationsReportForm();
            }
            Assert.Equal(1, pages);
            string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // PDFs already in the PDF folder of the user's profile are recorded, so only a file
            // made by this print counts.
            var before = new HashSet<string>(Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder) : new string[0]);
            Options(f => Dates(f, "reservations"), "button1");
            AnswerStandardDialog("OK");
            Reports.ShowReservationsReportForm();
            string info = "";
            // The folder is polled every half second for up to 20 seconds, until pdfinfo reports a
            // page size for a new file. This expects the default printer to write its output as a
            // PDF into that folder.
            for (var watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < 20 && !info.Contains("Page size"); TestHost.DoEvents(500))
            {
                string file = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").FirstOrDefault(x => !before.Contains(x)) : null;
                if (file != null) info = Run("pdfinfo", "'" + file + "'");
            }
            Match size = Regex.Match(info, @"Page size:\s+([\d.]+) x ([\d.]+)");
            Assert.True(size.Success, "no new PDF in " + pdfFolder);
            // A page wider than it is tall is how landscape shows in pdfinfo's page size.
            Assert.True(Number(size.Groups[1].Value) > Number(size.Groups[2].Value), info);
        }

        [Fact]
        public void CustomerReportExportsOnlyTheChosenCustomers()
        {
            Options(null, "ExportToHtml");
            // Only c1 and c3 are passed, so Georgiou is expected to be missing from the export.
            string text = Export(() => Reports.ShowCustomerReportForm(new[] { Id(c1), Id(c3) }), "customers.html")[0];
            Assert.Contains("Nikolaou Anna", text);
            Assert.Contains("Zisis Eleni", text);
            Assert.DoesNotContain("Georgiou", text);
        }

        [Fact]
        public void CustomerLabelsShowHomeOrWorkDataWithTheFathersInitialForTheSelectedOrAllCustomers()
        {
            int[] ids = { Id(c1), Id(c2) };
            Options(f => Labels(f, "Custom", false, true, true), "ExportToHtml");
            string text = Export(() => Reports.ShowCustomersLabelsReportForm(ids), "work.html")[0];
            // The father's name "petros" shows as the initial "P.". In Georgiou's line below, the
            // missing initial leaves two spaces and the empty postal code leaves only the city.
            Assert.Contains("Nikolaou P. Anna\nErmou 2\n26221 Patra\nEllada", text);
            Assert.Contains("Georgiou  Kostas\nSyngrou 7\nVolos\nEllada", text);
            Assert.DoesNotContain("Zisis", text);
            Assert.DoesNotContain("Athinas", text);

            // Home data for all customers: Zisis is expected although only c1 and c2 are passed,
            // and no work address is expected.
            Options(f => Labels(f, "Custom", true, false, false), "ExportToHtml");
            text = Export(() => Reports.ShowCustomersLabelsReportForm(ids), "home.html")[0];
            Assert.Contains("Nikolaou Anna\nAthinas 1\n10551 Athina\nEllada", text);
            Assert.Contains("Zisis Eleni", text);
            Assert.DoesNotContain("Ermou", text);
        }

        [Fact]
        public void CustomLabelSizesSetTheLabelSheetAndOtherLabelTypesKeepTheirOwn()
        {
            Settings.Default.CustomLabelColumnsCount = 2;
            Settings.Default.CustomLabelLeftMargin = 10;
            Settings.Default.CustomLabelWidth = 80;
            Settings.Default.CustomLabelHorizontalDistance = 10;
            Func<string, Dictionary<string, PointF>> labels = type =>
            {
                Options(f => Labels(f, type, true, false, false), "ExportToHtml");
                string html = Export(() => Reports.ShowCustomersLabelsReportForm(new int[0]), type + ".html")[0];
                // Each match is an absolutely positioned element, keyed by the first word of its
                // text (the last name), with its left and top in points.
                return Regex.Matches(html, @"left:([\d.]+)pt;top:([\d.]+)pt;[^>]*>(\w+)").Cast<Match>()
                    .ToDictionary(m => m.Groups[3].Value, m => new PointF(Number(m.Groups[1].Value), Number(m.Groups[2].Value)));
            };
            var custom = labels("Custom");
            // The ranges match millimetre settings converted to points: 10 × 72 / 25.4 ≈ 28.35 for
            // the left margin, and (10 + 80 + 10) × 72 / 25.4 ≈ 283.46 for the second column.
            Assert.InRange(custom["Georgiou"].X, 28.3, 28.4);
            Assert.InRange(custom["Nikolaou"].X, 283.4, 283.5);
            Assert.Equal(custom["Georgiou"].Y, custom["Nikolaou"].Y);
            Assert.Equal(custom["Georgiou"].X, custom["Zisis"].X);
            // With two columns, the third label is expected to start a new row back in the first
            // column.
            Assert.True(custom["Zisis"].Y > custom["Georgiou"].Y);

            var sheet = labels("A4 3x8");
            // The preset sheet keeps its own columns instead of the custom two, so all three
            // labels are expected on one row.
            Assert.Equal(sheet["Georgiou"].Y, sheet["Zisis"].Y);
        }

        [Fact]
        public void ReceiptPrintsHalfA4TwiceAndFullA4ForTheCustomerTheCompanyOrBoth()
        {
            Func<string, string[], string[]> receipt = (mode, files) =>
            {
                Options(f => Get<Janus.Windows.EditControls.UIComboBox>(f, "receiptModeCmbBox").SelectedValue = mode, "ExportToHtml");
                return Export(() => Reports.ShowReceiptReportForm(Id(rc1)), files);
            };
            string half = receipt("ReceiptHalfA4", new[] { "half.html" })[0];
            // Half A4 is expected to hold two copies of the receipt, so the customer name appears
            // twice.
            Assert.Equal(2, Regex.Matches(half, "Nikolaou Anna").Count);
            string company = receipt("ReceiptFullA4-Company", new[] { "company.html" })[0];
            Assert.Equal(1, Regex.Matches(company, "Nikolaou Anna").Count);
            Assert.Contains(Resources.InvoiceForCompany, company);
            // This mode saves two files: the customer's copy first, then the company's, matching
            // the order of the queued save answers.
            string[] both = receipt("ReceiptFullA4-CustomerCompany", new[] { "customer.html", "company2.html" });
            Assert.Contains(Resources.InvoiceForCustomer, both[0]);
            Assert.Contains(Resources.InvoiceForCompany, both[1]);
            Assert.Equal("ReceiptFullA4-CustomerCompany", Settings.Default.ReceiptReportMode);
        }

        [Fact]
        public void InvoiceReceiptShowsTheReceiversOwnDataInsteadOfTheCustomers()
        {
            foreach (string mode in new[] { "ReceiptHalfA4", "ReceiptFullA4-Company" })
            {
                Options(f => Get<Janus.Windows.EditControls.UIComboBox>(f, "receiptModeCmbBox").SelectedValue = mode, "ExportToRtf");
                // rc2's receipt has its own receiver, so both the half and the full A4 layouts are
                // expected to show Acme AE and not the reservation's customer.
                string text = Export(() => Reports.ShowReceiptReportForm(Id(rc2)), mode + ".rtf")[0];
                Assert.Contains("Acme AE", text);
                Assert.Contains("Akti 9", text);
                Assert.DoesNotContain("Georgiou", text);
            }
        }

        [Fact]
        public void ReservationReportShowsTheHotelDataOrLogoOnlyWhenSet()
        {
            Func<string, string> reservation = file =>
            {
                Options(null, "ExportToHtml");
                return Export(() => Reports.ShowReservationReportForm(Id(r1)), file)[0];
            };
            Settings.Default.PrintHotelDataOnReports = true;
            Settings.Default.PrintLogoOnReports = false;
            string text = reservation("data.html");
            Assert.Contains("Hotel Aigaio", text);
            Assert.Contains("Nikolaou Anna", text);
            Assert.DoesNotContain("Georgiou", text);

            Settings.Default.PrintHotelDataOnReports = false;
            Assert.DoesNotContain("Hotel Aigaio", reservation("none.html"));

            Settings.Default.PrintHotelDataOnReports = true;
            Settings.Default.PrintLogoOnReports = true;
            using (var logo = new Bitmap(4, 4))
            using (var stream = new MemoryStream())
            {
                logo.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // A small 4 × 4 PNG stored as the logo. With logo printing on, the asserts expect
                // an image in place of the hotel's name.
                Data.DataSet.Settings[0]["Logo"] = stream.ToArray();
            }
            text = reservation("logo.html");
            Assert.Contains("<img", text);
            Assert.DoesNotContain("Hotel Aigaio", text);
        }

        [Fact]
        public void ReceiptsReportExportsThePaymentsOfTheChosenDatesOnly()
        {
            Options(f => Dates(f, "receipts"), "ExportToRtf");
            string text = Export(Reports.ShowReceiptsReportForm, "payments.rtf")[0];
            Assert.Contains("Nikolaou Anna", text);
            // rc2 is expected under its receiver, Acme AE, and the third receipt, forty days
            // later, is expected to be left out.
            Assert.Contains("Acme AE", text);
            Assert.DoesNotContain("Zisis", text);
        }

        [Fact]
        public void CommissionsReportShowsTheAgencysCommissionOnItsReceiptsOnly()
        {
            Options(f => Dates(f, "commissions"), "ExportToPdf");
            string text = Export(Reports.ShowCommissionsReportForm, "commissions.pdf")[0];
            Assert.Contains("Sunny Tours", text);
            // 20 is 10 percent of rc1's 200, the only receipt on a reservation linked to the
            // agency. rc2's reservation has no agency, so Acme is not expected.
            Assert.Contains(20m.ToString("N2"), text);
            Assert.DoesNotContain("Acme", text);
        }

        [Fact]
        public void PageSetupOfAReportNeverPrintedBeforeSavesTheDefaultPrinter()
        {
            // With no saved page settings, the page setup dialog is expected to start from the
            // default printer and save it once confirmed.
            Settings.Default.CommissionsReportPageSettings = null;
            Options(null, "button2");
            AnswerStandardDialog("OK");
            Reports.ShowCommissionsReportForm();
            PageSettings settings = Settings.Default.CommissionsReportPageSettings;
            Assert.Equal(new PrinterSettings().PrinterName, settings.PrinterSettings.PrinterName);
        }
    }
}

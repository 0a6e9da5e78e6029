/*
 * Builds, previews, prints and exports the application's reports. Grid and timeline reports come
 * from print documents the caller passes in; the others come from report definitions loaded by
 * name from HotelDeskReports.xml in the application folder. Each report takes the same path: a
 * Show...Form method runs the reports dialog and dispatches on its Result to a Preview, Print,
 * Export or page-setup call. Each of those first runs a Prepare method that sets page settings,
 * data source, filter and visible sections. The definition-based reports all share one static
 * report object, so a Prepare call must come right before the matching preview, print or export,
 * and two such sequences must not interleave.
 */
namespace HotelDesk.Reporting
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	using Janus.Windows.GridEX;
	using Janus.Windows.TimeLine;
	using C1.C1Report;

	using static HotelDesk.Data;
	using HotelDesk.Globals;
	using HotelDesk.Properties;

	/// <summary>
	/// All members are static and the only state is the two shared fields below, which every
	/// definition-based report reuses, so each Prepare method overwrites whatever the previous
	/// report left in them.
	/// </summary>
	internal class Reports
	{
		#region Instance Fields

		/// <summary>
		/// One save dialog serves every export. ExportReportToFile resets its filter, default
		/// extension and file name on each call, and any property it does not reset keeps the value
		/// left by the previous export.
		/// </summary>
		private static SaveFileDialog saveFileDialog = new SaveFileDialog();
		/// <summary>
		/// The single report engine instance that every definition-based Prepare method reloads
		/// from HotelDeskReports.xml. Its Document is what the Preview and Print wrappers pass on,
		/// and it is also what ExportReportToFile renders.
		/// </summary>
		private static C1.C1Report.C1Report report = new C1.C1Report.C1Report();

		#endregion Instance Fields

		#region Class Methods

		/// <summary>
		/// Returns true only when the name equals, by exact string comparison, one of the installed
		/// printer names. Otherwise it shows a message box itself and returns false, so callers do
		/// not need to report the failure again.
		/// </summary>
		public static bool IsReportsPrinterValid(string printer)
		{
			// An empty name gets its own "not set" message, which is different from the
			// unknown-printer message shown after the loop.
			if (printer == "")
			{
				MessageBox.Show (Resources.PrinterNotSetErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			// Scans the installed printer names in order and returns as soon as one matches. A
			// null name passes the empty check, matches no installed name and ends with the
			// invalid-printer message.
			foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
			{
				if (installedPrinter == printer)
				{
					return true;
				}
			}

			MessageBox.Show (Resources.InvalidPrinterErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return false;
		}

		/// <summary>
		/// Shows the document in a modal preview window placed and sized like the application's
		/// first open form, or shows a message and nothing else when the document's printer
		/// settings are not valid.
		/// </summary>
		public static void PreviewDocument (PrintDocument document)
		{
			try
			{
				// The preview goes ahead only when the document's printer settings are valid;
				// otherwise the user only sees the invalid-printer message.
				if (document.PrinterSettings.IsValid)
				{
					PrintPreviewForm printPreviewForm = new PrintPreviewForm (document);
					// OpenForms[0] is the first form in the application's open-forms list. Copying
					// its window state and desktop bounds makes the preview cover the same screen
					// area. With no open form the index throws and control ends in the catch
					// below.
					printPreviewForm.WindowState = System.Windows.Forms.Application.OpenForms[0].WindowState;
					printPreviewForm.SetDesktopBounds(System.Windows.Forms.Application.OpenForms[0].DesktopBounds.X,
						System.Windows.Forms.Application.OpenForms[0].DesktopBounds.Y, System.Windows.Forms.Application.OpenForms[0].DesktopBounds.Width,
						System.Windows.Forms.Application.OpenForms[0].DesktopBounds.Height);

					printPreviewForm.ShowDialog ();
					// The form is disposed as soon as the modal dialog returns, because closing a
					// form shown with ShowDialog does not dispose it.
					printPreviewForm.Dispose ();
				}
				else
				{
					MessageBox.Show (Resources.InvalidPrinterError, Globals.Application.AssemblyTitle);
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged through ExceptionHandler and then replaced by a new
				// exception that carries only the general message. Callers therefore see that
				// text, not the original exception type or stack.
				ExceptionHandler.RecordException (ex);
				throw new Exception (Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// Prints a plain PrintDocument once the user confirms the print dialog. Returns true after
		/// Print has been called, and false when the printer settings are invalid or the dialog is
		/// cancelled.
		/// </summary>
		public static bool PrintDocument (PrintDocument document)
		{
			try
			{
				if (document.PrinterSettings.IsValid)
				{
					PrintDialog printDialog = new PrintDialog ();
					// The dialog starts from the document's current printer settings, so the
					// printer and options already stored for this report are preselected.
					printDialog.PrinterSettings = document.PrinterSettings;

					if (printDialog.ShowDialog () == DialogResult.OK)
					{
						// Display the wait cursor while printing the document.
						Cursor.Current = Cursors.WaitCursor;

						// The dialog's settings, including any printer or copy count the user
						// changed, are put back on the document before Print so that the job uses
						// them.
						document.PrinterSettings = printDialog.PrinterSettings;

						document.Print ();
						// The wait cursor set above stays as it is here; the Print... wrappers
						// further down restore the default cursor in their finally blocks.
						return true;
					}
				}
				else
				{
					MessageBox.Show (Resources.InvalidPrinterError, Globals.Application.AssemblyTitle);
				}

				// Reached both when the dialog is cancelled and when the settings are invalid, so
				// false alone does not tell the two cases apart; only the invalid case has shown a
				// message.
				return false;
			}
			catch (Exception ex)
			{
				// Same handling as in PreviewDocument: the exception is logged, then a new one
				// with only the general message is thrown.
				ExceptionHandler.RecordException (ex);
				throw new Exception (Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// GridEX overload of PrintDocument. It follows the same steps as the overload above,
		/// except that it checks validity through the document's
		/// DefaultPageSettings.PrinterSettings rather than its PrinterSettings.
		/// </summary>
		public static bool PrintDocument (GridEXPrintDocument gridEXPrintDocument)
		{
			try
			{
				if (gridEXPrintDocument.DefaultPageSettings.PrinterSettings.IsValid)
				{
					PrintDialog printDialog = new PrintDialog ();
					// Preselects the grid document's current printer settings in the dialog.
					printDialog.PrinterSettings = gridEXPrintDocument.PrinterSettings;

					if (printDialog.ShowDialog () == DialogResult.OK)
					{
						// Display the wait cursor while printing the document.
						Cursor.Current = Cursors.WaitCursor;

						// Copies the user's choices back onto the grid document before printing.
						gridEXPrintDocument.PrinterSettings = printDialog.PrinterSettings;
						gridEXPrintDocument.Print ();
						return true;
					}
				}
				else
				{
					MessageBox.Show (Resources.InvalidPrinterError, Globals.Application.AssemblyTitle);
				}

				// False means the dialog was cancelled or the settings were invalid; the caller
				// ignores the value.
				return false;
			}
			catch (Exception ex)
			{
				// Logs the failure and throws the general message in its place.
				ExceptionHandler.RecordException (ex);
				throw new Exception (Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// Writes the most recently prepared report to a file in the caller's chosen format, after
		/// the user picks a location. Nothing is written if the save dialog is cancelled. A Prepare
		/// method must have just loaded and set up the shared report, because this method only
		/// renders what is already there.
		/// </summary>
		public static void ExportReportToFile(ExportFileType exportFileType)
		{
			try
			{
				// export to html
				if (exportFileType == ExportFileType.Html)
				{
					// For HTML only, the hotel data subreport's logo keeps its full size and is
					// clipped rather than scaled. These changes apply to the loaded definition and
					// last until the next Prepare call reloads it.
					report.Fields["HotelDataSubreportField"].Subreport.Fields["LogoField"].CanShrink = false;

					report.Fields["HotelDataSubreportField"].Subreport.Fields["LogoField"].PictureScale = C1.C1Report.PictureScaleEnum.Clip;

					// create save dialog
					saveFileDialog.Filter = "Html files (*.html)|*.html";
					// The suggested extension comes from the format and the suggested file name
					// from ReportName, which Prepare took from the definition's title. A report
					// named Reservations, for example, is offered as Reservations.html.
					saveFileDialog.DefaultExt = "html";
					saveFileDialog.FileName = report.ReportName;
					
					// render to file only when the user confirmed the save dialog
					if (saveFileDialog.ShowDialog () == DialogResult.OK)
					{
						// The report is generated again straight into the chosen file in HTML
						// format.
						report.RenderToFile(saveFileDialog.FileName, FileFormatEnum.HTML);
					}
				}

				// export to pdf
				if (exportFileType == ExportFileType.Pdf)
				{
					// create save dialog
					saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
					// PDF branch, which follows the HTML pattern with a different filter,
					// extension and format. The three checks are separate ifs, but an enum value
					// can match only one of them.
					saveFileDialog.DefaultExt = "pdf";
					saveFileDialog.FileName = report.ReportName;
					
					// render to file only when the user confirmed the save dialog
					if (saveFileDialog.ShowDialog () == DialogResult.OK)
					{
						// Generates the report into the chosen file as PDF.
						report.RenderToFile(saveFileDialog.FileName, FileFormatEnum.PDF);
					}
				}

				// export to rtf
				if (exportFileType == ExportFileType.Rtf)
				{
					// create save dialog
					saveFileDialog.Filter = "RTF files (*.rtf)|*.rtf";
					// RTF branch, again differing only in filter, extension and format.
					saveFileDialog.DefaultExt = "rtf";
					saveFileDialog.FileName = report.ReportName;
					
					// render to file only when the user confirmed the save dialog
					if (saveFileDialog.ShowDialog () == DialogResult.OK)
					{
						// Generates the report into the chosen file as RTF.
						report.RenderToFile(saveFileDialog.FileName, FileFormatEnum.RTF);
					}
				}
			}
			catch (Exception ex)
			{
				// Logs the failure and throws the general message in its place.
				ExceptionHandler.RecordException (ex);
				throw new Exception (Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// Lets the user change the printer stored in the given PageSettings. Callers pass a page
		/// settings object taken from the application settings, so the choice applies the next time
		/// that report is prepared.
		/// </summary>
		public static void ReportPageSetup (PageSettings pageSettings)
		{
			// make sure the printer settings are valid
			if (!pageSettings.PrinterSettings.IsValid)
			{
				// When the stored settings are invalid, for example because they name a printer
				// that is not installed, and at least one printer exists, they are replaced by new
				// PrinterSettings and margins of 50 on each side. PageSettings margins are in
				// hundredths of an inch, so 50 is half an inch.
				if (PrinterSettings.InstalledPrinters.Count > 0)
				{
					pageSettings.PrinterSettings = new PrinterSettings ();
					pageSettings.Margins = new Margins (50, 50, 50, 50);
				}
				else
				{
					// With no printer installed there is nothing to choose, so the method stops
					// after the message and never opens the dialog.
					MessageBox.Show (Resources.NoInstalledPrintersMessage, Globals.Application.AssemblyTitle);
					return;
				}
			}

			// The dialog edits the printer settings held by the stored page settings.
			PrintDialog printDialog = new PrintDialog ();
			printDialog.PrinterSettings = pageSettings.PrinterSettings;

			if (printDialog.ShowDialog () == DialogResult.OK)
			{
				// The selection is stored only on OK. On cancel the stored settings stay as they
				// were, apart from any default replacement made above.
				pageSettings.PrinterSettings = printDialog.PrinterSettings;
			}
		}

		/// <summary>
		/// For each report kind whose stored PageSettings is still null, creates one from a new
		/// PrinterSettings, which starts on the system default printer, with half-inch margins.
		/// Settings that already exist are left untouched, so repeated calls change nothing, and
		/// every Prepare method calls this first. Eleven settings are checked, one per block.
		/// </summary>
		internal static void InitPageAndPrinterSettings ()
		{
			// Shared by every grid report; PrepareDataGridReport and ShowDataGridReportForm both
			// read this setting.
			if (Settings.Default.DataGridReportsPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.DataGridReportsPageSettings = new PageSettings (ps);
				Settings.Default.DataGridReportsPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// Timeline settings; PrepareTimeLineReport later switches the page to landscape on top
			// of them.
			if (Settings.Default.TimeLineReportPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.TimeLineReportPageSettings = new PageSettings (ps);
				Settings.Default.TimeLineReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// Arrivals and departures settings, used by both ShowArrivalsDeparturesReportForm
			// overloads.
			if (Settings.Default.ArrivalsDeparturesReportPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.ArrivalsDeparturesReportPageSettings = new PageSettings (ps);
				Settings.Default.ArrivalsDeparturesReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// Single-reservation report settings, which are separate from those of the
			// reservations list report further down.
			if (Settings.Default.ReservationReportPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.ReservationReportPageSettings = new PageSettings (ps);
				Settings.Default.ReservationReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			if (Settings.Default.CustomerReportPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.CustomerReportPageSettings = new PageSettings (ps);
				Settings.Default.CustomerReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// Used only for the labels report's printer; the custom label layout is computed from
			// other settings in PrepareCustomersLabelsReport.
			if (Settings.Default.CustomersLabelsReportPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.CustomersLabelsReportPageSettings = new PageSettings (ps);
				Settings.Default.CustomersLabelsReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			if (Settings.Default.ExpensesReportPageSettings == null)
			{
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.ExpensesReportPageSettings = new PageSettings (ps);
				Settings.Default.ExpensesReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// receipt report
			if (Settings.Default.ReceiptReportPageSettings == null)
			{
				// Shared by every receipt mode, including both runs of the combined
				// customer-and-company mode.
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.ReceiptReportPageSettings = new PageSettings (ps);
				Settings.Default.ReceiptReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// reservations report
			if (Settings.Default.ReservationsReportPageSettings == null)
			{
				// Settings for the reservations list report, read by PrepareReservationsReport.
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.ReservationsReportPageSettings = new PageSettings (ps);
				Settings.Default.ReservationsReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// receipts report
			if (Settings.Default.ReceiptsReportPageSettings == null)
			{
				// Settings for the receipts report, which loads the definition named Payments.
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.ReceiptsReportPageSettings = new PageSettings (ps);
				Settings.Default.ReceiptsReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}

			// commissions report
			if (Settings.Default.CommissionsReportPageSettings == null)
			{
				// Settings for the commissions report, which also reads receipts but only those
				// that have an agency.
				PrinterSettings ps = new PrinterSettings ();

				Settings.Default.CommissionsReportPageSettings = new PageSettings (ps);
				Settings.Default.CommissionsReportPageSettings.Margins = new Margins (50, 50, 50, 50);
			}
		}

		/// <summary>
		/// Sets up the hotel data header subreport on the loaded definition, and an optional second
		/// copy, from the PrintHotelDataOnReports and PrintLogoOnReports settings. With hotel data
		/// off, the whole subreport is hidden. With hotel data and logo on, the logo shows and the
		/// text is hidden, unless the first settings row has no logo, in which case both are
		/// hidden. With hotel data on and logo off, the text shows and the logo is hidden.
		/// </summary>
		private static void PrepareHotelDataSubreport ()
		{
			#region Prepare hotel data

			// The subreport reads the Settings table. The null-logo check below looks only at row
			// 0, so it expects at least one settings row.
			report.Fields["HotelDataSubreportField"].Subreport.DataSource.Recordset = DataSet.Settings;

			if (Settings.Default.PrintHotelDataOnReports)
			{
				if (Settings.Default.PrintLogoOnReports)
				{
					report.Fields["HotelDataSubreportField"].Subreport.Fields["LogoField"].Visible = true;
					report.Fields["HotelDataSubreportField"].Subreport.Fields["HotelDataField"].Visible = false;

					// When the logo is enabled but none is stored, both fields end up hidden and
					// the text field is not shown in the logo's place.
					if (DataSet.Settings[0].IsLogoNull ())
					{
						report.Fields["HotelDataSubreportField"].Subreport.Fields["LogoField"].Visible = false;
					}
				}
				else
				{
					report.Fields["HotelDataSubreportField"].Subreport.Fields["LogoField"].Visible = false;
					report.Fields["HotelDataSubreportField"].Subreport.Fields["HotelDataField"].Visible = true;
				}
			}
			else
			{
				// Hiding the subreport field itself makes the visibility of its inner fields
				// irrelevant.
				report.Fields["HotelDataSubreportField"].Visible = false;
			}

			// The second copy is optional; checking Contains first lets definitions without it
			// skip this block instead of failing on the name lookup.
			if (report.Fields.Contains("HotelDataSubreport2Field"))
			{
				// The second copy gets the same data source and follows the same visibility rules
				// as the first.
				report.Fields["HotelDataSubreport2Field"].Subreport.DataSource.Recordset = DataSet.Settings;

				if (Settings.Default.PrintHotelDataOnReports)
				{
					if (Settings.Default.PrintLogoOnReports)
					{
						report.Fields["HotelDataSubreport2Field"].Subreport.Fields["LogoField"].Visible = true;
						report.Fields["HotelDataSubreport2Field"].Subreport.Fields["HotelDataField"].Visible = false;

						if (DataSet.Settings[0].IsLogoNull ())
						{
							report.Fields["HotelDataSubreport2Field"].Subreport.Fields["LogoField"].Visible = false;
							// These returns end the method at the point its branches would reach
							// anyway, since nothing runs after this block.
							return;
						}
					}
					else
					{
						report.Fields["HotelDataSubreport2Field"].Subreport.Fields["LogoField"].Visible = false;
						report.Fields["HotelDataSubreport2Field"].Subreport.Fields["HotelDataField"].Visible = true;
						return;
					}
				}
				else
				{
					report.Fields["HotelDataSubreport2Field"].Visible = false;
				}
			}

			#endregion
		}

		/// <summary>
		/// Prepares a grid print document. It names the document after the grid's root table
		/// caption, makes sure the stored page settings exist, and applies the shared data grid
		/// page and printer settings. Failures are logged and replaced by the general exception.
		/// </summary>
		private static void PrepareDataGridReport (GridEXPrintDocument printDocument)
		{
			try
			{
				// DocumentName is the name PrintDocument gives the print job, so the job shows the
				// grid's caption.
				printDocument.DocumentName = printDocument.GridEX.RootTable.Caption;

				// Must run before the two lines that read DataGridReportsPageSettings, because on
				// a first run that setting is still null.
				InitPageAndPrinterSettings ();

				printDocument.TranslateSystemColors = false;
				printDocument.DefaultPageSettings = Settings.Default.DataGridReportsPageSettings;
				printDocument.PrinterSettings = Settings.Default.DataGridReportsPageSettings.PrinterSettings;
			}
			catch (Exception ex)
			{
				ExceptionHandler.RecordException (ex);
				throw new Exception (Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// Preview path for grids. It shows the wait cursor, prepares the document and previews it.
		/// Any exception is logged and shown in an error box rather than rethrown, and the finally
		/// block resets the cursor in every case.
		/// </summary>
		public static void PreviewDataGridReport (GridEXPrintDocument printDocument)
		{
			try
			{
				// Display the wait cursor while printing the document.
				Cursor.Current = Cursors.WaitCursor;

				// Preparing first makes the preview use the stored data grid page settings.
				PrepareDataGridReport (printDocument);

				PreviewDocument (printDocument);
			}
			catch (Exception ex)
			{
				MessageBox.Show (Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException (ex);
			}
			finally
			{
				// Restore the default cursor.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Print path for grids. It has no catch, so the general exception from
		/// PrepareDataGridReport or PrintDocument reaches the caller, while finally still resets
		/// the wait cursor that PrintDocument may have set.
		/// </summary>
		public static void PrintDataGridReport (GridEXPrintDocument printDocument)
		{
			try
			{
				PrepareDataGridReport (printDocument);

				// Resolves to the GridEXPrintDocument overload, which checks validity through
				// DefaultPageSettings; the returned bool is discarded.
				PrintDocument (printDocument);
			}
			finally
			{
				// Restore the default cursor.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Entry point for grid reports. It opens the reports dialog with Report.None and export
		/// hidden, then runs preview, print or page setup according to its Result. Any other
		/// result, or closing the dialog without OK, does nothing.
		/// </summary>
		public static void ShowDataGridReportForm (GridEXPrintDocument printDocument)
		{
			ReportsForm reportsForm = new ReportsForm (Report.None);
			// Export is hidden because grid documents are never loaded into the shared report that
			// ExportReportToFile renders.
			reportsForm.ExportToFileVisible = false;

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewDataGridReport (printDocument);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintDataGridReport (printDocument);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					// Page setup edits the same stored settings that PrepareDataGridReport reads,
					// so the change appears in the next preview or print.
					ReportPageSetup (Settings.Default.DataGridReportsPageSettings);
				}
			}
		}

		/// <summary>
		/// Works like PrepareDataGridReport, but for a timeline document: it applies the stored
		/// timeline page and printer settings and switches the page to landscape. Failures are
		/// logged and replaced by the general exception.
		/// </summary>
		private static void PrepareTimeLineReport (TimeLinePrintDocument printDocument)
		{
			try
			{
				// Must run before the lines that read TimeLineReportPageSettings, which is null
				// until it has been created.
				InitPageAndPrinterSettings ();

				printDocument.DefaultPageSettings = Settings.Default.TimeLineReportPageSettings;
				// Landscape is set after the stored page settings are assigned, so the timeline
				// prints in landscape whatever orientation those settings held.
				printDocument.DefaultPageSettings.Landscape = true;
				printDocument.PrinterSettings = Settings.Default.TimeLineReportPageSettings.PrinterSettings;
			}
			catch (Exception ex)
			{
				ExceptionHandler.RecordException (ex);
				throw new Exception (Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// Preview path for timelines. Errors are logged and shown in an error box, not rethrown,
		/// and finally resets the cursor.
		/// </summary>
		public static void PreviewTimeLineReport (TimeLinePrintDocument printDocument)
		{
			try
			{
				// Display the wait cursor while printing the document.
				Cursor.Current = Cursors.WaitCursor;

				PrepareTimeLineReport (printDocument);

				PreviewDocument (printDocument);
			}
			catch (Exception ex)
			{
				MessageBox.Show (Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException (ex);
			}
			finally
			{
				// Restore the default cursor.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Print path for timelines. Exceptions reach the caller and finally resets the cursor.
		/// </summary>
		public static void PrintTimeLineReport (TimeLinePrintDocument printDocument)
		{
			try
			{
				PrepareTimeLineReport (printDocument);

				// Hands the prepared timeline document to PrintDocument and discards the returned
				// bool.
				PrintDocument (printDocument);
			}
			finally
			{
				// Restore the default cursor.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Entry point for timelines. As in ShowDataGridReportForm, export is hidden and only
		/// preview, print and page setup are handled.
		/// </summary>
		public static void ShowTimeLineReportForm (TimeLinePrintDocument printDocument)
		{
			ReportsForm reportsForm = new ReportsForm (Report.None);
			reportsForm.ExportToFileVisible = false;

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewTimeLineReport (printDocument);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintTimeLineReport (printDocument);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					// Page setup edits the stored timeline settings that PrepareTimeLineReport
					// applies next time.
					ReportPageSetup (Settings.Default.TimeLineReportPageSettings);
				}
			}
		}

		/// <summary>
		/// Loads the Customer definition into the shared report and binds it to the Customers
		/// table, filtered to the given IDs. It then sets up the hotel data header. The printer
		/// comes from the stored customer settings, which InitPageAndPrinterSettings has just made
		/// sure exist.
		/// </summary>
		private static void PrepareCustomerReport (int[] customerIDs)
		{
			InitPageAndPrinterSettings ();

			// The definition file is read from the application's base folder on every call.
			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "Customer");
			// ReportName, taken from the definition's title, becomes the suggested file name in
			// ExportReportToFile.
			report.ReportName = report.ReportInfo.Title;
			// The printer is assigned after Load, because loading a definition replaces the shared
			// report's contents.
			report.Document.PrinterSettings = Settings.Default.CustomerReportPageSettings.PrinterSettings;
			report.DataSource.Recordset = DataSet.Customers;

			// create multiple customer IDs filter
			string filter = "";
			// Builds one OR clause per ID. For IDs 3 and 7 the loop produces "CustomerID=3 OR
			// CustomerID=7 OR ".
			foreach (int id in customerIDs)
			{
				filter += "CustomerID=" + id.ToString () + " OR ";
			}

			// remove the last OR word
			if (filter.Length > 3)
			{
				// Removing the last three characters drops the trailing "OR ", which leaves
				// "CustomerID=3 OR CustomerID=7 ". With no IDs the string stays empty and the
				// length check skips the removal.
				filter = filter.Remove (filter.Length - 3, 3);
			}

			// The report's data source applies the filter to the full Customers table. A repeated
			// ID only adds a repeated clause, and each matching row still appears once.
			report.DataSource.Filter = filter;

			// The header subreport is set up after the main data source, on the definition loaded
			// above.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the report, then previews the shared report's document. Exceptions from
		/// preparing are not caught here.
		/// </summary>
		public static void PreviewCustomerReport (int[] customerIDs)
		{
			PrepareCustomerReport (customerIDs);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the report, then prints its document through the PrintDocument overload; the
		/// returned bool is discarded.
		/// </summary>
		public static void PrintCustomerReport (int[] customerIDs)
		{
			PrepareCustomerReport (customerIDs);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the report, then ExportReportToFile renders the definition that was just
		/// loaded.
		/// </summary>
		public static void ExportCustomerReportToFile (ExportFileType exportFileType, int[] customerIDs)
		{
			PrepareCustomerReport (customerIDs);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for the customer report. It opens the reports dialog with Report.None and
		/// dispatches on Result to preview, print, page setup or one of the three exports, all
		/// using the same IDs.
		/// </summary>
		public static void ShowCustomerReportForm(int[] customerIDs)
		{
			ReportsForm reportsForm = new ReportsForm (Report.None);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewCustomerReport (customerIDs);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintCustomerReport (customerIDs);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					// Page setup edits the stored customer settings that the next
					// PrepareCustomerReport reads.
					ReportPageSetup (Settings.Default.CustomerReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportCustomerReportToFile (ExportFileType.Pdf, customerIDs);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportCustomerReportToFile (ExportFileType.Html, customerIDs);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportCustomerReportToFile (ExportFileType.Rtf, customerIDs);
				}
			}
		}

		/// <summary>
		/// Loads a labels definition and fills in its label text expression from two settings, then
		/// applies the font. For the Custom definition it also sets a layout computed from the
		/// custom label settings. Finally it binds either all customers or a separate table holding
		/// only the given IDs.
		/// </summary>
		private static void PrepareCustomersLabelsReport (int[] customerIDs, bool selectedCustomersOnly)
		{
			InitPageAndPrinterSettings ();

			// The name loaded is "CustomersLabels " followed by the CustomersLabelsReportName
			// setting, so the setting Custom loads "CustomersLabels Custom", the name the layout
			// block below tests for.
			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "CustomersLabels " + Settings.Default.CustomersLabelsReportName);
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.CustomersLabelsReportPageSettings.PrinterSettings;

			// the information on label is from home or work
			if (Settings.Default.PrintHomeDataOnCustomersLabels && !Settings.Default.IncludeFatherNameOnCustomersLabels)
			{
				// Four separate ifs cover the four combinations of home or work address with or
				// without the father's initial, so exactly one of them sets the text. The text is
				// an expression for the report engine: & joins pieces, "\n" breaks lines, and IIf
				// puts the postal code and a space before the city only when the code is not
				// empty. For example, code 12345 and city Town give "12345 Town", and an empty
				// code gives "Town".
				report.Fields["LabelField"].Text = "[LastName]&\" \"&[FirstName]&\"\n\"&" +
					"[HomeAddress]&\"\n\"&" +
					"IIf([HomePostalCode]<>\"\",[HomePostalCode]&\" \",\"\")&[HomeCity]&\"\n\"&" +
					"[HomeCountry]";
			}

			if (Settings.Default.PrintHomeDataOnCustomersLabels && Settings.Default.IncludeFatherNameOnCustomersLabels)
			{
				// Puts the upper-cased first letter of FatherFirstName and a dot between last and
				// first name, or an empty string when that field is empty or missing; a father
				// name starting with m gives "M.".
				report.Fields["LabelField"].Text = "[LastName]&\" \"&" +
					"IIf(IsEmpty([FatherFirstName])=false And Len([FatherFirstName])>0, UCase(Left([FatherFirstName],1))&\".\",\"\")" +
					" &\" \"&[FirstName]&\"\n\"&" +
					"[HomeAddress]&\"\n\"&" +
					"IIf([HomePostalCode]<>\"\",[HomePostalCode]&\" \",\"\")&[HomeCity]&\"\n\"&" +
					"[HomeCountry]";
			}

			if (!Settings.Default.PrintHomeDataOnCustomersLabels && !Settings.Default.IncludeFatherNameOnCustomersLabels)
			{
				// Same as the first expression, but with the work address, postal code, city and
				// country.
				report.Fields["LabelField"].Text = "[LastName]&\" \"&[FirstName]&\"\n\"&" +
					"[WorkAddress]&\"\n\"&" +
					"IIf([WorkPostalCode]<>\"\",[WorkPostalCode]&\" \",\"\")&[WorkCity]&\"\n\"&" +
					"[WorkCountry]";
			}

			if (!Settings.Default.PrintHomeDataOnCustomersLabels && Settings.Default.IncludeFatherNameOnCustomersLabels)
			{
				// Work address with the father's initial, built the same way as the home variant
				// above.
				report.Fields["LabelField"].Text = "[LastName]&\" \"&" +
					"IIf(IsEmpty([FatherFirstName])=false And Len([FatherFirstName])>0, UCase(Left([FatherFirstName],1))&\".\",\"\")" +
					" &\" \"&[FirstName]&\"\n\"&" +
					"[WorkAddress]&\"\n\"&" +
					"IIf([WorkPostalCode]<>\"\",[WorkPostalCode]&\" \",\"\")&[WorkCity]&\"\n\"&" +
					"[WorkCountry]";
			}

			// font
			report.Fields["LabelField"].Font = Settings.Default.CustomersLabelsFont;

			// if report is the custom one
			if (Settings.Default.CustomersLabelsReportName == "Custom")
			{
				// For the Custom definition, the layout is rebuilt from settings: label column
				// layout, the column count, and every distance multiplied by 56.692913386 before
				// it is passed to the report engine. For example, a top margin setting of 10
				// becomes 566.92913386.
				report.Layout.ColumnLayout = ColumnLayoutEnum.Labels;
				report.Layout.Columns = (int)Settings.Default.CustomLabelColumnsCount;
				report.Layout.MarginTop = (double)(56.692913386M * Settings.Default.CustomLabelTopMargin);
				report.Layout.MarginLeft = (double)(56.692913386M * Settings.Default.CustomLabelLeftMargin);
				report.Layout.LabelSpacingX = (double)(56.692913386M * Settings.Default.CustomLabelHorizontalDistance);
				report.Layout.LabelSpacingY = (double)(56.692913386M * Settings.Default.CustomLabelVerticalDistance);

				// Padding inside each label uses the same factor, on the label field's own
				// margins.
				report.Fields["LabelField"].MarginLeft = (double)(56.692913386M * Settings.Default.CustomLabelLeftPadding);
				report.Fields["LabelField"].MarginTop = (double)(56.692913386M * Settings.Default.CustomLabelTopPadding);

				// The label field is given the size of one label and anchored at 0,0, so it fills
				// its cell.
				report.Fields["LabelField"].Height = (double)(56.692913386M * Settings.Default.CustomLabelHeight);
				report.Fields["LabelField"].Width = (double)(56.692913386M * Settings.Default.CustomLabelWidth);
				report.Fields["LabelField"].Left = (double)0;
				report.Fields["LabelField"].Top = (double)0;

				// Layout width is one column step, horizontal distance plus label width. A width
				// of 70 with distance 0 gives 3968.50393702.
				report.Layout.Width = (double)(56.692913386M * (Settings.Default.CustomLabelHorizontalDistance + Settings.Default.CustomLabelWidth));
				// Detail height is one row step, vertical distance plus label height, so each
				// detail row takes up exactly one label cell.
				report.Sections["Detail"].Height = (double)(56.692913386M * (Settings.Default.CustomLabelVerticalDistance + Settings.Default.CustomLabelHeight));
			}

			// print only currently selected customers
			if (selectedCustomersOnly)
			{
				// create multiple customer IDs filter
				string filter = "";
				// The same OR filter as in PrepareCustomerReport, built only when the dialog asked
				// for the selected customers.
				foreach (int id in customerIDs)
				{
					filter += "CustomerID=" + id.ToString () + " OR ";
				}

				// remove the last OR word
				if (filter.Length > 3)
				{
					// Drops the trailing "OR " left by the loop.
					filter = filter.Remove (filter.Length - 3, 3);
				}

				// DataTable.Select returns the matching rows of the shared Customers table.
				// Merging them into a new HotelDeskDataSet gives the report a separate table to
				// bind, rather than a filter on its data source as the other reports use.
				HotelDeskDataSet ds = new HotelDeskDataSet ();

				ds.Merge(DataSet.Customers.Select (filter));

				report.DataSource.Recordset = ds.Customers;
			}
			else
			{
				// Otherwise every customer row is bound with no filter, and customerIDs is not
				// used.
				report.DataSource.Recordset = DataSet.Customers;
			}
		}

		/// <summary>
		/// Prepares with the selection choice, then previews the shared report's document.
		/// </summary>
		public static void PreviewCustomersLabelsReport (int[] customerIDs, bool selectedCustomersOnly)
		{
			PrepareCustomersLabelsReport (customerIDs, selectedCustomersOnly);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares with the selection choice, then prints the document.
		/// </summary>
		public static void PrintCustomersLabelsReport (int[] customerIDs, bool selectedCustomersOnly)
		{
			PrepareCustomersLabelsReport (customerIDs, selectedCustomersOnly);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares with the selection choice, then exports in the requested format.
		/// </summary>
		public static void ExportCustomersLabelsReportToFile (ExportFileType exportFileType, int[] customerIDs, bool selectedCustomersOnly)
		{
			PrepareCustomersLabelsReport (customerIDs, selectedCustomersOnly);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for labels. Report.CustomersLabelsReport makes the dialog supply
		/// SelectedCustomersOnly, which is passed with the IDs to every action except page setup.
		/// </summary>
		public static void ShowCustomersLabelsReportForm(int[] customerIDs)
		{
			ReportsForm reportsForm = new ReportsForm (Report.CustomersLabelsReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewCustomersLabelsReport (customerIDs, reportsForm.SelectedCustomersOnly);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintCustomersLabelsReport (customerIDs, reportsForm.SelectedCustomersOnly);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.CustomersLabelsReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportCustomersLabelsReportToFile (ExportFileType.Pdf, customerIDs, reportsForm.SelectedCustomersOnly);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportCustomersLabelsReportToFile (ExportFileType.Html, customerIDs, reportsForm.SelectedCustomersOnly);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportCustomersLabelsReportToFile (ExportFileType.Rtf, customerIDs, reportsForm.SelectedCustomersOnly);
				}
			}
		}

		/// <summary>
		/// Loads ArrivalsDepartures and appends the date to the date caption. It binds the main
		/// report and both subreports to Reservations, filtering arrivals by StartDate and
		/// departures by EndDate to that one day. It then switches the room column if
		/// ShowRoomNameInReports is set and sets up the header.
		/// </summary>
		private static void PrepareArrivalsDeparturesReport (DateTime date)
		{
			InitPageAndPrinterSettings ();

			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "ArrivalsDepartures");
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.ArrivalsDeparturesReportPageSettings.PrinterSettings;

			// += appends to the caption from the definition, using the current culture's short
			// date format.
			report.Fields["DateField"].Text += date.ToShortDateString ();
			// The main report gets the Reservations table without a filter; the one-day filters
			// apply only to the two subreports.
			report.DataSource.Recordset = DataSet.Reservations;

			// The arrivals subreport has its own data source, so it needs its own recordset and
			// filter.
			report.Fields["ArrivalsSubreportField"].Subreport.DataSource.Recordset = DataSet.Reservations;
			// The range covers the one day, up to but not including the next midnight. For example, 5
			// March 00:00 gives the range 5 March 00:00 to before 6 March 00:00. Dates are formatted with
			// invariant info so that the # literals parse the same way under any UI culture.
			report.Fields["ArrivalsSubreportField"].Subreport.DataSource.Filter =
				string.Format("StartDate >= #{0}# AND StartDate < #{1}#", date.ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo), date.AddDays(1).ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo));

			// Departures use the same one-day window on EndDate, so a reservation that starts and
			// ends on that day appears in both subreports.
			report.Fields["DeparturesSubreportField"].Subreport.DataSource.Recordset = DataSet.Reservations;
			report.Fields["DeparturesSubreportField"].Subreport.DataSource.Filter =
				string.Format("EndDate >= #{0}# AND EndDate < #{1}#", date.ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo), date.AddDays(1).ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo));

			// check if room number or room number & name should be printed
			if (Settings.Default.ShowRoomNameInReports)
			{
				// Both subreports get the resource room header and a room cell text of
				// RoomNameOrNumber. With the setting off, the definition's own room fields are
				// kept.
				report.Fields["ArrivalsSubreportField"].Subreport.Fields["RoomHeaderField"].Text = Resources.RoomText;
				report.Fields["ArrivalsSubreportField"].Subreport.Fields["RoomField"].Text = "RoomNameOrNumber";

				report.Fields["DeparturesSubreportField"].Subreport.Fields["RoomHeaderField"].Text = Resources.RoomText;
				report.Fields["DeparturesSubreportField"].Subreport.Fields["RoomField"].Text = "RoomNameOrNumber";
			}

			// The header is set up last, on the definition loaded above.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares for the given day, then previews.
		/// </summary>
		public static void PreviewArrivalsDeparturesReport(DateTime date)
		{
			PrepareArrivalsDeparturesReport (date);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares for the given day, then prints.
		/// </summary>
		public static void PrintArrivalsDeparturesReport(DateTime date)
		{
			PrepareArrivalsDeparturesReport (date);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares for the given day, then exports in the requested format.
		/// </summary>
		public static void ExportArrivalsDeparturesReportToFile (ExportFileType exportFileType, DateTime date)
		{
			PrepareArrivalsDeparturesReport (date);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Dialog-driven entry point. Report.ArrivalsDeparturesReport makes the dialog supply
		/// ArrivalsDeparturesDate, which every action except page setup reads.
		/// </summary>
		public static void ShowArrivalsDeparturesReportForm ()
		{
			ReportsForm reportsForm = new ReportsForm (Report.ArrivalsDeparturesReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewArrivalsDeparturesReport (reportsForm.ArrivalsDeparturesDate);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintArrivalsDeparturesReport (reportsForm.ArrivalsDeparturesDate);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportArrivalsDeparturesReportToFile (ExportFileType.Pdf, reportsForm.ArrivalsDeparturesDate);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportArrivalsDeparturesReportToFile (ExportFileType.Html, reportsForm.ArrivalsDeparturesDate);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportArrivalsDeparturesReportToFile (ExportFileType.Rtf, reportsForm.ArrivalsDeparturesDate);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.ArrivalsDeparturesReportPageSettings);
				}
			}
		}

		/// <summary>
		/// Overload for callers that already have a date. The dialog opens with Report.None and the
		/// given date is used for every action.
		/// </summary>
		public static void ShowArrivalsDeparturesReportForm(DateTime date)
		{
			ReportsForm reportsForm = new ReportsForm (Report.None);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewArrivalsDeparturesReport (date);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintArrivalsDeparturesReport (date);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.ArrivalsDeparturesReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportArrivalsDeparturesReportToFile (ExportFileType.Pdf, date);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportArrivalsDeparturesReportToFile (ExportFileType.Html, date);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportArrivalsDeparturesReportToFile (ExportFileType.Rtf, date);
				}
			}
		}

		/// <summary>
		/// Loads the Reservation definition for a single reservation, filtering the Reservations
		/// table with "ReservationID=" followed by the ID, for example "ReservationID=42".
		/// </summary>
		private static void PrepareReservationReport (int reservationID)
		{
			InitPageAndPrinterSettings ();

			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "Reservation");
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.ReservationReportPageSettings.PrinterSettings;
			report.DataSource.Recordset = DataSet.Reservations;
			// Only the row with this ID passes the filter; an ID that is not in the table leaves
			// nothing to show.
			report.DataSource.Filter = "ReservationID=" + reservationID.ToString ();

			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the single reservation, then previews it.
		/// </summary>
		public static void PreviewReservationReport (int reservationID)
		{
			PrepareReservationReport (reservationID);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the single reservation, then prints it.
		/// </summary>
		public static void PrintReservationReport (int reservationID)
		{
			PrepareReservationReport (reservationID);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the single reservation, then exports it.
		/// </summary>
		public static void ExportReservationReportToFile (ExportFileType exportFileType, int reservationID)
		{
			PrepareReservationReport (reservationID);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for one reservation. The dialog opens with Report.None and the given ID is
		/// used for every action.
		/// </summary>
		public static void ShowReservationReportForm(int reservationID)
		{
			ReportsForm reportsForm = new ReportsForm (Report.None);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewReservationReport (reservationID);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintReservationReport (reservationID);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportReservationReportToFile (ExportFileType.Pdf, reservationID);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportReservationReportToFile (ExportFileType.Html, reservationID);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportReservationReportToFile (ExportFileType.Rtf, reservationID);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.ReservationReportPageSettings);
				}
			}
		}

		/// <summary>
		/// Loads the Reservations definition for a range of StartDate values. It fills the dates
		/// caption, switches to room names if that setting is on, and shows or hides the year and
		/// month group sections. The header is set up last.
		/// </summary>
		private static void PrepareReservationsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			InitPageAndPrinterSettings ();

			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "Reservations");
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.ReservationsReportPageSettings.PrinterSettings;
			report.DataSource.Recordset = DataSet.Reservations;
			// Dates use the invariant MM/dd/yyyy format because # date literals in the filter are
			// read in that order. The time part is dropped, so the upper bound is the midnight after
			// toDate, and reservations arriving at any time on toDate are included.
			report.DataSource.Filter = "StartDate >= #" + fromDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# AND StartDate < #" + toDate.AddDays (1).ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";
			// The DatesField text from the definition is used as a composite format string, so {0}
			// and {1} receive the short from and to dates. A stray brace in that text would make
			// string.Format throw.
			report.Fields["DatesField"].Text = string.Format (report.Fields["DatesField"].Text, fromDate.ToShortDateString (), toDate.ToShortDateString ());

			// check if room number or room number & name should be printed
			if (Settings.Default.ShowRoomNameInReports)
			{
				// Switches the header and the room cell to RoomNameOrNumber, as in the arrivals
				// report.
				report.Fields["RoomHeaderField"].Text = Resources.RoomText;
				report.Fields["RoomField"].Text = "RoomNameOrNumber";
			}

			// show/hide yearly/monthly group sections
			report.Sections["YearGroupHeader"].Visible = showYearlyGroup;
			// Each group's header and footer are switched together, so a group never shows a
			// header without its footer.
			report.Sections["MonthGroupHeader"].Visible = showMonthlyGroup;
			report.Sections["YearGroupFooter"].Visible = showYearlyGroup;
			report.Sections["MonthGroupFooter"].Visible = showMonthlyGroup;

			// The header is set up after the sections, on the same loaded definition.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the date range and grouping, then previews.
		/// </summary>
		public static void PreviewReservationsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareReservationsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the date range and grouping, then prints.
		/// </summary>
		public static void PrintReservationsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareReservationsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the date range and grouping, then exports in the requested format.
		/// </summary>
		public static void ExportReservationsReportToFile (ExportFileType exportFileType, DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareReservationsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for the reservations list. Report.ReservationsReport makes the dialog supply
		/// the date range and grouping flags, which are passed to every action except page setup.
		/// </summary>
		public static void ShowReservationsReportForm()
		{
			ReportsForm reportsForm = new ReportsForm (Report.ReservationsReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewReservationsReport (reportsForm.ReservationsFromDate, reportsForm.ReservationsToDate,
						reportsForm.ShowReservationsYearlyGroup, reportsForm.ShowReservationsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintReservationsReport (reportsForm.ReservationsFromDate, reportsForm.ReservationsToDate,
						reportsForm.ShowReservationsYearlyGroup, reportsForm.ShowReservationsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportReservationsReportToFile (ExportFileType.Pdf, reportsForm.ReservationsFromDate, reportsForm.ReservationsToDate,
						reportsForm.ShowReservationsYearlyGroup, reportsForm.ShowReservationsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportReservationsReportToFile (ExportFileType.Html, reportsForm.ReservationsFromDate, reportsForm.ReservationsToDate,
						reportsForm.ShowReservationsYearlyGroup, reportsForm.ShowReservationsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportReservationsReportToFile (ExportFileType.Rtf, reportsForm.ReservationsFromDate, reportsForm.ReservationsToDate,
						reportsForm.ShowReservationsYearlyGroup, reportsForm.ShowReservationsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.ReservationsReportPageSettings);
				}
			}
		}

		/// <summary>
		/// Loads the Expenses definition over the Expenses table for a range of ExpenseDate values,
		/// fills the dates caption the same way as the reservations report, and shows or hides the
		/// group sections.
		/// </summary>
		private static void PrepareExpensesReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			InitPageAndPrinterSettings ();

			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "Expenses");
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.ExpensesReportPageSettings.PrinterSettings;
			// As in the reservations report, the loaded caption text is the format and {0} and {1}
			// receive the two dates.
			report.Fields["DatesField"].Text = string.Format (report.Fields["DatesField"].Text, fromDate.ToShortDateString (), toDate.ToShortDateString ());
			
			// Both ends are inclusive. toDate is written as its date alone, month first, so the
			// upper bound is midnight at the start of toDate and rows dated toDate with no time of
			// day match.
			string filter = "ExpenseDate >= #" + fromDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# AND ExpenseDate <= #" + toDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";

			report.DataSource.Recordset = DataSet.Expenses;
			report.DataSource.Filter = filter;

			// show/hide yearly group sections
			report.Sections["YearGroupFooter"].Visible = showYearlyGroup;
			// Year and month header and footer visibility are switched together.
			report.Sections["YearGroupHeader"].Visible = showYearlyGroup;
			report.Sections["MonthGroupFooter"].Visible = showMonthlyGroup;
			report.Sections["MonthGroupHeader"].Visible = showMonthlyGroup;

			// The header subreport is set up last.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the expenses range, then previews.
		/// </summary>
		public static void PreviewExpensesReport(DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareExpensesReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the expenses range, then prints.
		/// </summary>
		public static void PrintExpensesReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareExpensesReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the expenses range, then exports in the requested format.
		/// </summary>
		public static void ExportExpensesReportToFile (ExportFileType exportFileType, DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareExpensesReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for expenses. Report.ExpensesReport makes the dialog supply the range and
		/// flags for every action except page setup.
		/// </summary>
		public static void ShowExpensesReportForm ()
		{
			ReportsForm reportsForm = new ReportsForm (Report.ExpensesReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewExpensesReport (reportsForm.ExpensesFromDate, reportsForm.ExpensesToDate,
						reportsForm.ShowExpensesYearlyGroup, reportsForm.ShowExpensesMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintExpensesReport (reportsForm.ExpensesFromDate, reportsForm.ExpensesToDate,
						reportsForm.ShowExpensesYearlyGroup, reportsForm.ShowExpensesMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.ExpensesReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportExpensesReportToFile (ExportFileType.Pdf, reportsForm.ExpensesFromDate, reportsForm.ExpensesToDate,
						reportsForm.ShowExpensesYearlyGroup, reportsForm.ShowExpensesMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportExpensesReportToFile (ExportFileType.Html, reportsForm.ExpensesFromDate, reportsForm.ExpensesToDate,
						reportsForm.ShowExpensesYearlyGroup, reportsForm.ShowExpensesMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportExpensesReportToFile (ExportFileType.Rtf, reportsForm.ExpensesFromDate, reportsForm.ExpensesToDate,
						reportsForm.ShowExpensesYearlyGroup, reportsForm.ShowExpensesMonthlyGroup);
				}
			}
		}

		/// <summary>
		/// Loads one of two receipt definitions according to receiptMode: ReceiptHalfA4, or
		/// ReceiptFullA4 with a receiver caption for the customer or the company. It binds the
		/// Receipts table to a single ID, fills the customer fields for receipts of type 3, and
		/// sets up the header.
		/// </summary>
		private static void PrepareReceiptReport (int receiptID, string receiptMode)
		{
			InitPageAndPrinterSettings ();

			// half A4 receipt mode
			if (receiptMode == "ReceiptHalfA4")
			{
				// Half A4 mode loads its own definition and sets no receiver caption.
				report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "ReceiptHalfA4");
			}

			// customer full A4 receipt mode
			else if (receiptMode == "ReceiptFullA4-Customer")
			{
				report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "ReceiptFullA4");
				// Customer copy of the full A4 receipt; the receiver caption comes from the
				// InvoiceForCustomer resource.
				report.Fields["ReceiverField"].Text = Resources.InvoiceForCustomer;
			}

			// company full A4 receipt mode
			else if (receiptMode == "ReceiptFullA4-Company")
			{
				report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "ReceiptFullA4");
				// Company copy, which loads the same definition and sets the InvoiceForCompany
				// caption.
				report.Fields["ReceiverField"].Text = Resources.InvoiceForCompany;
			}

			report.ReportName = report.ReportInfo.Title;
			// Every mode prints through the same stored receipt settings.
			report.Document.PrinterSettings = Settings.Default.ReceiptReportPageSettings.PrinterSettings;
			report.DataSource.Recordset = DataSet.Receipts;
			string filter = "ReceiptID = " + receiptID.ToString ();
			// The filter keeps only the one receipt, for example "ReceiptID = 15".
			report.DataSource.Filter = filter;

			// customer data
			if (DataSet.Receipts.FindByReceiptID (receiptID).ReceiptTypeID == 3)
			{
				// half A4 mode
				if (receiptMode == "ReceiptHalfA4")
				{
					// For receipts whose ReceiptTypeID is 3, the customer fields get the column
					// names LastName, Address, City, PostalCode and Country as their Value.
					// FindByReceiptID must find the ID in DataSet.Receipts. The half A4 layout has
					// numbered pairs of these fields, and both fields of each pair are set.
					report.Fields["CustomerFullNameField1"].Value = "LastName";
					report.Fields["CustomerFullNameField2"].Value = "LastName";

					report.Fields["CustomerHomeAddressField1"].Value = "Address";
					report.Fields["CustomerHomeAddressField2"].Value = "Address";

					report.Fields["CustomerHomeCityField1"].Value = "City";
					report.Fields["CustomerHomeCityField2"].Value = "City";

					report.Fields["CustomerHomePostalCodeField1"].Value = "PostalCode";
					report.Fields["CustomerHomePostalCodeField2"].Value = "PostalCode";

					report.Fields["CustomerHomeCountryField1"].Value = "Country";
					report.Fields["CustomerHomeCountryField2"].Value = "Country";
				}

				// full A4 mode - customer
				else if (receiptMode == "ReceiptFullA4-Customer")
				{
					// Customer copy of the full A4 receipt: one field of each kind gets its column
					// name.
					report.Fields["CustomerFullNameField"].Value = "LastName";
					report.Fields["CustomerHomeAddressField"].Value = "Address";
					report.Fields["CustomerHomeCityField"].Value = "City";
					report.Fields["CustomerHomePostalCodeField"].Value = "PostalCode";
					report.Fields["CustomerHomeCountryField"].Value = "Country";
				}

				// full A4 mode - company
				else if (receiptMode == "ReceiptFullA4-Company")
				{
					// Company mode sets the same five fields as customer mode; the two modes
					// differ only in the receiver caption set earlier.
					report.Fields["CustomerFullNameField"].Value = "LastName";
					report.Fields["CustomerHomeAddressField"].Value = "Address";
					report.Fields["CustomerHomeCityField"].Value = "City";
					report.Fields["CustomerHomePostalCodeField"].Value = "PostalCode";
					report.Fields["CustomerHomeCountryField"].Value = "Country";
				}
			}

			// The header subreport is set up on whichever receipt definition was loaded.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the receipt in the given mode, then previews it.
		/// </summary>
		public static void PreviewReceiptReport (int receiptID, string receiptMode)
		{
			PrepareReceiptReport (receiptID, receiptMode);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the receipt in the given mode, then prints it.
		/// </summary>
		public static void PrintReceiptReport (int receiptID, string receiptMode)
		{
			PrepareReceiptReport (receiptID, receiptMode);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the receipt in the given mode, then exports it.
		/// </summary>
		public static void ExportReceiptReportToFile (ExportFileType exportFileType, int receiptID, string receiptMode)
		{
			PrepareReceiptReport (receiptID, receiptMode);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for one receipt. Report.ReceiptReport makes the dialog supply ReceiptMode.
		/// The combined mode runs each action twice, customer copy first and then company copy.
		/// Each run reloads the shared report, so the two runs must follow one another.
		/// </summary>
		public static void ShowReceiptReportForm(int receiptID)
		{
			ReportsForm reportsForm = new ReportsForm (Report.ReceiptReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					if (reportsForm.ReceiptMode == "ReceiptFullA4-CustomerCompany")
					{
						// Two modal previews, one after the other; the company preview opens only
						// after the customer preview is closed.
						PreviewReceiptReport (receiptID, "ReceiptFullA4-Customer");
						PreviewReceiptReport (receiptID, "ReceiptFullA4-Company");
					}
					else
					{
						PreviewReceiptReport (receiptID, reportsForm.ReceiptMode);
					}
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					if (reportsForm.ReceiptMode == "ReceiptFullA4-CustomerCompany")
					{
						// Each copy goes through its own print dialog before it prints.
						PrintReceiptReport (receiptID, "ReceiptFullA4-Customer");
						PrintReceiptReport (receiptID, "ReceiptFullA4-Company");
					}
					else
					{
						PrintReceiptReport (receiptID, reportsForm.ReceiptMode);
					}
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					// Page setup edits the one receipt setting that every mode uses.
					ReportPageSetup (Settings.Default.ReceiptReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					if (reportsForm.ReceiptMode == "ReceiptFullA4-CustomerCompany")
					{
						// The save dialog opens twice and suggests the report title both times.
						ExportReceiptReportToFile (ExportFileType.Pdf, receiptID, "ReceiptFullA4-Customer");
						ExportReceiptReportToFile (ExportFileType.Pdf, receiptID, "ReceiptFullA4-Company");
					}
					else
					{
						ExportReceiptReportToFile (ExportFileType.Pdf, receiptID, reportsForm.ReceiptMode);
					}
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					if (reportsForm.ReceiptMode == "ReceiptFullA4-CustomerCompany")
					{
						// Two HTML exports, each with its own save dialog.
						ExportReceiptReportToFile (ExportFileType.Html, receiptID, "ReceiptFullA4-Customer");
						ExportReceiptReportToFile (ExportFileType.Html, receiptID, "ReceiptFullA4-Company");
					}
					else
					{
						ExportReceiptReportToFile (ExportFileType.Html, receiptID, reportsForm.ReceiptMode);
					}
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					if (reportsForm.ReceiptMode == "ReceiptFullA4-CustomerCompany")
					{
						// Two RTF exports, each with its own save dialog.
						ExportReceiptReportToFile (ExportFileType.Rtf, receiptID, "ReceiptFullA4-Customer");
						ExportReceiptReportToFile (ExportFileType.Rtf, receiptID, "ReceiptFullA4-Company");
					}
					else
					{
						ExportReceiptReportToFile (ExportFileType.Rtf, receiptID, reportsForm.ReceiptMode);
					}
				}
			}
		}

		/// <summary>
		/// Loads the Payments definition over the Receipts table for a range of PaymentDate values,
		/// fills the dates caption and shows or hides the group sections.
		/// </summary>
		private static void PrepareReceiptsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			InitPageAndPrinterSettings ();

			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "Payments");
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.ReceiptsReportPageSettings.PrinterSettings;
			// The loaded caption text is the format and {0} and {1} receive the two dates.
			report.Fields["DatesField"].Text = string.Format (report.Fields["DatesField"].Text, fromDate.ToShortDateString (), toDate.ToShortDateString ());
			
			// Inclusive range. As in the expenses report, the upper bound is midnight at the start
			// of toDate.
			string filter = "PaymentDate >= #" + fromDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# AND PaymentDate <= #" + toDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";

			report.DataSource.Recordset = DataSet.Receipts;
			report.DataSource.Filter = filter;

			// show/hide yearly group sections
			report.Sections["YearGroupFooter"].Visible = showYearlyGroup;
			// Year and month header and footer visibility are switched together.
			report.Sections["YearGroupHeader"].Visible = showYearlyGroup;
			report.Sections["MonthGroupFooter"].Visible = showMonthlyGroup;
			report.Sections["MonthGroupHeader"].Visible = showMonthlyGroup;

			// The header subreport is set up last.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the payments range, then previews.
		/// </summary>
		public static void PreviewReceiptsReport(DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareReceiptsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the payments range, then prints.
		/// </summary>
		public static void PrintReceiptsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareReceiptsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the payments range, then exports in the requested format.
		/// </summary>
		public static void ExportReceiptsReportToFile (ExportFileType exportFileType, DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareReceiptsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for the receipts report. Report.ReceiptsReport makes the dialog supply the
		/// range and flags for every action except page setup.
		/// </summary>
		public static void ShowReceiptsReportForm ()
		{
			ReportsForm reportsForm = new ReportsForm (Report.ReceiptsReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewReceiptsReport (reportsForm.ReceiptsFromDate, reportsForm.ReceiptsToDate,
						reportsForm.ShowReceiptsYearlyGroup, reportsForm.ShowReceiptsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintReceiptsReport (reportsForm.ReceiptsFromDate, reportsForm.ReceiptsToDate,
						reportsForm.ShowReceiptsYearlyGroup, reportsForm.ShowReceiptsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.ReceiptsReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportReceiptsReportToFile (ExportFileType.Pdf, reportsForm.ReceiptsFromDate, reportsForm.ReceiptsToDate,
						reportsForm.ShowReceiptsYearlyGroup, reportsForm.ShowReceiptsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportReceiptsReportToFile (ExportFileType.Html, reportsForm.ReceiptsFromDate, reportsForm.ReceiptsToDate,
						reportsForm.ShowReceiptsYearlyGroup, reportsForm.ShowReceiptsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportReceiptsReportToFile (ExportFileType.Rtf, reportsForm.ReceiptsFromDate, reportsForm.ReceiptsToDate,
						reportsForm.ShowReceiptsYearlyGroup, reportsForm.ShowReceiptsMonthlyGroup);
				}
			}
		}

		/// <summary>
		/// Like PrepareReceiptsReport, but it loads the Commissions definition and also keeps only
		/// receipts that have an agency.
		/// </summary>
		private static void PrepareCommissionsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			InitPageAndPrinterSettings ();

			report.Load(AppDomain.CurrentDomain.BaseDirectory + "HotelDeskReports.xml", "Commissions");
			report.ReportName = report.ReportInfo.Title;
			report.Document.PrinterSettings = Settings.Default.CommissionsReportPageSettings.PrinterSettings;
			// The loaded caption text is the format and {0} and {1} receive the two dates.
			report.Fields["DatesField"].Text = string.Format (report.Fields["DatesField"].Text, fromDate.ToShortDateString (), toDate.ToShortDateString ());

			// Same inclusive PaymentDate range as the receipts report.
			string filter = "PaymentDate >= #" + fromDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# AND PaymentDate <= #" + toDate.ToString ("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#";

			// commissions only
			filter += " AND AgencyID Is NOT null";

			// The filter now holds the date range followed by "AND AgencyID Is NOT null", so
			// receipts without an agency are excluded.
			report.DataSource.Recordset = DataSet.Receipts;
			report.DataSource.Filter = filter;

			// show/hide yearly group sections
			report.Sections["YearGroupFooter"].Visible = showYearlyGroup;
			// Year and month header and footer visibility are switched together.
			report.Sections["YearGroupHeader"].Visible = showYearlyGroup;
			report.Sections["MonthGroupFooter"].Visible = showMonthlyGroup;
			report.Sections["MonthGroupHeader"].Visible = showMonthlyGroup;

			// The header subreport is set up last.
			PrepareHotelDataSubreport ();
		}

		/// <summary>
		/// Prepares the commissions range, then previews.
		/// </summary>
		public static void PreviewCommissionsReport(DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareCommissionsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PreviewDocument (report.Document);
		}

		/// <summary>
		/// Prepares the commissions range, then prints.
		/// </summary>
		public static void PrintCommissionsReport (DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareCommissionsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			PrintDocument (report.Document);
		}

		/// <summary>
		/// Prepares the commissions range, then exports in the requested format.
		/// </summary>
		public static void ExportCommissionsReportToFile (ExportFileType exportFileType, DateTime fromDate, DateTime toDate, bool showYearlyGroup, bool showMonthlyGroup)
		{
			PrepareCommissionsReport (fromDate, toDate, showYearlyGroup, showMonthlyGroup);

			ExportReportToFile (exportFileType);
		}

		/// <summary>
		/// Entry point for commissions. Report.CommissionsReport makes the dialog supply the range
		/// and flags for every action except page setup.
		/// </summary>
		public static void ShowCommissionsReportForm ()
		{
			ReportsForm reportsForm = new ReportsForm (Report.CommissionsReport);

			if (reportsForm.ShowDialog () == DialogResult.OK)
			{
				if (reportsForm.Result == ReportsFormResult.Preview)
				{
					PreviewCommissionsReport (reportsForm.CommissionsFromDate, reportsForm.CommissionsToDate,
						reportsForm.ShowCommissionsYearlyGroup, reportsForm.ShowCommissionsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.Print)
				{
					PrintCommissionsReport (reportsForm.CommissionsFromDate, reportsForm.CommissionsToDate,
						reportsForm.ShowCommissionsYearlyGroup, reportsForm.ShowCommissionsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.PageSetup)
				{
					ReportPageSetup (Settings.Default.CommissionsReportPageSettings);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToPdf)
				{
					ExportCommissionsReportToFile (ExportFileType.Pdf, reportsForm.CommissionsFromDate, reportsForm.CommissionsToDate,
						reportsForm.ShowCommissionsYearlyGroup, reportsForm.ShowCommissionsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToHtml)
				{
					ExportCommissionsReportToFile (ExportFileType.Html, reportsForm.CommissionsFromDate, reportsForm.CommissionsToDate,
						reportsForm.ShowCommissionsYearlyGroup, reportsForm.ShowCommissionsMonthlyGroup);
				}
				else if (reportsForm.Result == ReportsFormResult.ExportToRtf)
				{
					ExportCommissionsReportToFile (ExportFileType.Rtf, reportsForm.CommissionsFromDate, reportsForm.CommissionsToDate,
						reportsForm.ShowCommissionsYearlyGroup, reportsForm.ShowCommissionsMonthlyGroup);
				}
			}
		}

		#endregion Class Methods
	}
}

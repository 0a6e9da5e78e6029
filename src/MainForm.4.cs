/*
 * Event handlers and helpers behind the main form's customers, rooms and reservations pages. They
 * open edit dialogs, delete the selected record after confirmation and save at once, and switch
 * grid layouts and bindings. They also choose which grid the shared gridEXPrintDocument prints,
 * collect IDs from selections for email and reports, and check reservation drags on the timeline.
 * Which view is active is read from the panels' Closed (or Visible) flags, so the order in which
 * panels are tested decides the result. Most handlers catch every exception, show a generic
 * message and record it; after a data change they call UpdateCommands and then UpdateStatusBar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.VisualBasic.ApplicationServices;
using Janus.Windows.UI;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.CalendarCombo;
using Janus.Windows.TimeLine;
using ItemEventArgs = Janus.Windows.ExplorerBar.ItemEventArgs;
using HotelDesk.Reporting;

namespace HotelDesk
{
	/// <summary>
	/// This is the HotelDesk main form.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Points the shared print document at the grid of the open page and opens the report
		/// preview, but only if the saved printer settings are valid; otherwise it shows an error
		/// and prints nothing.
		/// </summary>
		private void ShowGridReport()
		{
			try
			{
				// The printer check uses the page settings kept in application settings, the same
				// object PrepareDataGridReport copies onto the print document.
				if (Properties.Settings.Default.DataGridReportsPageSettings.PrinterSettings.IsValid)
				{
					// The checks are separate ifs, so when several panels are open the last one in
					// this order (customers, rooms, reservations, agencies, accounting) sets the
					// document. If none is open, the document keeps whatever grid it had before.
					if (!customersPanel.Closed)
					{
						gridEXPrintDocument.DocumentName = customersGrid.RootTable.Caption;
						gridEXPrintDocument.GridEX = customersGrid;
					}
					if (!roomsPanel.Closed)
					{
						gridEXPrintDocument.DocumentName = roomsGrid.RootTable.Caption;
						gridEXPrintDocument.GridEX = roomsGrid;
					}
					if (!reservationsPanel.Closed)
					{
						gridEXPrintDocument.DocumentName = reservationsGrid.RootTable.Caption;
						gridEXPrintDocument.GridEX = reservationsGrid;
					}
					if (!agenciesPanel.Closed)
					{
						gridEXPrintDocument.DocumentName = agenciesGrid.RootTable.Caption;
						gridEXPrintDocument.GridEX = agenciesGrid;
					}
					// Inside accounting, expenses is tested before receipts, and only one of the
					// two can be chosen.
					if (!accountingPanel.Closed)
					{
						if (!expensesDataPanel.Closed)
						{
							gridEXPrintDocument.DocumentName = expensesGrid.RootTable.Caption;
							gridEXPrintDocument.GridEX = expensesGrid;
						}
						else if (!receiptsDataPanel.Closed)
						{
							gridEXPrintDocument.DocumentName = receiptsGrid.RootTable.Caption;
							gridEXPrintDocument.GridEX = receiptsGrid;
						}
					}
					// The preview gets the document as configured above; no document name or grid
					// is cleared first.
					HotelDesk.Reporting.Reports.ShowDataGridReportForm(gridEXPrintDocument);
				}
				else
				{
					MessageBox.Show(Properties.Resources.InvalidPrinterError, Globals.Application.AssemblyTitle);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}
			finally
			{
				// Runs on success, on failure and on the invalid-printer path, so the cursor
				// always returns to the default.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Binds the print document to the grid of the open page and applies the saved page and
		/// printer settings. Unlike ShowGridReport, it tests reservationsDataPanel rather than
		/// reservationsPanel and covers only three pages, with the same last-match-wins order.
		/// </summary>
		private void PrepareDataGridReport()
		{
			try
			{
				// Setup the current data grid for print
				if (!customersPanel.Closed)
				{
					gridEXPrintDocument.DocumentName = customersGrid.RootTable.Caption;
					gridEXPrintDocument.GridEX = customersGrid;
				}
				if (!roomsPanel.Closed)
				{
					gridEXPrintDocument.DocumentName = roomsGrid.RootTable.Caption;
					gridEXPrintDocument.GridEX = roomsGrid;
				}
				if (!reservationsDataPanel.Closed)
				{
					gridEXPrintDocument.DocumentName = reservationsGrid.RootTable.Caption;
					gridEXPrintDocument.GridEX = reservationsGrid;
				}

				gridEXPrintDocument.TranslateSystemColors = false;
				// Page settings and printer settings both come from one saved settings object, so
				// the printer the pages are laid out for and the printer used stay matched.
				gridEXPrintDocument.DefaultPageSettings = Properties.Settings.Default.DataGridReportsPageSettings;
				gridEXPrintDocument.PrinterSettings = Properties.Settings.Default.DataGridReportsPageSettings.PrinterSettings;
			}
			catch (Exception ex)
			{
				ExceptionHandler.RecordException(ex);
				// After recording, a new exception carrying only the resource message goes to the
				// caller, whose own handler decides how to report it.
				throw new Exception(Properties.Resources.GeneralExceptionMessage);
			}
		}

		/// <summary>
		/// The customers page takes precedence over reservations. If neither panel is open, no
		/// email is started.
		/// </summary>
		private void SendEmail()
		{
			try
			{
				if (!customersPanel.Closed)
				{
					SendEmailToCustomers();
				}
				else if (!reservationsPanel.Closed)
				{
					SendEmailToReservationCustomers();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
				ExceptionHandler.RecordException(ex);
			}
		}

		#region Today Page Events Handling

		/// <summary>
		/// Passes today's date, so the report covers only arrivals and departures on the current
		/// day.
		/// </summary>
		private void todayArrivalsDeparturesReportLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Show Arrivals Departures report for today date
				HotelDesk.Reporting.Reports.ShowArrivalsDeparturesReportForm(DateTime.Today);
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		#endregion

		#region Customers Page Events Handling

		/// <summary>
		/// Opens the customer dialog with null in place of a customer ID. A form shown with
		/// ShowDialog is not disposed when it closes, so Dispose is called explicitly.
		/// </summary>
		private void NewCustomer()
		{
			try
			{
				CustomerForm customerForm = new CustomerForm(null);
				customerForm.ShowDialog();
				customerForm.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Opens the dialog owned by this form for the given ID, then refreshes command states and
		/// the status bar because the edit may have changed what they show.
		/// </summary>
		private void EditCustomer(int customerID)
		{
			try
			{
				CustomerForm customerForm = new CustomerForm(customerID);
				customerForm.ShowDialog(this);
				customerForm.Dispose();

				// Update commands
				UpdateCommands();

				// Update the status bar
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Deletes a customer only when at least one grid row is selected and the user confirms.
		/// </summary>
		private void DeleteCustomer()
		{
			try
			{
				if (customersGrid.SelectedItems.Count > 0)
				{
					// Button2 makes No the default answer. Only SelectedItems[0] is deleted, so
					// with several rows selected just the first one goes.
					if (MessageBox.Show(Properties.Resources.DeleteCustomerConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// Delete current selected row
						customersGrid.SelectedItems[0].GetRow().Delete();

						// Save data now
						Data.SaveAllData();

						// Update commands
						UpdateCommands();

						// Update the status bar
						UpdateStatusBar();
					}
				}
			}
			catch (Exception ex)
			{
				// RejectChanges rolls back every pending change in the whole DataSet, not only
				// this deletion, so the in-memory data matches what was last saved.
				Data.DataSet.RejectChanges();
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Builds one customer ID per selected grid row, in selection order. With nothing selected,
		/// an empty array is passed to SendEmail.
		/// </summary>
		private void SendEmailToCustomers()
		{
			try
			{
				int[] customerIDs = new int[customersGrid.SelectedItems.Count];
				for (int i = 0; i < customersGrid.SelectedItems.Count; i++)
				{
					// The cell value is converted through its string form, so a value that does
					// not parse as an integer throws and lands in the catch below.
					customerIDs[i] = int.Parse(customersGrid.SelectedItems[i].GetRow().Cells["CustomerID"].Value.ToString());
				}
				Globals.Emailing.SendEmail(customerIDs);
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// The two keys are distinct, so at most one branch runs per click; any other key does
		/// nothing.
		/// </summary>
		private void customersExplorerBar_ItemClick(object sender, ItemEventArgs e)
		{
			try
			{
				if (e.Item.Key == "CustomerReport")
				{
					ShowCustomerReport();
				}
				if (e.Item.Key == "CustomersLabelsReport")
				{
					// Collects IDs exactly as ShowCustomerReport does, so the labels report covers
					// every selected customer.
					int[] customerIDs = new int[customersGrid.SelectedItems.Count];
					for (int i = 0; i < customerIDs.Length; i++)
					{
						customerIDs[i] = int.Parse(customersGrid.SelectedItems[i].GetRow().Cells["CustomerID"].Value.ToString());
					}
					HotelDesk.Reporting.Reports.ShowCustomersLabelsReportForm(customerIDs);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Has no try block of its own, so a parse or report error propagates to the calling click
		/// handler, which shows and records it.
		/// </summary>
		private void ShowCustomerReport()
		{
			int[] customerIDs = new int[customersGrid.SelectedItems.Count];
			for (int i = 0; i < customerIDs.Length; i++)
			{
				customerIDs[i] = int.Parse(customersGrid.SelectedItems[i].GetRow().Cells["CustomerID"].Value.ToString());
			}
			Reporting.Reports.ShowCustomerReportForm(customerIDs);
		}

		#endregion

		#region Rooms Page Events Handling

		/// <summary>
		/// Each view reuses the single roomsGrid: it swaps the named layout, rebinds, focuses and
		/// refetches, then retitles the panel.
		/// </summary>
		private void roomsExplorerBar_ItemClick(object sender, ItemEventArgs e)
		{
			try
			{
				switch (e.Item.Key)
				{
					case "Rooms":
						// The layout is set before SetDataBinding so the grid is bound with the
						// columns of the new layout.
						roomsGrid.CurrentLayout = roomsGrid.Layouts["Rooms"];
						roomsGrid.SetDataBinding(roomsBindingSource, "");
						roomsGrid.Focus();
						roomsGrid.Refetch();

						// Set the roomsPanel text
						roomsPanel.Text = Properties.Resources.RoomsText;

						break;

					case "RoomsByRoomCategory":
						roomsGrid.CurrentLayout = roomsGrid.Layouts["RoomsByRoomCategory"];
						roomsGrid.SetDataBinding(roomsBindingSource, "");
						roomsGrid.Focus();
						roomsGrid.Refetch();

						// Set the roomsPanel text
						roomsPanel.Text = Properties.Resources.RoomsByRoomCategoryText;

						break;

					case "RoomCategories":
						roomsGrid.CurrentLayout = roomsGrid.Layouts["RoomCategories"];
						// This view binds roomCategoriesBindingSource rather than
						// roomsBindingSource, so roomsGrid then lists categories.
						// DeleteRoomCategory and DeleteRoom both act on whatever this grid is
						// bound to.
						roomsGrid.SetDataBinding(roomCategoriesBindingSource, "");
						roomsGrid.Focus();
						roomsGrid.Refetch();

						// Set the roomsPanel text
						roomsPanel.Text = Properties.Resources.RoomCategoriesText;

						// An unrecognized key changes no layout, but commands and the status bar
						// are still refreshed below.
						break;
				}

				// Update commands
				UpdateCommands();

				// Update the status bar
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Opens the room dialog with null in place of a room ID and disposes it after the modal
		/// dialog closes.
		/// </summary>
		private void NewRoom()
		{
			try
			{
				RoomForm roomForm = new RoomForm(null);
				roomForm.ShowDialog();
				roomForm.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Owner-bound edit dialog for one room, followed by a refresh of command states and the
		/// status bar.
		/// </summary>
		private void EditRoom(int roomID)
		{
			try
			{
				RoomForm roomForm = new RoomForm(roomID);
				roomForm.ShowDialog(this);
				roomForm.Dispose();

				// Update commands
				UpdateCommands();

				// Update the status bar
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Same flow as DeleteCustomer on roomsGrid: it needs a selection and a confirmation that
		/// defaults to No, and it deletes only the first selected row.
		/// </summary>
		private void DeleteRoom()
		{
			try
			{
				if (roomsGrid.SelectedItems.Count > 0)
				{
					if (MessageBox.Show(Properties.Resources.DeleteRoomConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// Delete current selected row
						roomsGrid.SelectedItems[0].GetRow().Delete();

						// Save data now
						Data.SaveAllData();

						// Update commands
						UpdateCommands();

						// Update the status bar
						UpdateStatusBar();
					}
				}
			}
			catch (Exception ex)
			{
				// Rolls back all unsaved DataSet changes so a failed save leaves no half-deleted
				// row in memory.
				Data.DataSet.RejectChanges();
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Opens the room category dialog with null in place of an ID and disposes it once the
		/// dialog closes.
		/// </summary>
		private void NewRoomCategory()
		{
			try
			{
				RoomCategoryForm roomCategoryForm = new RoomCategoryForm(null);
				roomCategoryForm.ShowDialog();
				roomCategoryForm.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Owner-bound edit dialog for one room category, followed by a refresh of command states
		/// and the status bar.
		/// </summary>
		private void EditRoomCategory(int roomCategoryID)
		{
			try
			{
				RoomCategoryForm roomCategoryForm = new RoomCategoryForm(roomCategoryID);
				roomCategoryForm.ShowDialog(this);
				roomCategoryForm.Dispose();

				// Update commands
				UpdateCommands();

				// Update the status bar
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Deletes the first selected row of roomsGrid after confirmation. The method does not
		/// check which layout is active, so the row is whatever roomsGrid currently shows.
		/// </summary>
		private void DeleteRoomCategory()
		{
			try
			{
				if (roomsGrid.SelectedItems.Count > 0)
				{
					if (MessageBox.Show(Properties.Resources.DeleteRoomCategoryConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// Delete current selected row
						roomsGrid.SelectedItems[0].GetRow().Delete();

						// Save data now
						Data.SaveAllData();

						// Update commands
						UpdateCommands();

						// Update the status bar
						UpdateStatusBar();
					}
				}
			}
			catch (Exception ex)
			{
				// Rolls back every pending DataSet change so a failed save leaves no half-deleted
				// row in memory.
				Data.DataSet.RejectChanges();
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		#endregion

		#region Reservations Page Events Handling

		/// <summary>
		/// The dialog receives the timeline control together with null in place of an item.
		/// </summary>
		private void NewReservation()
		{
			try
			{
				ReservationForm reservationForm = new ReservationForm(reservationsTimeLine, null);
				reservationForm.ShowDialog();
				reservationForm.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// The item being edited and the timeline are both handed to the dialog. Refetch afterwards
		/// makes the timeline redraw from its data source.
		/// </summary>
		private void EditReservation(TimeLineItem timeLineItem)
		{
			try
			{
				ReservationForm reservationForm = new ReservationForm(reservationsTimeLine, timeLineItem);
				reservationForm.ShowDialog(this);
				reservationForm.Dispose();

				// Refetch the TimeLine control
				reservationsTimeLine.Refetch();

				// Update commands
				UpdateCommands();

				// Update the status bar
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Deletes from whichever reservations view is open, with the grid view tested first.
		/// </summary>
		private void DeleteReservation()
		{
			try
			{
				// Check if the data grid is visible at this moment
				if (!reservationsDataPanel.Closed)
				{
					// Because of short-circuit &&, the confirmation appears only when at least one
					// row is selected. Button2 makes No the default.
					if (reservationsGrid.SelectedItems.Count > 0 && MessageBox.Show(Properties.Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// Delete current selected row
						reservationsGrid.SelectedItems[0].GetRow().Delete();

						// Save data now
						Data.SaveAllData();

						// Update commands
						UpdateCommands();

						// Update the status bar
						UpdateStatusBar();
					}
				}
				else if (!reservationsTimeLinePanel.Closed)
				{
					// The timeline path needs exactly one selected item, and its confirmation
					// keeps the first button, Yes, as the default. The item is removed from the
					// timeline's Items collection and the data is then saved.
					if (reservationsTimeLine.SelectedItems.Count == 1 && MessageBox.Show(Properties.Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Delete current selected timeline item
						reservationsTimeLine.Items.Remove(reservationsTimeLine.SelectedItems[0].Item);

						// Save data now
						Data.SaveAllData();

						// Update commands
						UpdateCommands();

						// Update the status bar
						UpdateStatusBar();
					}
				}
			}
			catch (Exception ex)
			{
				// Rolls back every pending DataSet change so that both views match what was last
				// saved.
				Data.DataSet.RejectChanges();
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// View-switching keys swap panels and then call UpdateRibbonTabs. Report keys only open a
		/// report and leave the ribbon tabs as they are. Commands and the status bar are refreshed
		/// for every key.
		/// </summary>
		private void reservationsExplorerBar_ItemClick(object sender, ItemEventArgs e)
		{
			try
			{
				switch (e.Item.Key)
				{
					case "ReservationsList":
						ShowReservationsListPanel();
						UpdateRibbonTabs();
						break;

					case "ReservationsByRoomList":
						ShowReservationsByRoomListPanel();
						UpdateRibbonTabs();
						break;

					case "ReservationsByRoomCategoryList":
						ShowReservationsByRoomCategoryListPanel();
						UpdateRibbonTabs();
						break;

					case "ReservationsByMonthList":
						ShowReservationsByMonthListPanel();
						UpdateRibbonTabs();
						break;

					case "ReservationsByAgency":
						ShowReservationsByAgencyPanel();
						UpdateRibbonTabs();
						break;

					case "ReservationsTimeLine":
						ShowReservationsTimeLinePanel();
						UpdateRibbonTabs();
						break;

					case "ReservationsTimeLineReport":
						// The timeline report is built from reservationsTimeLinePrintDocument, not
						// from the grid print document.
						Reporting.Reports.ShowTimeLineReportForm(reservationsTimeLinePrintDocument);
						break;

					case "ArrivalsDeparturesReport":
						// Called with no date, unlike the Today page link, which passes
						// DateTime.Today.
						Reporting.Reports.ShowArrivalsDeparturesReportForm();
						break;

					case "ReservationReport":
						ShowReservationReport();
						break;

					case "ReservationsReport":
						ShowReservationsReport();
						break;
				}

				// Update commands
				UpdateCommands();

				// Update status bar
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Opens the timeline panel and closes the data panel, so only one of the two reservations
		/// views is open at a time. The other handlers rely on this when they test Closed.
		/// </summary>
		private void ShowReservationsTimeLinePanel()
		{
			// Show the reservationsTimeLinePanel panel
			reservationsTimeLinePanel.Closed = false;
			reservationsDataPanel.Closed = true;

			// Set the reservationsPanel text
			reservationsPanel.Text = Properties.Resources.ReservationsTimeLineText;
		}

		/// <summary>
		/// Opens the grid panel, closes the timeline, applies the Reservations layout before
		/// binding, then refetches. The panel title is taken from the layout's root table caption.
		/// </summary>
		private void ShowReservationsListPanel()
		{
			// Show the reservationsDataPanel panel
			reservationsDataPanel.Closed = false;
			reservationsTimeLinePanel.Closed = true;
			reservationsGrid.CurrentLayout = reservationsGrid.Layouts["Reservations"];
			reservationsGrid.SetDataBinding(reservationsBindingSource, "");
			reservationsGrid.Focus();
			reservationsGrid.Refetch();

			// Set the reservationsPanel text
			reservationsPanel.Text = reservationsGrid.RootTable.Caption;
		}

		/// <summary>
		/// Same sequence as ShowReservationsListPanel with the ReservationsByRoom layout.
		/// </summary>
		private void ShowReservationsByRoomListPanel()
		{
			// Show the reservationsDataPanel panel
			reservationsDataPanel.Closed = false;
			reservationsTimeLinePanel.Closed = true;
			reservationsGrid.CurrentLayout = reservationsGrid.Layouts["ReservationsByRoom"];
			reservationsGrid.SetDataBinding(reservationsBindingSource, "");
			reservationsGrid.Focus();
			reservationsGrid.Refetch();

			// Set the reservationsPanel text
			reservationsPanel.Text = reservationsGrid.RootTable.Caption;
		}

		/// <summary>
		/// Same sequence with the ReservationsByRoomCategory layout.
		/// </summary>
		private void ShowReservationsByRoomCategoryListPanel()
		{
			// Show the reservationsDataPanel panel
			reservationsDataPanel.Closed = false;
			reservationsTimeLinePanel.Closed = true;
			reservationsGrid.CurrentLayout = reservationsGrid.Layouts["ReservationsByRoomCategory"];
			reservationsGrid.SetDataBinding(reservationsBindingSource, "");
			reservationsGrid.Focus();
			reservationsGrid.Refetch();

			// Set the reservationsPanel text
			reservationsPanel.Text = reservationsGrid.RootTable.Caption;
		}

		/// <summary>
		/// Same sequence with the ReservationsByMonth layout.
		/// </summary>
		private void ShowReservationsByMonthListPanel()
		{
			// Show the reservationsDataPanel panel
			reservationsDataPanel.Closed = false;
			reservationsTimeLinePanel.Closed = true;
			reservationsGrid.CurrentLayout = reservationsGrid.Layouts["ReservationsByMonth"];
			reservationsGrid.SetDataBinding(reservationsBindingSource, "");
			reservationsGrid.Focus();
			reservationsGrid.Refetch();

			// Set the reservationsPanel text
			reservationsPanel.Text = reservationsGrid.RootTable.Caption;
		}

		/// <summary>
		/// Same sequence with the ReservationsByAgency layout.
		/// </summary>
		private void ShowReservationsByAgencyPanel()
		{
			// Show the reservationsDataPanel panel
			reservationsDataPanel.Closed = false;
			reservationsTimeLinePanel.Closed = true;
			reservationsGrid.CurrentLayout = reservationsGrid.Layouts["ReservationsByAgency"];
			reservationsGrid.SetDataBinding(reservationsBindingSource, "");
			reservationsGrid.Focus();
			reservationsGrid.Refetch();

			// Set the reservationsPanel text
			reservationsPanel.Text = reservationsGrid.RootTable.Caption;
		}

		/// <summary>
		/// Makes the timeline's RoomID field show room numbers by filling its value list from the
		/// Rooms table, using RoomID as the stored value and RoomNumber as the display text.
		/// </summary>
		private void SetValueList()
		{
			// Add ValueList for Rooms
			TimeLineField roomsTimeLineField = reservationsTimeLine.Fields["RoomID"];

			roomsTimeLineField.HasValueList = true;
			// Clearing first means a repeated call leaves one entry per room rather than
			// duplicates.
			roomsTimeLineField.ValueList.Clear();

			// Populate
			roomsTimeLineField.ValueList.PopulateValueList(Data.DataSet.Rooms, "RoomID", "RoomNumber");
		}

		/// <summary>
		/// The grid view wins over the timeline view. The array holds one ID per selected
		/// reservation, so a customer with two selected reservations appears twice.
		/// </summary>
		private void SendEmailToReservationCustomers()
		{
			try
			{
				if (!reservationsDataPanel.Closed)
				{
					int[] customerIDs = new int[reservationsGrid.SelectedItems.Count];
					for (int i = 0; i < reservationsGrid.SelectedItems.Count; i++)
					{
						customerIDs[i] = int.Parse(reservationsGrid.SelectedItems[i].GetRow().Cells["CustomerID"].Value.ToString());
					}
					Globals.Emailing.SendEmail(customerIDs);
				}
				else if (!reservationsTimeLinePanel.Closed)
				{
					// Timeline items expose their fields through GetValue, so CustomerID is read
					// from the item itself rather than from a grid cell.
					int[] customerIDs = new int[reservationsTimeLine.SelectedItems.Count];
					for (int i = 0; i < reservationsTimeLine.SelectedItems.Count; i++)
					{
						customerIDs[i] = int.Parse(reservationsTimeLine.SelectedItems[i].Item.GetValue("CustomerID").ToString());
					}
					Globals.Emailing.SendEmail(customerIDs);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Tests Visible rather than Closed. It does nothing unless the reservations panel and one
		/// of its two views are visible.
		/// </summary>
		private void ShowReservationReport()
		{
			if (reservationsPanel.Visible)
			{
				if (reservationsDataPanel.Visible)
				{
					// Uses the grid's current row rather than its selection and parses the ID from
					// the cell's display text. When there is no current row, nothing is shown.
					GridEXRow currentGridExRow = reservationsGrid.GetRow();
					if (currentGridExRow != null)
					{
						// Get reservation ID
						int reservationID = int.Parse(currentGridExRow.Cells["ReservationID"].Text);

						// Show reservation report
						HotelDesk.Reporting.Reports.ShowReservationReportForm(reservationID);
					}
				}
				else if (reservationsTimeLinePanel.Visible)
				{
					// The timeline path needs exactly one selected item; with zero or several, no
					// report opens.
					if (reservationsTimeLine.SelectedItems.Count == 1)
					{
						// Get reservation ID
						int reservationID = int.Parse(reservationsTimeLine.SelectedItems[0].Item.GetValue("ReservationID").ToString());

						// Show reservation report
						HotelDesk.Reporting.Reports.ShowReservationReportForm(reservationID);
					}
				}
			}
		}

		/// <summary>
		/// Has no try block of its own; errors surface in reservationsExplorerBar_ItemClick's
		/// handler.
		/// </summary>
		private void ShowReservationsReport()
		{
			Reporting.Reports.ShowReservationsReportForm();
		}

		#endregion

		#region Reservations TimeLine Events Handling

		/// <summary>
		/// Double-clicking empty timeline surface starts a new reservation, and double-clicking an
		/// item edits it. Any other area returned by HitTest is ignored.
		/// </summary>
		private void reservationsTimeLine_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Get the hit time line area
				TimeLineArea timeLineArea = reservationsTimeLine.HitTest();

				if (timeLineArea == TimeLineArea.Surface)
				{
					// New
					NewReservation();
				}
				else if (timeLineArea == TimeLineArea.Item)
				{
					// Edit
					TimeLineItem timeLineItem = reservationsTimeLine.GetItemAt();
					EditReservation(timeLineItem);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Saves every committed timeline change to an item right away instead of waiting for an
		/// explicit save.
		/// </summary>
		private void reservationsTimeLine_ItemChanged(object sender, ItemChangeEventArgs e)
		{
			try
			{
				// Save data
				Data.SaveAllData();
			}
			catch (Exception ex)
			{
				// A change that failed to save is undone, so the plan shows what is stored.
				Data.DataSet.RejectChanges();
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Keeps command states and the status bar in step with the timeline selection.
		/// </summary>
		private void reservationsTimeLine_SelectedItemsChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateCommands();
				UpdateStatusBar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		/// <summary>
		/// Validates a dragged reservation before the drop is committed; setting e.Cancel rejects
		/// it. The drop target group's value is read as a room ID.
		/// </summary>
		private void reservationsTimeLine_DroppingItem(object sender, DroppingItemEventArgs e)
		{
			try
			{
				// Get dropped item reservation ID
				int reservationID = int.Parse(e.Item.GetValue("ReservationID").ToString());

				// Get original room
				int originalRoomID = int.Parse(e.Item.GetValue("RoomID").ToString());

				// Get dropped group
				int droppedRoomID = int.Parse(e.ProposedGroupRow.Value.ToString());

				// Check if dropped room is the same as original room or not, if yes then just cancel the dropping process
				if (originalRoomID == droppedRoomID)
				{
					// A drop in the item's own room row is cancelled, even when only the dates
					// differ; only moves to a different room reach the overlap check.
					e.Cancel = true;
					return;
				}

				// Construct onlyStartAt
				DateTime onlyStartAt = new DateTime(e.ProposedStartTime.Year, e.ProposedStartTime.Month, e.ProposedStartTime.Day, 12, 0, 00);
				// The overlap window runs from 12:00:00 on the proposed start day to 11:59:59 on
				// the proposed end day. For example, a drop spanning 09:30 on one day to 16:00
				// three days later is checked as 12:00:00 on the first day to 11:59:59 on the
				// fourth.
				DateTime onlyEndAt = new DateTime(e.ProposedEndTime.Year, e.ProposedEndTime.Month, e.ProposedEndTime.Day, 11, 59, 59);

				// Check for reservation overlapping
				if (!Data.Reservations.IsReservationUniqueOnTimeAndRoom(reservationID, onlyStartAt, onlyEndAt, droppedRoomID))
				{
					// Show error message
					MessageBox.Show(Properties.Resources.ReservationOverlappingMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// When the reservation's ID, the normalized window and the target room fail
					// the uniqueness check, the user is warned and the drop is cancelled, so the
					// item stays where it was.
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ExceptionHandler.RecordException(ex);
			}
		}

		#endregion
	}
}

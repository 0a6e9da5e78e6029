/*
 * Routes ribbon commands and window events to the methods that create, edit, delete, navigate and
 * report data, and keeps the ribbon's commands in step with the open panel and the grid selection.
 * The ribbon handler picks an action by command key. For Edit and Delete it also checks which
 * panel is visible. Grid rows reach per-table editors through EditData, which reads the row's
 * table key and unwraps the typed dataset row behind it. Switching the navigation panel closes
 * every content panel except the chosen one, rebinds data and then calls UpdateCommands, which
 * switches every edit, delete, e-mail, export and report command off and turns back on only those
 * the open panel and selection allow. Each handler catches any exception, shows a general error
 * message and records the exception, so one failing command does not bring the window down.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;

using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;

using HotelDesk.Forms;

namespace HotelDesk
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Dispatches a ribbon command by its key string. A key that matches no case falls through
        /// the switch and does nothing beyond showing and resetting the wait cursor. Edit and
        /// Delete test the panels in a fixed order and act on the first visible one.
        /// </summary>
        private void ribbon_CommandClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The wait cursor is set before the try, so the finally block puts the default cursor
            // back even when the chosen command throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Keys are plain case-sensitive string comparisons, so a command key renamed in
                // the ribbon must be renamed here too, or the click silently does nothing.
                switch (e.Command.Key)
                {
                    case "NewCustomer":
                        NewCustomer();
                        break;
                    case "NewRoomCategory":
                        NewRoomCategory();
                        break;
                    case "NewRoom":
                        NewRoom();
                        break;
                    case "NewReservation":
                        NewReservation();
                        break;
                    case "NewExpense":
                        NewExpense();
                        break;
                    case "NewReceipt":
                        NewReceipt();
                        break;
                    case "NewAgency":
                        NewAgency();
                        break;
                    case "Edit":
                        // Customers, rooms, reservations, today, accounting and agencies are
                        // checked in that order. When none of them is visible, Edit does nothing.
                        if (customersPanel.Visible)
                        {
                            EditData(customersGrid.GetRow());
                        }
                        else if (roomsPanel.Visible)
                        {
                            EditData(roomsGrid.GetRow());
                        }
                        else if (reservationsPanel.Visible)
                        {
                            // Reservations have two views. The list view edits the grid's current
                            // row. The timeline view edits only when exactly one item is selected,
                            // so with no selection or several selected items nothing happens.
                            if (reservationsDataPanel.Visible)
                            {
                                EditData(reservationsGrid.GetRow());
                            }
                            else if (reservationsTimeLinePanel.Visible && (this.reservationsTimeLine.SelectedItems.Count == 1))
                            {
                                // The selected timeline entry's Item is handed to EditReservation
                                // directly, without going through EditData, because there is no
                                // grid row here.
                                TimeLineItem item = this.reservationsTimeLine.SelectedItems[0].Item;
                                EditReservation(item);
                            }
                        }
                        else if (introTodayPanel.Visible)
                        {
                            // These are two separate ifs, not else-if. The today grid that has
                            // keyboard focus supplies the row, and with neither grid focused
                            // nothing is edited.
                            if (todayArrivalsGrid.Focused)
                            {
                                EditData(todayArrivalsGrid.GetRow());
                            }
                            if (todayDeparturesGrid.Focused)
                            {
                                EditData(todayDeparturesGrid.GetRow());
                            }
                        }
                        else if (accountingPanel.Visible)
                        {
                            // The expenses data panel is tested before the receipts one, so if
                            // both were visible the expenses grid would supply the row.
                            if (expensesDataPanel.Visible)
                            {
                                EditData(expensesGrid.GetRow());
                            }
                            else if (receiptsDataPanel.Visible)
                            {
                                EditData(receiptsGrid.GetRow());
                            }
                        }
                        else if (agenciesPanel.Visible)
                        {
                            EditData(agenciesGrid.GetRow());
                        }
                        break;
                    case "Delete":
                        // Delete follows the same panel order as Edit, but each Delete method is
                        // called without an argument rather than being given a row.
                        if (customersPanel.Visible)
                        {
                            DeleteCustomer();
                        }
                        else if (roomsPanel.Visible)
                        {
                            // The rooms grid can show either categories or rooms, told apart by
                            // its root table key. Any key other than RoomCategories is treated as
                            // rooms.
                            if (roomsGrid.RootTable.Key == "RoomCategories")
                            {
                                DeleteRoomCategory();
                            }
                            else
                            {
                                DeleteRoom();
                            }
                        }
                        else if (reservationsPanel.Visible)
                        {
                            // A single call serves both reservation views. Unlike Edit, the code
                            // here does not check whether the list or the timeline is showing.
                            DeleteReservation();
                        }
                        else if (accountingPanel.Visible)
                        {
                            if (expensesDataPanel.Visible)
                            {
                                DeleteExpense();
                            }
                            else if (receiptsDataPanel.Visible)
                            {
                                DeleteReceipt();
                            }
                        }
                        else if (agenciesPanel.Visible)
                        {
                            DeleteAgency();
                        }
                        // Delete on the today panel matches no branch above, so it does nothing
                        // there, unlike Edit.
                        break;
                    case "RefreshData":
                        RefreshData();
                        break;
                    case "ClearFilters":
                        ClearFilters();
                        break;
                    case "EditColumns":
                        EditColumns();
                        break;
                    case "Settings":
                        ShowSettings();
                        break;
                    case "ExpandAll":
                        ExpandAll();
                        break;
                    case "CollapseAll":
                        CollapseAll();
                        break;
                    case "ChangeDatabase":
                        ShowChangeDatabaseForm(false);
                        break;
                    case "ExportToExcel":
                        ExportToExcel();
                        break;
                    case "GridReport":
                        ShowGridReport();
                        break;
                    case "SendEmail":
                        SendEmail();
                        break;
                    case "HotelData":
                        ShowHotelDataForm();
                        break;
                    case "AboutApp":
                        ShowAboutForm();
                        break;
                    case "ReservationsTLGoToToday":
                        GoToToday();
                        break;
                    case "ReservationsTLGoToDate":
                        GoToDate();
                        break;
                    case "ReservationsTLGoToJanuary":
                        // Each month key scrolls the timeline to the first day of that month in
                        // the current year, read from DateTime.Today at the moment of the click.
                        // For example, ReservationsTLGoToMarch in year Y shows 1 March of Y,
                        // whatever year is currently on screen.
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 1, 1));
                        break;
                    case "ReservationsTLGoToFebruary":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 2, 1));
                        break;
                    case "ReservationsTLGoToMarch":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 3, 1));
                        break;
                    case "ReservationsTLGoToApril":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 4, 1));
                        break;
                    case "ReservationsTLGoToMay":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 5, 1));
                        break;
                    case "ReservationsTLGoToJune":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 6, 1));
                        break;
                    case "ReservationsTLGoToJuly":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 7, 1));
                        break;
                    case "ReservationsTLGoToAugust":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 8, 1));
                        break;
                    case "ReservationsTLGoToSeptember":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 9, 1));
                        break;
                    case "ReservationsTLGoToOctober":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 10, 1));
                        break;
                    case "ReservationsTLGoToNovember":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 11, 1));
                        break;
                    case "ReservationsTLGoToDecember":
                        reservationsTimeLine.EnsureVisible(new DateTime(DateTime.Today.Year, 12, 1));
                        break;
                    case "ReservationReport":
                        ShowReservationReport();
                        break;
                    case "ReceiptReport":
                        ShowReceiptReport();
                        break;
                    case "CustomerReport":
                        ShowCustomerReport();
                        break;
                    case "Backup":
                        ShowBackupForm();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // The user sees only the generic resource text with the assembly title as caption.
                // The exception itself goes to ExceptionHandler for recording.
                MessageBox.Show(HotelDesk.Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #region Application Event Handlers

        /// <summary>
        /// Rebuilds the today arrivals and departures filters and their totals from the current
        /// date each time it is called. When the reservations table is empty, the previous filters
        /// and label texts are left as they were.
        /// </summary>
        void Application_Idle(object sender, System.EventArgs e)
        {
            try
            {
                // todayArrivals/Departures panel.
                if (Data.DataSet.Reservations.Count > 0)
                {
                    // Arrivals for today.
                    string itemFormat = "StartDate >= #{0}# AND StartDate < #{1}#";
                    // Filters on the whole of today: from midnight today up to, but not including,
                    // midnight tomorrow. For example, on 15 March the filter covers 00:00 on 15
                    // March up to 00:00 on 16 March. A stay that starts exactly at midnight
                    // tomorrow therefore counts as tomorrow's. The invariant format keeps the
                    // DataView expression parseable whatever the user's culture is.
                    string arrivalsFilter = string.Format(itemFormat, DateTime.Today.ToString(DateTimeFormatInfo.InvariantInfo), DateTime.Today.AddDays(1).ToString(DateTimeFormatInfo.InvariantInfo));
                    // The arrivals label below counts rows through the grid's GetRows, so it is
                    // read after this filter is assigned to reflect the new day's rows.
                    todayArrivalsBindingSource.Filter = arrivalsFilter;
                    // Update total label.
                    this.todayArrivalsLbl.Text = HotelDesk.Properties.Resources.ArrivalsTotalText + ": " + todayArrivalsGrid.GetRows().Length.ToString();

                    // Departures for today.
                    itemFormat = "EndDate >= #{0}# AND EndDate < #{1}#";
                    // This is the same whole-day window as for arrivals, applied to EndDate. For
                    // example, a stay ending at 11:00 today matches, but one ending at exactly
                    // midnight tomorrow does not.
                    string departuresFilter = string.Format(itemFormat, DateTime.Today.ToString(DateTimeFormatInfo.InvariantInfo), DateTime.Today.AddDays(1).ToString(DateTimeFormatInfo.InvariantInfo));
                    // The departures filter is set before the departures label is computed, for
                    // the same reason as the arrivals pair above.
                    todayDeparturesBindingSource.Filter = departuresFilter;
                    // Update total label.
                    this.todayDeparturesLbl.Text = HotelDesk.Properties.Resources.DeparturesTotalText + ": " + todayDeparturesGrid.GetRows().Length.ToString();
                }
            }
            catch (System.Exception ex)
            {
                // Failures in the filter expressions or the label updates are reported here, with
                // the generic message and no exception text.
                MessageBox.Show(HotelDesk.Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        #endregion

        #region GridEX Grid Handlers

        /// <summary>
        /// Opens the editor for the record behind a grid row, chosen by the row's table key. A null
        /// row is ignored entirely. A non-record row, such as a group row, skips the switch but
        /// still refreshes the commands through UpdateCommands.
        /// </summary>
        private void EditData(GridEXRow row)
        {
            try
            {
                if (row != null)
                {
                    // Process only data rows, not the header.
                    if (row.RowType == RowType.Record)
                    {
                        // The table key, not the grid the row came from, chooses the editor. This
                        // lets one method serve every grid, including the rooms grid, whose rows
                        // can belong to either the rooms or the categories table.
                        string rowTableKey = row.Table.Key;

                        switch (rowTableKey)
                        {
                            case "Customers":
                                // GridEX returns the bound DataRowView, whose Row is cast to the
                                // typed dataset row to read its ID. If the row belonged to another
                                // table the cast would throw and end up in the catch block below.
                                HotelDeskDataSet.CustomersRow customer = (HotelDeskDataSet.CustomersRow)((DataRowView)row.DataRow).Row;
                                EditCustomer(customer.CustomerID);
                                break;
                            case "Rooms":
                                HotelDeskDataSet.RoomsRow room = (HotelDeskDataSet.RoomsRow)((DataRowView)row.DataRow).Row;
                                EditRoom(room.RoomID);
                                break;
                            case "RoomCategories":
                                HotelDeskDataSet.RoomCategoriesRow category = (HotelDeskDataSet.RoomCategoriesRow)((DataRowView)row.DataRow).Row;
                                EditRoomCategory(category.RoomCategoryID);
                                break;
                            // Reservations are edited through their timeline item rather than by
                            // ID. The list data panel is checked before the today panel, and with
                            // both closed no editor opens.
                            case "Reservations":
                                // Reservations grid is hosted in 'Reservations |> List View' panel.
                                if (!reservationsDataPanel.Closed)
                                {
                                    HotelDeskDataSet.ReservationsRow reservation = (HotelDeskDataSet.ReservationsRow)((DataRowView)row.DataRow).Row;
                                    reservationsTimeLine.GetItem(reservation);
                                    // EditReservation receives the timeline item matched to this
                                    // bound row, so editing from a grid goes through the same
                                    // method as editing from the timeline.
                                    EditReservation(reservationsTimeLine.GetItem(row.DataRow));
                                }
                                else if (!introTodayPanel.Closed)
                                {
                                    // Reservations grids are located in 'Introduction |> Today' panel.
                                    HotelDeskDataSet.ReservationsRow reservation = (HotelDeskDataSet.ReservationsRow)((DataRowView)row.DataRow).Row;
                                    reservationsTimeLine.GetItem(reservation);
                                    // The today grids reach the editor the same way as the list
                                    // grid, through the timeline item for the row.
                                    EditReservation(reservationsTimeLine.GetItem(row.DataRow));
                                }
                                break;
                            case "Receipts":
                                HotelDeskDataSet.ReceiptsRow receipt = (HotelDeskDataSet.ReceiptsRow)((DataRowView)row.DataRow).Row;
                                EditReceipt(receipt.ReceiptID);
                                break;
                            case "Expenses":
                                HotelDeskDataSet.ExpensesRow expense = (HotelDeskDataSet.ExpensesRow)((DataRowView)row.DataRow).Row;
                                EditExpense(expense.ExpenseID);
                                break;
                            case "Agencies":
                                HotelDeskDataSet.AgenciesRow agency = (HotelDeskDataSet.AgenciesRow)((DataRowView)row.DataRow).Row;
                                EditAgency(agency.AgencyID);
                                break;
                            // An unknown table key opens no editor, but the commands below are
                            // still refreshed.
                            default:
                                break;
                        }
                    }
                    // Update UI.
                    UpdateCommands();
                }
            }
            catch (System.Exception ex)
            {
                // On failure the global refresh flag is cleared. The message also appends
                // ex.Message, unlike the other handlers in this file, which show only the generic
                // text.
                Globals.Application.IsRefreshingData = false;
                MessageBox.Show(HotelDesk.Properties.Resources.GeneralExceptionMessage + ex.Message, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }
        #endregion
        #region UIPanelGroup Handlers

        /// <summary>
        /// Opens only the content that belongs to the selected navigation panel. Each content
        /// panel's Closed flag comes from comparing the selected panel with its own navigation
        /// panel, so at most one group opens, and none if the selection matches no navigation
        /// panel.
        /// </summary>
        private void panelManager_GroupSelectedPanelChanged(object sender, GroupSelectedPanelChangedEventArgs e)
        {
            try
            {
                // Here the wait cursor is set inside the try. The finally block still restores the
                // default cursor.
                Cursor.Current = Cursors.WaitCursor;

                // Intro panel.
                introPanel.Closed = !(e.SelectedPanel == introNavigationPanel);

                // Customers panel.
                customersPanel.Closed = !(e.SelectedPanel == customersNavigationPanel);
                // Customers and rooms open or close their data sub-panels together with the parent
                // panel. The other groups leave their sub-panels in whatever state they were in.
                customersDataPanel.Closed = !(e.SelectedPanel == customersNavigationPanel);

                // Rooms panel.
                roomsPanel.Closed = !(e.SelectedPanel == roomsNavigationPanel);
                roomsDataPanel.Closed = !(e.SelectedPanel == roomsNavigationPanel);

                // Reservations panel.
                reservationsPanel.Closed = !(e.SelectedPanel == reservationsNavigationPanel);

                // Expenses panel.
                accountingPanel.Closed = !(e.SelectedPanel == accountingNavigationPanel);

                // Agencies panel.
                agenciesPanel.Closed = !(e.SelectedPanel == agenciesNavigationPanel);

                // Update view to selected data.
                SetDataBindings();

                // These run only after every Closed flag has been set and the bindings updated,
                // because UpdateCommands chooses its branch from those Closed flags.
                UpdateRibbonTabs();
                UpdateCommands();
                UpdateStatusBar();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(HotelDesk.Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region UI Updating methods

        /// <summary>
        /// Recomputes which ribbon and explorer bar commands are enabled or visible. It first
        /// switches off every edit, delete, e-mail, export, filter and report command. It then
        /// checks the introduction panel on its own, followed by an else-if chain of customers,
        /// rooms, reservations, accounting and agencies, and re-enables only what the open panel
        /// and its selection allow.
        /// </summary>
        private void UpdateCommands()
        {
            try
            {
                // The finally block resets the cursor to the default, so a caller that set the
                // wait cursor itself, such as the panel change handler, sees the default cursor
                // once this returns.
                Cursor.Current = Cursors.WaitCursor;

                // Controls Ribbon Tab.
                editCommand.Enabled = false;
                editCustomerCommand.Enabled = false;
                editRoomCommand.Enabled = false;
                editReservationCommand.Enabled = false;
                editReceiptCommand.Enabled = false;
                editExpenseCommand.Enabled = false;
                editAgencyCommand.Enabled = false;

                // The generic Delete command and each per-type delete command start disabled and
                // are turned back on in pairs by the panel branches below.
                deleteCommand.Enabled = false;
                deleteCustomerCommand.Enabled = false;
                deleteRoomCommand.Enabled = false;
                deleteReservationCommand.Enabled = false;
                deleteReceiptCommand.Enabled = false;
                deleteExpenseCommand.Enabled = false;
                deleteAgencyCommand.Enabled = false;

                // The contact group starts hidden. Only the customers and reservations branches
                // show it again, while e-mail can still be enabled on the agencies panel.
                contactRibbonGroup.Visible = false;
                sendEmailCommand.Enabled = false;

                // Reservation|>Timeline Ribbon Tab.
                reservationsTimeLineRibbonTab.Enabled = reservationsTimeLinePanel.Visible;

                // Model Ribbon Tab.
                exportToExcelCommand.Visible = false;
                // Export, grid report and filters are shown again only by branches that have a
                // data grid. The timeline view keeps them hidden.
                gridReportCommand.Visible = false;
                filtersRibbonGroup.Visible = false;

                // Reservations & ReservationsTimeLine panels.
                reservationsExplorerBar.Groups["Reports"].Items["ReservationReport"].Enabled = false;
                // The reservation report lives in two places, the explorer bar item and the ribbon
                // command. Both are disabled here and re-enabled together further down.
                reservationReportCommand.Enabled = false;

                // Customers & Receipts panels.
                customerReportCommand.Enabled = false;
                receiptReportCommand.Enabled = false;

                #region Tabs Visibility
                // If Reservations or ReservationsTimeLine panels is hidden then deselect the 'Reservation|>TimeLine'
                // ribbon tag if it is selected.
                if (reservationsTimeLinePanel.Closed || reservationsPanel.Closed)
                {
                    // Switches the ribbon to the general tab so that the timeline tab is never
                    // left selected while its panel is closed.
                    if (reservationsTimeLineRibbonTab.Selected)
                        this.ribbon.SelectedTab = generalRibbonTab;
                }
                #endregion

                #region Introduction panel

                // The today grids enable only the reservation-specific edit and delete commands,
                // never the generic ones. They do so only for the focused grid, with exactly one
                // selected record from the Reservations table.
                if (!introPanel.Closed && !introTodayPanel.Closed)
                {
                    if (todayArrivalsGrid.Focused && todayArrivalsGrid.RootTable != null)
                    {
                        // The position must be zero or more before it is passed to GetRow. A
                        // selected item without a valid position leaves the commands off.
                        if ((todayArrivalsGrid.SelectedItems.Count == 1) && (todayArrivalsGrid.SelectedItems[0].Position >= 0) &&
                            (todayArrivalsGrid.GetRow(todayArrivalsGrid.SelectedItems[0].Position).Table.Key == "Reservations") &&
                            (todayArrivalsGrid.GetRow(todayArrivalsGrid.SelectedItems[0].Position).RowType == RowType.Record))
                        {
                            editReservationCommand.Enabled = true;
                            deleteReservationCommand.Enabled = true;
                        }
                    }
                    if (todayDeparturesGrid.Focused && todayDeparturesGrid.RootTable != null)
                    {
                        if ((todayDeparturesGrid.SelectedItems.Count == 1) && (todayDeparturesGrid.SelectedItems[0].Position >= 0) &&
                            (todayDeparturesGrid.GetRow(todayDeparturesGrid.SelectedItems[0].Position).Table.Key == "Reservations") &&
                            (todayDeparturesGrid.GetRow(todayDeparturesGrid.SelectedItems[0].Position).RowType == RowType.Record))
                        {
                            editReservationCommand.Enabled = true;
                            deleteReservationCommand.Enabled = true;
                        }
                    }
                }
                #endregion
                #region Customer panel
                     // Customers panel and Customers sub-panel must be visible.
                if (!customersPanel.Closed)
                {
                    // Every grid view of customers shows the filters, export, grid report and
                    // contact controls, whether or not a row is selected.
                    filtersRibbonGroup.Visible = true;
                    exportToExcelCommand.Visible = true;
                    gridReportCommand.Visible = true;
                    contactRibbonGroup.Visible = true;
                    customerReportCommand.Enabled = false;
                    // The customer report starts disabled in both the ribbon and the explorer bar,
                    // and both come back on only for a single selected customer record.
                    this.customersExplorerBar.Groups["Reports"].Items["CustomerReport"].Enabled = false;

                    if (customersGrid.RootTable != null)
                    {
                        // Edit, delete and the customer report require exactly one selected
                        // Customers record. E-mail, checked below, needs only one or more selected
                        // items.
                        if (customersGrid.SelectedItems.Count == 1 && (customersGrid.SelectedItems[0].Position >= 0) && (customersGrid.GetRow(customersGrid.SelectedItems[0].Position).Table.Key == "Customers")
                            && (customersGrid.GetRow(customersGrid.SelectedItems[0].Position).RowType == RowType.Record))
                        {
                            editCommand.Enabled = true;
                            editCustomerCommand.Enabled = true;
                            deleteCommand.Enabled = true;
                            deleteCustomerCommand.Enabled = true;
                            customerReportCommand.Enabled = true;
                            this.customersExplorerBar.Groups["Reports"].Items["CustomerReport"].Enabled = true;
                            HotelDeskDataSet.CustomersRow customer = (HotelDeskDataSet.CustomersRow)((DataRowView)customersGrid.SelectedItems[0].GetRow().DataRow).Row;
                        }

                        // For example, with two customers selected, edit and delete stay off but
                        // e-mail is enabled.
                        if (customersGrid.SelectedItems.Count >= 1)
                            sendEmailCommand.Enabled = true;
                    }                    
                }
                #endregion
                #region Rooms panel
                else if (!roomsPanel.Closed)
                {
                    filtersRibbonGroup.Visible = true;
                    exportToExcelCommand.Visible = true;
                    gridReportCommand.Visible = true;

                    if (roomsGrid.RootTable != null)
                    {
                        // Note: don't need to verify for empty roomsGrid table because grid 'Row' is selected as wel.
                        if ((roomsGrid.SelectedItems.Count == 1) && (roomsGrid.SelectedItems[0].Position >= 0))
                        {
                            // A Rooms record and a RoomCategories record turn on the same four
                            // commands, so the generic Edit and Delete are available on both
                            // levels of the rooms grid. Which table they act on is decided later,
                            // in the ribbon handler.
                            if (roomsGrid.GetRow(roomsGrid.SelectedItems[0].Position).Table.Key == "Rooms" &&
                                (roomsGrid.GetRow(roomsGrid.SelectedItems[0].Position).RowType == RowType.Record))
                            {
                                editCommand.Enabled = true;
                                editRoomCommand.Enabled = true;
                                deleteCommand.Enabled = true;
                                deleteRoomCommand.Enabled = true;
                            }
                            else if (roomsGrid.GetRow(roomsGrid.SelectedItems[0].Position).Table.Key == "RoomCategories" &&
                                (roomsGrid.GetRow(roomsGrid.SelectedItems[0].Position).RowType == RowType.Record))
                            {
                                editCommand.Enabled = true;
                                editRoomCommand.Enabled = true;
                                deleteCommand.Enabled = true;
                                deleteRoomCommand.Enabled = true;
                            }
                        }
                    }
                }
                #endregion
                #region Reservations panel
                else if (!reservationsPanel.Closed)
                {
                    // These grid-only commands start hidden. The list branch shows the collapse,
                    // expand and second separator commands, while the columns command and the
                    // first separator appear only with a single selected reservation.
                    this.editReservationsGridColumnsCommand.Visible = false;
                    this.collapseReservationsGridCommand.Visible = false;
                    this.expandReservationsGridCommand.Visible = false;
                    this.reservationsSeparator2Command.Visible = false;
                    this.reservationsSeparator1Command.Visible = false;
                    contactRibbonGroup.Visible = true;

                    // Reservations panel uses grid data panel (filtersRibbonGroup, exportToExcelCommand, gridReportCommand).
                    #region Grid mode
                    
                    if (!reservationsDataPanel.Closed)
                    {
                        // In list mode the grid commands come back, whereas the timeline branch
                        // below keeps them hidden.
                        filtersRibbonGroup.Visible = true;
                        this.exportToExcelCommand.Visible = true;
                        this.gridReportCommand.Visible = true;
                        this.collapseReservationsGridCommand.Visible = true;
                        this.expandReservationsGridCommand.Visible = true;
                        this.reservationsSeparator2Command.Visible = true;

                        if (reservationsGrid.RootTable != null)
                        {
                            // Note: don't need to verify for empty roomsGrid table because grid 'Row' is selected as wel.
                            if ((reservationsGrid.SelectedItems.Count == 1) && (reservationsGrid.SelectedItems[0].Position >= 0) &&
                                (reservationsGrid.GetRow(reservationsGrid.SelectedItems[0].Position).Table.Key == "Reservations") &&
                                (reservationsGrid.GetRow(reservationsGrid.SelectedItems[0].Position).RowType == RowType.Record))
                            {
                                // One selected reservation record enables the generic and the
                                // reservation-specific edit and delete commands, plus both copies
                                // of the reservation report.
                                editCommand.Enabled = true;
                                editReservationCommand.Enabled = true;
                                deleteCommand.Enabled = true;
                                deleteReservationCommand.Enabled = true;
                                this.editReservationsGridColumnsCommand.Visible = true;
                                this.reservationsSeparator1Command.Visible = true;

                                reservationsExplorerBar.Groups["Reports"].Items["ReservationReport"].Enabled = true;
                                reservationReportCommand.Enabled = true;
                            }

                            // E-mail in list mode needs one or more selected items and does not
                            // check the table key.
                            if (reservationsGrid.SelectedItems.Count >= 1)
                                sendEmailCommand.Enabled = true;
                        }
                    }
                    #endregion
                    #region TimeLine mode
                    else if (!reservationsTimeLinePanel.Closed)
                    {
                        filtersRibbonGroup.Visible = false;
                        exportToExcelCommand.Visible = false;
                        gridReportCommand.Visible = false;

                         // A selected timeline item whose StartTime equals DateTime.MinValue does
                         // not count as a reservation, so edit, delete and the report stay off for
                         // it.
                         if (this.reservationsTimeLine.SelectedItems.Count == 1
                            && this.reservationsTimeLine.SelectedItems[0].Item.StartTime != DateTime.MinValue)
                        {
                            editCommand.Enabled = true;
                            editReservationCommand.Enabled = true;
                            deleteCommand.Enabled = true;
                            deleteReservationCommand.Enabled = true;

                            reservationsExplorerBar.Groups["Reports"].Items["ReservationReport"].Enabled = true;
                            reservationReportCommand.Enabled = true;
                        }

                        // E-mail needs only one or more selected timeline items, with no StartTime
                        // check.
                        if (this.reservationsTimeLine.SelectedItems.Count >= 1)
                            sendEmailCommand.Enabled = true;
                    }
                    #endregion
                }
                #endregion
                #region Accounting panel
                    // Accounting panel and its sub-panels must be visible.
                    // Note: Expenses and Receipts grid panels couldn't be visible at the same time.
                else if (!accountingPanel.Closed)
                {
                    // The expenses data panel is tested before the receipts one. Neither branch
                    // shows the contact group or enables e-mail.
                    if (expensesDataPanel.Visible)
                    {
                        filtersRibbonGroup.Visible = true;
                        exportToExcelCommand.Visible = true;
                        gridReportCommand.Visible = true;

                        if (expensesGrid.RootTable != null)
                        {
                            // Note: don't need to verify for empty roomsGrid table because grid 'Row' is selected as wel.
                            if ((expensesGrid.SelectedItems.Count == 1) && (expensesGrid.SelectedItems[0].Position >= 0) &&
                            (expensesGrid.GetRow(expensesGrid.SelectedItems[0].Position).Table.Key == "Expenses") &&
                            (expensesGrid.GetRow(expensesGrid.SelectedItems[0].Position).RowType == RowType.Record))
                            {
                                editCommand.Enabled = true;
                                editExpenseCommand.Enabled = true;
                                deleteCommand.Enabled = true;
                                deleteExpenseCommand.Enabled = true;
                            }
                        }
                    }
                    else if (receiptsDataPanel.Visible)
                    {
                        filtersRibbonGroup.Visible = true;
                        exportToExcelCommand.Visible = true;
                        gridReportCommand.Visible = true;
                        receiptReportCommand.Enabled = false;

                        // The receipts check gets the row from the selected item and tests it for
                        // null before reading its table key and row type. A single Receipts record
                        // also enables the receipt report.
                        if (receiptsGrid.RootTable != null)
                        {
                            // Note: don't need to verify for empty roomsGrid table because grid 'Row' is selected as wel.
                            if ((receiptsGrid.SelectedItems.Count == 1) && (receiptsGrid.SelectedItems[0].Position >= 0) &&
                                (receiptsGrid.SelectedItems[0].GetRow() != null) && (receiptsGrid.SelectedItems[0].GetRow().Table.Key == "Receipts") &&
                                (receiptsGrid.SelectedItems[0].GetRow().RowType == RowType.Record))
                            {
                                editCommand.Enabled = true;
                                editReceiptCommand.Enabled = true;
                                deleteCommand.Enabled = true;
                                deleteReceiptCommand.Enabled = true;
                                receiptReportCommand.Enabled = true;
                            }
                        }
                    }
                }
                #endregion
                #region Contacts panel
                    // Contacts panel and its sub-panels must be visible.
                else if (!agenciesPanel.Closed)
                {
                    // One selected Agencies record enables edit and delete. The contact group
                    // stays hidden for agencies.
                    filtersRibbonGroup.Visible = true;
                    exportToExcelCommand.Visible = true;
                    gridReportCommand.Visible = true;

                    if (agenciesGrid.RootTable != null)
                    {
                        if (agenciesGrid.SelectedItems.Count == 1 && (agenciesGrid.SelectedItems[0].Position >= 0) && (agenciesGrid.GetRow(agenciesGrid.SelectedItems[0].Position).Table.Key == "Agencies")
                            && (agenciesGrid.GetRow(agenciesGrid.SelectedItems[0].Position).RowType == RowType.Record))
                        {
                            editCommand.Enabled = true;
                            editAgencyCommand.Enabled = true;
                            deleteCommand.Enabled = true;
                            deleteAgencyCommand.Enabled = true;
                        }

                        // Email follows the rows selected in the agencies grid.
                        if (agenciesGrid.SelectedItems.Count >= 1)
                            sendEmailCommand.Enabled = true;
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // Errors are reported the same way as in the ribbon handler, and the finally block
                // restores the default cursor either way.
                MessageBox.Show(HotelDesk.Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}

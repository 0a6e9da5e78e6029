/*
 * Handles the main form's reservations timeline, its accounting lists (expenses and receipts) and
 * its agencies list. Timeline events keep each reservation running from noon on its first day to
 * 11:59:59 on its last day, and also handle scrolling, zoom and selection. Explorer-bar clicks
 * switch between the expense and receipt panels or open reports from Reports. New and edit actions
 * open a modal form for one record and then dispose it. Deletes remove the first selected grid row
 * and save through Data.SaveAllData, and a failure rolls back Data.DataSet. Most handlers catch
 * every exception, show the general error message and pass the exception to
 * ExceptionHandler.RecordException.
 */
namespace HotelDesk
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using HotelDesk.Forms;
    using HotelDesk.Properties;
    using HotelDesk.Reporting;
    using Janus.Windows.TimeLine;
    using Janus.Windows.UI.Dock;
    using Janus.Windows.ExplorerBar;

    public partial class MainForm : Form
    {
        #region "Reservations methods"

        /// <summary>
        /// Snaps a dropped reservation to whole check-in and check-out days. Only the calendar
        /// dates of the dropped start and end are kept. For example, a drop at the 3rd 08:30 to the
        /// 5th 17:00 becomes the 3rd 12:00:00 to the 5th 11:59:59.
        /// </summary>
        private void reservationsTimeLine_ItemDropped(object sender, Janus.Windows.TimeLine.ItemEventArgs e)
        {
            try
            {
                DateTime startTime = new DateTime(e.Item.StartTime.Year, e.Item.StartTime.Month, e.Item.StartTime.Day, 12, 0, 0);
                DateTime endTime = new DateTime(e.Item.EndTime.Year, e.Item.EndTime.Month, e.Item.EndTime.Day, 11, 59, 59);
                // Move applies both snapped times to the item at once, so its start and end change
                // together.
                e.Item.Move(startTime, endTime);
            }
            catch (Exception ex)
            {
                // Shows the user the general error text and then records the exception, so the
                // handler returns normally instead of letting the exception leave the event. The
                // other handlers in this file follow the same pattern.
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void GoToToday()
        {
            try
            {
                // Asks the timeline to show the date three days before today instead of today
                // itself. With a wide enough view, the days just before today then stay on screen
                // next to today.
                this.reservationsTimeLine.EnsureVisible(DateTime.Today.AddDays(-3));
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void GoToDate()
        {
            try
            {
                GoToDateForm fm = new GoToDateForm();
                // The timeline only scrolls when the date dialog is confirmed with OK. Cancelling
                // it leaves the view where it was.
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.reservationsTimeLine.EnsureVisible(fm.SelectedDate);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void ShowReservationsTimeLineReport()
        {
        }

        /// <summary>
        /// Runs while an item is dragged. A drag step that keeps the item's start hour goes through
        /// unchanged. A step that changes the start hour is always cancelled, and the item only
        /// moves if its start is not already at noon. Example: an item starting at 09:00, dragged
        /// to a proposed day 4 at 10:00, moves to day 4 12:00:00 and ends at 11:59:59 on the
        /// proposed end date. The same item already at 12:00 and dragged to 14:00 is simply held in
        /// place.
        /// </summary>
        private void reservationsTimeLine_DraggingItem(object sender, DraggingItemEventArgs e)
        {
            if (e.Item.StartTime.Hour != e.StartTime.Hour)
            {
                TimeSpan appropriateTimeSpan = new TimeSpan(12, 0, 0);
                if (e.Item.StartTime.TimeOfDay != appropriateTimeSpan)
                {
                    DateTime startTime = e.StartTime;
                    startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 12, 0, 0);

                    DateTime endTime = e.EndTime;
                    endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 11, 59, 59);

                    e.Item.Move(startTime, endTime);
                }
                // This line sits outside the noon check, so every hour-changing drag step is
                // cancelled, including those where Move was just called.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Uses the zoom track bar's value directly as the timeline's interval size and echoes it
        /// as a percentage. For example, a value of 75 sets IntervalSize to 75 and the label to
        /// "Zoom: 75%".
        /// </summary>
        private void reservationsTimeLineZoomTrkBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                var trkBar = (TrackBar)sender;
                this.reservationsTimeLine.IntervalSize = int.Parse(trkBar.Value.ToString());
                this.reservationsTLZoomLabelCommand.Text = "Zoom: " + trkBar.Value.ToString() + "%";
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Makes the item that GetItemAt returns the only selected item and refreshes the commands
        /// to match. When it returns null, the current selection is left as it is.
        /// </summary>
        private void reservationsTimeLine_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var item = this.reservationsTimeLine.GetItemAt();
                if (item != null)
                {
                    // Clears the selection first so that a click gives a single selection instead
                    // of adding to it.
                    this.reservationsTimeLine.SelectedItems.Clear();
                    item.Selected = true;
                    this.UpdateCommands();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(ex);
            }
        }
        #endregion

        #region "Accounting methods"

        /// <summary>
        /// Dispatches on the explorer-bar item key. An unknown key does nothing, but the commands
        /// and status bar are still refreshed after any click.
        /// </summary>
        private void accountingExplorerBar_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
        {
            try
            {
                switch (e.Item.Key)
                {
                    case "ExpensesList":
                        ShowExpensesListPanel();
                        break;
                    case "ReceiptsList":
                        ShowReceiptsListPanel();
                        break;
                    case "ExpensesReport":
                        Reports.ShowExpensesReportForm();
                        break;
                    case "ReceiptsReport":
                        Reports.ShowReceiptsReportForm();
                        break;
                }
                this.UpdateCommands();
                this.UpdateStatusBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Opens the expenses panel and closes the receipts panel, so only one of the two lists is
        /// open at a time.
        /// </summary>
        private void ShowExpensesListPanel()
        {
            this.expensesDataPanel.Closed = false;
            this.receiptsDataPanel.Closed = true;
        }

        private void NewExpense()
        {
            try
            {
                // Passing null instead of an ID opens the form for a new expense. Disposing it
                // after the modal dialog returns releases the form.
                ExpenseForm fm = new ExpenseForm(null);
                fm.ShowDialog();
                fm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void EditExpense(int expenseID)
        {
            try
            {
                // Opens the form on an existing expense and owns the dialog by this form. The
                // commands and status bar are refreshed afterwards because the record may have
                // changed.
                ExpenseForm fm = new ExpenseForm(expenseID);
                fm.ShowDialog(this);
                fm.Dispose();
                UpdateCommands();
                UpdateStatusBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Deletes only when a row is selected and the user answers Yes. The default button is No,
        /// so pressing Enter at the prompt cancels. Only the first selected row is deleted even if
        /// more are selected.
        /// </summary>
        private void DeleteExpense()
        {
            try
            {
                if (this.expensesGrid.SelectedItems.Count > 0 && MessageBox.Show(Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.expensesGrid.SelectedItems[0].GetRow().Delete();
                    // Deleting the row only marks it in the DataSet, so the change is persisted
                    // here before the commands and status bar are refreshed.
                    Data.SaveAllData();
                    UpdateCommands();
                    UpdateStatusBar();
                }
            }
            catch (Exception ex)
            {
                // RejectChanges rolls back every pending change in the whole DataSet, not only
                // this deletion, so the in-memory data matches the last saved state again.
                Data.DataSet.RejectChanges();
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Mirror of ShowExpensesListPanel: opens receipts and closes expenses.
        /// </summary>
        private void ShowReceiptsListPanel()
        {
            this.expensesDataPanel.Closed = true;
            this.receiptsDataPanel.Closed = false;
        }

        private void NewReceipt()
        {
            try
            {
                // Null opens the receipt form for a new receipt, as in NewExpense.
                ReceiptForm fm = new ReceiptForm(null);
                fm.ShowDialog();
                fm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void EditReceipt(int receiptID)
        {
            try
            {
                // Opens the form on an existing receipt, then refreshes the commands and status
                // bar as EditExpense does.
                ReceiptForm fm = new ReceiptForm(receiptID);
                fm.ShowDialog(this);
                fm.Dispose();
                UpdateCommands();
                UpdateStatusBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Works like DeleteExpense, but for the first selected row of the receipts grid, with the
        /// same confirmation, save and rollback.
        /// </summary>
        private void DeleteReceipt()
        {
            try
            {
                if (this.receiptsGrid.SelectedItems.Count > 0 && MessageBox.Show(Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.receiptsGrid.SelectedItems[0].GetRow().Delete();
                    Data.SaveAllData();
                    UpdateCommands();
                    UpdateStatusBar();
                }
            }
            catch (Exception ex)
            {
                Data.DataSet.RejectChanges();
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Opens the report for a single receipt only when the receipts panel is visible and
        /// exactly one row is selected. Otherwise it does nothing, with no message. The ReceiptID
        /// is read from the row's cell as text and parsed back to an int.
        /// </summary>
        private void ShowReceiptReport()
        {
            if (this.receiptsDataPanel.Visible && this.receiptsGrid.SelectedItems.Count == 1)
            {
                Reports.ShowReceiptReportForm(int.Parse(this.receiptsGrid.SelectedItems[0].GetRow().Cells["ReceiptID"].Value.ToString()));
            }
        }
        #endregion

        #region "Agencies methods"

        private void NewAgency()
        {
            try
            {
                // Null opens the agency form for a new agency.
                AgencyForm fm = new AgencyForm(null);
                fm.ShowDialog();
                fm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void EditAgency(int agencyID)
        {
            try
            {
                // Opens the form on an existing agency, then refreshes the commands and status
                // bar.
                AgencyForm fm = new AgencyForm(agencyID);
                fm.ShowDialog(this);
                fm.Dispose();
                UpdateCommands();
                UpdateStatusBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void DeleteAgency()
        {
            try
            {
                // Uses the agency-specific confirmation text. Otherwise it follows the same
                // select, confirm, delete, save and rollback steps as the expense and receipt
                // deletes.
                if (this.agenciesGrid.SelectedItems.Count > 0 && MessageBox.Show(Resources.DeleteAgencyConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.agenciesGrid.SelectedItems[0].GetRow().Delete();
                    Data.SaveAllData();
                    UpdateCommands();
                    UpdateStatusBar();
                }
            }
            catch (Exception ex)
            {
                Data.DataSet.RejectChanges();
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Acts only on the CommissionsReport key. Any other agencies item just refreshes the
        /// commands and status bar.
        /// </summary>
        private void agenciesExplorerBar_ItemClick(object sender, Janus.Windows.ExplorerBar.ItemEventArgs e)
        {
            try
            {
                if (e.Item.Key == "CommissionsReport")
                {
                    Reports.ShowCommissionsReportForm();
                }
                this.UpdateCommands();
                this.UpdateStatusBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        #endregion

        private void reservationsTimeLine_FormattingGroupRow(object sender, FormattingGroupRowEventArgs e)
        {
            try
            {
                // When the setting is off, every group row keeps the default caption the timeline
                // gives it.
                if (Settings.Default.ShowRoomNameInReservationsPlan)
                {
                    var roomNumber = e.GroupRow.Value;
                    // Group rows with no room keep their default caption.
                    if (roomNumber != null && roomNumber != DBNull.Value)
                    {
                        // The group value is the RoomID the timeline groups on. Indexing [0] expects
                        // every grouped RoomID to have a current row in Rooms. If there is none, it
                        // throws and the catch below shows the general error.
                        var roomName = Data.DataSet.Rooms.Select("RoomID=" + Convert.ToInt32(roomNumber), "", DataViewRowState.CurrentRows)[0]["RoomName"].ToString();
                        // An empty room name also leaves the default caption in place.
                        if (roomName != "")
                        {
                            e.GroupRow.GroupCaption = roomName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Standard form disposal: on an explicit dispose it releases the components container,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

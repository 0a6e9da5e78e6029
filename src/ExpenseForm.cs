/*
 * Edits one row of Data.DataSet.Expenses. The constructor loads either an existing row by ID or a
 * new detached row into the controls, and the command bar's SaveAndClose, SaveAndNew and Delete
 * commands drive the rest. Save validates the input (document number required and not already
 * stored), copies the controls back into the row, attaches a new row to the table and calls
 * Data.SaveAllData. Every close, whether by command, Escape or error, runs FormClosing, which
 * rejects the Expenses table's unsaved changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Form for adding an expense or editing one of Data.DataSet's expenses.
    /// </summary>
    public partial class ExpenseForm : Form
    {
        /// <summary>
        /// The row being edited: either a row found in the Expenses table, or a detached row from
        /// NewRow that joins the table only on its first save.
        /// </summary>
        private DataRow expense;

        /// <summary>
        /// A null ID adds a new expense; an ID edits that expense.
        /// </summary>
        public ExpenseForm(int? expenseID)
        {
            InitializeComponent();
            try
            {
                LoadExpense(expenseID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private (TextBox Box, string Column)[] TextFields => new[]
        {
            (documentNoTextBox, "DocumentNo"), (supplierTextBox, "Supplier"), (descriptionTextBox, "Description"), (notesTextBox, "Notes")
        };

        /// <summary>
        /// Shows the expense with this ID, or a new unattached row, dated today, for a null ID.
        /// </summary>
        private void LoadExpense(int? expenseID)
        {
            expense = expenseID.HasValue ? Data.DataSet.Expenses.Rows.Find(expenseID.Value) : Data.DataSet.Expenses.NewRow();
            deleteCmd.Enabled = expenseID.HasValue ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            // A new row has DBNull here, so the date defaults to today.
            expenseDateCalendarCombo.Value = expense["ExpenseDate"] == DBNull.Value ? DateTime.Today : (DateTime)expense["ExpenseDate"];
            foreach (var field in TextFields)
                field.Box.Text = expense[field.Column].ToString();
            // A new row's DBNull amount is shown as 0.
            amountNumericEditBox.Value = expense["Amount"] == DBNull.Value ? 0m : Convert.ToDecimal(expense["Amount"]);
            errorProvider.Clear();
            expenseDateCalendarCombo.Focus();
        }

        /// <summary>
        /// The keys matched here are the UICommand keys set in the designer.
        /// </summary>
        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                switch (e.Command.Key)
                {
                    case "SaveAndClose":
                        // When Save returns false, validation has already told the user why, and
                        // the form stays open for correction.
                        if (Save())
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        break;
                    case "SaveAndNew":
                        // After a successful save, a fresh detached row replaces the saved one, so
                        // the next expense starts empty.
                        if (Save())
                            LoadExpense(null);
                        break;
                    case "Delete":
                        Delete();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The form closes, and its closing rejects the changes that failed to save.
                ExceptionHandler.RecordException(ex);
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private bool Save()
        {
            if (!CheckInputData())
                return false;
            // Only the date part is stored; the time of day is dropped.
            expense["ExpenseDate"] = expenseDateCalendarCombo.Value.Date;
            foreach (var field in TextFields)
                expense[field.Column] = field.Box.Text;
            expense["Amount"] = decimal.Parse(amountNumericEditBox.Value.ToString());
            // This check keeps a row from being added twice: once added, its state is no longer
            // Detached.
            if (expense.RowState == DataRowState.Detached)
                Data.DataSet.Expenses.Rows.Add(expense);
            // Unlike CustomerForm, this form has no option to save its table alone.
            Data.SaveAllData();
            return true;
        }

        private void Delete()
        {
            // A row that was never added has nothing stored to delete; the Delete command is also
            // disabled for new rows.
            if (expense.RowState == DataRowState.Detached)
                return;
            // Button2 makes "No" the default, so pressing Enter does not delete.
            if (MessageBox.Show(Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                expense.Delete();
                Data.SaveAllData();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool CheckInputData()
        {
            // The text is trimmed only for this test, so spaces alone count as empty, but the text
            // is stored untrimmed.
            bool empty = documentNoTextBox.Text.Trim() == "";
            // An empty message clears any error mark left by an earlier failed check.
            errorProvider.SetError(documentNoTextBox, empty ? Resources.FieldRequiredMessage : "");
            if (empty)
            {
                MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                return false;
            }
            // The check looks in the database, where an edited expense finds itself, so the number
            // is checked only when it differs from the one stored.
            bool changed = expense.RowState == DataRowState.Detached || expense["DocumentNo"].ToString() != documentNoTextBox.Text;
            // For example, an edited expense whose stored number "A12" is unchanged skips the
            // lookup, while a new row is always checked.
            if (changed && Data.Expenses.CheckExpenseDocumentNoExistence(documentNoTextBox.Text))
            {
                MessageBox.Show(Resources.ExpenseDocumentNoExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                documentNoTextBox.Focus();
                return false;
            }
            return true;
        }

        private void ExpenseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever was not saved is discarded.
                Data.DataSet.Expenses.RejectChanges();
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// This handler receives Escape only because the designer sets KeyPreview, which lets the
        /// form see keys before the focused control.
        /// </summary>
        private void ExpenseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

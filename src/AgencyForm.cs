/*
 * Edits one row of the Agencies table in Data.DataSet, either an existing row found by its key or
 * a new row that is not yet in the table. The constructor copies the row into the controls. The
 * save commands validate the input, copy the controls back into the row, add a new row to the
 * table and write everything with Data.SaveAllData. Delete marks the row deleted and saves.
 * Closing the form always rejects the pending changes of the Agencies table, which discards
 * anything put into rows but not saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Form for adding a travel agency or editing one of Data.DataSet's agencies.
    /// </summary>
    public partial class AgencyForm : Form
    {
        /// <summary>
        /// The row being shown and edited. It is detached while it is a new agency not yet saved,
        /// and Save, Delete and Changed all test for that state.
        /// </summary>
        private DataRow agency;

        /// <summary>
        /// A null ID adds a new agency; an ID edits that agency.
        /// </summary>
        public AgencyForm(int? agencyID)
        {
            InitializeComponent();
            try
            {
                LoadAgency(agencyID);
            }
            catch (Exception ex)
            {
                // A load failure is reported and recorded, but the form still opens with whatever
                // controls were filled before the exception.
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Pairs each text box with its column, so loading and saving walk the same list. A new
        /// array is built on each access. A new text field must be added here, while the numeric
        /// Commission field is handled separately.
        /// </summary>
        private (TextBox Box, string Column)[] TextFields => new[]
        {
            (customIDTextBox, "CustomID"), (agencyNameTextBox, "AgencyName"), (contactPersonTextBox, "ContactPerson"),
            (taxNumberTextBox, "TaxNumber"), (phoneTextBox, "Phone"), (faxTextBox, "Fax"), (emailTextBox, "Email"),
            (addressTextBox, "Address"), (postalCodeTextBox, "PostalCode"), (cityTextBox, "City"),
            (countryTextBox, "Country"), (notesTextBox, "Notes")
        };

        /// <summary>
        /// Shows the agency with this ID, or a new unattached row for a null ID.
        /// </summary>
        private void LoadAgency(int? agencyID)
        {
            // Rows.Find looks the row up by the table's primary key. NewRow gives a row with the
            // table's columns that stays outside the table until Save adds it.
            agency = agencyID.HasValue ? Data.DataSet.Agencies.Rows.Find(agencyID.Value) : Data.DataSet.Agencies.NewRow();
            // Delete is offered only for an agency that is already stored.
            deleteCmd.Enabled = agencyID.HasValue ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            foreach (var field in TextFields)
                field.Box.Text = agency[field.Column].ToString();
            // A missing commission is shown as 0.
            commissionNumericEditBox.Value = agency["Commission"] == DBNull.Value ? 0m : Convert.ToDecimal(agency["Commission"]);
            // Removes error marks left from validating the previous agency, which matters when
            // SaveAndNew reloads the form.
            errorProvider.Clear();
            customIDTextBox.Focus();
        }

        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // The finally block restores the cursor on every path, including errors.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                switch (e.Command.Key)
                {
                    case "SaveAndClose":
                        if (Save())
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        break;
                    case "SaveAndNew":
                        // After a successful save the form stays open and shows a new, empty
                        // agency.
                        if (Save())
                            LoadAgency(null);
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
            // CheckInputData shows its own messages, so a false result just leaves the form and
            // the row as they were.
            if (!CheckInputData())
                return false;
            foreach (var field in TextFields)
                agency[field.Column] = field.Box.Text;
            agency["Commission"] = decimal.Parse(commissionNumericEditBox.Value.ToString());
            // Only a new row has to be attached. An existing row is already in the table and is
            // changed in place.
            if (agency.RowState == DataRowState.Detached)
                Data.DataSet.Agencies.Rows.Add(agency);
            Data.SaveAllData();
            return true;
        }

        private void Delete()
        {
            // A new, unsaved agency has nothing to delete, so the method returns without asking.
            if (agency.RowState == DataRowState.Detached)
                return;
            // The second button (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(Resources.DeleteAgencyConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                agency.Delete();
                Data.SaveAllData();
                // The result is OK after a deletion as well as after a save.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool CheckInputData()
        {
            // The name is the only required field, marked with * on its label. A name of only
            // spaces counts as empty.
            bool empty = agencyNameTextBox.Text.Trim() == "";
            // Setting an empty string clears the mark, so a name fixed since the last attempt
            // loses its error icon.
            errorProvider.SetError(agencyNameTextBox, empty ? Resources.FieldRequiredMessage : "");
            if (empty)
            {
                MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                return false;
            }
            // The checks look in the database, where an edited agency finds itself, so a value is
            // checked only when it differs from the one stored.
            if (Changed("AgencyName", agencyNameTextBox.Text) && Data.Agencies.CheckAgencyExistence(agencyNameTextBox.Text))
            {
                MessageBox.Show(Resources.AgencyExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                agencyNameTextBox.Focus();
                return false;
            }
            // An empty code is no code.
            if (customIDTextBox.Text != "" && Changed("CustomID", customIDTextBox.Text) && Data.Agencies.CheckAgencyCustomIDExistence(customIDTextBox.Text))
            {
                MessageBox.Show(Resources.AgencyCustomIDExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                customIDTextBox.Focus();
                return false;
            }
            return true;
        }

        private bool Changed(string column, string value)
        {
            // A new row is always treated as changed. For a stored row the comparison is exact, so
            // a change of letter case alone, such as "Alpha" to "ALPHA", counts as changed and is
            // checked in the database.
            return agency.RowState == DataRowState.Detached || agency[column].ToString() != value;
        }

        private void AgencyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever was not saved is discarded.
                Data.DataSet.Agencies.RejectChanges();
            }
            catch (Exception ex)
            {
                // A failure while closing is only recorded, so the form still closes.
                ExceptionHandler.RecordException(ex);
            }
        }

        private void AgencyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving, and the closing handler then rejects the edits.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

/*
 * Edits a single row of Data.DataSet.RoomCategories: the constructor loads either an existing row
 * or a new detached row. Command-bar clicks are sent to Save, to save-and-new or to Delete, and
 * each of these stores its changes through Data.SaveAllData. A save requires a non-blank name and,
 * when the name is new or changed, one that Data.RoomCategories.CheckRoomCategoryExistence does
 * not find. Closing always calls RejectChanges on the whole table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Form for adding a room category or editing one of Data.DataSet's room categories.
    /// </summary>
    public partial class RoomCategoryForm : Form
    {
        /// <summary>
        /// Either a row found in the table or a new detached row; the Detached state is what marks
        /// the add case in Save, Delete and CheckInputData.
        /// </summary>
        private DataRow category;

        /// <summary>
        /// A null ID adds a new category; an ID edits that category.
        /// </summary>
        public RoomCategoryForm(int? roomCategoryID)
        {
            // InitializeComponent must run first, because LoadCategory fills and enables the
            // controls it creates.
            InitializeComponent();
            try
            {
                // If loading fails, the error is shown and recorded, but the form is still
                // created.
                LoadCategory(roomCategoryID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// Shows the category with this ID, or a new unattached row for a null ID.
        /// </summary>
        private void LoadCategory(int? roomCategoryID)
        {
            // Find searches by primary key and returns null when no row has that ID, in which case
            // the lines below throw and the constructor's catch reports it. A NewRow stays outside
            // the table until Save adds it.
            category = roomCategoryID.HasValue ? Data.DataSet.RoomCategories.Rows.Find(roomCategoryID.Value) : Data.DataSet.RoomCategories.NewRow();
            // A category that has not been saved has nothing to delete, so Delete is disabled for
            // it.
            deleteCmd.Enabled = roomCategoryID.HasValue ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            categoryNameTextBox.Text = category["CategoryName"].ToString();
            descriptionTextBox.Text = category["Description"].ToString();
            // Clears any error icon left over from the previous entry when save-and-new reloads
            // the form.
            errorProvider.Clear();
            categoryNameTextBox.Focus();
        }

        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                switch (e.Command.Key)
                {
                    case "SaveAndClose":
                        // The form closes only after a successful save; if validation fails, it
                        // stays open with the user's input.
                        if (Save())
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        break;
                    case "SaveAndNew":
                        // Loads a fresh detached row, so the next save adds another category.
                        if (Save())
                            LoadCategory(null);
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

        /// <summary>
        /// Returns false only when validation fails; any exception while storing is passed up to
        /// the command handler.
        /// </summary>
        private bool Save()
        {
            if (!CheckInputData())
                return false;
            category["CategoryName"] = categoryNameTextBox.Text;
            category["Description"] = descriptionTextBox.Text;
            // The row is added once: after Rows.Add its state is no longer Detached, so later
            // saves of the same row only update it.
            if (category.RowState == DataRowState.Detached)
                Data.DataSet.RoomCategories.Rows.Add(category);
            Data.SaveAllData();
            return true;
        }

        private void Delete()
        {
            // A category that was never saved has no stored row to delete.
            if (category.RowState == DataRowState.Detached)
                return;
            // No (Button2) is the default answer, so pressing Enter does not delete.
            if (MessageBox.Show(Resources.DeleteRoomCategoryConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                category.Delete();
                Data.SaveAllData();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool CheckInputData()
        {
            // A name made only of spaces counts as empty, but a valid name is stored as typed,
            // untrimmed.
            bool empty = categoryNameTextBox.Text.Trim() == "";
            errorProvider.SetError(categoryNameTextBox, empty ? Resources.FieldRequiredMessage : "");
            if (empty)
            {
                MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                return false;
            }
            // The check looks in the database, where an edited category finds itself, so the name
            // is checked only when it differs from the one stored.
            bool changed = category.RowState == DataRowState.Detached || category["CategoryName"].ToString() != categoryNameTextBox.Text;
            // The lookup runs only when the name changed. Saving "Suite" unchanged skips it, while
            // renaming it to a name already in use shows the warning. The comparison is exact, so
            // a change of letter case alone counts as a change.
            if (changed && Data.RoomCategories.CheckRoomCategoryExistence(categoryNameTextBox.Text))
            {
                MessageBox.Show(Resources.RoomCategoryExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                categoryNameTextBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// RejectChanges runs on every close, including after a successful save. An exception here
        /// is only recorded, so the form still closes.
        /// </summary>
        private void RoomCategoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever was not saved is discarded.
                Data.DataSet.RoomCategories.RejectChanges();
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
            }
        }

        private void RoomCategoryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets Escape reach this handler while a text box has
            // focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

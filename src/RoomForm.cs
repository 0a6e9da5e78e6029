using System;
using System.Data;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Form for adding a room or editing one of Data.DataSet's rooms.
    /// </summary>
    public partial class RoomForm : Form
    {
        private DataRow room;

        /// <summary>
        /// A null ID adds a new room; an ID edits that room.
        /// </summary>
        public RoomForm(int? roomID)
        {
            InitializeComponent();
            try
            {
                roomCategoryCmbBox.DataSource = Data.DataSet.RoomCategories;
                LoadRoom(roomID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// False shows the room with nothing to save (set before the form is shown).
        /// </summary>
        public bool AllowSave { get; set; } = true;

        private (TextBox Box, string Column)[] TextFields => new[] { (roomNameTextBox, "RoomName"), (notesTextBox, "Notes") };

        private void RoomForm_Load(object sender, EventArgs e)
        {
            if (!AllowSave)
            {
                Globals.Application.MakeControlReadOnly(this);
                saveAndCloseCmd.Enabled = saveAndNewCmd.Enabled = deleteCmd.Enabled = Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        /// <summary>
        /// Shows the room with this ID, or a new unattached row for a null ID.
        /// </summary>
        private void LoadRoom(int? roomID)
        {
            room = roomID.HasValue ? Data.DataSet.Rooms.Rows.Find(roomID.Value) : Data.DataSet.Rooms.NewRow();
            deleteCmd.Enabled = roomID.HasValue ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            roomNumberTextBox.Text = room["RoomNumber"].ToString();
            foreach (var field in TextFields)
                field.Box.Text = room[field.Column].ToString();
            roomCategoryCmbBox.SelectedValue = room["RoomCategoryID"];
            bedsUpDown.Value = room["Beds"] == DBNull.Value ? 1 : Math.Min(Convert.ToDecimal(room["Beds"]), bedsUpDown.Maximum);
            priceNumericEditBox.Value = room["Price"] == DBNull.Value ? 0m : Convert.ToDecimal(room["Price"]);
            outOfServiceChkBox.Checked = room["OutOfService"] is bool outOfService && outOfService;
            errorProvider.Clear();
            roomNumberTextBox.Focus();
        }

        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (!AllowSave)
                return;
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
                        if (Save())
                            LoadRoom(null);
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
            room["RoomNumber"] = int.Parse(roomNumberTextBox.Text.Trim());
            foreach (var field in TextFields)
                room[field.Column] = field.Box.Text;
            room["RoomCategoryID"] = roomCategoryCmbBox.SelectedValue;
            room["Beds"] = (int)bedsUpDown.Value;
            room["Price"] = decimal.Parse(priceNumericEditBox.Value.ToString());
            room["OutOfService"] = outOfServiceChkBox.Checked;
            if (room.RowState == DataRowState.Detached)
                Data.DataSet.Rooms.Rows.Add(room);
            Data.SaveRooms();
            return true;
        }

        private void Delete()
        {
            if (room.RowState == DataRowState.Detached)
                return;
            if (MessageBox.Show(Resources.DeleteRoomConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The whole data set is saved, since a room's reservations may go with it.
                room.Delete();
                Data.SaveAllData();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool CheckInputData()
        {
            // The room number is required and must be a whole number.
            bool numberValid = int.TryParse(roomNumberTextBox.Text.Trim(), out int roomNumber);
            errorProvider.SetError(roomNumberTextBox, numberValid ? "" : Resources.FieldRequiredMessage);
            bool categoryValid = roomCategoryCmbBox.SelectedIndex != -1;
            errorProvider.SetError(roomCategoryCmbBox, categoryValid ? "" : Resources.FieldRequiredMessage);
            if (!numberValid || !categoryValid)
            {
                MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                return false;
            }
            // The check looks in the database, where an edited room finds itself, so the number is
            // checked only when it differs from the one stored.
            bool changed = room.RowState == DataRowState.Detached || room["RoomNumber"].ToString() != roomNumber.ToString();
            if (changed && Data.Rooms.CheckRoomExistence(roomNumber))
            {
                MessageBox.Show(Resources.RoomExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                roomNumberTextBox.Focus();
                return false;
            }
            return true;
        }

        private void RoomForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever was not saved is discarded. Only this table is touched, because a
                // reservation that opened this form keeps its own pending row.
                Data.DataSet.Rooms.RejectChanges();
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
            }
        }

        private void RoomForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Form for adding a receipt or editing one of Data.DataSet's receipts. A new receipt is
    /// numbered after the highest serial number of its type when it is saved.
    /// </summary>
    public partial class ReceiptForm : Form
    {
        /// <summary>
        /// The receipt type that carries its own receiver data instead of a reservation's customer.
        /// </summary>
        private const int ReceiverReceiptTypeID = 3;

        private DataRow receipt;

        /// <summary>
        /// A null ID adds a new receipt; an ID edits that receipt.
        /// </summary>
        public ReceiptForm(int? receiptID)
        {
            InitializeComponent();
            try
            {
                receiptTypeCmbBox.DataSource = Data.DataSet.ReceiptTypes;
                reservationCmbBox.DataSource = Data.DataSet.Reservations;
                LoadReceipt(receiptID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// The reservation the receipt is for; set before the form is shown, it ties a new receipt
        /// to that reservation.
        /// </summary>
        public int? ReservationID { get; set; }

        private (TextBox Box, string Column)[] TextFields => new[]
        {
            (descriptionTextBox, "Description"), (lastNameTextBox, "LastName"), (addressTextBox, "Address"),
            (postalCodeTextBox, "PostalCode"), (cityTextBox, "City"), (countryTextBox, "Country"),
            (taxNumberTextBox, "TaxNumber"), (taxOfficeTextBox, "TaxOffice"), (notesTextBox, "Notes")
        };

        private bool IsNew => receipt.RowState == DataRowState.Detached;

        private void ReceiptForm_Load(object sender, EventArgs e)
        {
            if (IsNew && ReservationID.HasValue)
                reservationCmbBox.Value = ReservationID.Value;
        }

        /// <summary>
        /// Shows the receipt with this ID, or a new unattached row, paid today, for a null ID.
        /// </summary>
        private void LoadReceipt(int? receiptID)
        {
            receipt = receiptID.HasValue ? Data.DataSet.Receipts.Rows.Find(receiptID.Value) : Data.DataSet.Receipts.NewRow();
            deleteCmd.Enabled = receiptID.HasValue ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            receiptTypeCmbBox.SelectedValue = receipt["ReceiptTypeID"];
            // A new receipt gets its number when it is saved.
            serialNumberTextBox.Text = IsNew ? "" : receipt["SerialNumber"].ToString();
            serialNumberTextBox.ReadOnly = IsNew;
            reservationCmbBox.Value = receipt["ReservationID"];
            if (!IsNew)
                ReservationID = receipt["ReservationID"] == DBNull.Value ? (int?)null : Convert.ToInt32(receipt["ReservationID"]);
            paymentDateCalendarCombo.Value = receipt["PaymentDate"] == DBNull.Value ? DateTime.Today : (DateTime)receipt["PaymentDate"];
            amountNumericEditBox.Value = receipt["Amount"] == DBNull.Value ? 0m : Convert.ToDecimal(receipt["Amount"]);
            paymentTypeCmbBox.SelectedValue = receipt["PaymentType"] == DBNull.Value ? (short)0 : receipt["PaymentType"];
            foreach (var field in TextFields)
                field.Box.Text = receipt[field.Column].ToString();
            SetReceiverEnabled();
            errorProvider.Clear();
            receiptTypeCmbBox.Focus();
        }

        private bool IsReceiverType => receiptTypeCmbBox.SelectedValue != null && Convert.ToInt32(receiptTypeCmbBox.SelectedValue) == ReceiverReceiptTypeID;

        /// <summary>
        /// Only the receipt type with its own receiver data takes the receiver's fields.
        /// </summary>
        private void SetReceiverEnabled()
        {
            receiverGroupBox.Enabled = IsReceiverType;
        }

        private void receiptTypeCmbBox_ValueChanged(object sender, EventArgs e)
        {
            SetReceiverEnabled();
        }

        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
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
                        {
                            LoadReceipt(null);
                            // The next receipt is for the same reservation as the last one.
                            if (ReservationID.HasValue)
                                reservationCmbBox.Value = ReservationID.Value;
                        }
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
            bool isNew = IsNew;
            receipt["ReceiptTypeID"] = receiptTypeCmbBox.SelectedValue;
            receipt["SerialNumber"] = isNew ? 0 : int.Parse(serialNumberTextBox.Text.Trim());
            receipt["ReservationID"] = reservationCmbBox.SelectedIndex == -1 ? DBNull.Value : reservationCmbBox.Value;
            receipt["PaymentDate"] = paymentDateCalendarCombo.Value.Date;
            receipt["Amount"] = decimal.Parse(amountNumericEditBox.Value.ToString());
            // Index 0 is the blank entry and is stored as null.
            receipt["PaymentType"] = paymentTypeCmbBox.SelectedIndex <= 0 ? DBNull.Value : (object)Convert.ToInt16(paymentTypeCmbBox.SelectedValue);
            foreach (var field in TextFields)
                receipt[field.Column] = field.Box.Text;
            if (isNew)
                Data.DataSet.Receipts.Rows.Add(receipt);
            Data.SaveAllData();
            ReservationID = receipt["ReservationID"] == DBNull.Value ? (int?)null : Convert.ToInt32(receipt["ReservationID"]);
            if (isNew)
                NumberReceipt();
            return true;
        }

        /// <summary>
        /// Gives the saved new receipt the next serial number of its type. Reading the highest
        /// number and writing the new one run in one transaction.
        /// </summary>
        private void NumberReceipt()
        {
            int receiptID = Convert.ToInt32(receipt["ReceiptID"]);
            int receiptTypeID = Convert.ToInt32(receipt["ReceiptTypeID"]);
            int serialNumber;
            Data.Connection.Open();
            try
            {
                OleDbTransaction transaction = Data.Connection.BeginTransaction();
                try
                {
                    serialNumber = Data.Receipts.GetMaxSerialNumber(receiptTypeID, transaction) + 1;
                    Data.Receipts.UpdateSerialNumber(receiptID, serialNumber, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
            finally
            {
                Data.Connection.Close();
            }
            // The stored number is copied to the row, which stays unchanged.
            receipt["SerialNumber"] = serialNumber;
            receipt.AcceptChanges();
        }

        private void Delete()
        {
            if (IsNew)
                return;
            if (MessageBox.Show(Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                receipt.Delete();
                Data.SaveAllData();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool CheckInputData()
        {
            bool error = false;
            // The type is required. Its own receiver data needs the receiver's name; any other type
            // takes its receiver from the reservation's customer, so it needs the reservation.
            error |= Required(receiptTypeCmbBox, receiptTypeCmbBox.SelectedIndex != -1);
            error |= Required(lastNameTextBox, !IsReceiverType || lastNameTextBox.Text.Trim() != "");
            error |= Required(reservationCmbBox, receiptTypeCmbBox.SelectedIndex == -1 || IsReceiverType || reservationCmbBox.SelectedIndex != -1);
            int serialNumber = 0;
            error |= Required(serialNumberTextBox, IsNew || int.TryParse(serialNumberTextBox.Text.Trim(), out serialNumber));
            if (error)
            {
                MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                return false;
            }
            // The number is checked in the database, within the chosen type, only when it or the
            // type differs from the one stored, where the receipt finds itself.
            int receiptTypeID = Convert.ToInt32(receiptTypeCmbBox.SelectedValue);
            if (!IsNew && (receipt["SerialNumber"].ToString() != serialNumber.ToString() || Convert.ToInt32(receipt["ReceiptTypeID"]) != receiptTypeID) && Data.Receipts.CheckReceiptSerialNumberExistence(serialNumber, receiptTypeID))
            {
                MessageBox.Show(Resources.ReceiptSerialNumberExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                serialNumberTextBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Flags the control when its value is missing; returns true for a missing value.
        /// </summary>
        private bool Required(Control control, bool valid)
        {
            errorProvider.SetError(control, valid ? "" : Resources.FieldRequiredMessage);
            return !valid;
        }

        private void ReceiptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever was not saved is discarded. Only this table is touched, because a
                // reservation that opened this form keeps its own pending changes.
                Data.DataSet.Receipts.RejectChanges();
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
            }
        }

        private void ReceiptForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

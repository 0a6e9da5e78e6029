using System;
using System.Data;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Form for adding a customer or editing one of Data.DataSet's customers.
    /// </summary>
    public partial class CustomerForm : Form
    {
        private DataRow customer;

        /// <summary>
        /// A null ID adds a new customer; an ID edits that customer.
        /// </summary>
        public CustomerForm(int? customerID)
        {
            InitializeComponent();
            try
            {
                LoadCustomer(customerID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        /// <summary>
        /// False shows the customer with nothing to save (set before the form is shown).
        /// </summary>
        public bool AllowSave { get; set; } = true;

        /// <summary>
        /// True saves the customer alone (Data.SaveCustomers), keeping the other pending changes,
        /// as a reservation being edited needs.
        /// </summary>
        public bool TemporarySave { get; set; }

        /// <summary>
        /// The customer shown; after a save, the saved customer's ID (a new one included).
        /// </summary>
        public int? CustomerID { get; private set; }

        private TextBox[] RequiredFields => new[] { lastNameTextBox, firstNameTextBox };

        private (TextBox Box, string Column)[] TextFields => new[]
        {
            (customIDTextBox, "CustomID"), (lastNameTextBox, "LastName"), (firstNameTextBox, "FirstName"),
            (fatherFirstNameTextBox, "FatherFirstName"), (identityNumberTextBox, "IdentityNumber"),
            (taxNumberTextBox, "TaxNumber"), (mobilePhoneTextBox, "MobilePhone"), (faxTextBox, "Fax"),
            (emailTextBox, "Email"), (homeAddressTextBox, "HomeAddress"), (homePostalCodeTextBox, "HomePostalCode"),
            (homeCityTextBox, "HomeCity"), (homeCountryTextBox, "HomeCountry"), (homePhoneTextBox, "HomePhone"),
            (workAddressTextBox, "WorkAddress"), (workPostalCodeTextBox, "WorkPostalCode"), (workCityTextBox, "WorkCity"),
            (workCountryTextBox, "WorkCountry"), (workPhoneTextBox, "WorkPhone"), (notesTextBox, "Notes")
        };

        private void CustomerForm_Load(object sender, EventArgs e)
        {
            if (!AllowSave)
            {
                Globals.Application.MakeControlReadOnly(this);
                saveAndCloseCmd.Enabled = saveAndNewCmd.Enabled = deleteCmd.Enabled = Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        /// <summary>
        /// Shows the customer with this ID, or a new unattached row for a null ID.
        /// </summary>
        private void LoadCustomer(int? customerID)
        {
            CustomerID = customerID;
            customer = customerID.HasValue ? Data.DataSet.Customers.Rows.Find(customerID.Value) : Data.DataSet.Customers.NewRow();
            deleteCmd.Enabled = customerID.HasValue ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            foreach (var field in TextFields)
                field.Box.Text = customer[field.Column].ToString();
            errorProvider.Clear();
            customIDTextBox.Focus();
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
                            LoadCustomer(null);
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
            foreach (var field in TextFields)
                customer[field.Column] = field.Box.Text;
            if (customer.RowState == DataRowState.Detached)
                Data.DataSet.Customers.Rows.Add(customer);
            if (TemporarySave)
                Data.SaveCustomers();
            else
                Data.SaveAllData();
            // The saved row carries the customer's real ID.
            CustomerID = Convert.ToInt32(customer["CustomerID"]);
            return true;
        }

        private void Delete()
        {
            if (customer.RowState == DataRowState.Detached)
                return;
            if (MessageBox.Show(Resources.DeleteCustomerConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                customer.Delete();
                Data.SaveAllData();
                CustomerID = null;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private bool CheckInputData()
        {
            bool error = false;
            foreach (TextBox box in RequiredFields)
            {
                bool empty = box.Text.Trim() == "";
                errorProvider.SetError(box, empty ? Resources.FieldRequiredMessage : "");
                error |= empty;
            }
            if (error)
            {
                MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                return false;
            }
            // The checks look in the database, where an edited customer finds itself, so a value is
            // checked only when it differs from the one stored.
            if ((Changed("LastName", lastNameTextBox.Text) || Changed("FirstName", firstNameTextBox.Text))
                && Data.Customers.CheckCustomerExistence(lastNameTextBox.Text, firstNameTextBox.Text))
            {
                MessageBox.Show(Resources.CustomerExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lastNameTextBox.Focus();
                return false;
            }
            // An empty code is no code, and many customers have none.
            if (customIDTextBox.Text != "" && Changed("CustomID", customIDTextBox.Text)
                && Data.Customers.CheckCustomerCustomIDExistence(customIDTextBox.Text))
            {
                MessageBox.Show(Resources.CustomerCustomIDExistsMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                customIDTextBox.Focus();
                return false;
            }
            return true;
        }

        private bool Changed(string column, string value)
        {
            return customer.RowState == DataRowState.Detached || customer[column].ToString() != value;
        }

        private void CustomerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever was not saved is discarded. Only this table is touched, because a
                // reservation that opened this form keeps its own pending row.
                Data.DataSet.Customers.RejectChanges();
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
            }
        }

        private void CustomerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

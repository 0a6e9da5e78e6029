/*
 * Edits one reservation held as a TimeLineItem inside a TimeLine, with every binding source
 * pointed at the dataset exposed by Data.DataSet. The constructor picks the mode: given an
 * existing item it moves the binding sources to that reservation, and given null it creates a new
 * item through CreateNewTimeLineItem. Load copies the item's values into the controls with
 * SetDataToControls. The save commands run CheckInputData, copy the controls back with
 * GetDataFromControls, then call Data.SaveAllData, and that order matters. Every close path ends
 * in FormClosing, which rejects all pending dataset changes and refetches the timeline, so edits
 * not saved first are discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Janus.Windows.TimeLine;
using Janus.Windows.GridEX;
using HotelDesk.Properties;

namespace HotelDesk
{
	/// <summary>
	/// Form for editing or adding a new Reservation.
	/// </summary>
    public partial class ReservationForm : Form
    {
        private bool editMode;
        /// <summary>
        /// The reservation being edited. Every SetDataToControls and GetDataFromControls call reads
        /// or writes its named values, and CreateNewTimeLineItem replaces it in new mode and after
        /// SaveAndNew.
        /// </summary>
        private TimeLineItem timeLineItem;
        /// <summary>
        /// The timeline that owns the item. New items are added to it, Delete removes them from it,
        /// and FormClosing refetches it.
        /// </summary>
        private TimeLine timeLine;
        

        /// <summary>
        /// Starting date for the new reservation for TimeLine.
        /// </summary>
        private DateTime SelectedStartTime
        {
            get
            {
                // The date box holds a midnight date, so the time of day comes from the hidden
                // startTimeDtPick. SetDataToControls gives that picker the item's full StartTime,
                // so the original time survives a round trip.
                DateTime selectedDate = startDateDtPick.Value;
                TimeSpan selectedTime = startTimeDtPick.Value.TimeOfDay;
                // Milliseconds are dropped. For example, a picked day plus a 12:00:00 time gives
                // that day at 12:00:00.
                return new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, selectedTime.Hours, selectedTime.Minutes, selectedTime.Seconds);
            }
        }

        /// <summary>
        /// Ending date for the new reservation for TimeLine.
        /// </summary>
        private DateTime SelectedEndTime
        {
            get
            {
                // Built the same way as SelectedStartTime, from the date box and the hidden
                // endTimeDtPick. A new reservation therefore keeps its 11:59:59 departure time.
                DateTime selectedDate = endDateDtPick.Value;
                TimeSpan selectedTime = endTimeDtPick.Value.TimeOfDay;
                return new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, selectedTime.Hours, selectedTime.Minutes, selectedTime.Seconds);
            }
        }
		
        public ReservationForm(TimeLine timeLine, TimeLineItem timeLineItem)
        {
            InitializeComponent();

            try
			{
                this.timeLineItem = timeLineItem;
                this.timeLine = timeLine;
                // The saved look-and-feel setting replaces the "SteelBlue" default set in
                // InitializeComponent. It must name one of the schemes added to visualStyleManager
                // there.
                visualStyleManager.DefaultColorScheme = Settings.Default.LookAndFeel;

                // bind the forms to their own dataset
                reservationsBindingSource.DataSource = Data.DataSet;
                // Each DataMember is taken from the shared dataset's own table names, so this form
                // works on the same rows as the rest of the program rather than on the designer's
                // separate hotelDeskDataSet instance.
                reservationsBindingSource.DataMember = Data.DataSet.Reservations.TableName;
                roomsBindingSource.DataSource = Data.DataSet;
                roomsBindingSource.DataMember = Data.DataSet.Rooms.TableName;
                customersBindingSource.DataSource = Data.DataSet;
                customersBindingSource.DataMember = Data.DataSet.Customers.TableName;
                receiptsBindingSource.DataSource = Data.DataSet;
                receiptsBindingSource.DataMember = Data.DataSet.Receipts.TableName;

                agenciesBindingSource.DataSource = Data.DataSet;
                agenciesBindingSource.DataMember = Data.DataSet.Agencies.TableName;

                // A non-null item means an existing reservation is being edited.
                if (timeLineItem != null) // Edit Mode
                {
                    // The ID is read as text and parsed. Moving the reservations binding source to
                    // that row keeps reservationIDTextBox, which is bound to ReservationID, in
                    // step with the item.
                    int oldReservationID = int.Parse(this.timeLineItem.GetValue("ReservationID").ToString());
                    int position = reservationsBindingSource.Find("ReservationID", oldReservationID);
                    reservationsBindingSource.Position = position;

                    // RoomID may be null or DBNull, so it is guarded. CustomerID is parsed
                    // directly, so a missing value throws and ends in the catch below.
                    if (this.timeLineItem.GetValue("RoomID") != null && this.timeLineItem.GetValue("RoomID") != DBNull.Value)
                        roomIDCmbBox.Value = int.Parse(this.timeLineItem.GetValue("RoomID").ToString());
                    customerIDCmbBox.Value = int.Parse(this.timeLineItem.GetValue("CustomerID").ToString());

                    editMode = true;
                    // The receipts grid then lists only this reservation's receipts. For an ID of
                    // 42 the filter is "ReservationID=42".
                    receiptsBindingSource.Filter = "ReservationID=" + oldReservationID;
                }
                else // New mode
                {
                    // New Receipt stays disabled for the whole life of a form opened in new mode.
                    // SaveAndNew does not re-enable it.
                    CreateNewTimeLineItem();
                    newReceiptCmd.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                }
			}
			catch (Exception ex)
			{
                // The error is shown and logged, but the form still opens. If timeLineItem was
                // never set, SetDataToControls then throws during Load and is caught there.
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
        }

        
        /// <summary>
        /// Reservation form loaded.
        /// </summary>
        private void ReservationForm_Load(object sender, EventArgs e)
        {
            try
			{
                // This runs after the constructor, so timeLineItem is already either the edited
                // item or the new one.
                SetDataToControls();
			}
			catch (Exception ex)
			{
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
        }

        
        /// <summary>
        /// Reservation form is shown
        /// </summary>
        private void ReservationForm_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than in Load, because the control must be visible to
            // take focus.
            roomIDCmbBox.Focus();
        }

        
        /// <summary>
        /// Respond to menu item clicks following the
        /// standard form editing menu structure.
        /// </summary>
        private void commandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // The wait cursor is reset in finally, even when a command throws.
            Cursor.Current = Cursors.WaitCursor;

			try
			{
                // The keys match the Key values given to the UICommands in InitializeComponent.
                // Keys not listed here, such as File, Preview, Print and PageSetup, do nothing.
                switch (e.Command.Key)
                {
                    case "SaveAndClose":
                        SaveAndClose();
                        break;
                    case "SaveAndNew":
                        SaveAndNew();
                        break;
                    case "Delete":
                        Delete();
                        break;
                    case "SendEmail":
                        SendEmail();
                        break;
                    case "NewCustomer":
						NewCustomer();
						break;
                    case "ReservationReport":
						ShowReservationReport();
						break;
                    case "NewReceipt":
                        NewReceipt();
                        break;
                }
			}
			catch (Exception ex)
			{
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
        }


        /// <summary>
        /// Save data and close form.
        /// </summary>
        private void SaveAndClose()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                                
                // When validation fails, the form stays open with its error markers and messages
                // showing.
                bool inputDataValid = CheckInputData();
				if (inputDataValid)
				{
					// The controls must be copied into the item before SaveAllData, or the old
					// values would be saved.
					GetDataFromControls();
					Data.SaveAllData();
					// Close raises FormClosing, which rejects any dataset changes still pending
					// after the save and refetches the timeline.
					Close();
				}
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failure the form closes, and FormClosing's RejectChanges discards the
                // unsaved edits.
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


		/// <summary>
		/// Save data and prepare form for new reservation
		/// </summary>
        private void SaveAndNew()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

				bool inputDataValid = CheckInputData();
				if (inputDataValid)
				{
					GetDataFromControls();
					Data.SaveAllData();
					// Creating the next item and refilling the controls only happens after a
					// successful save. The controls then show the new item's default dates and
					// values.
					CreateNewTimeLineItem();
					SetDataToControls();
				}

                // This reset runs whether or not validation passed, so the user is always returned
                // to the first field.
                tabControl.SelectedTab = generalTabPage;
                roomIDCmbBox.Focus();
            }
            catch (Exception ex)
            {
                // When InnerException is null, the null-conditional gives null, which concatenates
                // as an empty string, so only the general message is shown.
                MessageBox.Show(Resources.GeneralExceptionMessage + ex.InnerException?.Message, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.WaitCursor;
            }
        }


        /// <summary>
        /// Delete current reservation and close form.
        /// </summary>
        private void Delete()
        {
            try
            {
                // Nothing is removed unless the user answers Yes.
                DialogResult result = MessageBox.Show(Resources.DeleteDataConfirmationMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    // In new mode this removes the placeholder item added by
                    // CreateNewTimeLineItem. SaveAllData then persists the removal.
                    this.timeLine.Items.Remove(timeLineItem);
                    Data.SaveAllData();
                    // Setting DialogResult reports OK to a caller that opened the form with
                    // ShowDialog.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
                Close();
            }

        }
        
            
        /// <summary>
        /// Check inserted data of the form.
        /// </summary>
        private bool CheckInputData()
        {
            try
            {
                // Required-field failures are collected rather than returned at once, so both
                // combos get their error markers before one summary message is shown.
                bool error = false;

                // SelectedIndex -1 means no row is chosen. A passing field has its marker cleared
                // with an empty string.
                if (customerIDCmbBox.SelectedIndex == -1)
                {
                    errorProvider.SetError(customerIDCmbBox, Resources.FieldRequiredMessage);
                    error = true;
                }
                else
                    errorProvider.SetError(customerIDCmbBox, "");

                if (roomIDCmbBox.SelectedIndex == -1)
                {
                    errorProvider.SetError(roomIDCmbBox, Resources.FieldRequiredMessage);
                    error = true;
                }
                else
                    errorProvider.SetError(roomIDCmbBox, "");

                // This check compares only the date boxes, which hold midnight dates, so an
                // arrival and departure on the same day are rejected. It returns before the
                // summary message, although any required-field markers set above stay visible.
                if (startDateDtPick.Value >= endDateDtPick.Value)
                {
                    MessageBox.Show(Resources.StartDateAfterEndDateErrorMessage, Globals.Application.AssemblyTitle);
                    return false;
                }

				// The overlap check runs only when both combos have a selection.
				if (error == false && roomIDCmbBox.SelectedIndex != -1)
				{
					// The reservation's own ID is passed with the combined start and end times and
					// the chosen room.
					int reservationID = int.Parse(timeLineItem.GetValue("ReservationID").ToString());
					DateTime startTime = SelectedStartTime;
					DateTime endTime = SelectedEndTime;
					int roomID = int.Parse(roomIDCmbBox.Value.ToString());

					bool isRoomAvailable = Data.Reservations.IsReservationUniqueOnTimeAndRoom(reservationID, startTime, endTime, roomID);
					if (!isRoomAvailable)
					{
						// The message is formatted with the RoomID value, not the room number
						// shown in the combo.
						MessageBox.Show(String.Format(Resources.IntersectingDatesErrorMessage, roomID.ToString()), Globals.Application.AssemblyTitle);
						return false;
					}
				}

                if (error)
                {
                    MessageBox.Show(Resources.InputDataValidationErrorMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                    return false;
                }                
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
                // The original exception is logged here and replaced by one carrying the general
                // message. The command handlers catch it and show that message.
                throw new Exception(Resources.GeneralExceptionMessage);
            }        
        }


        private void ReservationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // This runs on every close, whether from Escape, a save, Delete or an error path.
                // It rejects all pending changes on the whole shared dataset, not only this
                // reservation, then refetches the timeline so it reflects the dataset.
                Data.DataSet.RejectChanges();
                timeLine.Refetch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }


        
        private void ReservationForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape even when a child control has focus.
            // Closing this way discards unsaved edits through FormClosing.
            if (e.KeyCode == Keys.Escape)
                Close();
        }


		/// <summary>
		/// Set data to their controls.
		/// </summary>
        private void SetDataToControls()
        {            
            // The item must hold every field read here. A DBNull value turns into empty text,
            // while a missing (null) value makes ToString throw.
            reservationIDTextBox.Text = timeLineItem.GetValue("ReservationID").ToString();
            roomIDCmbBox.Value = timeLineItem.GetValue("RoomID");
            customerIDCmbBox.Value = timeLineItem.GetValue("CustomerID");
            subjectTextBox.Text = timeLineItem.GetValue("Subject").ToString();
            // The date box receives only the date part, while the hidden time box receives the
            // full value. SelectedStartTime later rejoins the two.
            startDateDtPick.Value = timeLineItem.StartTime.Date;
            startTimeDtPick.Value = timeLineItem.StartTime;
            endDateDtPick.Value = timeLineItem.EndTime.Date;
            endTimeDtPick.Value = timeLineItem.EndTime;
            contactPhone1TextBox.Text = timeLineItem.GetValue("ContactPhone1").ToString();
            contactPhone2TextBox.Text = timeLineItem.GetValue("ContactPhone2").ToString();
            faxTextBox.Text = timeLineItem.GetValue("Fax").ToString();
            // The counts are parsed from text. The up-down boxes accept at most 10, so a larger
            // stored count would be rejected when assigned.
            adultsUpDown.Value = int.Parse(timeLineItem.GetValue("Adults").ToString());
            childrenUpDown.Value = int.Parse(timeLineItem.GetValue("Children").ToString());
            // bool.Parse accepts only "True" or "False" text, so a DBNull Breakfast value, which
            // becomes "", throws.
            breakfastCheckBox.Checked = bool.Parse(timeLineItem.GetValue("Breakfast").ToString());

            // The nullable time and date fields are shown as a null date instead of being parsed.
            if (timeLineItem.GetValue("BreakfastTime") != null && timeLineItem.GetValue("BreakfastTime") != DBNull.Value)
                breakfastTimeDtPick.Value = DateTime.Parse(timeLineItem.GetValue("BreakfastTime").ToString());
            else
                breakfastTimeDtPick.IsNullDate = true;

            agencyCmbBox.SelectedValue = timeLineItem.GetValue("AgencyID");
            howFoundUsTextBox.Text = timeLineItem.GetValue("HowFoundUs").ToString();
            amountByDayTxtBox.Value = decimal.Parse(timeLineItem.GetValue("AmountByDay").ToString());
            amountNumericEditBox.Value = decimal.Parse(timeLineItem.GetValue("Amount").ToString());
            advanceAmountNumericEditBox.Value = decimal.Parse(timeLineItem.GetValue("AdvanceAmount").ToString());
            if (timeLineItem.GetValue("AdvanceAmountDate") != null && timeLineItem.GetValue("AdvanceAmountDate") != DBNull.Value)
                advanceAmountDateCalendarCombo.Value = DateTime.Parse(timeLineItem.GetValue("AdvanceAmountDate").ToString());
            else
                advanceAmountDateCalendarCombo.IsNullDate = true;                
            bankTextBox.Text = timeLineItem.GetValue("Bank").ToString();
            // A missing payment type selects value 0, the blank first entry. GetDataFromControls
            // maps index 0 back to DBNull. For example, a stored 2 selects the third entry.
            if (timeLineItem.GetValue("PaymentType") != null && timeLineItem.GetValue("PaymentType") != DBNull.Value)
                paymentTypeUIComboBox.SelectedValue = int.Parse(timeLineItem.GetValue("PaymentType").ToString());
            else
                paymentTypeUIComboBox.SelectedValue = 0;            
            notesTextBox.Text = timeLineItem.GetValue("Notes").ToString();
            // CheckIn and CheckOut are parsed with bool.Parse like Breakfast, so they must not be
            // DBNull either.
            checkInChkBox.Checked = bool.Parse(timeLineItem.GetValue("CheckIn").ToString());
            checkOutChkBox.Checked = bool.Parse(timeLineItem.GetValue("CheckOut").ToString());   
        }

        private void CreateNewTimeLineItem()
        {
            // The default stay runs from noon tomorrow to 11:59:59 four days from today, a span of
            // 2 days, 23:59:59, whatever the current time.
            DateTime startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 12, 0, 0).AddDays(1);
            DateTime endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 11, 59, 59).AddDays(4);
			timeLineItem = new TimeLineItem(startTime, endTime);
            // A fresh Guid key lets the item be found again through Items[Key] after the timeline
            // update.
            timeLineItem.Key = Guid.NewGuid().ToString();
            this.timeLine.Items.Add(this.timeLineItem);
            this.timeLine.Update();

			// ReservationID is read back only after Add and Update, so the item must be added and
			// updated before this line runs.
			int newReservationID = int.Parse(timeLine.Items[this.timeLineItem.Key].GetValue("ReservationID").ToString());
			int position = reservationsBindingSource.Find("ReservationID", newReservationID);
			// Positioning the binding source makes the bound reservationIDTextBox show the new ID,
			// which GetDataFromControls later parses.
			reservationsBindingSource.Position = position;

            // Lista apodeiksewn pou antistoixoun stin ektiloumeni kratisi!!
			receiptsBindingSource.Filter = "ReservationID=" + newReservationID;
			
        }
        
       
        
        /// <summary>
        /// Set all form controls data to 'reservation'.
        /// </summary>
        private void GetDataFromControls()
        {
            // The ID is parsed from the read-only bound text box, so empty text would throw here.
            timeLineItem.SetValue("ReservationID", int.Parse(reservationIDTextBox.Text));
            // Room and customer are written only when chosen. Otherwise the item keeps whatever
            // value it already had, though CheckInputData requires both before any save.
            if (roomIDCmbBox.SelectedIndex != -1)
                timeLineItem.SetValue("RoomID", int.Parse(roomIDCmbBox.Value.ToString()));
            if (customerIDCmbBox.SelectedIndex != -1)
                timeLineItem.SetValue("CustomerID", int.Parse(customerIDCmbBox.Value.ToString()));
            // The start and end are rebuilt from the visible date boxes and the hidden time boxes.
            timeLineItem.StartTime = SelectedStartTime;
            timeLineItem.EndTime = SelectedEndTime;
            timeLineItem.SetValue("Subject", subjectTextBox.Text);
            timeLineItem.SetValue("Bank", bankTextBox.Text);
            timeLineItem.SetValue("ContactPhone1", contactPhone1TextBox.Text);
            timeLineItem.SetValue("ContactPhone2", contactPhone2TextBox.Text);
            timeLineItem.SetValue("Fax", faxTextBox.Text);
            // The decimal goes through its string form to an int. This works because the up-down
            // boxes show no decimals, so "3" parses as 3.
            timeLineItem.SetValue("Adults", int.Parse(adultsUpDown.Value.ToString()));
            timeLineItem.SetValue("Children", int.Parse(childrenUpDown.Value.ToString()));
            timeLineItem.SetValue("Breakfast", breakfastCheckBox.Checked);
            // The cast to object lets both branches of the conditional have one type, so DBNull
            // and DateTime can share it.
            timeLineItem.SetValue("BreakfastTime", breakfastTimeDtPick.IsNullDate ? (object)DBNull.Value : breakfastTimeDtPick.Value);

			// A null SelectedValue, meaning no agency, is stored as DBNull.
			if (agencyCmbBox.SelectedValue != null)
				timeLineItem.SetValue("AgencyID", agencyCmbBox.SelectedValue);
			else
				timeLineItem.SetValue("AgencyID", DBNull.Value);

            timeLineItem.SetValue("AmountByDay", decimal.Parse(amountByDayTxtBox.Value.ToString()));
            timeLineItem.SetValue("Amount", decimal.Parse(amountNumericEditBox.Value.ToString()));
            timeLineItem.SetValue("AdvanceAmount", decimal.Parse(advanceAmountNumericEditBox.Value.ToString()));
            // A null advance date is stored as DBNull. Otherwise the date is round-tripped through
            // its string form.
            timeLineItem.SetValue("AdvanceAmountDate", advanceAmountDateCalendarCombo.IsNullDate ? (object)DBNull.Value : DateTime.Parse(advanceAmountDateCalendarCombo.Value.ToString()));
            timeLineItem.SetValue("HowFoundUs", howFoundUsTextBox.Text);
            timeLineItem.SetValue("Notes", notesTextBox.Text);
            // Index 0 is the blank entry, stored as DBNull. Any other entry stores its value as an
            // int.
            if (paymentTypeUIComboBox.SelectedIndex == 0)
                timeLineItem.SetValue("PaymentType", DBNull.Value);
            else
                timeLineItem.SetValue("PaymentType", int.Parse(paymentTypeUIComboBox.SelectedValue.ToString()));
            timeLineItem.SetValue("CheckIn", checkInChkBox.Checked);
            timeLineItem.SetValue("CheckOut", checkOutChkBox.Checked);
        }


        private void editCustomerBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing opens without a chosen customer. The customer form is shown modally with
                // AllowSave set to false.
                if (customerIDCmbBox.SelectedIndex != -1)
                {
                    int customerID = int.Parse(customerIDCmbBox.Value.ToString());
                    CustomerForm frmCustomer = new CustomerForm(customerID);
                    frmCustomer.AllowSave = false;
                    frmCustomer.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void showRoomBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Works like editCustomerBtn_Click, but for the chosen room and RoomForm.
                if (roomIDCmbBox.SelectedIndex != -1)
                {
                    int roomID = int.Parse(roomIDCmbBox.Value.ToString());
                    RoomForm frmRoom = new RoomForm(roomID);
                    frmRoom.AllowSave = false;
                    frmRoom.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }


        private void customerIDCmbBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The button starts disabled in InitializeComponent and is enabled only while the
                // combo holds a value that is neither null nor DBNull.
                editCustomerBtn.Enabled = customerIDCmbBox.Value != null && customerIDCmbBox.Value != DBNull.Value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void roomIDCmbBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps showRoomBtn in step with the room combo, using the same rule as the
                // customer button.
                showRoomBtn.Enabled = roomIDCmbBox.Value != null && roomIDCmbBox.Value != DBNull.Value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void amountNumericEditBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Amount and advance both call SetDebt, so the balance follows a change to either
                // one.
                SetDebt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void advanceAmountNumericEditBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetDebt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void SetDebt()
        {
               // The balance is amount minus advance, so 300 minus 100 gives 200, and an advance
               // above the amount gives a negative balance. The box is read-only, and
               // GetDataFromControls does not store it.
               debtNumericEditBox.Value = decimal.Parse(amountNumericEditBox.Value.ToString()) - decimal.Parse(advanceAmountNumericEditBox.Value.ToString());
        }


        private void startDateDtPick_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The earliest allowed departure is the day after the arrival, which matches the
                // same-day rejection in CheckInputData. An arrival on day D allows a departure
                // from D+1.
                endDateDtPick.MinDate = startDateDtPick.Value.AddDays(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }


        /// <summary>
        /// Send Email
        /// </summary>
        private void SendEmail()
        {
            try
            {
                // A customer must be chosen before the dataset is searched.
                if (customerIDCmbBox.Value != null && customerIDCmbBox.Value != DBNull.Value)
                {
                    int customerID = int.Parse(customerIDCmbBox.Value.ToString());
                    // FindByCustomerID returns null when no row matches, and the next line would
                    // then throw into the catch below.
                    HotelDeskDataSet.CustomersRow customer = Data.DataSet.Customers.FindByCustomerID(customerID);
                    bool readyForMail = false;
                    // A null email and an empty email both count as having no address.
                    if (customer.IsEmailNull() == false)
                    {
                        if (customer.Email != "")
                        {
                            readyForMail = true;
                        }
                    }
                    if (readyForMail == true)
                    {
                        // The emailing call takes an array, here holding the single customer ID.
                        Globals.Emailing.SendEmail(new int[] { customerID });
                    }
                    else
                    {
                        MessageBox.Show(Resources.CustomerHasNoEmailMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(Resources.NoCustomerSelectedMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void NewCustomer()
        {
            try
            {
                CustomerForm customerForm;
                // A null ID opens the customer form for a new customer, with TemporarySave set.
                int? customerID = null;
                customerForm = new CustomerForm(customerID);
                customerForm.TemporarySave = true;
                if (customerForm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result with a returned ID selects the new customer in the combo.
                    customerID = customerForm.CustomerID;
                    if (customerID.HasValue)
                        customerIDCmbBox.Value = customerID.Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void ShowReservationReport()
        {
            try
			{
				// The current control values are copied into the item before the report opens,
				// without validation and without saving.
				GetDataFromControls();
                int reservationID = int.Parse(timeLineItem.GetValue("ReservationID").ToString());
				Reporting.Reports.ShowReservationReportForm(reservationID);
			}
			catch (Exception ex)
			{
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionHandler.RecordException(ex);
			}
		}

        /// <summary>
        /// New Receipt
        /// </summary>
        private void NewReceipt()
        {
            try
            {
                // A null argument gives a new receipt, and ReservationID links it to this
                // reservation. The receipts grid is filtered by that same ID.
                int reservationID = int.Parse(timeLineItem.GetValue("ReservationID").ToString());
				ReceiptForm receiptForm = new ReceiptForm(null);
                receiptForm.ReservationID = reservationID;
				receiptForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }


		private void receiptsGrid_LoadingRow(object sender, RowLoadEventArgs e)
		{
			try
			{
			    // The "Report" cell of the row returned by GetRow() is given the print caption.
			    // LinkClicked responds to clicks on that link.
			    if (receiptsGrid.GetRow() != null)
                    receiptsGrid.GetRow().Cells["Report"].Text = Resources.PrintText;
			}
			catch (Exception ex)
			{
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
			}
		}

        private void receiptsGrid_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            try
            {
                // The clicked row's ReceiptID is parsed and passed to the receipt report. Nothing
                // happens when there is no current row.
                GridEXRow row = receiptsGrid.GetRow();
                if (row != null)
                    Reporting.Reports.ShowReceiptReportForm(int.Parse(row.Cells["ReceiptID"].Value.ToString()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }
    }
}

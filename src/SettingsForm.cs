using System;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk
{
    /// <summary>
    /// Edits the program's settings. On OK it writes them straight into Settings.Default; the main
    /// window then applies them.
    /// </summary>
    public partial class SettingsForm : Form
    {
        // The colour schemes of the style managers, and the Reservations columns the plan's items
        // can show (in the order of the item text combo's Greek entries).
        static readonly string[] lookAndFeelNames = { "Office2007Blue", "Office2007Silver", "Office2007Black", "Office2003", "Twilight", "SlateGray", "Taupe", "Gray", "SteelBlue" };
        static readonly string[] itemTextColumns = { "CustomerFullName", "Subject", "RoomNameOrNumber" };

        public SettingsForm()
        {
            InitializeComponent();
            Settings settings = Settings.Default;
            lookAndFeelCmbBox.Items.AddRange(lookAndFeelNames);
            lookAndFeelCmbBox.SelectedIndex = Array.IndexOf(lookAndFeelNames, settings.LookAndFeel);
            itemTextCmbBox.Items.AddRange(new object[] { "Ονοματεπώνυμο πελάτη", "Τίτλος κράτησης", "Δωμάτιο" });
            itemTextCmbBox.SelectedIndex = Array.IndexOf(itemTextColumns, settings.ReservationsTimeLineItemText);
            itemColorBtn.BackColor = settings.ReservationsTimeLineItemBackColor;
            checkInColorBtn.BackColor = settings.CheckInReservationsTimeLineItemBackColor;
            checkOutColorBtn.BackColor = settings.CheckOutReservationsTimeLineItemBackColor;
            roomNameInPlanChkBox.Checked = settings.ShowRoomNameInReservationsPlan;
            reducedDataChkBox.Checked = settings.ReducedDataEnabled;
            reducedDataYearNumUpDown.Value = Math.Max(reducedDataYearNumUpDown.Minimum, Math.Min(reducedDataYearNumUpDown.Maximum, settings.ReducedDataStartYear));
            reducedDataYearNumUpDown.Enabled = reducedDataChkBox.Checked;
            roomNameInReportsChkBox.Checked = settings.ShowRoomNameInReports;
            hotelDataOnReportsChkBox.Checked = settings.PrintHotelDataOnReports;
            logoOnReportsChkBox.Checked = settings.PrintLogoOnReports;
            bccChkBox.Checked = settings.UseBccOnEmails;
        }

        /// <summary>
        /// True when the user asked for the saved grid layouts to be cleared.
        /// </summary>
        public bool ResetGridSettings
        {
            get { return resetGridsChkBox.Checked; }
        }

        private void colorBtn_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            using (ColorDialog dialog = new ColorDialog { Color = button.BackColor, FullOpen = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    button.BackColor = dialog.Color;
                }
            }
        }

        private void reducedDataChkBox_CheckedChanged(object sender, EventArgs e)
        {
            reducedDataYearNumUpDown.Enabled = reducedDataChkBox.Checked;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Settings settings = Settings.Default;
                if (lookAndFeelCmbBox.SelectedIndex >= 0) settings.LookAndFeel = lookAndFeelNames[lookAndFeelCmbBox.SelectedIndex];
                if (itemTextCmbBox.SelectedIndex >= 0) settings.ReservationsTimeLineItemText = itemTextColumns[itemTextCmbBox.SelectedIndex];
                settings.ReservationsTimeLineItemBackColor = itemColorBtn.BackColor;
                settings.CheckInReservationsTimeLineItemBackColor = checkInColorBtn.BackColor;
                settings.CheckOutReservationsTimeLineItemBackColor = checkOutColorBtn.BackColor;
                settings.ShowRoomNameInReservationsPlan = roomNameInPlanChkBox.Checked;
                settings.ReducedDataEnabled = reducedDataChkBox.Checked;
                settings.ReducedDataStartYear = (int)reducedDataYearNumUpDown.Value;
                settings.ShowRoomNameInReports = roomNameInReportsChkBox.Checked;
                settings.PrintHotelDataOnReports = hotelDataOnReportsChkBox.Checked;
                settings.PrintLogoOnReports = logoOnReportsChkBox.Checked;
                settings.UseBccOnEmails = bccChkBox.Checked;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }
    }
}

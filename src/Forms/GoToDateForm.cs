using System;
using System.Windows.Forms;

namespace HotelDesk.Forms
{
    /// <summary>
    /// Asks for the date that the reservations plan scrolls to.
    /// </summary>
    public partial class GoToDateForm : Form
    {
        public GoToDateForm()
        {
            InitializeComponent();
            dateDtPick.Value = DateTime.Today;
        }

        /// <summary>
        /// The chosen day (no time part).
        /// </summary>
        public DateTime SelectedDate
        {
            get { return dateDtPick.Value.Date; }
        }
    }
}

/*
 * Fills the About dialog's labels from the assembly details exposed by Globals.Application and
 * adds one line describing the licence state read from Licenser.
 */
using System;
using System.Windows.Forms;
using CalvaNo;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk
{
    /// <summary>
    /// Shows the program's title, version, description, copyright, company and licence status.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Text = "Σχετικά με " + Application.AssemblyTitle;
            titleLbl.Text = Application.AssemblyTitle;
            versionLbl.Text = "Έκδοση " + Application.AssemblyVersion;
            descriptionLbl.Text = Application.AssemblyDescription;
            copyrightLbl.Text = Application.AssemblyCopyright;
            companyLbl.Text = Application.AssemblyCompany;
            // The licence line is worked out once, when the form is built, so the dialog shows the
            // state as it was on opening.
            licenseLbl.Text = LicenseText();
        }

        static string LicenseText()
        {
            switch (Licenser.Status)
            {
                case LicenseStatus.Trial:
                    // The singular word is used only when exactly one day is left, and every other
                    // count takes the plural. For example, 1 gives "... 1 ημέρα." and 3 gives "...
                    // 3 ημέρες.".
                    return "Άδεια χρήσης: δοκιμαστική έκδοση. Απομένουν " + Licenser.TrialDaysLeft + (Licenser.TrialDaysLeft == 1 ? " ημέρα." : " ημέρες.");
                case LicenseStatus.Expired:
                    return "Άδεια χρήσης: η δοκιμαστική περίοδος έληξε. Το πρόγραμμα θα κλείσει.";
                case LicenseStatus.Registered:
                    return "Άδεια χρήσης: καταχωρημένη.";
                // Any status value without its own case falls here.
                default:
                    return "Άδεια χρήσης: άγνωστη.";
            }
        }
    }
}

using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;

namespace HotelDesk.Globals
{
    /// <summary>
    /// Helper class for sending emails to the application's clients.
    /// </summary>
    class Emailing
    {
        /// <summary>
        /// Sends email to multiple recipients.
        /// </summary>
        /// <param name="customersIDs">An integer array containing the customers IDs to send an email to.</param>
        public static void SendEmail(int[] customersIDs)
        {
            // The addresses go into a mailto URI. With the BCC setting on they go in the BCC
            // field, otherwise straight after "mailto:" as the To list.
            string str = "mailto:";
            string emails = "";

            if (Properties.Settings.Default.UseBccOnEmails)
            {
                str += "?BCC=";
            }
            foreach (int id in customersIDs)
            {
                HotelDeskDataSet.CustomersRow customer = Data.DataSet.Customers.FindByCustomerID(id);
                if (!customer.IsEmailNull() && customer.Email != "")
                {
                    // Customers with a null or empty email are skipped. Each kept address is
                    // followed by ';', and the trailing one is cut off below.
                    emails += customer.Email + ";";
                }
            }
            // If no customer has an address, including an empty ID array, a message is shown and
            // no mail program is opened.
            if (emails == "")
            {
                System.Windows.Forms.MessageBox.Show(HotelDesk.Properties.Resources.NoEmailsFoundMessage, Application.AssemblyTitle, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // Example: "a@x;b@y;" becomes "a@x;b@y".
            str += emails.Remove(emails.Length - 1, 1);
            // Mono (6.8) fails to shell-execute a URI, so it goes to xdg-open, the desktop's opener.
            Process.Start("xdg-open", "\"" + str + "\"");
        }
    }
}

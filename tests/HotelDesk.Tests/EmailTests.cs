using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HotelDesk.Tests
{
    public class EmailTests
    {
        /// <summary>Sends to the customers through the mail-program stand-in; returns the URIs it got.</summary>
        static string[] Send(bool bcc, int waitMilliseconds, params int[] customerIDs)
        {
            string stubs = TestHost.SourceFolder + "/stubs/bin";
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH entries are joined with ':' as on Unix, and the stubs folder is added only
            // once.
            if (!path.StartsWith(stubs + ":")) Environment.SetEnvironmentVariable("PATH", stubs + ":" + path);
            string log = Path.Combine(Path.GetTempPath(), "hoteldesk-mail-" + Guid.NewGuid() + ".txt");
            Environment.SetEnvironmentVariable("HOTELDESK_MAIL_LOG", log);
            var settings = Properties.Settings.Default;
            bool saved = settings.UseBccOnEmails;
            settings.UseBccOnEmails = bcc;
            try
            {
                Globals.Emailing.SendEmail(customerIDs);
            }
            finally
            {
                settings.UseBccOnEmails = saved;
            }
            // Polls every 100 ms, at most about waitMilliseconds in all: 5000 allows 50 polls,
            // then one more 100 ms pump follows.
            for (int waited = 0; waited < waitMilliseconds && !File.Exists(log); waited += 100) TestHost.DoEvents(100);
            TestHost.DoEvents(100);
            // No log file means the mail program never ran, and an empty array comes back.
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        static int[] Customers(params object[] emails)
        {
            TestHost.NewDatabase();
            DataRow[] rows = emails.Select(e => DataTests.Add(Data.DataSet.Customers, "LastName", "Πελάτης", "Email", e)).ToArray();
            Data.SaveAllData();
            return rows.Select(r => (int)r["CustomerID"]).ToArray();
        }

        [Fact]
        public void EmailGoesToTheMailProgramWithTheAddressesInBccOrAsRecipients()
        {
            // The blank and null addresses are skipped, and the rest are joined with ';'.
            int[] ids = Customers("a@x", "", "b@y", DBNull.Value);
            Assert.Equal(new[] { "mailto:?BCC=a@x;b@y" }, Send(true, 5000, ids));
            Assert.Equal(new[] { "mailto:a@x;b@y" }, Send(false, 5000, ids));
        }

        [Fact]
        public void EmailToCustomersWithoutAddressesShowsTheNoAddressesMessageAndOpensNoMailProgram()
        {
            int[] ids = Customers("", DBNull.Value);
            TestHost.AnswerMessage(DialogResult.OK);
            // A shorter wait is enough here, since no mail program is expected to run.
            Assert.Empty(Send(true, 1000, ids));
            Assert.Equal(new[] { Properties.Resources.NoEmailsFoundMessage }, TestHost.Messages);
        }
    }
}

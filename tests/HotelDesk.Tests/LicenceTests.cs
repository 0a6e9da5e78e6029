/*
 * Checks the trial licence against its first-run record file. The test deletes the record or
 * rewrites it with a date some days back. After each change it initialises the licenser again and
 * reads its status and days left. The finally block then restores the record.
 */
using System;
using System.Globalization;
using System.IO;
using CalvaNo;
using Xunit;

namespace HotelDesk.Tests
{
    public class LicenceTests
    {
        static readonly string record = Globals.Application.DataPath + Globals.Application.AssemblyProduct + ".lic";

        static void InitLicense() =>
            Licenser.InitLicense(Globals.Application.AssemblyProduct, Globals.Application.AssemblyVersion, 30, 200, "333");

        /// <summary>
        /// Writes today minus daysAgo as an invariant yyyy-MM-dd string; a negative value moves the
        /// date forward, so -1 means tomorrow.
        /// </summary>
        static void FirstRun(int daysAgo) =>
            File.WriteAllText(record, DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

        [Fact]
        public void TrialLastsThirtyDaysFromTheRecordedFirstRunAndAnExpiredStartClosesTheProgram()
        {
            // The machine's own first-run record is given back afterwards.
            string saved = File.Exists(record) ? File.ReadAllText(record) : null;
            try
            {
                File.Delete(record);
                InitLicense();
                Assert.Equal(LicenseStatus.Trial, Licenser.Status);
                Assert.Equal(30, Licenser.TrialDaysLeft);
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), File.ReadAllText(record).Trim());
                // Twenty-nine days back leaves 30 - 29 = 1 day, so the trial still runs on its
                // last day.
                FirstRun(29);
                InitLicense();
                Assert.Equal(LicenseStatus.Trial, Licenser.Status);
                Assert.Equal(1, Licenser.TrialDaysLeft);
                // Thirty-one days back is past the 30 days and reads as Expired with 0 days left,
                // not a negative count.
                FirstRun(31);
                InitLicense();
                Assert.Equal(LicenseStatus.Expired, Licenser.Status);
                Assert.Equal(0, Licenser.TrialDaysLeft);
                // The start shows the About form and then closes the main window.
                MainForm form = StartTests.OpenMainForm();
                Assert.False(form.Visible);
                // A first-run date of tomorrow also reads as Expired.
                FirstRun(-1);
                InitLicense();
                Assert.Equal(LicenseStatus.Expired, Licenser.Status);
            }
            finally
            {
                // When no record existed before the test, the one the test created is deleted
                // rather than left behind.
                if (saved != null) File.WriteAllText(record, saved); else File.Delete(record);
            }
        }
    }
}

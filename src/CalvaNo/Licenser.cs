using System;
using System.Globalization;
using System.IO;

namespace CalvaNo
{
    /// <summary>
    /// Trial licence: the first run is recorded in a file under the program's data folder and the
    /// trial lasts the given number of days from that day. There is no registration and no key, so
    /// Registered is never reached.
    /// </summary>
    public static class Licenser
    {
        const string DateFormat = "yyyy-MM-dd";
        static LicenseStatus status = LicenseStatus.Expired;
        static int trialDaysLeft;

        public static LicenseStatus Status
        {
            get { return status; }
        }

        /// <summary>
        /// Days of the trial still left (0 once it has expired); shown by the About form.
        /// </summary>
        public static int TrialDaysLeft
        {
            get { return trialDaysLeft; }
        }

        /// <summary>
        /// Reads (or, on the first run, writes) the first-run record and works out the status.
        /// The last two arguments are accepted as the callers pass them and are not used. A record
        /// that cannot be read or lies in the future gives Expired, not a new trial.
        /// </summary>
        public static void InitLicense(string product, string version, int trialDays, int maxRuns, string productCode)
        {
            string folder = HotelDesk.Globals.Application.DataPath;
            string file = folder + product + ".lic";
            DateTime today = DateTime.Today;
            DateTime firstRun;
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(file, today.ToString(DateFormat, CultureInfo.InvariantCulture));
                firstRun = today;
            }
            else if (!DateTime.TryParseExact(File.ReadAllText(file).Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstRun) || firstRun > today)
            {
                trialDaysLeft = 0;
                status = LicenseStatus.Expired;
                return;
            }
            trialDaysLeft = Math.Max(0, trialDays - (today - firstRun).Days);
            status = trialDaysLeft > 0 ? LicenseStatus.Trial : LicenseStatus.Expired;
        }
    }
}

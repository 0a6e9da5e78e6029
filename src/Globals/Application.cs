/*
 * Exposes process-wide static helpers for the desktop program. It provides assembly metadata read
 * through reflection on the executing assembly, a per-machine data folder built from that
 * metadata, a few settable values shared with other code, and a routine that puts a whole control
 * tree into a read-only state. Each metadata getter re-reads the attributes on every access
 * instead of caching them. DataPath is built from AssemblyCompany, AssemblyProduct and
 * AssemblyVersion, so changing any of those attributes moves the data folder.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Data.OleDb;
using System.Management;
using System.IO;
using HotelDesk.Properties;

namespace HotelDesk.Globals
{
    public static class Application
    {

        static Thread splashThread = null;
        static private bool isRefreshingData = false;

        /// <summary>
        /// Setting this flag triggers nothing here; the value is only stored for other code to
        /// read.
        /// </summary>
        public static bool IsRefreshingData
        {
            set { isRefreshingData = value; }
            get { return isRefreshingData; }
        }

        public static string AssemblyTitle
        {
            get
            {
                // Only the first title attribute is used, and an empty title counts as missing and
                // falls through to the file-name fallback.
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString();
            }
        }

        public static string FullAssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        public static string DataPath
        {
            get
            {
                  // Builds a path ending in a backslash, such as the common data folder followed
                  // by "\<company>\<product>\2.1.5\". Because only three version parts are used,
                  // builds that differ only in revision share one folder. An empty company or
                  // product leaves an empty segment, which gives a doubled backslash.
                  return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" +
                    AssemblyCompany + @"\" + AssemblyProduct + @"\" + AssemblyVersion + @"\";
            }
        }

        /// <summary>
        /// Defaults to 1, and no range is checked when it is set.
        /// </summary>
        static private int reducedDataMode = 1;
        public static int ReducedDataMode
        {
            set { reducedDataMode = value; }
            get { return reducedDataMode; }
        }

        /// <summary>
        /// Both reduced-data dates stay at DateTime.MinValue until assigned, and nothing here
        /// checks that the start comes before the end.
        /// </summary>
        static private DateTime reducedDataStartDate;
        public static DateTime ReducedDataStartDate
        {
            set { reducedDataStartDate = value; }
            get { return reducedDataStartDate; }
        }

        static private DateTime reducedDataEndDate;
        public static DateTime ReducedDataEndDate
        {
            set { reducedDataEndDate = value; }
            get { return reducedDataEndDate; }
        }

        /// <summary>
        /// Aborts the splash thread and swallows any exception, so calling it when no splash thread
        /// is set does nothing visible.
        /// </summary>
        public static void CloseSplash()
        {
            try
            {
                splashThread.Abort();
            }
            catch (Exception)
            {
            }
        }

        // Recursive self function
        public static void MakeControlReadOnly(Control control)
        {
            // Types are compared exactly, so classes derived from these controls are not matched
            // and keep their state. Text-style controls become ReadOnly, while buttons, check
            // boxes, radio buttons and up-down boxes are disabled.
            if (control.GetType() == typeof(TextBox))
            {
                ((TextBox)control).ReadOnly = true;
            }
            if (control.GetType() == typeof(Button))
            {
                ((Button)control).Enabled = false;
            }
            if (control.GetType() == typeof(CheckBox))
            {
                ((CheckBox)control).Enabled = false;
            }
            if (control.GetType() == typeof(NumericUpDown))
            {
                ((NumericUpDown)control).Enabled = false;
            }
            if (control.GetType() == typeof(RadioButton))
            {
                ((RadioButton)control).Enabled = false;
            }
            if (control.GetType() == typeof(Janus.Windows.CalendarCombo.CalendarCombo))
            {
                ((Janus.Windows.CalendarCombo.CalendarCombo)control).ReadOnly = true;
            }
            if (control.GetType() == typeof(Janus.Windows.EditControls.UIComboBox))
            {
                ((Janus.Windows.EditControls.UIComboBox)control).ReadOnly = true;
            }
            if (control.GetType() == typeof(Janus.Windows.GridEX.EditControls.NumericEditBox))
            {
                ((Janus.Windows.GridEX.EditControls.NumericEditBox)control).ReadOnly = true;
            }
            // Each child is visited after its parent, depth first, so controls nested inside
            // panels, group boxes or tab pages are reached too, while the containers themselves
            // keep their state unless they match one of the types above.
            foreach (Control control2 in control.Controls)
            {
                MakeControlReadOnly(control2);
            }
        }
    }
}

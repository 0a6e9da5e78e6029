using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HotelDesk.Tests
{
    /// <summary>
    /// Puts the program's data on a fresh database made from the schema, and answers the modal
    /// windows (message boxes, dialogs) that a test's actions open.
    /// </summary>
    static class TestHost
    {
        static readonly string pathFile = Globals.Application.DataPath + "DatabaseFilePath.txt";
        static readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        static readonly Timer timer = new Timer { Interval = 50 };
        static readonly Dictionary<Form, DateTime> unanswered = new Dictionary<Form, DateTime>();
        public static readonly List<string> Messages = new List<string>();

        static TestHost()
        {
            // The runner gives the tests' domain a base folder without the trailing separator that the
            // program's own domain has, and the program appends file names to it.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
            // The program's own start writes this file on a first run; the tests give it back as it was.
            string saved = File.Exists(pathFile) ? File.ReadAllText(pathFile) : null;
            Directory.CreateDirectory(Globals.Application.DataPath);
            File.WriteAllText(pathFile, NewDatabaseFolder());
            // The runner unloads the tests' domain before the process exits, and a domain other than the
            // first one hears only its own unloading.
            EventHandler restore = (s, e) =>
            {
                if (saved != null) File.WriteAllText(pathFile, saved); else File.Delete(pathFile);
            };
            AppDomain.CurrentDomain.ProcessExit += restore;
            AppDomain.CurrentDomain.DomainUnload += restore;
            timer.Tick += (s, e) => AnswerOpenForms();
            timer.Start();
        }

        /// <summary>The checkout the tests were built from.</summary>
        public static string SourceFolder => typeof(TestHost).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "SourceFolder").Value;

        static string NewDatabaseFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hoteldesk-tests-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder);
            var sqlite = Process.Start(new ProcessStartInfo("sh", "-c \"sqlite3 '" + folder + Properties.Resources.DatabaseFileName +
                "' < '" + SourceFolder + "/src/Database/HotelDesk.sql'\"") { UseShellExecute = false });
            sqlite.WaitForExit();
            return folder;
        }

        /// <summary>Points the program at a new empty database and loads it.</summary>
        public static void NewDatabase()
        {
            Data.DatabaseFilePath = NewDatabaseFolder();
            Data.GetAllData();
            Messages.Clear();
            answers.Clear();
        }

        /// <summary>The next modal window that opens is handed to the answer; true closes it as answered.</summary>
        public static void Answer(Func<Form, bool> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>The next message box gets this answer; its text is kept in Messages.</summary>
        public static void AnswerMessage(DialogResult result)
        {
            Answer(form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return false;
                form.DialogResult = result;
                return true;
            });
        }

        /// <summary>The next modal window of this type is handed to the action, then closed with OK.</summary>
        public static void AnswerDialog<T>(Action<T> action, DialogResult result = DialogResult.OK) where T : Form
        {
            Answer(form =>
            {
                if (!(form is T)) return false;
                action((T)form);
                if (form.Visible) form.DialogResult = result;
                return true;
            });
        }

        static void AnswerOpenForms()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                // Mono's forms fail when the finalizer thread disposes them at the end of the run.
                GC.SuppressFinalize(form);
                if (!form.Modal || !form.Visible || form.Tag as string == "answered") continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                }
                if (answers.Count > 0 && answers.Peek()(form))
                {
                    answers.Dequeue();
                    form.Tag = "answered";
                }
                else if (form.GetType().Name == "MessageBoxForm" || unanswered.TryGetValue(form, out DateTime seen) && DateTime.Now - seen > TimeSpan.FromSeconds(10))
                {
                    // A window nobody expected is closed too, so that a test fails on its assertions
                    // instead of hanging.
                    form.Tag = "answered";
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (!unanswered.ContainsKey(form))
                {
                    unanswered[form] = DateTime.Now;
                }
            }
        }

        /// <summary>Lets queued window messages and timers run.</summary>
        public static void DoEvents(int milliseconds = 100)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                System.Windows.Forms.Application.DoEvents();
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }
    }
}

/*
 * Gives the tests access to private fields and methods by name, and opens the main window on a new
 * database the way the program's start does, answering the About form. Another test checks that
 * the main window opens visible with its intro panel showing.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HotelDesk.Tests
{
    public class StartTests
    {
        internal static T Get<T>(object owner, string field)
        {
            // Looks the field up on the owner's runtime type. A private field declared only on a
            // base type is not found.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static object Call(object owner, string method, params object[] args)
        {
            // Finds protected inherited methods such as OnKeyDown as well as the type's own
            // private ones.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Opens the main window as the start does, answering the trial's About form.</summary>
        internal static MainForm OpenMainForm()
        {
            TestHost.NewDatabase();
            bool aboutShown = false;
            // Queued before the form is built, so the About dialog that the start shows is
            // answered and recorded.
            TestHost.AnswerDialog<AboutForm>(about => aboutShown = true);
            var form = new MainForm();
            form.Show();
            // Pumps messages for 300 ms so the About dialog can appear and be answered before the
            // assertion.
            TestHost.DoEvents(300);
            Assert.True(aboutShown);
            return form;
        }

        [Fact]
        public void StartOpensTheMainWindowBehindTheTrialAboutFormOnTheTodayPage()
        {
            MainForm form = OpenMainForm();
            try
            {
                Assert.True(form.Visible);
                Assert.False(Get<Janus.Windows.UI.Dock.UIPanelGroup>(form, "introPanel").Closed);
                Assert.StartsWith("HotelDesk", form.Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}

/*
 * Tests the reservation dialog by driving it from the main window. Each test opens the dialog with
 * a main-window command or on the plan, sets its private controls by field name and clicks its
 * menu commands. The dialog must close, and the test then checks database rows, the data set, the
 * plan's items and the message box texts that TestHost recorded. Closes wraps Dialog and fails the
 * test when the dialog stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HotelDesk.Properties;
using HotelDesk.Reporting;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.TimeLine;
using InheritableBoolean = Janus.Windows.UI.InheritableBoolean;
using Janus.Windows.UI.CommandBars;
using Xunit;
using static HotelDesk.Tests.MainWindowTests;

namespace HotelDesk.Tests
{
    public class ReservationTests
    {
        /// <summary>Clicks the command in the dialog's menu bar.</summary>
        static void Command(ReservationForm form, string key)
        {
            // Looks up the display text for the command key, then clicks the first menu-bar item
            // that carries that text, so the click goes through the same path as a user's.
            string text = Get<UICommandManager>(form, "commandManager").Commands[key].Text;
            Get<UICommandBar>(form, "uiCommandBar1").Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        static void Choose(ReservationForm form, int room, int guest)
        {
            Get<MultiColumnCombo>(form, "roomIDCmbBox").Value = room;
            Get<MultiColumnCombo>(form, "customerIDCmbBox").Value = guest;
        }

        /// <summary>The reservation dialog opened by open, worked by act, which must close it.</summary>
        static void Closes(Action open, Action<ReservationForm> act) => Assert.True(Dialog(open, act), "The reservation dialog stayed open.");

        static string ID(ReservationForm form) => Get<TextBox>(form, "reservationIDTextBox").Text;

        /// <summary>
        /// Invariant formatting keeps the date literals in the filter the same under any current
        /// culture.
        /// </summary>
        static string When(DateTime start, DateTime end) => FormattableString.Invariant($"StartDate='{start:yyyy-MM-dd HH:mm:ss}' AND EndDate='{end:yyyy-MM-dd HH:mm:ss}'");

        [Fact]
        public void NewReservationFromTheCommandIsSavedAndClosedWithTheDebtOfAmountLessAdvance() => With(form =>
        {
            // Captured inside the dialog callback and asserted only after the dialog has closed.
            decimal debt = 0;
            Closes(() => Click(form, "newReservationCommand"), f =>
            {
                Choose(f, RoomID[1], GuestID[0]);
                Get<NumericEditBox>(f, "amountNumericEditBox").Text = "300";
                Get<NumericEditBox>(f, "advanceAmountNumericEditBox").Text = "120";
                debt = Get<NumericEditBox>(f, "debtNumericEditBox").Value;
                Command(f, "SaveAndClose");
            });
            // Debt is amount less advance: 300 − 120 = 180.
            Assert.Equal(180m, debt);
            Assert.Equal(1, Count($"RoomID={RoomID[1]} AND CustomerID={GuestID[0]} AND Amount=300 AND AdvanceAmount=120 AND AdvanceAmountDate IS NULL AND BreakfastTime IS NULL AND " + When(Noon(1), Out(4))));
            Assert.Empty(TestHost.Messages);
        });

        [Fact]
        public void DoubleClickOnEmptyPlanSpaceAddsAReservationAndOnAReservationEditsIt() => With(form =>
        {
            int id = Stay(0, 0, Noon(0), Out(2));
            TimeLine plan = Plan(form);
            string added = null, edited = null;
            // A double-click on RoomID[2] for tomorrow lands on empty space, so it opens a new
            // reservation.
            Closes(() => DoubleClick(plan, At(plan, RoomID[2], DateTime.Today.AddDays(1))), f =>
            {
                added = ID(f);
                Choose(f, RoomID[2], GuestID[1]);
                Command(f, "SaveAndClose");
            });
            // An unsaved new reservation shows a negative ID.
            Assert.True(int.Parse(added) < 0);
            Assert.Equal(1, Count($"RoomID={RoomID[2]} AND CustomerID={GuestID[1]}"));
            // The same point on RoomID[0] is on the reservation made by Stay, so this double-click
            // opens that reservation for editing.
            Closes(() => DoubleClick(plan, At(plan, RoomID[0], DateTime.Today.AddDays(1))), f =>
            {
                edited = ID(f);
                Get<TextBox>(f, "subjectTextBox").Text = "Γάμος";
                Command(f, "SaveAndClose");
            });
            Assert.Equal(id.ToString(), edited);
            Assert.Equal("Γάμος", Db("SELECT Subject FROM Reservations WHERE ReservationID=" + id));
            // The plan holds two items: the existing reservation and the added one. The edit did
            // not add a third.
            Assert.Equal(2, plan.Items.Count);
        });

        [Fact]
        public void SaveAndNewSavesThenStartsAFreshReservationThatIsDroppedWhenClosedUnsaved() => With(form =>
        {
            string first = null, second = null;
            object guest = 0;
            Closes(() => Click(form, "newReservationCommand"), f =>
            {
                first = ID(f);
                Choose(f, RoomID[0], GuestID[1]);
                // After SaveAndNew the same dialog stays open on a fresh reservation, so the ID
                // and guest are read again.
                Command(f, "SaveAndNew");
                second = ID(f);
                guest = Get<MultiColumnCombo>(f, "customerIDCmbBox").Value;
                // Escape closes the fresh, still-unsaved reservation.
                StartTests.Call(f, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            });
            Assert.Equal(1, Count($"RoomID={RoomID[0]} AND CustomerID={GuestID[1]}"));
            Assert.True(int.Parse(second) < 0 && second != first);
            // SaveAndNew clears the guest choice for the next reservation.
            Assert.Null(guest);
            // Only the saved reservation stays in the data set; the unsaved one is dropped.
            Assert.Equal(1, Data.DataSet.Reservations.Count);
            // A save that fails (the database file is away) shows the general message and closes the dialog.
            string file = Data.DatabaseFilePath + Resources.DatabaseFileName;
            // Moving the file away makes the save fail. The finally block puts it back, so later
            // tests still find it.
            System.IO.File.Move(file, file + ".away");
            try
            {
                Closes(() => Click(form, "newReservationCommand"), f => { Choose(f, RoomID[1], GuestID[0]); Command(f, "SaveAndNew"); });
            }
            finally
            {
                System.IO.File.Move(file + ".away", file);
            }
            Assert.Equal(new[] { Resources.GeneralExceptionMessage }, TestHost.Messages);
        });

        [Fact]
        public void DeleteInTheDialogRemovesTheReservationOnceConfirmed() => With(form =>
        {
            Stay(0, 0, Noon(0), Out(2));
            TimeLine plan = Plan(form);
            Pick(plan);
            Closes(() => Click(form, "editCommand"), f =>
            {
                // The Yes answer is queued before Delete so that the confirmation box it opens is
                // answered.
                TestHost.AnswerMessage(DialogResult.Yes);
                Command(f, "Delete");
            });
            Assert.Equal(new[] { Resources.DeleteDataConfirmationMessage }, TestHost.Messages);
            Assert.Equal(0, Count());
            Assert.Empty(plan.Items);
        });

        static void Pick(TimeLine plan)
        {
            // The point on RoomID[0] for tomorrow: a press and release there selects the
            // reservation, which editCommand then opens.
            System.Drawing.Point p = At(plan, RoomID[0], DateTime.Today.AddDays(1));
            Mouse(plan, "Down", p);
            Mouse(plan, "Up", p);
        }

        [Fact]
        public void SaveIsRefusedWithoutCustomerAndRoomOrWhenTheRoomIsTakenAndTheEndIsKeptAfterTheStart() => With(form =>
        {
            Stay(0, 0, Noon(2), Out(5));
            string[] errors = null;
            // -1 stays if the callback never gets that far, so the assertion cannot pass by
            // default.
            int savedWhileTaken = -1;
            DateTime end = default(DateTime);
            Closes(() => Click(form, "newReservationCommand"), f =>
            {
                var errorProvider = Get<ErrorProvider>(f, "errorProvider");
                // The first save has neither room nor guest, so both combos get the required-field
                // error and the validation message is shown.
                Command(f, "SaveAndClose");
                errors = new[] { errorProvider.GetError(Get<MultiColumnCombo>(f, "roomIDCmbBox")), errorProvider.GetError(Get<MultiColumnCombo>(f, "customerIDCmbBox")) };
                Choose(f, RoomID[0], GuestID[1]);
                // RoomID[0] is taken from Noon(2) by Stay, so this save is refused with the
                // intersecting-dates message, and only that one reservation is counted.
                Command(f, "SaveAndClose");
                savedWhileTaken = Count();
                Choose(f, RoomID[1], GuestID[1]);
                Get<CalendarCombo>(f, "startDateDtPick").Value = DateTime.Today.AddDays(10);
                // The end is set before the start. The dialog moves it to one day after the start:
                // start day 10, end 8 becomes 11.
                Get<CalendarCombo>(f, "endDateDtPick").Value = DateTime.Today.AddDays(8);
                end = Get<CalendarCombo>(f, "endDateDtPick").Value;
                Command(f, "SaveAndClose");
            });
            Assert.Equal(new[] { Resources.FieldRequiredMessage, Resources.FieldRequiredMessage }, errors);
            Assert.Equal(new[] { Resources.InputDataValidationErrorMessage, string.Format(Resources.IntersectingDatesErrorMessage, RoomID[0]) }, TestHost.Messages);
            Assert.Equal(1, savedWhileTaken);
            Assert.Equal(DateTime.Today.AddDays(11), end);
            Assert.Equal(1, Count($"RoomID={RoomID[1]} AND " + When(Noon(10), Out(11))));
        });

        [Fact]
        public void ReceiptsTabListsThisReservationsReceiptsWhoseLinkOpensTheReceiptReport() => With(form =>
        {
            int id = Stay(0, 0, Noon(0), Out(2)), other = Stay(1, 1, Noon(0), Out(2));
            // Two receipts (serials 1 and 3) belong to the picked reservation and one (serial 2)
            // to the other, so the tab must filter by reservation.
            foreach (var (reservation, serial) in new[] { (id, 1), (other, 2), (id, 3) })
            {
                var receipt = Data.DataSet.Receipts.NewRow();
                receipt["ReceiptTypeID"] = 1;
                receipt["SerialNumber"] = serial;
                receipt["ReservationID"] = reservation;
                Data.DataSet.Receipts.Rows.Add(receipt);
            }
            Data.SaveAllData();
            TimeLine plan = Plan(form);
            Pick(plan);
            int[] serials = null;
            // Each starting value is the opposite of what is asserted, so a callback that never
            // runs fails the test.
            bool canAdd = false, canAddToNew = true;
            Dialog<ReservationForm>(() => Click(form, "editCommand"), f =>
            {
                Get<TabControl>(f, "tabControl").SelectedTab = Get<TabPage>(f, "receiptsTabPage");
                var grid = Get<GridEX>(f, "receiptsGrid");
                // Sorted, so the check does not depend on the grid's row order.
                serials = grid.GetDataRows().Select(r => Convert.ToInt32(r.Cells["SerialNumber"].Value)).OrderBy(s => s).ToArray();
                canAdd = Get<UICommand>(f, "newReceiptCmd").Enabled != InheritableBoolean.False;
                var view = Member<DataGridView>(grid, "view");
                // Clicking the Report cell of the first row must open the receipt report as a
                // ReportsForm dialog.
                Dialog<ReportsForm>(() => StartTests.Call(view, "OnCellContentClick", new DataGridViewCellEventArgs(view.Columns["Report"].Index, 0)), r => { });
            });
            // A new reservation is not yet saved, so its receipts command is disabled.
            Dialog<ReservationForm>(() => Click(form, "newReservationCommand"), f => canAddToNew = Get<UICommand>(f, "newReceiptCmd").Enabled != InheritableBoolean.False);
            Assert.Equal(new[] { 1, 3 }, serials);
            Assert.True(canAdd);
            Assert.False(canAddToNew);
        });
    }
}

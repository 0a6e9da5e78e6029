using System.Drawing;
using System.Windows.Forms;

namespace HotelDesk
{
    partial class ExpenseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Label expenseDateLabel = new Label();
            Label documentNoLabel = new Label();
            Label supplierLabel = new Label();
            Label descriptionLabel = new Label();
            Label amountLabel = new Label();
            Label notesLabel = new Label();
            Janus.Windows.UI.CommandBars.UICommand separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.commandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.topRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.commandBar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.saveAndCloseCmd = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
            this.saveAndNewCmd = new Janus.Windows.UI.CommandBars.UICommand("SaveAndNew");
            this.deleteCmd = new Janus.Windows.UI.CommandBars.UICommand("Delete");
            this.saveAndCloseLink = new Janus.Windows.UI.CommandBars.UICommand("SaveAndClose");
            this.saveAndNewLink = new Janus.Windows.UI.CommandBars.UICommand("SaveAndNew");
            this.deleteLink = new Janus.Windows.UI.CommandBars.UICommand("Delete");
            this.errorProvider = new ErrorProvider(this.components);
            this.expenseDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.documentNoTextBox = new TextBox();
            this.supplierTextBox = new TextBox();
            this.descriptionTextBox = new TextBox();
            this.amountNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.notesTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.topRebar.SuspendLayout();
            this.SuspendLayout();
            this.commandManager.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.commandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.commandBar});
            this.commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.saveAndCloseCmd,
            this.saveAndNewCmd,
            this.deleteCmd});
            this.commandManager.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.commandManager.ContainerControl = this;
            this.commandManager.LockCommandBars = true;
            this.commandManager.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.commandManager.TopRebar = this.topRebar;
            this.commandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.commandManager_CommandClick);
            this.commandBar.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
            this.commandBar.CommandManager = this.commandManager;
            this.commandBar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.saveAndCloseLink,
            this.saveAndNewLink,
            separator1,
            this.deleteLink});
            this.commandBar.Key = "Menu";
            this.commandBar.Location = new Point(0, 0);
            this.commandBar.Size = new Size(500, 22);
            this.commandBar.Text = "Menu";
            separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.saveAndCloseCmd.Shortcut = Shortcut.F12;
            this.saveAndCloseCmd.Text = "Αποθήκευση && Κλείσιμο (F12)";
            this.saveAndNewCmd.Shortcut = Shortcut.F11;
            this.saveAndNewCmd.Text = "Αποθήκευση && Νέα (F11)";
            this.deleteCmd.Text = "Διαγραφή";
            this.deleteCmd.ToolTipText = "Διαγραφή";
            this.topRebar.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.commandBar});
            this.topRebar.CommandManager = this.commandManager;
            this.topRebar.Controls.Add(this.commandBar);
            this.topRebar.Dock = DockStyle.Top;
            this.topRebar.Location = new Point(0, 0);
            this.topRebar.Size = new Size(500, 22);
            this.errorProvider.ContainerControl = this;
            expenseDateLabel.AutoSize = true;
            expenseDateLabel.Location = new Point(17, 39);
            expenseDateLabel.Text = "Ημερομηνία: *";
            this.expenseDateCalendarCombo.Location = new Point(122, 36);
            this.expenseDateCalendarCombo.Size = new Size(110, 20);
            this.expenseDateCalendarCombo.TodayButtonText = "Σήμερα";
            documentNoLabel.AutoSize = true;
            documentNoLabel.Location = new Point(17, 65);
            documentNoLabel.Text = "Αρ. Παραστατικού: *";
            this.documentNoTextBox.Location = new Point(122, 62);
            this.documentNoTextBox.Size = new Size(140, 20);
            supplierLabel.AutoSize = true;
            supplierLabel.Location = new Point(17, 91);
            supplierLabel.Text = "Προμηθευτής:";
            this.supplierTextBox.Location = new Point(122, 88);
            this.supplierTextBox.Size = new Size(360, 20);
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new Point(17, 117);
            descriptionLabel.Text = "Περιγραφή:";
            this.descriptionTextBox.Location = new Point(122, 114);
            this.descriptionTextBox.Size = new Size(360, 20);
            amountLabel.AutoSize = true;
            amountLabel.Location = new Point(17, 143);
            amountLabel.Text = "Ποσό:";
            this.amountNumericEditBox.Location = new Point(122, 140);
            this.amountNumericEditBox.Size = new Size(110, 20);
            this.amountNumericEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            notesLabel.AutoSize = true;
            notesLabel.Location = new Point(17, 169);
            notesLabel.Text = "Σημειώσεις:";
            this.notesTextBox.Location = new Point(122, 166);
            this.notesTextBox.Size = new Size(360, 60);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.ScrollBars = ScrollBars.Vertical;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 256);
            this.Controls.AddRange(new Control[] { expenseDateLabel, this.expenseDateCalendarCombo, documentNoLabel, this.documentNoTextBox, supplierLabel, this.supplierTextBox, descriptionLabel, this.descriptionTextBox, amountLabel, this.amountNumericEditBox, notesLabel, this.notesTextBox });
            this.Controls.Add(this.topRebar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Έξοδο";
            this.FormClosing += new FormClosingEventHandler(this.ExpenseForm_FormClosing);
            this.KeyDown += new KeyEventHandler(this.ExpenseForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.topRebar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Janus.Windows.UI.CommandBars.UICommandManager commandManager;
        private Janus.Windows.UI.CommandBars.UIRebar topRebar;
        private Janus.Windows.UI.CommandBars.UICommandBar commandBar;
        private Janus.Windows.UI.CommandBars.UICommand saveAndCloseCmd;
        private Janus.Windows.UI.CommandBars.UICommand saveAndNewCmd;
        private Janus.Windows.UI.CommandBars.UICommand deleteCmd;
        private Janus.Windows.UI.CommandBars.UICommand saveAndCloseLink;
        private Janus.Windows.UI.CommandBars.UICommand saveAndNewLink;
        private Janus.Windows.UI.CommandBars.UICommand deleteLink;
        private ErrorProvider errorProvider;
        private Janus.Windows.CalendarCombo.CalendarCombo expenseDateCalendarCombo;
        private TextBox documentNoTextBox;
        private TextBox supplierTextBox;
        private TextBox descriptionTextBox;
        private Janus.Windows.GridEX.EditControls.NumericEditBox amountNumericEditBox;
        private TextBox notesTextBox;
    }
}

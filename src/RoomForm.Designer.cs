using System.Drawing;
using System.Windows.Forms;

namespace HotelDesk
{
    partial class RoomForm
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
            Label roomNumberLabel = new Label();
            Label roomNameLabel = new Label();
            Label roomCategoryLabel = new Label();
            Label bedsLabel = new Label();
            Label priceLabel = new Label();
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
            this.roomNumberTextBox = new TextBox();
            this.roomNameTextBox = new TextBox();
            this.roomCategoryCmbBox = new Janus.Windows.EditControls.UIComboBox();
            this.bedsUpDown = new NumericUpDown();
            this.priceNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.outOfServiceChkBox = new CheckBox();
            this.notesTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedsUpDown)).BeginInit();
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
            roomNumberLabel.AutoSize = true;
            roomNumberLabel.Location = new Point(7, 39);
            roomNumberLabel.Text = "Αριθμός: *";
            this.roomNumberTextBox.Location = new Point(112, 36);
            this.roomNumberTextBox.Size = new Size(80, 20);
            roomNameLabel.AutoSize = true;
            roomNameLabel.Location = new Point(7, 65);
            roomNameLabel.Text = "Όνομα:";
            this.roomNameTextBox.Location = new Point(112, 62);
            this.roomNameTextBox.Size = new Size(370, 20);
            roomCategoryLabel.AutoSize = true;
            roomCategoryLabel.Location = new Point(7, 91);
            roomCategoryLabel.Text = "Κατηγορία: *";
            this.roomCategoryCmbBox.Location = new Point(112, 88);
            this.roomCategoryCmbBox.Size = new Size(370, 20);
            this.roomCategoryCmbBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.roomCategoryCmbBox.DisplayMember = "CategoryName";
            this.roomCategoryCmbBox.ValueMember = "RoomCategoryID";
            bedsLabel.AutoSize = true;
            bedsLabel.Location = new Point(7, 117);
            bedsLabel.Text = "Κρεβάτια:";
            this.bedsUpDown.Location = new Point(112, 114);
            this.bedsUpDown.Size = new Size(60, 20);
            this.bedsUpDown.Maximum = 99;
            priceLabel.AutoSize = true;
            priceLabel.Location = new Point(7, 143);
            priceLabel.Text = "Τιμή:";
            this.priceNumericEditBox.Location = new Point(112, 140);
            this.priceNumericEditBox.Size = new Size(100, 20);
            this.priceNumericEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.outOfServiceChkBox.Location = new Point(112, 166);
            this.outOfServiceChkBox.AutoSize = true;
            this.outOfServiceChkBox.Text = "Εκτός λειτουργίας";
            notesLabel.AutoSize = true;
            notesLabel.Location = new Point(7, 195);
            notesLabel.Text = "Σημειώσεις:";
            this.notesTextBox.Location = new Point(112, 192);
            this.notesTextBox.Size = new Size(370, 60);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.ScrollBars = ScrollBars.Vertical;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 264);
            this.Controls.AddRange(new Control[] { roomNumberLabel, this.roomNumberTextBox, roomNameLabel, this.roomNameTextBox, roomCategoryLabel, this.roomCategoryCmbBox, bedsLabel, this.bedsUpDown, priceLabel, this.priceNumericEditBox, this.outOfServiceChkBox, notesLabel, this.notesTextBox });
            this.Controls.Add(this.topRebar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Δωμάτιο";
            this.FormClosing += new FormClosingEventHandler(this.RoomForm_FormClosing);
            this.Load += new System.EventHandler(this.RoomForm_Load);
            this.KeyDown += new KeyEventHandler(this.RoomForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedsUpDown)).EndInit();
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
        private TextBox roomNumberTextBox;
        private TextBox roomNameTextBox;
        private Janus.Windows.EditControls.UIComboBox roomCategoryCmbBox;
        private NumericUpDown bedsUpDown;
        private Janus.Windows.GridEX.EditControls.NumericEditBox priceNumericEditBox;
        private CheckBox outOfServiceChkBox;
        private TextBox notesTextBox;
    }
}

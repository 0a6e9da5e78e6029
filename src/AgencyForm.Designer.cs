using System.Drawing;
using System.Windows.Forms;

namespace HotelDesk
{
    partial class AgencyForm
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
            Label customIDLabel = new Label();
            Label agencyNameLabel = new Label();
            Label contactPersonLabel = new Label();
            Label taxNumberLabel = new Label();
            Label commissionLabel = new Label();
            Label phoneLabel = new Label();
            Label faxLabel = new Label();
            Label emailLabel = new Label();
            Label addressLabel = new Label();
            Label postalCodeLabel = new Label();
            Label cityLabel = new Label();
            Label countryLabel = new Label();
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
            this.customIDTextBox = new TextBox();
            this.agencyNameTextBox = new TextBox();
            this.contactPersonTextBox = new TextBox();
            this.taxNumberTextBox = new TextBox();
            this.commissionNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.phoneTextBox = new TextBox();
            this.faxTextBox = new TextBox();
            this.emailTextBox = new TextBox();
            this.addressTextBox = new TextBox();
            this.postalCodeTextBox = new TextBox();
            this.cityTextBox = new TextBox();
            this.countryTextBox = new TextBox();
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
            this.commandBar.Size = new Size(664, 22);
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
            this.topRebar.Size = new Size(664, 22);
            this.errorProvider.ContainerControl = this;
            customIDLabel.AutoSize = true;
            customIDLabel.Location = new Point(7, 39);
            customIDLabel.Text = "Κωδικός:";
            this.customIDTextBox.Location = new Point(112, 36);
            this.customIDTextBox.Size = new Size(210, 20);
            this.customIDTextBox.MaxLength = 50;
            agencyNameLabel.AutoSize = true;
            agencyNameLabel.Location = new Point(7, 65);
            agencyNameLabel.Text = "Επωνυμία: *";
            this.agencyNameTextBox.Location = new Point(112, 62);
            this.agencyNameTextBox.Size = new Size(210, 20);
            contactPersonLabel.AutoSize = true;
            contactPersonLabel.Location = new Point(7, 91);
            contactPersonLabel.Text = "Υπεύθυνος:";
            this.contactPersonTextBox.Location = new Point(112, 88);
            this.contactPersonTextBox.Size = new Size(210, 20);
            taxNumberLabel.AutoSize = true;
            taxNumberLabel.Location = new Point(7, 117);
            taxNumberLabel.Text = "Α.Φ.Μ.:";
            this.taxNumberTextBox.Location = new Point(112, 114);
            this.taxNumberTextBox.Size = new Size(210, 20);
            commissionLabel.AutoSize = true;
            commissionLabel.Location = new Point(7, 143);
            commissionLabel.Text = "Προμήθεια (%):";
            this.commissionNumericEditBox.Location = new Point(112, 140);
            this.commissionNumericEditBox.Size = new Size(80, 20);
            phoneLabel.AutoSize = true;
            phoneLabel.Location = new Point(7, 169);
            phoneLabel.Text = "Τηλέφωνο:";
            this.phoneTextBox.Location = new Point(112, 166);
            this.phoneTextBox.Size = new Size(210, 20);
            faxLabel.AutoSize = true;
            faxLabel.Location = new Point(7, 195);
            faxLabel.Text = "Φαξ:";
            this.faxTextBox.Location = new Point(112, 192);
            this.faxTextBox.Size = new Size(210, 20);
            emailLabel.AutoSize = true;
            emailLabel.Location = new Point(350, 39);
            emailLabel.Text = "Email:";
            this.emailTextBox.Location = new Point(440, 36);
            this.emailTextBox.Size = new Size(210, 20);
            addressLabel.AutoSize = true;
            addressLabel.Location = new Point(350, 65);
            addressLabel.Text = "Διεύθυνση:";
            this.addressTextBox.Location = new Point(440, 62);
            this.addressTextBox.Size = new Size(210, 20);
            postalCodeLabel.AutoSize = true;
            postalCodeLabel.Location = new Point(350, 91);
            postalCodeLabel.Text = "Τ.Κ.:";
            this.postalCodeTextBox.Location = new Point(440, 88);
            this.postalCodeTextBox.Size = new Size(210, 20);
            cityLabel.AutoSize = true;
            cityLabel.Location = new Point(350, 117);
            cityLabel.Text = "Πόλη:";
            this.cityTextBox.Location = new Point(440, 114);
            this.cityTextBox.Size = new Size(210, 20);
            countryLabel.AutoSize = true;
            countryLabel.Location = new Point(350, 143);
            countryLabel.Text = "Χώρα:";
            this.countryTextBox.Location = new Point(440, 140);
            this.countryTextBox.Size = new Size(210, 20);
            notesLabel.AutoSize = true;
            notesLabel.Location = new Point(7, 221);
            notesLabel.Text = "Σημειώσεις:";
            this.notesTextBox.Location = new Point(112, 218);
            this.notesTextBox.Size = new Size(538, 60);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.ScrollBars = ScrollBars.Vertical;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 292);
            this.Controls.AddRange(new Control[] { customIDLabel, this.customIDTextBox, agencyNameLabel, this.agencyNameTextBox, contactPersonLabel, this.contactPersonTextBox, taxNumberLabel, this.taxNumberTextBox, commissionLabel, this.commissionNumericEditBox, phoneLabel, this.phoneTextBox, faxLabel, this.faxTextBox, emailLabel, this.emailTextBox, addressLabel, this.addressTextBox, postalCodeLabel, this.postalCodeTextBox, cityLabel, this.cityTextBox, countryLabel, this.countryTextBox, notesLabel, this.notesTextBox });
            this.Controls.Add(this.topRebar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Πρακτορείο";
            this.FormClosing += new FormClosingEventHandler(this.AgencyForm_FormClosing);
            this.KeyDown += new KeyEventHandler(this.AgencyForm_KeyDown);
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
        private TextBox customIDTextBox;
        private TextBox agencyNameTextBox;
        private TextBox contactPersonTextBox;
        private TextBox taxNumberTextBox;
        private Janus.Windows.GridEX.EditControls.NumericEditBox commissionNumericEditBox;
        private TextBox phoneTextBox;
        private TextBox faxTextBox;
        private TextBox emailTextBox;
        private TextBox addressTextBox;
        private TextBox postalCodeTextBox;
        private TextBox cityTextBox;
        private TextBox countryTextBox;
        private TextBox notesTextBox;
    }
}

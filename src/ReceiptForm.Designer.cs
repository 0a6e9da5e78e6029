using System.Drawing;
using System.Windows.Forms;

namespace HotelDesk
{
    partial class ReceiptForm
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
            Label receiptTypeLabel = new Label();
            Label serialNumberLabel = new Label();
            Label reservationLabel = new Label();
            Label paymentDateLabel = new Label();
            Label amountLabel = new Label();
            Label paymentTypeLabel = new Label();
            Label descriptionLabel = new Label();
            Label lastNameLabel = new Label();
            Label addressLabel = new Label();
            Label postalCodeLabel = new Label();
            Label cityLabel = new Label();
            Label countryLabel = new Label();
            Label taxNumberLabel = new Label();
            Label taxOfficeLabel = new Label();
            Label notesLabel = new Label();
            Janus.Windows.UI.CommandBars.UICommand separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            Janus.Windows.GridEX.GridEXLayout reservationCmbBox_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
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
            this.receiptTypeCmbBox = new Janus.Windows.EditControls.UIComboBox();
            this.serialNumberTextBox = new TextBox();
            this.reservationCmbBox = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.paymentDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.amountNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.paymentTypeCmbBox = new Janus.Windows.EditControls.UIComboBox();
            this.descriptionTextBox = new TextBox();
            this.receiverGroupBox = new GroupBox();
            this.lastNameTextBox = new TextBox();
            this.addressTextBox = new TextBox();
            this.postalCodeTextBox = new TextBox();
            this.cityTextBox = new TextBox();
            this.countryTextBox = new TextBox();
            this.taxNumberTextBox = new TextBox();
            this.taxOfficeTextBox = new TextBox();
            this.notesTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservationCmbBox)).BeginInit();
            this.topRebar.SuspendLayout();
            this.receiverGroupBox.SuspendLayout();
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
            receiptTypeLabel.AutoSize = true;
            receiptTypeLabel.Location = new Point(17, 39);
            receiptTypeLabel.Text = "Τύπος: *";
            this.receiptTypeCmbBox.Location = new Point(122, 36);
            this.receiptTypeCmbBox.Size = new Size(230, 20);
            this.receiptTypeCmbBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.receiptTypeCmbBox.DisplayMember = "ReceiptTypeName";
            this.receiptTypeCmbBox.ValueMember = "ReceiptTypeID";
            this.receiptTypeCmbBox.ValueChanged += new System.EventHandler(this.receiptTypeCmbBox_ValueChanged);
            serialNumberLabel.AutoSize = true;
            serialNumberLabel.Location = new Point(17, 65);
            serialNumberLabel.Text = "Αύξων Αριθμός:";
            this.serialNumberTextBox.Location = new Point(122, 62);
            this.serialNumberTextBox.Size = new Size(80, 20);
            reservationLabel.AutoSize = true;
            reservationLabel.Location = new Point(17, 91);
            reservationLabel.Text = "Κράτηση:";
            this.reservationCmbBox.Location = new Point(122, 88);
            this.reservationCmbBox.Size = new Size(230, 20);
            reservationCmbBox_DesignTimeLayout.LayoutString = "Table=Reservations|Κρατήσεις\r\nColumn=ReservationID|Αρ.|50\r\n" +
                "Column=CustomerFullName|Πελάτης|170\r\nColumn=RoomNameOrNumber|Δωμάτιο|70\r\n" +
                "Column=StartDate|Άφιξη|100\r\nColumn=EndDate|Αναχώρηση|100\r\nSort=StartDate";
            this.reservationCmbBox.DesignTimeLayout = reservationCmbBox_DesignTimeLayout;
            this.reservationCmbBox.DisplayMember = "ReservationID";
            this.reservationCmbBox.ValueMember = "ReservationID";
            paymentDateLabel.AutoSize = true;
            paymentDateLabel.Location = new Point(17, 117);
            paymentDateLabel.Text = "Ημ/νία Πληρωμής: *";
            this.paymentDateCalendarCombo.Location = new Point(122, 114);
            this.paymentDateCalendarCombo.Size = new Size(110, 20);
            this.paymentDateCalendarCombo.TodayButtonText = "Σήμερα";
            amountLabel.AutoSize = true;
            amountLabel.Location = new Point(17, 143);
            amountLabel.Text = "Ποσό:";
            this.amountNumericEditBox.Location = new Point(122, 140);
            this.amountNumericEditBox.Size = new Size(110, 20);
            this.amountNumericEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            paymentTypeLabel.AutoSize = true;
            paymentTypeLabel.Location = new Point(17, 169);
            paymentTypeLabel.Text = "Τρόπος Πληρωμής:";
            this.paymentTypeCmbBox.Location = new Point(122, 166);
            this.paymentTypeCmbBox.Size = new Size(230, 20);
            this.paymentTypeCmbBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.paymentTypeCmbBox.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
                new Janus.Windows.EditControls.UIComboBoxItem { Text = "", Value = (short)0 },
                new Janus.Windows.EditControls.UIComboBoxItem { Text = "Πιστωτική Κάρτα", Value = (short)1 },
                new Janus.Windows.EditControls.UIComboBoxItem { Text = "Μετρητά", Value = (short)2 },
                new Janus.Windows.EditControls.UIComboBoxItem { Text = "Κατάθεση σε Τράπεζα", Value = (short)3 }});
            descriptionLabel.AutoSize = true;
            descriptionLabel.Location = new Point(17, 195);
            descriptionLabel.Text = "Περιγραφή:";
            this.descriptionTextBox.Location = new Point(122, 192);
            this.descriptionTextBox.Size = new Size(230, 20);
            this.receiverGroupBox.Controls.AddRange(new Control[] { lastNameLabel, this.lastNameTextBox, addressLabel, this.addressTextBox, postalCodeLabel, this.postalCodeTextBox, cityLabel, this.cityTextBox, countryLabel, this.countryTextBox, taxNumberLabel, this.taxNumberTextBox, taxOfficeLabel, this.taxOfficeTextBox });
            this.receiverGroupBox.Location = new Point(370, 30);
            this.receiverGroupBox.Size = new Size(282, 196);
            this.receiverGroupBox.Text = "Στοιχεία Λήπτη (Τιμολόγιο)";
            lastNameLabel.AutoSize = true;
            lastNameLabel.Location = new Point(6, 21);
            lastNameLabel.Text = "Επωνυμία: *";
            this.lastNameTextBox.Location = new Point(80, 18);
            this.lastNameTextBox.Size = new Size(190, 20);
            addressLabel.AutoSize = true;
            addressLabel.Location = new Point(6, 47);
            addressLabel.Text = "Διεύθυνση:";
            this.addressTextBox.Location = new Point(80, 44);
            this.addressTextBox.Size = new Size(190, 20);
            postalCodeLabel.AutoSize = true;
            postalCodeLabel.Location = new Point(6, 73);
            postalCodeLabel.Text = "Τ.Κ.:";
            this.postalCodeTextBox.Location = new Point(80, 70);
            this.postalCodeTextBox.Size = new Size(190, 20);
            cityLabel.AutoSize = true;
            cityLabel.Location = new Point(6, 99);
            cityLabel.Text = "Πόλη:";
            this.cityTextBox.Location = new Point(80, 96);
            this.cityTextBox.Size = new Size(190, 20);
            countryLabel.AutoSize = true;
            countryLabel.Location = new Point(6, 125);
            countryLabel.Text = "Χώρα:";
            this.countryTextBox.Location = new Point(80, 122);
            this.countryTextBox.Size = new Size(190, 20);
            taxNumberLabel.AutoSize = true;
            taxNumberLabel.Location = new Point(6, 151);
            taxNumberLabel.Text = "Α.Φ.Μ.:";
            this.taxNumberTextBox.Location = new Point(80, 148);
            this.taxNumberTextBox.Size = new Size(190, 20);
            taxOfficeLabel.AutoSize = true;
            taxOfficeLabel.Location = new Point(6, 177);
            taxOfficeLabel.Text = "Δ.Ο.Υ.:";
            this.taxOfficeTextBox.Location = new Point(80, 174);
            this.taxOfficeTextBox.Size = new Size(190, 20);
            notesLabel.AutoSize = true;
            notesLabel.Location = new Point(17, 235);
            notesLabel.Text = "Σημειώσεις:";
            this.notesTextBox.Location = new Point(122, 232);
            this.notesTextBox.Size = new Size(520, 60);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.ScrollBars = ScrollBars.Vertical;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 304);
            this.Controls.AddRange(new Control[] { receiptTypeLabel, this.receiptTypeCmbBox, serialNumberLabel, this.serialNumberTextBox, reservationLabel, this.reservationCmbBox, paymentDateLabel, this.paymentDateCalendarCombo, amountLabel, this.amountNumericEditBox, paymentTypeLabel, this.paymentTypeCmbBox, descriptionLabel, this.descriptionTextBox, this.receiverGroupBox, notesLabel, this.notesTextBox });
            this.Controls.Add(this.topRebar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Απόδειξη";
            this.FormClosing += new FormClosingEventHandler(this.ReceiptForm_FormClosing);
            this.Load += new System.EventHandler(this.ReceiptForm_Load);
            this.KeyDown += new KeyEventHandler(this.ReceiptForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservationCmbBox)).EndInit();
            this.topRebar.ResumeLayout(false);
            this.receiverGroupBox.ResumeLayout(false);
            this.receiverGroupBox.PerformLayout();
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
        private Janus.Windows.EditControls.UIComboBox receiptTypeCmbBox;
        private TextBox serialNumberTextBox;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo reservationCmbBox;
        private Janus.Windows.CalendarCombo.CalendarCombo paymentDateCalendarCombo;
        private Janus.Windows.GridEX.EditControls.NumericEditBox amountNumericEditBox;
        private Janus.Windows.EditControls.UIComboBox paymentTypeCmbBox;
        private TextBox descriptionTextBox;
        private GroupBox receiverGroupBox;
        private TextBox lastNameTextBox;
        private TextBox addressTextBox;
        private TextBox postalCodeTextBox;
        private TextBox cityTextBox;
        private TextBox countryTextBox;
        private TextBox taxNumberTextBox;
        private TextBox taxOfficeTextBox;
        private TextBox notesTextBox;
    }
}

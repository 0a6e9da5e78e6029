namespace HotelDesk
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox lookGrpBox;
        private GroupBox planGrpBox;
        private GroupBox dataGrpBox;
        private GroupBox reportsGrpBox;
        private GroupBox emailGrpBox;
        private ComboBox lookAndFeelCmbBox;
        private ComboBox itemTextCmbBox;
        private Button itemColorBtn;
        private Button checkInColorBtn;
        private Button checkOutColorBtn;
        private CheckBox roomNameInPlanChkBox;
        private CheckBox reducedDataChkBox;
        private NumericUpDown reducedDataYearNumUpDown;
        private CheckBox roomNameInReportsChkBox;
        private CheckBox hotelDataOnReportsChkBox;
        private CheckBox logoOnReportsChkBox;
        private CheckBox bccChkBox;
        private CheckBox resetGridsChkBox;
        private Button okBtn;
        private Button cancelBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static GroupBox NewGroup(string text, int top, int height)
        {
            return new GroupBox { Text = text, Location = new Point(12, top), Size = new Size(436, height) };
        }

        private static void AddLabel(Control parent, string text, int top)
        {
            parent.Controls.Add(new Label { Text = text, AutoSize = true, Location = new Point(12, top + 4) });
        }

        private static CheckBox NewCheckBox(Control parent, string text, int top)
        {
            CheckBox checkBox = new CheckBox { Text = text, AutoSize = true, Location = new Point(14, top) };
            parent.Controls.Add(checkBox);
            return checkBox;
        }

        private Button NewColorButton(Control parent, string text, int top)
        {
            AddLabel(parent, text, top);
            Button button = new Button { Location = new Point(300, top), Size = new Size(80, 24), FlatStyle = FlatStyle.Flat };
            button.Click += new System.EventHandler(this.colorBtn_Click);
            parent.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lookGrpBox = NewGroup("Εμφάνιση", 12, 56);
            AddLabel(this.lookGrpBox, "Χρωματικό θέμα:", 20);
            this.lookAndFeelCmbBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, MaxDropDownItems = 9, Location = new Point(250, 20), Size = new Size(170, 21) };
            this.lookGrpBox.Controls.Add(this.lookAndFeelCmbBox);

            this.planGrpBox = NewGroup("Πλάνο κρατήσεων", 74, 172);
            AddLabel(this.planGrpBox, "Κείμενο κρατήσεων:", 20);
            this.itemTextCmbBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(250, 20), Size = new Size(170, 21) };
            this.planGrpBox.Controls.Add(this.itemTextCmbBox);
            this.itemColorBtn = NewColorButton(this.planGrpBox, "Χρώμα κρατήσεων:", 50);
            this.checkInColorBtn = NewColorButton(this.planGrpBox, "Χρώμα κρατήσεων με άφιξη (check-in):", 80);
            this.checkOutColorBtn = NewColorButton(this.planGrpBox, "Χρώμα κρατήσεων με αναχώρηση (check-out):", 110);
            this.roomNameInPlanChkBox = NewCheckBox(this.planGrpBox, "Εμφάνιση ονομάτων δωματίων στο πλάνο", 142);

            this.dataGrpBox = NewGroup("Δεδομένα", 252, 56);
            this.reducedDataChkBox = NewCheckBox(this.dataGrpBox, "Φόρτωση μόνο των δεδομένων από το έτος:", 22);
            this.reducedDataChkBox.CheckedChanged += new System.EventHandler(this.reducedDataChkBox_CheckedChanged);
            this.reducedDataYearNumUpDown = new NumericUpDown { Minimum = 1990, Maximum = 2100, Value = 2020, Location = new Point(340, 20), Size = new Size(80, 20) };
            this.dataGrpBox.Controls.Add(this.reducedDataYearNumUpDown);

            this.reportsGrpBox = NewGroup("Αναφορές", 314, 96);
            this.roomNameInReportsChkBox = NewCheckBox(this.reportsGrpBox, "Εμφάνιση ονομάτων δωματίων στις αναφορές", 20);
            this.hotelDataOnReportsChkBox = NewCheckBox(this.reportsGrpBox, "Εκτύπωση στοιχείων ξενοδοχείου στις αναφορές", 44);
            this.logoOnReportsChkBox = NewCheckBox(this.reportsGrpBox, "Εκτύπωση λογοτύπου αντί για τα στοιχεία ξενοδοχείου", 68);

            this.emailGrpBox = NewGroup("E-mail", 416, 50);
            this.bccChkBox = NewCheckBox(this.emailGrpBox, "Αποστολή με κρυφή κοινοποίηση (BCC)", 20);

            this.resetGridsChkBox = new CheckBox { Text = "Επαναφορά της αρχικής διάταξης όλων των πινάκων", AutoSize = true, Location = new Point(26, 476) };
            this.okBtn = new Button { Text = "OK", Location = new Point(292, 508), Size = new Size(75, 25) };
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.cancelBtn = new Button { Text = "Άκυρο", DialogResult = DialogResult.Cancel, Location = new Point(373, 508), Size = new Size(75, 25) };

            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new Size(460, 546);
            this.Controls.AddRange(new Control[] { this.lookGrpBox, this.planGrpBox, this.dataGrpBox, this.reportsGrpBox, this.emailGrpBox, this.resetGridsChkBox, this.okBtn, this.cancelBtn });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ρυθμίσεις";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

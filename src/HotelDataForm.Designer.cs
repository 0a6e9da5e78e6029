namespace HotelDesk
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    partial class HotelDataForm
    {
        private System.ComponentModel.IContainer components = null;
        private List<TextBox> fieldTxtBoxes = new List<TextBox>();
        private GroupBox logoGrpBox;
        private PictureBox logoPicBox;
        private Button chooseLogoBtn;
        private Button removeLogoBtn;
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

        /// <summary>
        /// A caption and a text box for one column of the Settings row (the column name is the Tag).
        /// </summary>
        private void AddField(string column, string caption)
        {
            int top = 14 + 27 * fieldTxtBoxes.Count;
            TextBox textBox = new TextBox { Tag = column, Location = new Point(120, top), Size = new Size(250, 20) };
            this.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Location = new Point(12, top + 3) });
            this.Controls.Add(textBox);
            fieldTxtBoxes.Add(textBox);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            AddField("HotelName", "Επωνυμία");
            AddField("Profession", "Δραστηριότητα");
            AddField("Address", "Διεύθυνση");
            AddField("City", "Πόλη");
            AddField("PostalCode", "Ταχ. κώδικας");
            AddField("Country", "Χώρα");
            AddField("Phone1", "Τηλέφωνο 1");
            AddField("Phone2", "Τηλέφωνο 2");
            AddField("Fax", "Φαξ");
            AddField("Email", "E-mail");
            AddField("WebSite", "Ιστοσελίδα");
            AddField("TaxNumber", "ΑΦΜ");
            AddField("TaxOffice", "ΔΟΥ");
            this.logoGrpBox = new GroupBox { Text = "Λογότυπο", Location = new Point(386, 8), Size = new Size(222, 240) };
            this.logoPicBox = new PictureBox { Location = new Point(10, 20), Size = new Size(202, 170), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            this.chooseLogoBtn = new Button { Text = "Επιλογή...", Location = new Point(10, 202), Size = new Size(98, 25) };
            this.chooseLogoBtn.Click += new System.EventHandler(this.chooseLogoBtn_Click);
            this.removeLogoBtn = new Button { Text = "Αφαίρεση", Location = new Point(114, 202), Size = new Size(98, 25) };
            this.removeLogoBtn.Click += new System.EventHandler(this.removeLogoBtn_Click);
            this.logoGrpBox.Controls.AddRange(new Control[] { this.logoPicBox, this.chooseLogoBtn, this.removeLogoBtn });
            this.okBtn = new Button { Text = "OK", Location = new Point(452, 358), Size = new Size(75, 25) };
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.cancelBtn = new Button { Text = "Άκυρο", DialogResult = DialogResult.Cancel, Location = new Point(533, 358), Size = new Size(75, 25) };
            this.Controls.AddRange(new Control[] { this.logoGrpBox, this.okBtn, this.cancelBtn });
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new Size(620, 396);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Στοιχεία ξενοδοχείου";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

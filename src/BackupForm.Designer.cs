namespace HotelDesk
{
    partial class BackupForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label backupLbl;
        private System.Windows.Forms.Button backupBtn;
        private System.Windows.Forms.Label restoreLbl;
        private System.Windows.Forms.Button restoreBtn;
        private System.Windows.Forms.Button closeBtn;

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
            this.backupLbl = new System.Windows.Forms.Label();
            this.backupBtn = new System.Windows.Forms.Button();
            this.restoreLbl = new System.Windows.Forms.Label();
            this.restoreBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.backupLbl.Location = new System.Drawing.Point(12, 14);
            this.backupLbl.Size = new System.Drawing.Size(250, 32);
            this.backupLbl.Text = "Αντιγραφή της βάσης δεδομένων σε αρχείο αντιγράφου ασφαλείας.";
            this.backupBtn.Location = new System.Drawing.Point(272, 14);
            this.backupBtn.Size = new System.Drawing.Size(120, 25);
            this.backupBtn.Text = "Αντίγραφο...";
            this.backupBtn.Click += new System.EventHandler(this.backupBtn_Click);
            this.restoreLbl.Location = new System.Drawing.Point(12, 56);
            this.restoreLbl.Size = new System.Drawing.Size(250, 32);
            this.restoreLbl.Text = "Αντικατάσταση της βάσης δεδομένων από αντίγραφο ασφαλείας.";
            this.restoreBtn.Location = new System.Drawing.Point(272, 56);
            this.restoreBtn.Size = new System.Drawing.Size(120, 25);
            this.restoreBtn.Text = "Επαναφορά...";
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(317, 100);
            this.closeBtn.Size = new System.Drawing.Size(75, 25);
            this.closeBtn.Text = "Κλείσιμο";
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(404, 138);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.backupLbl, this.backupBtn, this.restoreLbl, this.restoreBtn, this.closeBtn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Αντίγραφα ασφαλείας";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace HotelDesk
{
    partial class ChangeDatabaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label infoLbl;
        private System.Windows.Forms.TextBox folderTxtBox;
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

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
            this.infoLbl = new System.Windows.Forms.Label();
            this.folderTxtBox = new System.Windows.Forms.TextBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.infoLbl.Location = new System.Drawing.Point(12, 12);
            this.infoLbl.Size = new System.Drawing.Size(456, 36);
            this.folderTxtBox.Location = new System.Drawing.Point(12, 54);
            this.folderTxtBox.Size = new System.Drawing.Size(352, 20);
            this.browseBtn.Location = new System.Drawing.Point(373, 52);
            this.browseBtn.Size = new System.Drawing.Size(95, 24);
            this.browseBtn.Text = "Αναζήτηση...";
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            this.okBtn.Location = new System.Drawing.Point(312, 92);
            this.okBtn.Size = new System.Drawing.Size(75, 25);
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(393, 92);
            this.cancelBtn.Size = new System.Drawing.Size(75, 25);
            this.cancelBtn.Text = "Άκυρο";
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(480, 130);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.infoLbl, this.folderTxtBox, this.browseBtn, this.okBtn, this.cancelBtn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Αλλαγή βάσης δεδομένων";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

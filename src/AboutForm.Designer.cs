namespace HotelDesk
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label titleLbl;
        private System.Windows.Forms.Label versionLbl;
        private System.Windows.Forms.Label descriptionLbl;
        private System.Windows.Forms.Label copyrightLbl;
        private System.Windows.Forms.Label companyLbl;
        private System.Windows.Forms.Label licenseLbl;
        private System.Windows.Forms.Button okBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label NewLabel(int top, int height)
        {
            return new System.Windows.Forms.Label { Location = new System.Drawing.Point(16, top), Size = new System.Drawing.Size(368, height) };
        }

        private void InitializeComponent()
        {
            this.titleLbl = NewLabel(16, 28);
            this.versionLbl = NewLabel(48, 20);
            this.descriptionLbl = NewLabel(74, 48);
            this.copyrightLbl = NewLabel(128, 20);
            this.companyLbl = NewLabel(152, 20);
            this.licenseLbl = NewLabel(184, 36);
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.licenseLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(309, 228);
            this.okBtn.Size = new System.Drawing.Size(75, 25);
            this.okBtn.Text = "OK";
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(400, 266);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.titleLbl, this.versionLbl, this.descriptionLbl, this.copyrightLbl, this.companyLbl, this.licenseLbl, this.okBtn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

namespace HotelDesk.Forms
{
    partial class GoToDateForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label dateLbl;
        private System.Windows.Forms.DateTimePicker dateDtPick;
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
            this.dateLbl = new System.Windows.Forms.Label();
            this.dateDtPick = new System.Windows.Forms.DateTimePicker();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.dateLbl.AutoSize = true;
            this.dateLbl.Location = new System.Drawing.Point(12, 18);
            this.dateLbl.Text = "Ημερομηνία:";
            // Typed or stepped with the arrows (Mono draws the drop-down calendar badly).
            this.dateDtPick.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateDtPick.CustomFormat = "dd/MM/yyyy";
            this.dateDtPick.ShowUpDown = true;
            this.dateDtPick.Location = new System.Drawing.Point(100, 14);
            this.dateDtPick.Size = new System.Drawing.Size(130, 20);
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(74, 52);
            this.okBtn.Size = new System.Drawing.Size(75, 25);
            this.okBtn.Text = "OK";
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(155, 52);
            this.cancelBtn.Size = new System.Drawing.Size(75, 25);
            this.cancelBtn.Text = "Άκυρο";
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(244, 90);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.dateLbl, this.dateDtPick, this.okBtn, this.cancelBtn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Μετάβαση σε ημερομηνία";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

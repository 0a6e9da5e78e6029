/*
 * Dialog where the user picks a customer label product, the page setup and font, whether the
 * father's name is included, and whether home or work details are printed, with each choice kept
 * in the application settings. The constructor fills the product combo from the report definitions
 * file next to the executable and preselects the saved product. Page setup and font are written to
 * settings as soon as their own dialogs return OK. The product, father's-name and home/work
 * choices are written only by the OK button. The custom-label editor button is enabled only while
 * the product "Custom" is selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HotelDesk.Properties;

namespace HotelDesk.Reporting
{
    /// <summary>
    /// Presents all the available modification options on a specific report.
    /// </summary>
    public class CustomersLabelsSettingsForm : Form
    {

        #region Component Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button pageSetupBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.RadioButton workDataRad;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton homeDataRad;
        private System.Windows.Forms.CheckBox includeFatherNameChkBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Designer-created report object, used only in the constructor to list the report names in
        /// the definitions file.
        /// </summary>
        private C1.C1Report.C1Report report;
        private FontDialog fontDialog;
        private Button fontBtn;
        private Button editCustomLabelBtn;
        /// <summary>
        /// Bound to the in-memory "Labels" table, and both its display and its value are the Code
        /// column.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo labelsProductCmbBox;

        #endregion


        // Constructor 
        public CustomersLabelsSettingsForm()
        {
            InitializeComponent();

            // Code is shown in the combo and stored in settings, while Information holds the
            // report's Tag text.
            DataTable table = new DataTable("Labels");
            table.Columns.Add("Code", typeof(System.String));
            table.Columns.Add("Information", typeof(System.String));
            // Every report whose name contains "ContactsLabels" becomes a row, and a file with no
            // such reports leaves the combo empty.
            foreach (string rep in report.GetReportInfo(System.AppDomain.CurrentDomain.BaseDirectory + "OrganizerReports.xml"))
            {
                if (rep.Contains("ContactsLabels"))
                {
                    // A separate report object is loaded for each match only to read its Tag and
                    // is disposed right away. A null Tag becomes an empty Information string.
                    C1.C1Report.C1Report Report = new C1.C1Report.C1Report();
                    Report.Load(System.AppDomain.CurrentDomain.BaseDirectory + "OrganizerReports.xml", rep);
                    string info = Report.Tag == null ? "" : Report.Tag.ToString();
                    Report.Dispose();
                    // Replace removes every occurrence of "ContactsLabels " in the name, so a
                    // report named "ContactsLabels Custom" gets the code "Custom".
                    table.Rows.Add(new[] { rep.Replace("ContactsLabels ", ""), info });
                }
            }
            labelsProductCmbBox.DataSource = table;
            labelsProductCmbBox.SetDataBinding(table, "Labels");
            int aa = 0;
            // Selects the row whose code equals the saved name by assigning that code as the combo
            // value. If no row matches, nothing is selected.
            foreach (DataRow row in table.Rows)
            {
                if (row["Code"].ToString() == HotelDesk.Properties.Settings.Default.CustomersLabelsReportName)
                {
                    labelsProductCmbBox.Value = row["Code"].ToString();
                    break;
                }
                ++aa;
            }

            // Same rule as the value-changed handler: editing is only offered for the "Custom"
            // product. With nothing selected the value is null and editing is not offered.
            if (Convert.ToString(labelsProductCmbBox.Value) == "Custom")
            {
                editCustomLabelBtn.Enabled = true;
            }

            // Both radio buttons come from a single setting, so exactly one of them starts
            // checked.
            includeFatherNameChkBox.Checked = HotelDesk.Properties.Settings.Default.IncludeFatherNameOnCustomersLabels;
            homeDataRad.Checked = HotelDesk.Properties.Settings.Default.PrintHomeDataOnCustomersLabels;
            workDataRad.Checked = !HotelDesk.Properties.Settings.Default.PrintHomeDataOnCustomersLabels;
        }

        private void pageSetupBtn_Click(object sender, EventArgs e)
        {
            try
            {
                PageSetupDialog psd = new PageSetupDialog();
                // Measurements are shown in metric units, and orientation and margins are locked.
                psd.EnableMetric = true;
                psd.AllowOrientation = false;
                psd.AllowMargins = false;
                // An invalid printer in the saved page settings is replaced with settings for the
                // default printer. With no printer installed, the user is told so and the dialog
                // is not shown.
                if (!HotelDesk.Properties.Settings.Default.CustomersLabelsReportPageSettings.PrinterSettings.IsValid)
                {
                    if (PrinterSettings.InstalledPrinters.Count > 0)
                    {
                        HotelDesk.Properties.Settings.Default.CustomersLabelsReportPageSettings = new PageSettings(new PrinterSettings());
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.NoInstalledPrintersMessage, Globals.Application.AssemblyTitle);
                        return;
                    }
                }
                psd.PageSettings = HotelDesk.Properties.Settings.Default.CustomersLabelsReportPageSettings;
                psd.PrinterSettings = HotelDesk.Properties.Settings.Default.CustomersLabelsReportPageSettings.PrinterSettings;
                // The saved page settings change only when the user confirms with OK.
                if (psd.ShowDialog() == DialogResult.OK)
                {
                    HotelDesk.Properties.Settings.Default.CustomersLabelsReportPageSettings = psd.PageSettings;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                HotelDesk.ExceptionHandler.RecordException(ex);
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The selected row's Code is stored as the report name. The form itself closes
                // through the button's OK dialog result, not here.
                var labelRow = (labelsProductCmbBox.SelectedItem as DataRowView).Row;
                HotelDesk.Properties.Settings.Default.CustomersLabelsReportName = labelRow["Code"].ToString();
                HotelDesk.Properties.Settings.Default.IncludeFatherNameOnCustomersLabels = includeFatherNameChkBox.Checked;
                // Work details are implied by homeDataRad being unchecked, so only one flag is
                // stored.
                HotelDesk.Properties.Settings.Default.PrintHomeDataOnCustomersLabels = homeDataRad.Checked;

            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                HotelDesk.ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void fontBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The font dialog opens on the saved font, and the setting changes only when the
                // user confirms.
                fontDialog.Font = HotelDesk.Properties.Settings.Default.CustomersLabelsFont;
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    HotelDesk.Properties.Settings.Default.CustomersLabelsFont = fontDialog.Font;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                HotelDesk.ExceptionHandler.RecordException(ex);
            }
        }

        private void labelsProductΑΑCmbBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, the edit button keeps its current state.
                if (labelsProductCmbBox.SelectedItem != null)
                {
                    var labelRow = (labelsProductCmbBox.SelectedItem as DataRowView).Row;
                    // Only the exact code "Custom" enables editing, and the comparison is
                    // case-sensitive.
                    editCustomLabelBtn.Enabled = (labelRow["Code"].ToString() == "Custom");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                HotelDesk.ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void editCustomLabelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The label editor is shown modally and disposed once it closes, since a form
                // shown with ShowDialog is not disposed on closing.
                LabelSettingsForm form = new LabelSettingsForm();
                form.ShowDialog();
                form.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.GeneralExceptionMessage, Globals.Application.AssemblyTitle, MessageBoxButtons.OK);
                HotelDesk.ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomersLabelsSettingsForm));
            Janus.Windows.GridEX.GridEXLayout labelsProductCmbBox_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pageSetupBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.workDataRad = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.homeDataRad = new System.Windows.Forms.RadioButton();
            this.includeFatherNameChkBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.report = new C1.C1Report.C1Report();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.fontBtn = new System.Windows.Forms.Button();
            this.labelsProductCmbBox = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.editCustomLabelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelsProductCmbBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pageSetupBtn
            // 
            this.pageSetupBtn.Location = new System.Drawing.Point(12, 12);
            this.pageSetupBtn.Name = "pageSetupBtn";
            this.pageSetupBtn.Size = new System.Drawing.Size(106, 23);
            this.pageSetupBtn.TabIndex = 0;
            this.pageSetupBtn.Text = "Ρύθμιση Σελίδας";
            this.pageSetupBtn.UseCompatibleTextRendering = true;
            this.pageSetupBtn.UseVisualStyleBackColor = true;
            this.pageSetupBtn.Click += new System.EventHandler(this.pageSetupBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelBtn.Location = new System.Drawing.Point(405, 255);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(72, 23);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Άκυρο";
            this.cancelBtn.UseCompatibleTextRendering = true;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okBtn.Location = new System.Drawing.Point(327, 255);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(72, 23);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "Ok";
            this.okBtn.UseCompatibleTextRendering = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // workDataRad
            // 
            this.workDataRad.AutoSize = true;
            this.workDataRad.Location = new System.Drawing.Point(176, 139);
            this.workDataRad.Name = "workDataRad";
            this.workDataRad.Size = new System.Drawing.Size(73, 17);
            this.workDataRad.TabIndex = 3;
            this.workDataRad.TabStop = true;
            this.workDataRad.Text = "Εργασίας";
            this.workDataRad.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Location = new System.Drawing.Point(14, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(463, 1);
            this.label6.TabIndex = 48;
            this.label6.UseCompatibleTextRendering = true;
            // 
            // homeDataRad
            // 
            this.homeDataRad.AutoSize = true;
            this.homeDataRad.Location = new System.Drawing.Point(255, 139);
            this.homeDataRad.Name = "homeDataRad";
            this.homeDataRad.Size = new System.Drawing.Size(74, 17);
            this.homeDataRad.TabIndex = 4;
            this.homeDataRad.TabStop = true;
            this.homeDataRad.Text = "Κατοικίας";
            this.homeDataRad.UseVisualStyleBackColor = true;
            // 
            // includeFatherNameChkBox
            // 
            this.includeFatherNameChkBox.AutoSize = true;
            this.includeFatherNameChkBox.Location = new System.Drawing.Point(12, 168);
            this.includeFatherNameChkBox.Name = "includeFatherNameChkBox";
            this.includeFatherNameChkBox.Size = new System.Drawing.Size(201, 17);
            this.includeFatherNameChkBox.TabIndex = 5;
            this.includeFatherNameChkBox.Text = "Να περιλαμβάνεται το πατρώνυμο ";
            this.includeFatherNameChkBox.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Προϊόντα Ετικετών:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "Να εκτυπώνονται τα στοιχεία:";
            // 
            // report
            // 
            this.report.ReportDefinition = resources.GetString("report.ReportDefinition");
            this.report.ReportName = "c1Report1";
            // 
            // fontBtn
            // 
            this.fontBtn.Location = new System.Drawing.Point(12, 191);
            this.fontBtn.Name = "fontBtn";
            this.fontBtn.Size = new System.Drawing.Size(109, 23);
            this.fontBtn.TabIndex = 6;
            this.fontBtn.Text = "Γραμματοσειρά";
            this.fontBtn.UseVisualStyleBackColor = true;
            this.fontBtn.Click += new System.EventHandler(this.fontBtn_Click);
            // 
            // labelsProductCmbBox
            // 
            this.labelsProductCmbBox.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            labelsProductCmbBox_DesignTimeLayout.LayoutString = resources.GetString("labelsProductCmbBox_DesignTimeLayout.LayoutString");
            this.labelsProductCmbBox.DesignTimeLayout = labelsProductCmbBox_DesignTimeLayout;
            this.labelsProductCmbBox.DisplayMember = "Code";
            this.labelsProductCmbBox.Location = new System.Drawing.Point(125, 61);
            this.labelsProductCmbBox.Name = "labelsProductCmbBox";
            this.labelsProductCmbBox.SelectedIndex = -1;
            this.labelsProductCmbBox.SelectedItem = null;
            this.labelsProductCmbBox.SelectInDataSource = true;
            this.labelsProductCmbBox.Size = new System.Drawing.Size(352, 20);
            this.labelsProductCmbBox.TabIndex = 1;
            this.labelsProductCmbBox.ValueMember = "Code";
            this.labelsProductCmbBox.ValueChanged += new System.EventHandler(this.labelsProductΑΑCmbBox_ValueChanged);
            // 
            // editCustomLabelBtn
            // 
            this.editCustomLabelBtn.Enabled = false;
            this.editCustomLabelBtn.Location = new System.Drawing.Point(339, 88);
            this.editCustomLabelBtn.Name = "editCustomLabelBtn";
            this.editCustomLabelBtn.Size = new System.Drawing.Size(138, 23);
            this.editCustomLabelBtn.TabIndex = 2;
            this.editCustomLabelBtn.Text = "Επεξεργασία Custom";
            this.editCustomLabelBtn.UseVisualStyleBackColor = true;
            this.editCustomLabelBtn.Click += new System.EventHandler(this.editCustomLabelBtn_Click);
            // 
            // CustomersLabelsSettingsForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(489, 290);
            this.Controls.Add(this.editCustomLabelBtn);
            this.Controls.Add(this.labelsProductCmbBox);
            this.Controls.Add(this.fontBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.includeFatherNameChkBox);
            this.Controls.Add(this.homeDataRad);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.workDataRad);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.pageSetupBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomersLabelsSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ρύθμιση Σελίδας";
            ((System.ComponentModel.ISupportInitialize)(this.report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelsProductCmbBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

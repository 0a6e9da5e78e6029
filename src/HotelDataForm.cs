/*
 * Loads the Settings row into one text box per column and a logo preview, lets the user change
 * them, and on OK writes them back to the DataSet and the database. Between the constructor, the
 * logo buttons and the OK handler, the logo is held as raw bytes in a field. It reaches the row
 * only on OK, so Cancel leaves the row as it was.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HotelDesk.Properties;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk
{
    /// <summary>
    /// Edits the hotel's details and logo (the one row of the Settings table) that the reports print.
    /// </summary>
    public partial class HotelDataForm : Form
    {
        /// <summary>
        /// The chosen image file's bytes, or null for no logo; ShowLogo draws them and okBtn_Click
        /// stores them.
        /// </summary>
        private byte[] logo;

        public HotelDataForm()
        {
            InitializeComponent();
            try
            {
                // With no Settings row the boxes stay empty and logo stays null.
                if (Data.DataSet.Settings.Count > 0)
                {
                    HotelDeskDataSet.SettingsRow row = Data.DataSet.Settings[0];
                    foreach (TextBox textBox in fieldTxtBoxes)
                    {
                        // Each box's Tag is its Settings column name, so a null column shows as an
                        // empty box.
                        textBox.Text = row.IsNull((string)textBox.Tag) ? "" : row[(string)textBox.Tag].ToString();
                    }
                    logo = row.IsLogoNull() ? null : (byte[])row["Logo"];
                }
                // Runs even when there is no row, so the preview is cleared and the remove button
                // disabled.
                ShowLogo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void ShowLogo()
        {
            Image old = logoPicBox.Image;
            // The MemoryStream is left open because an Image made from a stream needs that stream
            // for as long as the image lives.
            logoPicBox.Image = logo == null ? null : Image.FromStream(new MemoryStream(logo));
            // The old image is disposed only after the box has stopped showing it.
            old?.Dispose();
            removeLogoBtn.Enabled = logo != null;
        }

        private void chooseLogoBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "Επιλογή λογοτύπου", Filter = "Εικόνες (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|Όλα τα αρχεία (*.*)|*.*" })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The file is read whole, so the stored logo is the file's exact bytes,
                        // not a re-encoded image.
                        byte[] bytes = File.ReadAllBytes(dialog.FileName);
                        // Checks that the file is an image before it is kept.
                        Image.FromStream(new MemoryStream(bytes)).Dispose();
                        logo = bytes;
                        ShowLogo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage + ex.Message, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private void removeLogoBtn_Click(object sender, EventArgs e)
        {
            logo = null;
            ShowLogo();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var table = Data.DataSet.Settings;
                HotelDeskDataSet.SettingsRow row = table.Count > 0 ? table[0] : null;
                if (row == null)
                {
                    // The first save creates the row; it carries a temporary negative key until
                    // the database gives it a real one.
                    row = (HotelDeskDataSet.SettingsRow)table.NewRow();
                    table.Rows.Add(row);
                }
                foreach (TextBox textBox in fieldTxtBoxes)
                {
                    // Trimmed text is stored, so an empty box becomes an empty string, not null.
                    row[(string)textBox.Tag] = textBox.Text.Trim();
                }
                // No logo is stored as a database null rather than an empty array.
                row["Logo"] = logo == null ? (object)DBNull.Value : logo;
                Data.SaveAllData();
                // Setting DialogResult closes the dialog, and this is reached only after the save
                // succeeded.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The hotel's data that failed to save stay in the boxes; the row goes back to what is stored.
                Data.DataSet.Settings.RejectChanges();
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}

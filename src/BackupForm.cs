/*
 * Offers two copies of the database file, whose path is Data.DatabaseFilePath followed by
 * Resources.DatabaseFileName. A backup copies that file to a file the user picks, and a restore
 * copies a picked file over it after a confirmation. Both close Data.Connection before copying.
 * BackupRestored records a completed restore for the code that opened the form. Errors are shown
 * with a general message and recorded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HotelDesk.Properties;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk
{
    /// <summary>
    /// Copies the database file to a backup file, or puts a backup back in its place.
    /// </summary>
    public partial class BackupForm : Form
    {
        public BackupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True after a backup was restored, so the caller reloads the data.
        /// </summary>
        public bool BackupRestored { get; private set; }

        private static string DatabaseFile
        {
            // The two parts are joined as plain strings, so DatabaseFilePath has to end with a
            // path separator.
            get { return Data.DatabaseFilePath + Resources.DatabaseFileName; }
        }

        private static string FileFilter
        {
            get
            {
                // The backup filter uses the database file's own extension. For a name ending in
                // .db the first filter becomes "(*.db)|*.db", followed by an all-files entry.
                string extension = Path.GetExtension(Resources.DatabaseFileName);
                return "Αντίγραφα ασφαλείας (*" + extension + ")|*" + extension + "|Όλα τα αρχεία (*.*)|*.*";
            }
        }

        private void backupBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Title = "Δημιουργία αντιγράφου ασφαλείας", Filter = FileFilter, OverwritePrompt = true })
                {
                    // The default name inserts today's date as yyyy-MM-dd between the database
                    // name and its extension. Backups made on different days therefore get
                    // different names, while a second backup on the same day hits OverwritePrompt.
                    dialog.FileName = Path.GetFileNameWithoutExtension(Resources.DatabaseFileName) + " " + DateTime.Today.ToString("yyyy-MM-dd") + Path.GetExtension(Resources.DatabaseFileName);
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // The database file is copied while its connection is closed, so the copy is
                    // not taken from a file held open.
                    Data.Connection.Close();
                    // Overwriting is allowed here because the save dialog has already asked the
                    // user.
                    File.Copy(DatabaseFile, dialog.FileName, true);
                    // The cursor is reset before the message box so the box does not appear under
                    // a wait cursor.
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Το αντίγραφο ασφαλείας αποθηκεύτηκε στο αρχείο:\r\n" + dialog.FileName, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void restoreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "Επαναφορά αντιγράφου ασφαλείας", Filter = FileFilter })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The confirmation comes after the file is chosen so that it can name the
                    // file. Any answer other than Yes cancels the restore.
                    if (MessageBox.Show("Τα τρέχοντα δεδομένα θα αντικατασταθούν από το αντίγραφο ασφαλείας:\r\n" + dialog.FileName + "\r\nΝα συνεχίσω;", Application.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // The connection must be closed, so that the file is not in use while it is replaced.
                    Data.Connection.Close();
                    // The current database is overwritten in place. If the copy throws,
                    // BackupRestored stays false.
                    File.Copy(dialog.FileName, DatabaseFile, true);
                    BackupRestored = true;
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Η επαναφορά του αντιγράφου ασφαλείας ολοκληρώθηκε.", Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
            finally
            {
                // This also runs on the early returns and after errors, so the wait cursor never
                // stays.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using HotelDesk.Properties;
using Application = HotelDesk.Globals.Application;

namespace HotelDesk
{
    /// <summary>
    /// Picks the folder that holds the database file and points the program's data at it.
    /// </summary>
    public partial class ChangeDatabaseForm : Form
    {
        private string oldFolder = "";

        /// <param name="mandatory">True when the program cannot go on without a database; the text
        /// then says so (the caller closes the program on Cancel).</param>
        public ChangeDatabaseForm(bool mandatory)
        {
            InitializeComponent();
            if (mandatory)
            {
                infoLbl.Text = "Η βάση δεδομένων δεν βρέθηκε. Επιλέξτε τον φάκελο που περιέχει το αρχείο " + Resources.DatabaseFileName + ", αλλιώς το πρόγραμμα θα κλείσει.";
            }
            else
            {
                infoLbl.Text = "Επιλέξτε τον φάκελο που περιέχει το αρχείο της βάσης δεδομένων (" + Resources.DatabaseFileName + ").";
            }
            try
            {
                oldFolder = Data.DatabaseFilePath;
            }
            catch (Exception ex)
            {
                ExceptionHandler.RecordException(ex);
            }
            folderTxtBox.Text = oldFolder;
        }

        /// <summary>
        /// True when a different folder than before was chosen, so the data must be reloaded.
        /// </summary>
        public bool DatabaseFileNameChanged { get; private set; }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = infoLbl.Text })
            {
                if (Directory.Exists(folderTxtBox.Text))
                {
                    dialog.SelectedPath = folderTxtBox.Text;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    folderTxtBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = folderTxtBox.Text.Trim();
                // The stored folder must end with a separator: the file name is appended to it.
                if (folder.Length > 0 && !folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    folder += Path.DirectorySeparatorChar;
                }
                if (folder.Length == 0 || !File.Exists(folder + Resources.DatabaseFileName))
                {
                    MessageBox.Show(string.Format(Resources.DatabaseNotFoundMessage, folder), Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DatabaseFileNameChanged = !SameFile(oldFolder, folder);
                // Setting the path writes it to DatabaseFilePath.txt and rebuilds the connection.
                Data.DatabaseFilePath = folder;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.GeneralExceptionMessage, Application.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionHandler.RecordException(ex);
            }
        }

        private static bool SameFile(string oldFolder, string newFolder)
        {
            try
            {
                return Path.GetFullPath(oldFolder + Resources.DatabaseFileName) == Path.GetFullPath(newFolder + Resources.DatabaseFileName);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

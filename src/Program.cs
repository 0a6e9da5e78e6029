using System;
using System.IO;
using System.Windows.Forms;

namespace HotelDesk
{
    static class Program
    {
        /// <summary>
        /// The program's start. On the first run it records the program's own folder as the
        /// database folder, as the installer did, before anything touches Data.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            if (!File.Exists(Globals.Application.DataPath + "DatabaseFilePath.txt"))
            {
                Directory.CreateDirectory(Globals.Application.DataPath);
                File.WriteAllText(Globals.Application.DataPath + "DatabaseFilePath.txt", AppDomain.CurrentDomain.BaseDirectory);
            }
            System.Windows.Forms.Application.Run(new MainForm());
        }
    }
}

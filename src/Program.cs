using System;
using System.IO;
using System.Windows.Forms;

namespace SMSsender
{
    static class Program
    {
        /// <summary>
        /// Loads the database beside the exe into Super, then runs Login, which tells the user
        /// when the users could not be loaded.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Super.Load(Path.Combine(Application.StartupPath, "Phones.mdb"));
            }
            catch
            {
            }
            Application.Run(new Login());
        }
    }
}

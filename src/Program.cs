using System;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. MainForm is the first form opened, because
        /// the UFS910 raw reader uses Application.OpenForms[0] as the owner of its message box.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Configuration config = Configuration.Load();
            Application.Run(new MainForm(config));
            config.Save();
        }
    }
}

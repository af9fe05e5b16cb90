using System;
using System.Windows.Forms;

namespace AtlasHardDriveLED
{
    static class Program
    {
        /// <summary>
        /// Opens the Settings window, or the S.M.A.R.T. window when the first argument is "smart".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form form = args.Length > 0 && args[0] == "smart" ? (Form)new Smart() : new Setting();
            form.ShowDialog();
        }
    }
}

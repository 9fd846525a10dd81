using System;
using System.Windows.Forms;

namespace 多级参数放大
{
    static class Program
    {
        /// <summary>
        /// The program's start: Tb1's field initializers combine its data file paths with
        /// directoryPath_PDTB1, so the folder is set before the window is created.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Tb1.directoryPath_PDTB1 = AppDomain.CurrentDomain.BaseDirectory;
            Application.Run(new Tb1());
        }
    }
}

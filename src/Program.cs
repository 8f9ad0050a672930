using System;
using System.Windows.Forms;

namespace SumAndProTest
{
    static class Program
    {
        /// <summary>
        /// The program starts at registration; RegForm opens the test itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RegForm());
        }
    }
}

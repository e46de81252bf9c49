using System;
using System.Windows.Forms;

namespace trmanage
{
    static class Program
    {
        /// <summary>
        /// The arguments go to FormMain, where "-setsn" makes the serial number editable.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(args));
        }
    }
}

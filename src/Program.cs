using System;
using System.Windows.Forms;

namespace ShaftModelingTool
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until the main form closes. The [STAThread] attribute above is required for
            // Windows Forms.
            Application.Run(new Form1());

        }
    }
}

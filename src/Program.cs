using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Entry point. The main window is Form1, which runs on a single-threaded apartment thread as
    /// Windows Forms requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}

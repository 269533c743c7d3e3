using System;
using System.Windows.Forms;

namespace QuadraVex
{
    /// <summary>
    /// Entry type that starts the message loop with the single game form.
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

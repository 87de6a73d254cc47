/*
 * Starts the Windows Forms app: it quits unless the validator reports valid, then runs the Main
 * form with the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace Shoprechnungen
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var DLLValidator = new DLLValidator();
            // Returning here ends the process before any form is created.
            if (DLLValidator.IsValid == false) return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main(args));
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using drariLin.Login;
using CYLATRO.Domain.Base.Serialization;
using melveFen.WawiKern;

namespace drariLin
{
    public static class Program
    {
        private static Startup _mainForm = null;
        private static Mutex mutex = null;
        /// <summary>
        /// The Global prefix makes the mutex name visible across all sessions on the machine.
        /// </summary>
        private static string mutexId = @"Global\MDE_06092013";
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        public static void Main(string[] commandlineArgs)
        {
            bool createdNew;
            // createdNew is not read, so a second instance still starts.
            mutex = new Mutex(true, mutexId, out createdNew);

            MutexSecurity mSec = new MutexSecurity();

            // Gives every user full rights to the mutex, so instances in other sessions can open
            // it.
            MutexAccessRule rule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
            mSec.AddAccessRule(rule);
            try
            {
                mutex.SetAccessControl(mSec);
            }
            catch (PlatformNotSupportedException)
            {
                // Mono has no access rules for named mutexes; the mutex keeps its defaults there.
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += ApplicationOnThreadException;
            Application.ApplicationExit += ApplicationOnApplicationExit;

            // Registers the serialization handlers before any login or controller code runs.
            SerializationHandlerReflection.Register();
            SerializationHandlerVirtualPropertiesObject.Register();
            // Loads the framework's modules (licence service among them): the login and the
            // controllers check licences through them. There is no main window before the login.
            WawiKernStartup.Run(0, false);

            MdeLoginController oController = new MdeLoginController();
            // More than one argument selects the parameterized login instead of the dialog.
            if (commandlineArgs.Count() > 1)
            {
                if (oController.OpenParameterized(new List<string>(commandlineArgs)) == DialogResult.OK)
                {
                    _mainForm = new Startup(oController);
                    Application.Run(_mainForm);
                }
            }
            else if (oController.OpenLogin() == DialogResult.OK)
            {
                _mainForm = new Startup(oController);
                Application.Run(_mainForm);
            }
            else
            {
                Application.Exit();
            }

            // Without a login the program ends here; the reason (no database, no licence, wrong
            // parameters) goes to the console.
            if (_mainForm == null)
            {
                Console.Error.WriteLine(((IDataErrorInfo)oController.LoginViewModel).Error);
            }
        }

        /// <summary>
        /// Hides the tray icon on exit so it does not stay visible after the process is gone.
        /// </summary>
        private static void ApplicationOnApplicationExit(object sender, EventArgs eventArgs)
        {
            if (_mainForm != null && _mainForm.notifyIcon != null)
            {
                _mainForm.notifyIcon.Visible = false;
            }
        }

        /// <summary>
        /// Hides the tray icon, shows the exception and exits the application.
        /// </summary>
        private static void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            if (_mainForm != null && _mainForm.notifyIcon != null)
            {
                _mainForm.notifyIcon.Visible = false;
            }
            MessageBox.Show(threadExceptionEventArgs.Exception.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }
    }
}

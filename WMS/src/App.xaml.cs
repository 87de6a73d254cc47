using System.Windows;
using System.Windows.Threading;
using lormeDor;

namespace WMS
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Loads the core's modules (the licence service among them) before the login checks
            // the licence, as 024's start does.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var _mainWindow = new MainWindow();
            // Assigned explicitly because App.xaml declares no StartupUri.
            Application.Current.MainWindow = _mainWindow;
            Application.Current.MainWindow.Show();
        }

        public App()
        {
            DispatcherUnhandledException += Application_DispatcherUnhandledException;
        }

        /// <summary>
        /// Handles exceptions thrown on the UI dispatcher thread only. Because e.Handled is never
        /// set, the exception still ends the application after the dialog returns.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            cylatroErrorHandler.Show("Unbekannter Fehler", e.Exception.Message, e.Exception);
        }
    }
}

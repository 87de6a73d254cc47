using System;
using System.Linq;
using System.Windows;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Login;

namespace WMS
{
    /// <summary>
    /// The main window of the WMS. It logs in before it builds its content: with the start
    /// arguments (see <see cref="WMSLoginController.OpenParameterized"/>) when there are any,
    /// else with the login window; the ten values of the start from the Wawi (036's ELNENIX) go to
    /// <see cref="WMSLoginController.OpenFromWawi"/>. A cancelled login ends the program, and the MainView then
    /// stays empty (<see cref="bCloses"/>). The MainView is put in by <see cref="ShowMainView"/>
    /// (MainWindow.MainView.cs, in the build once the MainView and its views compile).
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// True once the login was cancelled and the program is closing.
        /// </summary>
        public static bool bCloses;

        public MainWindow()
        {
            var arguments = Environment.GetCommandLineArgs().ToList();
            var loginController = new WMSLoginController();
            var result = arguments.Count == 11
                ? loginController.OpenFromWawi(arguments)
                : arguments.Count > 1
                    ? loginController.OpenParameterized(arguments)
                    : loginController.OpenLogin();

            if (result != System.Windows.Forms.DialogResult.OK)
            {
                bCloses = true;
                Application.Current.Shutdown();
            }
            else
            {
                GlobalWMS.Instance.LoadWarenlager(loginController.LoginViewModel.CurrentSelectedWarenlager.kWarenLager);
                GlobalWMS.Instance.ArbeitsplatzInfos = new ArbeitsplatzInfos();
                GlobalWMS.Instance.DruckWorker = new DruckWorker();
                GlobalWMS.Instance.VersandWorker = new VersandWorker();
            }

            InitializeComponent();
            ShowMainView();
        }

        /// <summary>
        /// Puts the MainView (navigation and views) into the window.
        /// </summary>
        partial void ShowMainView();
    }
}

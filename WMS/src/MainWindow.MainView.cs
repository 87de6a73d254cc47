using WMS.Views;

namespace WMS
{
    public partial class MainWindow
    {
        /// <summary>
        /// The window's content is the MainView; built after the login, it stays empty itself
        /// when the login was cancelled.
        /// </summary>
        partial void ShowMainView()
        {
            Content = new MainView();
        }
    }
}

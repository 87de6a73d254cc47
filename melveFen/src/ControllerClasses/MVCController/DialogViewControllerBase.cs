using System.Windows.Forms;

namespace melveFen.ControllerClasses.MVCController
{
    /// <summary>
    /// Grundlage der Controller, die eine View als modalen Dialog über dem Hauptfenster zeigen.
    /// </summary>
    public abstract class DialogViewControllerBase
    {
        /// <summary>
        /// Zeigt <paramref name="view"/> modal über dem Hauptfenster; mit <paramref name="doNotActuallyShowDialog"/> wird die
        /// View nicht gezeigt und OK geliefert.
        /// </summary>
        protected DialogResult ShowDialog(Form view, bool doNotActuallyShowDialog = false)
        {
            if (doNotActuallyShowDialog)
            {
                return DialogResult.OK;
            }

            return view.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>Zeigt <paramref name="view"/> modal über dem Hauptfenster.</summary>
        protected DialogResult ShowViewAsDialog(Form view)
        {
            return ShowDialog(view);
        }
    }
}

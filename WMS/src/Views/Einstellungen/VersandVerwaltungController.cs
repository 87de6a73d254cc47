/*
 * Opens the shipping settings dialog. It creates a fresh view and view model, loads the
 * import/export settings into the model, attaches the model to the view and shows the view
 * modally. The view is disposed once the dialog closes.
 */
#region Imports

using System.Windows.Forms;
using melveFen.ControllerClasses.MVCController;
using melveFen.Properties;
using prireTec.classes.solsaTec;

#endregion

namespace WMS.Views.Einstellungen
{
    public class VersandVerwaltungController : DialogViewControllerBase
    {
        #region Public Properties

        public VersandVerwaltungView View { get; private set; }

        public VersandVerwaltungViewModel Model { get; private set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Ignores the dialog result. Call ShowDialog instead when the caller needs it.
        /// </summary>
        public static void Run()
        {
            var controller = new VersandVerwaltungController();
            controller.ShowDialog();
        }

        public DialogResult ShowDialog()
        {

            // The using block disposes the view after ShowViewAsDialog returns.
            using (VersandVerwaltungView view = CreateNewView())
            {
                VersandVerwaltungViewModel viewModel = CreateNewViewModel();
                // Settings are loaded before the model is handed to the view, so the view receives
                // an already filled model.
                viewModel.LoadImportExportSettings();
                view.ViewModel = viewModel;
                return ShowViewAsDialog(view);
            }
        }

        #endregion

        #region Methods

        private VersandVerwaltungViewModel CreateNewViewModel()
        {
            return new VersandVerwaltungViewModel();
        }

        private VersandVerwaltungView CreateNewView()
        {
            return new VersandVerwaltungView();
        }

        #endregion
    }
}

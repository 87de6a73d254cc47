// Stand-in: the language management dialog; the first commit does not hold this screen.
using System.Windows.Forms;
using melveFen.Models.MVCModels.Sprache;

namespace melveFen.ControllerClasses.Sprachen
{
    /// <summary>
    /// The language management dialog over its view model.
    /// </summary>
    public class SprachenController
    {
        private readonly SprachenContextViewModel _viewModel;

        public SprachenController(SprachenContextViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public DialogResult ShowDialog()
        {
            using var frm = new Form { Text = nameof(SprachenController) };
            return frm.ShowDialog();
        }
    }
}

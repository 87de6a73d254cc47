// Stand-in: the language management dialog; the first commit does not hold this screen.
using System.Windows.Forms;
using melveFen.Models.MVCModels.Sprache;

namespace melveFen.ControllerClasses.Sprachen
{
    /// <summary>
    /// The language management dialog over its view model: it shows the languages in use and those not yet in use.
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
            var lbVerwendet = new ListBox { Name = "lbSprachenUsed", Dock = DockStyle.Left, Width = 200, DisplayMember = "DisplayMember" };
            var lbVerfuegbar = new ListBox { Name = "lbSprachenVerfuegbar", Dock = DockStyle.Fill, DisplayMember = "cNameDeu" };
            foreach (var sprache in _viewModel.SprachenUsed)
                lbVerwendet.Items.Add(sprache);
            foreach (var sprache in _viewModel.SprachenVerfuegbar)
                lbVerfuegbar.Items.Add(sprache);
            frm.Controls.Add(lbVerfuegbar);
            frm.Controls.Add(lbVerwendet);
            return frm.ShowDialog();
        }
    }
}

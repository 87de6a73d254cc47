// Stand-in: the language management dialog; the first commit does not hold this screen.
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.Sprache;
using prireTec.classes.Models.Sprache.Interface;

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
            // "Hinzufügen" puts the chosen available language into use; OK writes what was put into use.
            var btnHinzufuegen = new Button { Name = "btnHinzufuegen", Text = "Hinzufügen", Dock = DockStyle.Bottom };
            btnHinzufuegen.Click += (sender, e) =>
            {
                if (lbVerfuegbar.SelectedItem is ISprache sprache)
                {
                    _viewModel.AddSprache(sprache);
                    lbVerfuegbar.Items.Remove(sprache);
                    lbVerwendet.Items.Add(_viewModel.SprachenUsed.Last());
                }
            };
            var btnOK = new Button { Name = "btnOK", Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            frm.Controls.Add(lbVerfuegbar);
            frm.Controls.Add(lbVerwendet);
            frm.Controls.Add(btnHinzufuegen);
            frm.Controls.Add(btnOK);
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
                _viewModel.Save();
            return result;
        }
    }
}

/*
 * Lets the user search feature values and assign them to an article. The search text and the
 * optional group go to the selector view model, whose results fill lvSuchergebnisse. The marked
 * result is kept in SelectedMerkmalResult, which Zuweisen reads when the embedded feature
 * control's assign button or a double click asks for it.
 */
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;
using privaNix;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Merkmale
{
    /// <summary>
    /// The feature assignment of an article: the search for feature values (of a feature group, where one is chosen) on
    /// the left, the article's features
    /// (<see cref="ArtikelMerkmaleControl"/>) on the right; its assign button adds the value chosen in the search. OK
    /// confirms.
    /// </summary>
    public class ArtikelMerkmaleZuweisenView : talteNor.cylatroForm.cylatroForm
    {
        private readonly IArtikelMerkmaleAssignmentViewModel _viewModel;
        protected cylatroDialogHeader dialogHeader;
        private TextBox tbSuche;
        private ComboBox cbGruppe;
        private Button btnSuchen;
        private ListView lvSuchergebnisse;
        private ArtikelMerkmaleControl artikelMerkmaleControl;
        private cylatroDialogFooter dialogFooter;

        public ArtikelMerkmaleZuweisenView(IArtikelMerkmaleAssignmentViewModel viewModel)
        {
            _viewModel = viewModel;
            InitializeComponent();
            artikelMerkmaleControl.ViewModel = viewModel.ArtikelMerkmaleViewModel;
            artikelMerkmaleControl.ShowAddMerkmalButton = true;
            artikelMerkmaleControl.RequestAddMerkmalDialog.Run += (sender, e) => Zuweisen();
            artikelMerkmaleControl.MerkmalverwaltungClosed.Run += (sender, e) =>
            {
                // The management may have renamed features and values: the article's and the found ones are read anew.
                var artikelMerkmale = viewModel.ArtikelMerkmaleViewModel;
                artikelMerkmale.InitialMerkmale(artikelMerkmale.ArtikelMerkmalListViewItems.Select(item => item.MerkmalWertKey).ToList());
                if (tbSuche.Text.Length > 0)
                    Suchen();
            };
            btnSuchen.Click += (sender, e) => Suchen();
            // The empty first entry stands for no group: index 0 sets the group to null, any other
            // index sets it to the group's name, and each change searches again.
            cbGruppe.Items.Add("");
            cbGruppe.Items.AddRange(viewModel.MerkmalSelectorViewModel.MerkmalGruppenList.Select(gruppe => (object)gruppe.Name).ToArray());
            cbGruppe.SelectedIndex = 0;
            cbGruppe.SelectedIndexChanged += (sender, e) =>
            {
                _viewModel.MerkmalSelectorViewModel.SelectedMerkmalGruppe = cbGruppe.SelectedIndex > 0 ? (string)cbGruppe.SelectedItem : null;
                Suchen();
            };
            tbSuche.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                // Enter runs the search and does not go on as a key press in the text box.
                e.SuppressKeyPress = true;
                Suchen();
            };
            // MultiSelect is off, so this is the one marked result, or null when nothing is
            // marked, which Zuweisen then ignores.
            lvSuchergebnisse.SelectedIndexChanged += (sender, e) => _viewModel.MerkmalSelectorViewModel.SelectedMerkmalResult =
                lvSuchergebnisse.SelectedItems.Cast<ListViewItem>().Select(item => (MerkmalSelectorColumnDefinition)item.Tag).FirstOrDefault();
            lvSuchergebnisse.DoubleClick += (sender, e) => Zuweisen();
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            // Only Cancel is bound to Escape. No AcceptButton is set, so Enter in the search box
            // stays with the search.
            CancelButton = cancel;
        }

        private void Suchen()
        {
            // The view model runs the search first; the list is then rebuilt from its results,
            // each item tagged with its result for the selection handler.
            _viewModel.MerkmalSelectorViewModel.SearchFor(tbSuche.Text);
            lvSuchergebnisse.BeginUpdate();
            lvSuchergebnisse.Items.Clear();
            foreach (var ergebnis in _viewModel.MerkmalSelectorViewModel.MerkmalSearchResults)
                lvSuchergebnisse.Items.Add(new ListViewItem(new[] { ergebnis.Merkmal, ergebnis.Wert }) { Tag = ergebnis });
            lvSuchergebnisse.EndUpdate();
        }

        private void Zuweisen()
        {
            var selected = _viewModel.MerkmalSelectorViewModel.SelectedMerkmalResult;
            if (selected == null)
                return;
            // A value counts as assigned when its kMerkmalWert matches. For example, a result with
            // kMerkmalWert 17, while the article already lists 17, only shows the message and adds
            // nothing.
            if (_viewModel.ArtikelMerkmaleViewModel.ArtikelMerkmalListViewItems.Any(item => item.MerkmalWertKey.kMerkmalWert == selected.MerkmalWertKey.kMerkmalWert))
            {
                MessageBox.Show(this, Resources.Artikeldetails.TabMerkmale_DialogMerkmalZuweisen_BereitsZugewiesen, Resources.Artikeldetails.TabMerkmale_DialogMerkmalZuweisen_Titel,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _viewModel.AssignCurrentSelectedMerkmalToArtikel();
        }

        /// <summary>
        /// In the left panel cbGruppe is added last, so it docks topmost, the search row sits below
        /// it and the results list fills the rest. The feature control fills the space to the right
        /// of the 340-pixel panel.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = Resources.Artikeldetails.TabMerkmale_DialogMerkmalZuweisen_Header_Titel,
                Description = Resources.Artikeldetails.TabMerkmale_DialogMerkmalZuweisen_Header_Beschreibung
            };
            tbSuche = new TextBox { Dock = DockStyle.Fill, Name = nameof(tbSuche) };
            btnSuchen = new Button { Dock = DockStyle.Right, AutoSize = true, Text = "Suchen", Name = nameof(btnSuchen) };
            var pnlSuche = new Panel { Dock = DockStyle.Top, Height = 26 };
            pnlSuche.Controls.Add(tbSuche);
            pnlSuche.Controls.Add(btnSuchen);
            lvSuchergebnisse = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Name = nameof(lvSuchergebnisse) };
            lvSuchergebnisse.Columns.Add(Resources.Artikeldetails.TabMerkmale_VerwaltenDialog_Tabelle_Merkmal, 160);
            lvSuchergebnisse.Columns.Add(Resources.Artikeldetails.TabMerkmale_VerwaltenDialog_Tabelle_Wert, 160);
            cbGruppe = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbGruppe) };
            var pnlSuchergebnisse = new Panel { Dock = DockStyle.Left, Width = 340 };
            pnlSuchergebnisse.Controls.Add(lvSuchergebnisse);
            pnlSuchergebnisse.Controls.Add(pnlSuche);
            pnlSuchergebnisse.Controls.Add(cbGruppe);
            artikelMerkmaleControl = new ArtikelMerkmaleControl { Dock = DockStyle.Fill, Name = nameof(artikelMerkmaleControl) };
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, null));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, null));
            Controls.Add(artikelMerkmaleControl);
            Controls.Add(pnlSuchergebnisse);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(720, 460);
            Name = nameof(ArtikelMerkmaleZuweisenView);
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.Artikeldetails.TabMerkmale_DialogMerkmalZuweisen_Titel;
        }
    }
}

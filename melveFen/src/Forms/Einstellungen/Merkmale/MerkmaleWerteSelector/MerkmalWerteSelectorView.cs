/*
 * Shows the features and their values as a two-level tree over a view model, and reports the
 * user's choice through OnSelectedItemChanged. The view model has to be set before the tree shows
 * anything: its setter hooks the view model's PropertyChanged and the list's ListChanged, then
 * builds the tree. Typing in the search box sets Suchbegriff, and the view model's change notice
 * for GefundeneMerkmale rebuilds the tree. List changes either retitle one feature's nodes in
 * place or rebuild everything. During a rebuild a flag keeps the tree's selection events away from
 * the view model, so the restored selection is not reported again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.Models.Merkmale.MerkmalEditor;
using prireTec.classes.Models.Merkmale.MerkmalWerteSelector;
using prireTec.classes.Models.Merkmale.WerteEditor;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector
{
    /// <summary>
    /// The tree of features and their values, filtered by the search box and sorted by position or alphabetically.
    /// </summary>
    public class MerkmalWerteSelectorView : UserControl, IMerkmalWerteSelectorView
    {
        private readonly TextBox _tbSuche;
        private readonly CheckBox _cbAlphabetisch;
        private readonly TreeView _tvMerkmale;
        /// <summary>
        /// Stays null until the ViewModel setter runs; SortTree returns early until then.
        /// </summary>
        private IMerkmalWerteSelectorViewModel _viewModel = null!;
        /// <summary>
        /// True only inside SortTree, while nodes are cleared, re-added and the selection is set
        /// again.
        /// </summary>
        private bool _bLaedt;

        public MerkmalWerteSelectorView()
        {
            _tbSuche = new TextBox { Name = "tbSuche", Dock = DockStyle.Top };
            // Set on every keystroke; the view model trims the text and ignores an unchanged word,
            // so adding a trailing blank does not rebuild the tree.
            _tbSuche.TextChanged += (sender, e) => ViewModel.Suchbegriff = _tbSuche.Text;
            _cbAlphabetisch = new CheckBox { Name = "cbAlphabetischSortieren", Dock = DockStyle.Top, AutoSize = true, Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_CheckBoxAlphabetischSortieren_Text };
            // Switching between position order and alphabetical order rebuilds the whole tree.
            _cbAlphabetisch.CheckedChanged += (sender, e) => SortTree();
            // HideSelection false keeps the chosen node marked while focus is in the editors
            // beside the tree.
            _tvMerkmale = new TreeView { Name = "tvMerkmale", Dock = DockStyle.Fill, HideSelection = false };
            _tvMerkmale.AfterSelect += (sender, e) =>
            {
                if (_bLaedt) return;
                // Each node's Tag holds its feature or value model, so a node without one gives
                // null here.
                ViewModel.SelectedItem = e.Node?.Tag as IMerkmalWerteSelectorModel;
                // Only a real entry is reported, so a selection cleared during a rebuild never
                // reaches the form's AuswahlLaden.
                if (ViewModel.SelectedItem != null)
                    OnSelectedItemChanged?.Invoke(ViewModel.SelectedItem);
            };
            Controls.Add(_tvMerkmale);
            Controls.Add(_cbAlphabetisch);
            Controls.Add(_tbSuche);
            Name = nameof(MerkmalWerteSelectorView);
        }

        public event Action<IMerkmalWerteSelectorModel>? OnSelectedItemChanged;

        public IMerkmalWerteSelectorViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Unhooks the previous view model so its list no longer rebuilds this tree.
                if (_viewModel != null)
                {
                    _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                    _viewModel.Merkmale.ListChanged -= MerkmaleOnListChanged;
                }

                _viewModel = value;
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
                _viewModel.Merkmale.ListChanged += MerkmaleOnListChanged;
                SortTree();
            }
        }

        public bool MerkmaleAlphabetischSortieren
        {
            get => _cbAlphabetisch.Checked;
            set => _cbAlphabetisch.Checked = value;
        }

        /// <summary>Builds the tree anew from the features found, keeping the selection.</summary>
        public void SortTree()
        {
            if (_viewModel == null) return;
            _bLaedt = true;
            // BeginUpdate and EndUpdate hold back repainting until the whole tree is rebuilt.
            _tvMerkmale.BeginUpdate();
            _tvMerkmale.Nodes.Clear();
            TreeNode? auswahl = null;
            // Without alphabetical sorting the features keep their order in the list.
            var merkmale = ViewModel.GefundeneMerkmale;
            if (MerkmaleAlphabetischSortieren)
                merkmale = merkmale.OrderBy(m => m.StandardSpracheName, StringComparer.CurrentCultureIgnoreCase);
            foreach (IMerkmalEditorModel merkmal in merkmale)
            {
                TreeNode knoten = _tvMerkmale.Nodes.Add(merkmal.StandardSpracheName);
                knoten.Tag = merkmal;
                var werte = merkmal.Werte.AsEnumerable();
                if (MerkmaleAlphabetischSortieren)
                    werte = werte.OrderBy(w => w.StandardSpracheName, StringComparer.CurrentCultureIgnoreCase);
                foreach (IWerteEditorModel wert in werte)
                {
                    TreeNode wertKnoten = knoten.Nodes.Add(wert.StandardSpracheName);
                    wertKnoten.Tag = wert;
                    // Matched by reference; where the selected entry is filtered out, no node is
                    // selected, while the view model keeps its SelectedItem.
                    if (ReferenceEquals(wert, ViewModel.SelectedItem))
                        auswahl = wertKnoten;
                }

                if (ReferenceEquals(merkmal, ViewModel.SelectedItem))
                    auswahl = knoten;
            }

            _tvMerkmale.ExpandAll();
            _tvMerkmale.SelectedNode = auswahl;
            _tvMerkmale.EndUpdate();
            _bLaedt = false;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change in the found features rebuilds the tree; a new SelectedItem does not,
            // so callers that set it call SortTree themselves.
            if (e.PropertyName == nameof(IMerkmalWerteSelectorViewModel.GefundeneMerkmale))
                SortTree();
        }

        /// <summary>A feature added, removed or renamed, or one of its values, shows in the tree.</summary>
        private void MerkmaleOnListChanged(object sender, ListChangedEventArgs e)
        {
            // An item change with a valid index only retitles that feature's nodes; an add, a
            // removal or a reset of the list rebuilds the tree.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < ViewModel.Merkmale.Count)
            {
                TextNachfuehren(ViewModel.Merkmale[e.NewIndex]);
                return;
            }

            SortTree();
        }

        /// <summary>A tree shown over a list that outlives it (the copy dialog's) stops following the list.</summary>
        protected override void Dispose(bool disposing)
        {
            // The list can outlive this view, so its handler is removed here; otherwise the list
            // would keep calling into a disposed tree.
            if (disposing && _viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                _viewModel.Merkmale.ListChanged -= MerkmaleOnListChanged;
            }

            base.Dispose(disposing);
        }

        private void TextNachfuehren(IMerkmalEditorModel merkmal)
        {
            TreeNode? knoten = _tvMerkmale.Nodes.Cast<TreeNode>().FirstOrDefault(n => ReferenceEquals(n.Tag, merkmal));
            // Where the feature has no node (for example, filtered out) or its number of values
            // differs from its child nodes, a value was added or removed, and the tree is rebuilt.
            if (knoten == null || knoten.Nodes.Count != merkmal.Werte.Count)
            {
                SortTree();
                return;
            }

            knoten.Text = merkmal.StandardSpracheName;
            foreach (TreeNode wertKnoten in knoten.Nodes)
                wertKnoten.Text = ((IWerteEditorModel)wertKnoten.Tag).StandardSpracheName;
        }
    }
}

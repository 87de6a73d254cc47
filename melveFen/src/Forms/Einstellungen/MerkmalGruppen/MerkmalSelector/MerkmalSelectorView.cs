/*
 * Edits one group: a text box for its name and a checked list of all features, ticked where the
 * group holds them. Typing and ticking write straight into the group. Anzeigen rebuilds both
 * controls from the view model and sets _bLaedt while it does, so its own filling is not taken for
 * user edits.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Merkmale;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector
{
    /// <summary>
    /// The selected group's name and its features, ticked in the list of all features.
    /// </summary>
    public class MerkmalSelectorView : UserControl, IMerkmalSelectorView
    {
        private readonly TextBox _tbName;
        private readonly CheckedListBox _clbMerkmale;
        private IMerkmalSelectorViewModel? _viewModel;
        /// <summary>
        /// True only while Anzeigen fills the controls.
        /// </summary>
        private bool _bLaedt;

        public MerkmalSelectorView()
        {
            _tbName = new TextBox { Name = "tbGruppenName", Dock = DockStyle.Top };
            _tbName.TextChanged += (sender, e) =>
            {
                // Each keystroke sets the group's Name; with no group nothing is written.
                if (!_bLaedt && _viewModel?.Gruppe != null)
                    _viewModel.Gruppe.Name = _tbName.Text;
            };
            var gbMerkmale = new GroupBox { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_Ueberschrift, Dock = DockStyle.Fill };
            // Items are KeyValuePair entries of key and name; "Value" shows the name.
            _clbMerkmale = new CheckedListBox { Name = "clbMerkmale", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Value" };
            _clbMerkmale.ItemCheck += (sender, e) =>
            {
                // ItemCheck is raised before the tick changes, so NewValue is the state being set;
                // e.g. ticking the feature with key 7 calls SetMerkmal(7, true).
                if (!_bLaedt && _viewModel?.Gruppe != null)
                    _viewModel.Gruppe.SetMerkmal(((KeyValuePair<int, string>)_clbMerkmale.Items[e.Index]).Key, e.NewValue == CheckState.Checked);
            };
            gbMerkmale.Controls.Add(_clbMerkmale);
            Controls.Add(gbMerkmale);
            // Added last, so the name box docks at the top first and the feature box fills the
            // rest.
            Controls.Add(_tbName);
            Name = nameof(MerkmalSelectorView);
        }

        public IMerkmalSelectorViewModel? ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                Anzeigen();
            }
        }

        /// <summary>
        /// Used for a newly added group so the user can type its name at once.
        /// </summary>
        public void SelectName()
        {
            _tbName.Focus();
            _tbName.SelectAll();
        }

        /// <summary>Shows the group's name and ticks its features; without a group the view is locked.</summary>
        public void Anzeigen()
        {
            // Setting the text and refilling the list would otherwise reach the group through the
            // handlers above.
            _bLaedt = true;
            _clbMerkmale.Items.Clear();
            var gruppe = _viewModel?.Gruppe;
            _tbName.Text = gruppe?.Name ?? "";
            // Without a view model the list stays empty.
            foreach (KeyValuePair<int, string> merkmal in _viewModel?.Merkmale ?? new List<KeyValuePair<int, string>>())
                _clbMerkmale.Items.Add(merkmal, gruppe != null && System.Linq.Enumerable.Contains(gruppe.MerkmalPks, merkmal.Key));
            // With no group nothing can be edited.
            Enabled = gruppe != null;
            _bLaedt = false;
        }
    }
}

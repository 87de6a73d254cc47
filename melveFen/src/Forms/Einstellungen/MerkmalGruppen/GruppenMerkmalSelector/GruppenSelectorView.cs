/*
 * Shows the feature groups of a view model in a list box and turns clicks on its two buttons into
 * calls on that view model. The list box is bound to the view model's MerkmalGruppen, so the
 * ViewModel setter is what fills it. Groups added or removed through the view model then show up
 * in the list without further code here. The selected group is passed on through
 * OnSelectedItemChanged.
 */
using System;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Merkmale;
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector
{
    /// <summary>
    /// The list of feature groups with the buttons that add and remove one.
    /// </summary>
    public class GruppenSelectorView : UserControl, IGruppenSelectorView
    {
        private readonly ListBox _lbGruppen;
        private IGruppenSelectorViewModel? _viewModel;

        public GruppenSelectorView()
        {
            _lbGruppen = new ListBox { Name = "lbGruppen", Dock = DockStyle.Fill, DisplayMember = nameof(IMerkmalGruppeModel.Name), IntegralHeight = false };
            // The event is raised only while a group is selected. When the selection becomes empty
            // nothing is raised, so listeners keep showing the last group they got.
            _lbGruppen.SelectedIndexChanged += (sender, e) =>
            {
                if (_lbGruppen.SelectedItem is IMerkmalGruppeModel gruppe)
                    OnSelectedItemChanged?.Invoke(gruppe);
            };
            var btnAnlegen = new Button { Name = "btnGruppeAnlegen", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_ButtonAnlegen_Text, AutoSize = true };
            btnAnlegen.Click += (sender, e) =>
            {
                ViewModel?.AddNewGruppe();
                // The view model appends the new group at the end of the bound list, so the last
                // index selects it. That selection raises OnSelectedItemChanged for the new group.
                _lbGruppen.SelectedIndex = _lbGruppen.Items.Count - 1;
            };
            var btnLoeschen = new Button { Name = "btnGruppeLoeschen", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmale_ButtonLoeschen_Text, AutoSize = true };
            btnLoeschen.Click += (sender, e) =>
            {
                // Only the selected group is removed; with nothing selected the click does
                // nothing.
                if (_lbGruppen.SelectedItem is IMerkmalGruppeModel gruppe)
                    ViewModel?.RemoveGruppe(gruppe);
            };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnAnlegen, btnLoeschen });
            Controls.Add(_lbGruppen);
            Controls.Add(pnlButtons);
            Name = nameof(GruppenSelectorView);
        }

        public event Action<IMerkmalGruppeModel>? OnSelectedItemChanged;

        public IGruppenSelectorViewModel? ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                // Binding to null empties the list. A new view model replaces the binding, and the
                // list box follows that view model's list from then on.
                _lbGruppen.DataSource = value?.MerkmalGruppen;
            }
        }
    }
}

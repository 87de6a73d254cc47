/*
 * Lists every group of a MerkmalGruppenSelectorViewModel as a checkbox, ticked where the group
 * holds the shown feature. A tick or untick goes straight into that group through SetMerkmal. The
 * list is rebuilt by Anzeigen whenever the view model is set or raises PropertyChanged, and
 * _bLaedt keeps that rebuild from counting as user ticks. The button only raises
 * OnGruppenVerwaltungClick; the handler decides what opens.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.Views.Interfaces;
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector
{
    /// <summary>
    /// The feature groups, those of the shown feature ticked, and the button that opens the group management. A feature
    /// not yet saved has no key to be put into a group: the list is locked for it.
    /// </summary>
    public class MerkmalGruppenSelectorViewWithViewModel : GroupBox, IViewWithViewModel<MerkmalGruppenSelectorViewModel>, IMerkmalGruppenSelectorView
    {
        private readonly CheckedListBox _clbGruppen;
        private readonly Label _lblLeer;
        private MerkmalGruppenSelectorViewModel? _viewModel;
        private bool _bLaedt;

        public MerkmalGruppenSelectorViewWithViewModel()
        {
            Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_GroupBoxGruppen_Ueberschrift;
            // IntegralHeight false lets the list fill the group box exactly instead of rounding to
            // whole rows.
            _clbGruppen = new CheckedListBox { Name = "clbGruppen", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = nameof(IMerkmalGruppeModel.Name), IntegralHeight = false };
            _clbGruppen.ItemCheck += (sender, e) =>
            {
                // NewValue is the state being set, since ItemCheck comes before the change. The
                // feature's key is put into or taken out of the clicked group.
                if (!_bLaedt && _viewModel?.Model != null)
                    ((IMerkmalGruppeModel)_clbGruppen.Items[e.Index]).SetMerkmal(_viewModel.Model.Pk, e.NewValue == CheckState.Checked);
            };
            // Shown only while there are no groups at all.
            _lblLeer = new Label { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_GroupBoxGruppen_GruppenListe_Leer, Dock = DockStyle.Top, AutoSize = true };
            var btnMerkmalGruppen = new Button { Name = "btnMerkmalGruppen", Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_GroupBoxGruppen_ButtonMerkmalGruppen_Text, AutoSize = true, Dock = DockStyle.Bottom };
            btnMerkmalGruppen.Click += (sender, e) => OnGruppenVerwaltungClick?.Invoke(this);
            Controls.Add(_clbGruppen);
            Controls.Add(_lblLeer);
            Controls.Add(btnMerkmalGruppen);
            Name = nameof(MerkmalGruppenSelectorViewWithViewModel);
        }

        public event Action<IMerkmalGruppenSelectorView>? OnGruppenVerwaltungClick;

        public MerkmalGruppenSelectorViewModel ViewModel
        {
            get => _viewModel!;
            set
            {
                // Unsubscribing keeps a replaced view model from redrawing this view.
                if (_viewModel != null)
                    _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                _viewModel = value;
                // A null value is not accepted here: subscribing would throw.
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
                Anzeigen();
            }
        }

        /// <summary>
        /// Any property change, such as a new MerkmalGruppen list, rebuilds the whole list.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e) => Anzeigen();

        /// <summary>Lists the groups, ticking those that hold the shown feature.</summary>
        public void Anzeigen()
        {
            _bLaedt = true;
            _clbGruppen.Items.Clear();
            var merkmal = _viewModel?.Model;
            // Without a view model the list is emptied.
            foreach (IMerkmalGruppeModel gruppe in _viewModel?.MerkmalGruppen ?? Enumerable.Empty<IMerkmalGruppeModel>())
                _clbGruppen.Items.Add(gruppe, merkmal != null && gruppe.MerkmalPks.Contains(merkmal.Pk));
            _lblLeer.Visible = _clbGruppen.Items.Count == 0;
            // A feature not yet saved, e.g. Pk 0, still shows the groups but cannot be ticked into
            // one. A saved feature, e.g. Pk 12, can.
            _clbGruppen.Enabled = merkmal != null && merkmal.Pk > 0;
            _bLaedt = false;
        }
    }
}

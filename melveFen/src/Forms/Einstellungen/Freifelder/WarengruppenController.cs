/*
 * Loads the product groups into a checkable list view model, pushes it to the view and reports
 * item changes through WarengruppeCheckedChanged. InitializeViewModel has to run first, because
 * UncheckAll and UpdateWarengruppenCheckedStates read ViewModel.DataSource. The controller
 * subscribes to each item's PropertyChanged and forwards every change, whichever property it
 * concerns. The bulk update detaches those handlers while it runs so that it raises no events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Shared.Extensions;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Warengruppe;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    public sealed class WarengruppenController : IDisposable
    {
        private readonly WarengruppenView _view;
        private WarengruppenViewModel _viewModel;

        internal event EventHandler<WarengruppeViewModel>? WarengruppeCheckedChanged;


        public WarengruppenController(WarengruppenView view)
        {
            _view = view;
        }

        /// <summary>
        /// Unlike UpdateWarengruppenCheckedStates, this keeps the handlers attached, so change
        /// notifications from the items are forwarded.
        /// </summary>
        public void UncheckAll()
        {
            foreach (var x in ViewModel.DataSource)
            {
                x.Checked = false;
            }
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnWarengruppeCheckedChanged(sender as WarengruppeViewModel);
        }

        internal void UpdateWarengruppenCheckedStates(ICollection<IWarengruppe> warengruppen)
        {

            // Handlers are detached during the loop so that setting many Checked values does not
            // forward a change for each item.
            SuspendChangeNotification();
            foreach (var warengruppenViewModel in ViewModel.DataSource)
            {
                // The default entry is checked when the input holds any DefaultWarengruppe, and
                // other entries are matched by Pk. For input keys 3 and 7, only the entries with
                // those keys end up checked.
                warengruppenViewModel.Checked = warengruppenViewModel.Warengruppe is DefaultWarengruppe ? 
                    warengruppen.OfType<DefaultWarengruppe>().Any() : 
                    warengruppen.Select(x => x.Pk).Contains(warengruppenViewModel.Warengruppe.Pk);
            }

            StartChangeNotification();
        }

        private void SuspendChangeNotification()
        {
            ViewModel.DataSource.ForEach(x =>
                x.PropertyChanged -= OnViewModelPropertyChanged);
        }

        private void StartChangeNotification()
        {
            ViewModel.DataSource.ForEach(x =>
                x.PropertyChanged += OnViewModelPropertyChanged);
        }

        private void OnWarengruppeCheckedChanged(WarengruppeViewModel e)
        {
            WarengruppeCheckedChanged?.Invoke(this, e);
        }

        internal void InitializeViewModel()
        {
            var warengruppen = cylatroWarengruppeList.FindAll()
                .Select(warengruppe => (IWarengruppe)new Warengruppe(warengruppe))
                .OrderBy(warengruppe => warengruppe.Name)
                .ToList();
            // The default entry is placed first, ahead of the groups sorted by name.
            var dataSource = new List<WarengruppeViewModel>
            {
                WarengruppeViewModel.Default
            };

            dataSource.AddRange(warengruppen.OfType<Warengruppe>().Select(x => new WarengruppeViewModel(x, false)));
            ViewModel = new WarengruppenViewModel(new ObservableCollection<WarengruppeViewModel>(dataSource));
            StartChangeNotification();
        }

        public WarengruppenViewModel ViewModel 
        {
            get => _viewModel;
            private set
            {
                if (_viewModel == value) return;
                _viewModel = value;
                // Setting the property also hands the new view model to the view.
                _view.ViewModel = value;
            }
        }

        public void Dispose()
        {
            _view?.Dispose();
        }
    }
}

/*
 * Supplies a list view with the positions of one order, chosen by BestellungKey. Changing the key
 * or calling Refresh raises DataChanged. GetData loads that order's positions through the
 * repository and wraps each one in a view model. Each view model's change event is passed on as
 * BestellungPositionChanged, with that view model as sender.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using melveFen.Classes.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using JetBrains.Annotations;

namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models
{
    public class PositionslisteDataSource : melveFen.Classes.ListView.IListViewDataSource<BestellungPositionViewModel>
    {
        private int _bestellungKey;

        private readonly prireTec.DbaLayer.Beschaffungsverwaltung.Repository.BestellPositionRepository _repo;

        #region Methods

        public void Refresh()
        {
            OnDataChanged();
        }

        private void OnDataChanged([NotNull] System.EventArgs args)
        {
            DataChanged?.Invoke(this, (args));
        }

        private void OnDataChanged()
        {
            OnDataChanged(System.EventArgs.Empty);
        }

        #endregion

        #region Properties


        public int BestellungKey
        {
            get => this._bestellungKey;
            set
            {
                // Setting the same key again raises no DataChanged.
                if (_bestellungKey == value)
                {
                    return;
                }

                _bestellungKey = value;
                OnDataChanged();
            }
        }

        public IEnumerable<BestellungPositionViewModel> GetData()
        {
            // A key of zero or below means no order is chosen, so an empty sequence is returned
            // without querying the repository.
            if (BestellungKey <= 0)
            {
                return System.Linq.Enumerable.Empty<BestellungPositionViewModel>();
            }

            var entities = _repo.FindAllByBestellung(BestellungKey);

            // ToList builds the view models once per call, so each call returns fresh objects with
            // their own relay handler, and enumerating the result again neither queries nor
            // subscribes again.
            return entities.Select(item =>
            {
                var viewModel = new BestellungPositionViewModel(item);
                viewModel.BestellungPositionChanged += (_, _) => RaiseBestellungPositionChanged(viewModel);
                return viewModel;
            }).ToList();
        }

        public event System.EventHandler BestellungPositionChanged;

        /// <summary>
        /// The sender passed on is the changed view model, not this data source.
        /// </summary>
        private void RaiseBestellungPositionChanged(BestellungPositionViewModel sender)
        {
            BestellungPositionChanged?.Invoke(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// Always -1, whatever the key or data.
        /// </summary>
        public int GetCount() => -1;

        private IEnumerable<BestellungPositionViewModel> _selectedItems;

        public IEnumerable<BestellungPositionViewModel> SelectedItems
        {
            // A null assignment reads back as a new empty list, so callers never get null.
            get => this._selectedItems ?? new List<BestellungPositionViewModel>();
            set => _selectedItems = value;
        }

        public event System.EventHandler<System.EventArgs> DataChanged;

        #endregion

        #region Constructor

        public PositionslisteDataSource()
        {
            _repo = new BestellPositionRepository();
            _selectedItems = new List<BestellungPositionViewModel>();
        }

        #endregion
    }
}

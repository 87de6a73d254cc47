/*
 * Provides list-view rows for the Bestellungen linked to one Eingangsrechnung. Changing
 * EingangsrechnungKey or calling Refresh raises DataChanged. GetData then builds view models from
 * the repository for whatever key is current.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

#endregion

namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models
{
    public class EingangsrechnungBestellunglisteDataSource : IListViewDataSource<EingangsrechnungBestellungViewModel>
    {
        /// <summary>
        /// Starts at 0, so GetData returns nothing until a positive key is set.
        /// </summary>
        private int _eingangsrechnungKey;
        
        private readonly EingangsrechnungBestellungRepository _repository = new EingangsrechnungBestellungRepository();
        public int EingangsrechnungKey
        {
            get => _eingangsrechnungKey;
            set
            {
                // Assigning the same key again raises no event; Refresh forces one.
                if (_eingangsrechnungKey == value)
                {
                    return;
                }

                _eingangsrechnungKey = value;
                OnDataChanged();
            }
        }

        public IEnumerable<EingangsrechnungBestellungViewModel> GetData()
        {
            // A key of 0 or below skips the repository entirely. Otherwise, with a key of 5, for
            // example, FindByEingangsrechnung(5) is called, and the Select projection is deferred,
            // so each view model is created only as the result is enumerated.
            return EingangsrechnungKey <= 0 ? Enumerable.Empty<EingangsrechnungBestellungViewModel>() : _repository.FindByEingangsrechnung(EingangsrechnungKey).Select(bestellung => new EingangsrechnungBestellungViewModel(bestellung));
        }

        public int GetCount()
        {
            // Returns the constant -1 without querying anything.
            return -1;
        }

        public event EventHandler<EventArgs> DataChanged;

        public void Refresh()
        {
            OnDataChanged();
        }

        [NotifyPropertyChangedInvocator]
        private void OnDataChanged([NotNull] EventArgs args)
        {
            // With no subscriber nothing happens; handlers run synchronously on the calling
            // thread.
            DataChanged?.Invoke(this, args);
        }

        private void OnDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }
    }
}

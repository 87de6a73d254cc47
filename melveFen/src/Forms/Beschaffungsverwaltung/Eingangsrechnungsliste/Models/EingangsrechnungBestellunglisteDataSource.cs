/*
 * Provides the supplier orders linked to one incoming invoice as view models for a list view. The
 * view learns of new data through DataChanged. The event fires when Refresh is called or when
 * EingangsrechnungKey changes to a different value, after which the view calls GetData. A key of
 * zero or below yields an empty sequence without asking the repository.
 */
namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Classes.ListView;
    using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;
    using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

    public class EingangsrechnungBestellunglisteDataSource : IListViewDataSource<EingangsrechnungBestellungViewModel>
    {
        public event EventHandler<EventArgs>? DataChanged;

        public void Refresh()
            => RaiseDataChanged();

        private void OnDataChanged(EventArgs args)
            => DataChanged?.Invoke(this, args);

        private void RaiseDataChanged()
            => OnDataChanged(EventArgs.Empty);

        private int _eingangsrechnungKey;
        public int EingangsrechnungKey
        {
            get => _eingangsrechnungKey;
            set
            {
                // Assigning the current key again raises no event, so repeated selection of the
                // same invoice does not cause a reload.
                if (_eingangsrechnungKey == value)
                {
                    return;
                }

                _eingangsrechnungKey = value;
                RaiseDataChanged();
            }
        }

        private readonly EingangsrechnungBestellungRepository _repository = new EingangsrechnungBestellungRepository();
        public IEnumerable<EingangsrechnungBestellungViewModel> GetData()
        {
            // Covers the state where no invoice is selected, since the key field starts at 0.
            if (EingangsrechnungKey <= 0)
                return Enumerable.Empty<EingangsrechnungBestellungViewModel>();

            // The repository is queried for the current key. Each returned order is wrapped in a
            // view model as the sequence is enumerated.
            return _repository
                .FindByEingangsrechnung(EingangsrechnungKey)
                .Select(bestellung => new EingangsrechnungBestellungViewModel(bestellung));
        }

        /// <summary>
        /// Always returns -1 instead of a counted number of rows.
        /// </summary>
        public int GetCount() => -1;
    }
}

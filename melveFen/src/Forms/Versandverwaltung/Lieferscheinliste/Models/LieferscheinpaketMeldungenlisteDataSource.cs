/*
 * Supplies shipping-message rows for a list view. GetData queries the repository with the current
 * filter and wraps each result in a view model. Any change to the filter raises DataChanged so
 * that listeners can reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.classes.Models.Versand;
using melveFen.Classes.ListView;
using melveFen.Models.MVCModels.Versand;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    public class LieferscheinpaketMeldungenlisteDataSource : IListViewDataSource<IVersandmeldungenViewModel>
    {
        public event EventHandler<EventArgs>? DataChanged;
        private readonly CylatroShippingMessageFilter _filter = new();
        private readonly VersandmeldungenRepository _repository = new();

        public LieferscheinpaketMeldungenlisteDataSource()
        {
            // Subscribed once for the object's lifetime: every filter property change, whichever
            // property it is, fires DataChanged with empty arguments.
            _filter.PropertyChanged += (sender, args) => RaiseDataChanged();
        }

        public CylatroShippingMessageFilter Filter => _filter;

        public IEnumerable<IVersandmeldungenViewModel> GetData()
        {
            var versandmeldungen = _repository.FindByFilter(Filter);


            // Select is deferred, so the view models are built only as the caller enumerates the
            // result.
            return versandmeldungen.Select(meldung => new VersandmeldungenViewModel(meldung));
        }

        public int GetCount() => -1;

        private void OnDataChanged(EventArgs args)
        {
            this.DataChanged?.Invoke(this, args);
        }

        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }
    }
}

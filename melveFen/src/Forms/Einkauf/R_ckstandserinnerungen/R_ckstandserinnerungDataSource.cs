/*
 * Feeds the list view with backlog reminders read from a repository through a filter, and
 * separately lists reminder positions through a second filter. Changing any property of the main
 * filter raises DataChanged, as does Refresh, which tells the view to reload. Rows and counts are
 * queried anew on each call.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;
using lanvaFen.Serialization.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using System.ComponentModel;
using JetBrains.Annotations;

namespace melveFen.Forms.Einkauf.Rückstandserinnerungen
{
    class RückstandserinnerungDataSource : IListViewDataSource<Rückstandserinnerung>, IListViewSortableCollection
    {
        private readonly RueckstandserinnerungFilter _filter;
        private readonly RueckstandserinnerungspositionFilter _positionsfilter;

        private readonly RueckstandserinnerungspositionRepository _positionRepository;
        private readonly RueckstandserinnerungRepository _repository;

        public RückstandserinnerungDataSource()
        {
            _filter = new RueckstandserinnerungFilter();
            _positionsfilter = new RueckstandserinnerungspositionFilter();
            _positionRepository = new RueckstandserinnerungspositionRepository();
            _repository = new RueckstandserinnerungRepository();

            // Only the main filter is subscribed, so editing Positionsfilter raises no
            // DataChanged; callers must reread Positionen themselves.
            _filter.PropertyChanged += Filter_PropertyChanged;
        }

        [NotNull]
        [IsSetting("Filter")]
        public RueckstandserinnerungFilter Filter => _filter;

        [NotNull]
        public RueckstandserinnerungspositionFilter Positionsfilter => _positionsfilter;

        /// <summary>
        /// Each read runs a new repository query and builds a new list, so repeated reads are not
        /// cached.
        /// </summary>
        public IList<Rückstandserinnerungsposition> Positionen => _positionRepository.FindAll(_positionsfilter).Select(pos => new Rückstandserinnerungsposition(pos)).ToList();


        public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
        {

        }

        public void Refresh()
        {
            RaiseDataChanged();
        }

        private void OnDataChanged([NotNull] EventArgs args)
        {
            // Copying the delegate to a local first keeps the null check and the call on the same
            // handler list, even if a handler unsubscribes in between.
            EventHandler<EventArgs> dataChanged = DataChanged;
            dataChanged?.Invoke(this, args);
        }

        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }

        public event EventHandler<EventArgs> DataChanged;

        public IEnumerable<Rückstandserinnerung> GetData()
        {
            // FindAll runs when GetData is called, while wrapping each result in a row happens
            // lazily as the caller enumerates.
            return _repository.FindAll(Filter).Select(erinnerung => new Rückstandserinnerung(erinnerung));
        }

        public Int32 GetCount()
        {
            // Uses the same Filter as GetData, so the count matches the rows unless the data
            // changes between the two calls.
            return _repository.Count(Filter);
        }

        private void Filter_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            RaiseDataChanged();
        }
    }
}

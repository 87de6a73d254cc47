/*
 * Provides list-view data sources that start suspended and, while suspended, return no rows and
 * raise no change events. The generic base gates GetData and Refresh on Suspended. The filtered
 * subclass forwards its filter's Search event to Refresh, mirrors suspension onto the filter, and
 * turns column sort requests into filter sorting. Subclasses supply the rows and the
 * column-to-property mapping.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Common.Forms.ListView.Common;

namespace melveFen.Classes.ListView {
    public abstract class ListViewDataSourceBase<TViewModel, TFilter> : ListViewDataSourceBase<TViewModel>, IListViewSortableCollection
        where TFilter : FilterBase {
        private readonly TFilter _filter;

        protected ListViewDataSourceBase(TFilter filter) {
            _filter = filter;

            // Each filter search then raises DataChanged, but only after the source has been
            // resumed.
            _filter.Search += Refresh;
        }

        [IsSetting("Filter")]
        public TFilter Filter {
            get => _filter;
        }

        public override bool Suspended {
            get => base.Suspended;
            set {
                base.Suspended = value;
                // The base constructor sets Suspended before _filter is assigned, so Filter is
                // still null on that first call.
                if (Filter != null) Filter.Suspended = value;
            }
        }

        public void Sort(IReadOnlyCollection<SortInfo> sortInfo) {
            if (_filter is IFilterSupportsSorting f) {
                List<FilterSortInfo>? sorting = sortInfo.Select(
                    si => new FilterSortInfo(
                        GetPropertyName(si.Column),
                        si.SortOrder.Transform()
                    )
                ).ToList();

                // An unchanged order returns here; for example, sorting by the same column
                // ascending twice leaves Sorting untouched the second time.
                if (sorting.SequenceEqual(f.Sorting))
                    return;

                f.Sorting = sorting;
            }
        }

        protected abstract string GetPropertyName(IListViewColumn column);

        private void Refresh(object sender, System.EventArgs e) {
            Refresh();
        }
    }

    public abstract class ListViewDataSourceBase<T> : IListViewDataSource<T>, ISuspendableDataSource {
        protected ListViewDataSourceBase() {
            Suspended = true;
        }

        public virtual bool Suspended { get; set; }

        public virtual int GetCount() {
            return -1;
        }

        public IEnumerable<T> GetData() {
            return !Suspended ? GetDataInternal() : Enumerable.Empty<T>();
        }

        public event System.EventHandler<System.EventArgs>? DataChanged;

        public void Suspend() {
            Suspended = true;
        }

        public void Resume(bool withRefresh = true) {
            // Returning early when already active keeps a repeated Resume from raising another
            // DataChanged.
            if (!Suspended) return;

            Suspended = false;

            if (withRefresh)
                Refresh();
        }

        public void Refresh() {
            if (!Suspended)
                OnDataChanged();
        }

        protected abstract IEnumerable<T> GetDataInternal();

        protected virtual void OnDataChanged() {
            this.DataChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }
}

/*
 * Supplies package rows to a list view. GetData asks the repository for all packages matching the
 * current filter and wraps each in Lieferscheinpositionspaket. Any property change on the filter
 * raises DataChanged, which subscribers can use to query again.
 */
namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using JetBrains.Annotations;

	using melveFen.Classes.ListView;

	using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
	using prireTec.DbaLayer.Versandverwaltung.Repository;

	public class LieferscheinpositionspaketelisteDataSource : IListViewDataSource<Lieferscheinpositionspaket>
	{
		private readonly LieferscheinpositionspaketeFilter _filter = new LieferscheinpositionspaketeFilter();
		private readonly LieferscheinpositionspaketeRepository _repository = new LieferscheinpositionspaketeRepository();
		public LieferscheinpositionspaketelisteDataSource()
		{
			// Subscribed once in the constructor; the filter is readonly, so this link lasts as
			// long as the data source.
			this._filter.PropertyChanged += (sender, args) => this.RaiseDataChanged();
		}
		public LieferscheinpositionspaketeFilter Filter
		{
			get { return this._filter; }
		}

		public event EventHandler<EventArgs> DataChanged;

		public IEnumerable<Lieferscheinpositionspaket> GetData()
		{
			// Select runs lazily, so wrappers are built during enumeration, and a second
			// enumeration builds new ones.
			return _repository.FindAll(Filter)
				.Select(paket => new Lieferscheinpositionspaket(paket));
		}
		public int GetCount()
		{
			// Returns -1 on every call, whatever the filter holds.
			return -1;
		}
		private void OnDataChanged([NotNull] EventArgs args)
		{
			// Copying the delegate first means a handler removed after the null check cannot cause
			// a null invocation.
			var handler = DataChanged;
			if (handler != null) handler(this, args);
		}
		private void RaiseDataChanged()
		{
			this.OnDataChanged(EventArgs.Empty);
		}
	}
}

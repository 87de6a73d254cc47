using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Shared.ChangeTracking;

namespace prireTec.Collections
{
    /// <summary>
    /// Eine BindingList, die hinzugefügte, entfernte und geänderte Einträge getrennt führt (geändert: ein Eintrag meldet
    /// eine Eigenschaft als geändert). Was beim Erzeugen übergeben wird, gilt als geladen und unverändert.
    /// </summary>
    public class SimpleDeltaBindingList<T> : BindingList<T>, IDeltaList<T>, INotifyPropertyChanged
    {
        protected readonly List<T> lAddedItems = new List<T>();
        protected readonly List<T> lDeletedItems = new List<T>();
        protected readonly List<T> lModifiedItems = new List<T>();
        protected bool _bListHasChanged;
        private bool _bTrackingSuspended;

        public SimpleDeltaBindingList()
        {
        }

        public SimpleDeltaBindingList(IList<T> items)
            : base(new List<T>(items))
        {
        }

        /// <summary>Fügt die Einträge der Reihe nach an.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        /// <summary>Records no changes until <see cref="StartTracking"/> (a list that is filled again from the database).</summary>
        public void SuspendTracking()
        {
            _bTrackingSuspended = true;
        }

        /// <summary>Records the changes again from here on.</summary>
        public void StartTracking()
        {
            _bTrackingSuspended = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised after the changes were written to the database, with the changes written.</summary>
        public event System.EventHandler<IChangeSet<T>> AfterSyncToDbCompleted;

        /// <inheritdoc/>
        public bool HasChanged => _bListHasChanged;

        /// <summary>Schreibt die Änderungen über die Einträge, die sich selbst speichern können; danach gilt die Liste als unverändert.</summary>
        public virtual void SyncToDatabase()
        {
            foreach (var oEintrag in lAddedItems.Concat(lModifiedItems).OfType<ICanSaveToDatabase>())
            {
                oEintrag.SyncToDatabase();
            }

            lAddedItems.Clear();
            lDeletedItems.Clear();
            lModifiedItems.Clear();
            _bListHasChanged = false;
            OnPropertyChanged(nameof(HasChanged));
        }

        /// <summary>The changes since loading or the last sync: the added, modified and deleted entries.</summary>
        public IChangeSet<T> GetChangeSet()
        {
            return new ChangeSet<T>(lAddedItems, lModifiedItems, lDeletedItems);
        }

        protected void RaiseAfterSyncToDbCompleted(IChangeSet<T> changeSet)
        {
            AfterSyncToDbCompleted?.Invoke(this, changeSet);
        }

        protected void OnPropertyChanged(string cName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (_bTrackingSuspended)
            {
                return;
            }

            lAddedItems.Add(item);
            MarkChanged();
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (_bTrackingSuspended)
            {
                return;
            }

            // A row added since loading leaves no trace; a loaded one is to be deleted.
            if (!lAddedItems.Remove(item))
            {
                lDeletedItems.Add(item);
            }

            lModifiedItems.Remove(item);
            MarkChanged();
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (!_bTrackingSuspended && e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Count)
            {
                T item = this[e.NewIndex];
                if (!lAddedItems.Contains(item) && !lModifiedItems.Contains(item))
                {
                    lModifiedItems.Add(item);
                }

                MarkChanged();
            }

            base.OnListChanged(e);
        }

        private void MarkChanged()
        {
            if (_bListHasChanged)
            {
                return;
            }

            _bListHasChanged = true;
            OnPropertyChanged(nameof(HasChanged));
        }
    }
}

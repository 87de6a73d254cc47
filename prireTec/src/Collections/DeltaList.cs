using System.Collections.Generic;
using System.ComponentModel;

namespace prireTec.Collections
{
    /// <summary>
    /// Eine BindingList, die hinzugefügte, entfernte und geänderte Einträge getrennt führt (geändert: ein Eintrag meldet
    /// eine Eigenschaft als geändert). Was beim Erzeugen übergeben wird, gilt als geladen und unverändert; was davon
    /// geschrieben wird, entscheidet die abgeleitete Liste, die ihre Listen danach leert.
    /// </summary>
    public class DeltaList<T> : BindingList<T>
    {
        public DeltaList()
        {
        }

        public DeltaList(IList<T> list)
            : base(new List<T>(list))
        {
            foreach (var item in this)
            {
                Beobachten(item, true);
            }
        }

        protected List<T> AddedItemsList { get; } = new List<T>();

        protected List<T> ModifiedItemsList { get; } = new List<T>();

        protected List<T> DeletedItemsList { get; } = new List<T>();

        /// <summary>Wahr, solange eine der drei Listen einen Eintrag hält, der noch nicht geschrieben wurde.</summary>
        public bool IsDirty => AddedItemsList.Count > 0 || ModifiedItemsList.Count > 0 || DeletedItemsList.Count > 0;

        public bool HasChanged => IsDirty;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            AddedItemsList.Add(item);
            Beobachten(item, true);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            Beobachten(item, false);
            // A row added since loading leaves no trace; a loaded one is to be deleted.
            if (!AddedItemsList.Remove(item))
            {
                DeletedItemsList.Add(item);
            }

            ModifiedItemsList.Remove(item);
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Count)
            {
                Geaendert(this[e.NewIndex]);
            }

            base.OnListChanged(e);
        }

        /// <summary>
        /// Ein Eintrag, der alle Eigenschaften als geändert meldet (ohne Namen), gilt auch als geändert: die BindingList meldet
        /// dafür nur, dass sich die ganze Liste geändert hat.
        /// </summary>
        private void Beobachten(T item, bool beobachten)
        {
            if (item is INotifyPropertyChanged eintrag)
            {
                eintrag.PropertyChanged -= EintragGeaendert;
                if (beobachten)
                {
                    eintrag.PropertyChanged += EintragGeaendert;
                }
            }
        }

        private void EintragGeaendert(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                Geaendert((T)sender);
            }
        }

        private void Geaendert(T item)
        {
            if (!AddedItemsList.Contains(item) && !ModifiedItemsList.Contains(item))
            {
                ModifiedItemsList.Add(item);
            }
        }
    }
}

/*
 * Presents an ObjectListProvider's rows as a read-only list that a grid can bind to. Count comes
 * from the provider's stored row count, and the indexer goes through GetObject, which reads a
 * missing row's whole page and keeps it in Daten. IndexOf and Contains look only at rows already
 * kept there. Enumeration and both CopyTo overloads walk every position, so they read every page
 * of a query. Every member that would change the list throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using prireTec;

namespace WMS.Classes.Tools
{
    /// <summary>
    /// The rows of an <see cref="ObjectListProvider"/> as a list for a grid: a row is read when the
    /// grid asks for it (the provider reads its whole page and keeps it).
    /// </summary>
    public class VirtualizingCollection<T> : IList<T>, IList where T : cylatroObject
    {
        private readonly ObjectListProvider oProvider;

        public VirtualizingCollection(ObjectListProvider oProvider)
        {
            this.oProvider = oProvider;
        }

        /// <summary>
        /// Passing false returns the count stored by the last RefreshData (or the in-memory list's
        /// size) without querying again.
        /// </summary>
        public int Count => oProvider.GetVirtualListSize(false);

        public T this[int nIndex]
        {
            // For example, with a page size of 120, index 250 reads rows 240 to 359. A position
            // with no row gives null.
            get { return (T)oProvider.GetObject(nIndex); }
            set { throw new NotSupportedException(); }
        }

        object IList.this[int nIndex]
        {
            get { return this[nIndex]; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The position of a row among the rows read so far (-1: not read).
        /// </summary>
        public int IndexOf(T oItem)
        {
            // The search compares by reference, so an equal but different object, or a row not
            // read yet, gives -1.
            foreach (var oZeile in oProvider.Daten)
            {
                if (ReferenceEquals(oZeile.Value, oItem))
                {
                    return oZeile.Key;
                }
            }
            return -1;
        }

        int IList.IndexOf(object oItem) => oItem is T ? IndexOf((T)oItem) : -1;

        public bool Contains(T oItem) => IndexOf(oItem) >= 0;

        bool IList.Contains(object oItem) => ((IList)this).IndexOf(oItem) >= 0;

        public IEnumerator<T> GetEnumerator()
        {
            // Count is read on each pass, so a RefreshData during enumeration changes where it
            // stops.
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void CopyTo(T[] aZiel, int nIndex)
        {
            foreach (T oItem in this)
            {
                // Nothing checks room first: aZiel must hold Count items from nIndex, or an
                // IndexOutOfRangeException stops the copy partway.
                aZiel[nIndex++] = oItem;
            }
        }

        void ICollection.CopyTo(Array aZiel, int nIndex)
        {
            foreach (T oItem in this)
            {
                aZiel.SetValue(oItem, nIndex++);
            }
        }

        public bool IsReadOnly => true;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;

        public void Add(T oItem) => throw new NotSupportedException();
        int IList.Add(object oItem) => throw new NotSupportedException();
        public void Insert(int nIndex, T oItem) => throw new NotSupportedException();
        void IList.Insert(int nIndex, object oItem) => throw new NotSupportedException();
        public bool Remove(T oItem) => throw new NotSupportedException();
        void IList.Remove(object oItem) => throw new NotSupportedException();
        public void RemoveAt(int nIndex) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
    }
}

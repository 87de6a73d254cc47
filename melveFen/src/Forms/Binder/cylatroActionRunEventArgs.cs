/*
 * Packs the selection handed to a Run event: an array copy, the single item when exactly one is
 * selected, and the binder's selection collection when the source was one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Binder;

namespace talteNor.Actions
{
    public class cylatroActionRunEventArgs<T> : EventArgs
    {
        public readonly T[] SelectedItems;
        public readonly T SelectedItem;
        public readonly cylatroListViewExBinder<T>.SelectedItemsCollection SelectedItemsCollection;

        public cylatroActionRunEventArgs(IEnumerable<T> selectedItems)
        {
            SelectedItems = selectedItems.ToArray();
            if (SelectedItems.Length == 1)
            {
                // With zero or several items, SelectedItem stays default(T), for example null for
                // reference types.
                SelectedItem = SelectedItems.First();
            }

            // This is null when the source is any other enumerable.
            SelectedItemsCollection = selectedItems as cylatroListViewExBinder<T>.SelectedItemsCollection;
        }
    }
}

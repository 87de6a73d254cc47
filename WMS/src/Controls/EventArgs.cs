/*
 * Event argument types for filter and edit notifications, plus an IComparer holding a sort
 * property and a direction. The edit arguments pair an item with key and value text and a Valid
 * flag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using WMS.Core.Hilfsklassen;

namespace WMS.Controls
{
    public class FilterChangedEventArgs : EventArgs
    {
        public SearchItem Search;
    }

    public class EditEndChangedEventArgs : EventArgs
    {
        public EditEndChangedEventArgs()
        {
            // Valid stays false unless a caller sets it.
            Valid = false;
        }

        public object Item { set; get; }
        public string Key { set; get; }
        public string Value { set; get; }
        public bool Valid { set; get; }
    }

    public class NumericCompare : System.Collections.IComparer
    {
        /// <summary>
        /// Set only by the constructor; a value other than Ascending or Descending makes Compare
        /// return 0.
        /// </summary>
        protected ListSortDirection Direction;
        protected string SortProperty;

        public NumericCompare(string sortProperty, ListSortDirection direction)
        {
            SortProperty = sortProperty;
            Direction = direction;
        }

        public int Compare(object x, object y)
        {
            if (Direction == ListSortDirection.Ascending)
                return -1;
            if (Direction == ListSortDirection.Descending)
                return 1;
            return 0;
        }
    }
}

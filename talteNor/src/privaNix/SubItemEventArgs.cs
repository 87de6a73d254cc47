/*
 * Event argument types and their handler delegates for one cell of a list view row. The base type
 * names the row and the column index; the end-of-editing type adds the new display text and a
 * Cancel flag.
 */
using System;
using System.Windows.Forms;

namespace privaNix
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    /// <summary>Eine Zelle (Zeile und Spalte) einer <see cref="ListViewEx"/>.</summary>
    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; }

        public int SubItem { get; }
    }

    /// <summary>Das Ende der Bearbeitung einer Zelle mit dem neuen Anzeigetext.</summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
            : base(item, subItem)
        {
            DisplayText = display;
            Cancel = cancel;
        }

        /// <summary>
        /// DisplayText and Cancel are settable, so a handler may change either one after the
        /// arguments are built.
        /// </summary>
        public string DisplayText { get; set; }

        public bool Cancel { get; set; }
    }
}

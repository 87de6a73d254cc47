using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms
{
    /// <summary>
    /// A list view whose items are dragged with the mouse: within the list to another place (where
    /// <see cref="AllowReorder"/> is set) and into another list of this kind that allows drops. The insertion mark shows
    /// where they land.
    /// </summary>
    public class DragAndDropListView : ListView
    {
        public DragAndDropListView()
        {
            AllowDrop = true;
        }

        /// <summary>Whether items can be dragged to another place within this list.</summary>
        public bool AllowReorder { get; set; } = true;

        /// <summary>Whether a double click (or Enter) activates the item (<see cref="ListView.ItemActivate"/>).</summary>
        public bool DoubleClickActivation { get; set; } = true;

        /// <summary>The colour of the insertion mark while items are dragged over the list.</summary>
        public Color LineColor
        {
            get { return InsertionMark.Color; }
            set { InsertionMark.Color = value; }
        }

        protected override void OnItemActivate(EventArgs e)
        {
            if (DoubleClickActivation)
            {
                base.OnItemActivate(e);
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (SelectedItems.Count > 0)
            {
                DoDragDrop(new DragItems(this, SelectedItems.Cast<ListViewItem>().ToList()), DragDropEffects.Move);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            DragItems oItems = e.Data.GetData(typeof(DragItems)) as DragItems;
            if (oItems == null || (oItems.Source == this && !AllowReorder))
            {
                e.Effect = DragDropEffects.None;
                InsertionMark.Index = -1;
                return;
            }

            e.Effect = DragDropEffects.Move;
            int nIndex = InsertIndex(PointToClient(new Point(e.X, e.Y)));
            InsertionMark.AppearsAfterItem = nIndex >= Items.Count && Items.Count > 0;
            InsertionMark.Index = InsertionMark.AppearsAfterItem ? Items.Count - 1 : nIndex;
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            InsertionMark.Index = -1;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            InsertionMark.Index = -1;
            DragItems oItems = e.Data.GetData(typeof(DragItems)) as DragItems;
            if (oItems == null || (oItems.Source == this && !AllowReorder))
            {
                return;
            }

            int nIndex = InsertIndex(PointToClient(new Point(e.X, e.Y)));
            foreach (ListViewItem oItem in oItems.Items)
            {
                if (oItem.ListView == this && oItem.Index < nIndex)
                {
                    nIndex--;
                }

                oItem.Remove();
                Items.Insert(Math.Min(nIndex++, Items.Count), oItem);
            }
        }

        /// <summary>The index before which items dropped at <paramref name="oPunkt"/> are inserted.</summary>
        private int InsertIndex(Point oPunkt)
        {
            int nIndex = InsertionMark.NearestIndex(oPunkt);
            if (nIndex < 0)
            {
                return Items.Count;
            }

            Rectangle oBounds = GetItemRect(nIndex);
            return oPunkt.Y > oBounds.Top + oBounds.Height / 2 ? nIndex + 1 : nIndex;
        }

        /// <summary>The items being dragged and the list they come from.</summary>
        private sealed class DragItems
        {
            public DragItems(DragAndDropListView oSource, List<ListViewItem> lItems)
            {
                Source = oSource;
                Items = lItems;
            }

            public DragAndDropListView Source { get; }

            public List<ListViewItem> Items { get; }
        }
    }
}

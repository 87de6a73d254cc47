/*
 * A ListView in details mode with full-row selection whose cells are edited through a control the
 * caller supplies and lays over the cell. A mouse-up, or a double click when DoubleClickActivation
 * is set, is hit-tested into row and column and raises SubItemClicked; a handler can then call
 * StartEditing, which places the control over the cell, raises SubItemBeginEditing and hooks the
 * control's Leave and KeyPress. Leaving the control or pressing Enter ends the edit with the typed
 * text, and Escape ends it with the cell's old text. EndEditing raises SubItemEndEditing, whose
 * handler may cancel or change DisplayText before the cell is written. One edit is open at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Eine ListView, deren Zellen mit einem aufgelegten Steuerelement bearbeitet werden.
    /// </summary>
    public class ListViewEx : ListView
    {
        /// <summary>
        /// The control laid over the cell; null while no edit is open, which is what EndEditing
        /// checks first.
        /// </summary>
        private Control oEditingControl;
        private ListViewItem oEditItem;
        private int nEditSubItem;

        public event SubItemEventHandler SubItemClicked;

        public event SubItemEventHandler SubItemBeginEditing;

        public event SubItemEndEditingEventHandler SubItemEndEditing;

        public ListViewEx()
        {
            FullRowSelect = true;
            View = View.Details;
        }

        /// <summary>Bearbeitung erst auf Doppelklick statt auf einfachen Klick.</summary>
        public bool DoubleClickActivation { get; set; }

        /// <summary>Die Spalte unter dem Punkt oder -1; <paramref name="item"/> ist die Zeile.</summary>
        public int GetSubItemAt(int x, int y, out ListViewItem item)
        {
            item = GetItemAt(x, y);
            if (item == null)
                return -1;
            // Bounded by both counts because GetSubItemBounds indexes Columns; a row with fewer
            // subitems than columns only hit-tests its own cells.
            for (int i = 0; i < item.SubItems.Count && i < Columns.Count; i++)
            {
                if (GetSubItemBounds(item, i).Contains(x, y))
                    return i;
            }
            return -1;
        }

        /// <summary>Das Rechteck einer Zelle in Client-Koordinaten.</summary>
        public Rectangle GetSubItemBounds(ListViewItem item, int subItem)
        {
            Rectangle oZeile = item.GetBounds(ItemBoundsPortion.Entire);
            // The cell's left edge is the row's left plus the widths of the preceding columns in
            // Columns order; with widths 80 and 120, cell 2 starts 200 pixels right of the row's
            // left, which is negative while the list is scrolled horizontally.
            int nLinks = oZeile.Left;
            for (int i = 0; i < subItem; i++)
                nLinks += Columns[i].Width;
            return new Rectangle(nLinks, oZeile.Top, Columns[subItem].Width, oZeile.Height);
        }

        /// <summary>Legt das Steuerelement über die Zelle und zeigt ihren Text darin.</summary>
        public void StartEditing(Control c, ListViewItem item, int subItem, bool bTextUebernehmen = true)
        {
            // Starting a second edit first closes the open one with its changes accepted.
            if (oEditingControl != null)
                EndEditing(true);
            OnSubItemBeginEditing(new SubItemEventArgs(item, subItem));
            Rectangle oZelle = GetSubItemBounds(item, subItem);
            // A cell scrolled partly off the left is clipped to the client area: X -30 and Width
            // 100 become X 0 and Width 70.
            if (oZelle.X < 0)
            {
                oZelle.Width += oZelle.X;
                oZelle.X = 0;
            }
            if (oZelle.Right > ClientRectangle.Width)
                oZelle.Width = ClientRectangle.Width - oZelle.Left;
            c.Parent = this;
            c.Bounds = oZelle;
            if (bTextUebernehmen)
                c.Text = item.SubItems[subItem].Text;
            c.Visible = true;
            c.BringToFront();
            c.Focus();
            // The edit state and the handlers are set only after Focus, so focusing this control
            // cannot end its own edit through Leave.
            oEditingControl = c;
            oEditItem = item;
            nEditSubItem = subItem;
            c.Leave += EditingControl_Leave;
            c.KeyPress += _editControl_KeyPress;
        }

        private void EditingControl_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        public void _editControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                EndEditing(false);
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Enter)
            {
                EndEditing(true);
                e.Handled = true;
            }
        }

        /// <summary>Beendet die Bearbeitung; mit <paramref name="AcceptChanges"/> wird der neue Text übernommen.</summary>
        public void EndEditing(bool AcceptChanges)
        {
            if (oEditingControl == null)
                return;
            Control c = oEditingControl;
            ListViewItem item = oEditItem;
            // Cleared before the handlers are unhooked and the event is raised, so a nested
            // EndEditing call returns at once instead of ending the same edit twice.
            oEditingControl = null;
            c.Leave -= EditingControl_Leave;
            c.KeyPress -= _editControl_KeyPress;
            // A rejected edit carries the cell's current text and Cancel set to true, so the cell
            // keeps its text unless a handler clears Cancel.
            var e = new SubItemEndEditingEventArgs(item, nEditSubItem, AcceptChanges ? c.Text : item.SubItems[nEditSubItem].Text, !AcceptChanges);
            OnSubItemEndEditing(e);
            // The cell is written only when the edit is not cancelled, the row still belongs to a
            // list view, and that list is not in virtual mode.
            if (!e.Cancel && item.ListView != null && item.ListView.VirtualMode == false)
                item.SubItems[nEditSubItem].Text = e.DisplayText;
            c.Visible = false;
            oEditItem = null;
        }

        protected virtual void OnSubItemClicked(SubItemEventArgs e)
        {
            SubItemClicked?.Invoke(this, e);
        }

        protected virtual void OnSubItemBeginEditing(SubItemEventArgs e)
        {
            SubItemBeginEditing?.Invoke(this, e);
        }

        protected virtual void OnSubItemEndEditing(SubItemEndEditingEventArgs e)
        {
            SubItemEndEditing?.Invoke(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation)
                KlickAufZelle(e.X, e.Y);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DoubleClickActivation)
            {
                // DoubleClick carries no coordinates, so the cursor position is converted to
                // client coordinates.
                Point p = PointToClient(Cursor.Position);
                KlickAufZelle(p.X, p.Y);
            }
        }

        private void KlickAufZelle(int x, int y)
        {
            ListViewItem item;
            int nSubItem = GetSubItemAt(x, y, out item);
            // A point outside every cell gives -1 and raises nothing.
            if (nSubItem >= 0)
                OnSubItemClicked(new SubItemEventArgs(item, nSubItem));
        }
    }
}

/*
 * Gives the virtual list view its object-level API: sorting the shown objects by a header, reading
 * selected, checked or all objects, loading and removing objects, hit-testing sub-items, and
 * placing controls over cells. Objects live in oDataSet and are read back through getLVI, which
 * takes the cylatroObject from each item's Tag. When lObjectFiltered is non-empty, a sort works on
 * it instead of the full data. Overlaying controls are recorded in lOverlayingControls and shown
 * by RepositionOverlayingControls when their row is in view; that method also rebuilds the per-row
 * check boxes used when bCYLATROCheckBoxes is set. Loading calls switch bObjectListMode on and
 * bDataBaseMode off, then call refreshData.
 */
namespace talteNor.cylatroListViewEx
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using prireTec;

    public partial class cylatroListViewEx : System.Windows.Forms.ListView
    {
        #region Implementierung der Sortier-Funktionalität
        /// <summary>
        /// Re-sorts the objects by one header and flips that header's orderBy to record the
        /// direction just applied. With nSort below zero, the first enabled header that already has
        /// an order is taken and its state is flipped in advance, so the switch below flips it back
        /// and reproduces the current order: Aufsteigend becomes Absteigend here, then the
        /// Absteigend case sets Aufsteigend again and sorts ascending. With nSort given, the header
        /// whose Sort equals it is used.
        /// </summary>
        private void SetOrderedObjectList(int nSort = -1)
        {
            cylatroListViewExHeader oHeaderSort = null;
            if (nSort < 0)
            {
                foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
                {
                    if (oHeader.orderBy != OrderBy.SortierungNone)
                    {
                        oHeaderSort = oHeader;
                        switch (oHeaderSort.orderBy)
                        {
                            case OrderBy.SortierungAbsteigend:
                                oHeaderSort.orderBy = OrderBy.SortierungAufsteigend;
                                break;
                            case OrderBy.SortierungAufsteigend:
                                oHeaderSort.orderBy = OrderBy.SortierungAbsteigend;
                                break;
                            case OrderBy.SortierungLaengeAbsteigend:
                                oHeaderSort.orderBy = OrderBy.SortierungLaengeAufsteigend;
                                break;
                            case OrderBy.SortierungLaengeAufsteigend:
                                oHeaderSort.orderBy = OrderBy.SortierungLaengeAbsteigend;
                                break;
                        }
                        // Only the first header with an active order is taken; the loop stops
                        // there.
                        break;
                    }
                }
            }
            else
            {
                foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
                {
                    // The loop keeps going after a match, so the last clickable matching header
                    // wins, while a non-clickable match ends the whole call at once without
                    // sorting.
                    if (oHeader.Sort == nSort)
                    {
                        if (!oHeader.Clickable)
                            return;
                        else
                        {
                            oHeaderSort = oHeader;
                        }
                    }
                }
            }
            // Nothing happens when no header qualified, for example when nSort is negative and no
            // header has an order yet.
            if (oHeaderSort != null)
            {
                IEnumerable<cylatroObject> query = null;
                cylatroObjectList<cylatroObject> _lObjectFiltered = new cylatroObjectList<cylatroObject>();

                // A non-empty filtered list is sorted in place of the full data, so a sort keeps
                // the current filter; otherwise DataObjectList supplies every row.
                if (lObjectFiltered.lObject.Count > 0)
                    _lObjectFiltered = lObjectFiltered;
                else
                    _lObjectFiltered = DataObjectList;

                switch (oHeaderSort.orderBy)
                {
                    // Each case stores the direction it applies: None and Absteigend sort
                    // ascending and store Aufsteigend, Aufsteigend sorts descending and stores
                    // Absteigend, so repeated clicks on one header alternate.
                    case OrderBy.SortierungNone:
                        oHeaderSort.orderBy = OrderBy.SortierungAufsteigend;
                        query = from cylatroObject in _lObjectFiltered.getObjectList()
                                orderby cylatroObject.getMember(oHeaderSort.Member)
                                select cylatroObject;
                        break;
                    case OrderBy.SortierungAufsteigend:
                        oHeaderSort.orderBy = OrderBy.SortierungAbsteigend;
                        query = from cylatroObject in _lObjectFiltered.getObjectList()
                                orderby cylatroObject.getMember(oHeaderSort.Member) descending
                                select cylatroObject;
                        break;
                    case OrderBy.SortierungAbsteigend:
                        oHeaderSort.orderBy = OrderBy.SortierungAufsteigend;
                        query = from cylatroObject in _lObjectFiltered.getObjectList()
                                orderby cylatroObject.getMember(oHeaderSort.Member)
                                select cylatroObject;
                        break;
                    // Sortierung der Felder nach Stringlänge
                    case OrderBy.SortierungLaengeAbsteigend:
                        oHeaderSort.orderBy = OrderBy.SortierungLaengeAufsteigend;
                        // The length cases order by the length of getWertSafe on the member, cast
                        // to cylatroMemberBase, and in both directions break ties by the member
                        // value ascending; rows with lengths 3, 1, 3 sorted ascending give the
                        // length-1 row first, then the two length-3 rows in member order.
                        query = from cylatroObject in _lObjectFiltered.getObjectList()
                                orderby ((cylatroMemberBase)cylatroObject.getMember(oHeaderSort.Member)).getWertSafe().Length, cylatroObject.getMember(oHeaderSort.Member) ascending
                                select cylatroObject;
                        break;
                    case OrderBy.SortierungLaengeAufsteigend:
                        oHeaderSort.orderBy = OrderBy.SortierungLaengeAbsteigend;
                        query = from cylatroObject in _lObjectFiltered.getObjectList()
                                orderby ((cylatroMemberBase)cylatroObject.getMember(oHeaderSort.Member)).getWertSafe().Length descending, cylatroObject.getMember(oHeaderSort.Member) ascending
                                select cylatroObject;
                        break;
                }

                // Query ausführen
                cylatroObjectList<cylatroObject> queryObjectList = new cylatroObjectList<cylatroObject>();
                // The deferred query runs here, once, and its results are copied into a new list
                // in sorted order.
                foreach (cylatroObject myObject in query)
                    queryObjectList.Add(myObject);

                // A filtered list is replaced by its sorted copy and pushed into oDataSet
                // directly, and arrLVI is reallocated at VirtualListSize so no cached item from
                // the old order is reused; the unfiltered case goes through setDataObjectList,
                // which also resets lObjectComplete and calls refreshData.
                if (lObjectFiltered.lObject.Count > 0)
                {
                    lObjectFiltered = queryObjectList;
                    oDataSet.fill(queryObjectList.lObject);
                    this.arrLVI = new ListViewItem[this.VirtualListSize];
                    this.Refresh();
                }
                else
                    setDataObjectList(queryObjectList.lObject);

                // Einstellen der Sortierung (Aufsteigend, Absteigend)
                if (oHeaderSort.Sort != this.PreviouslySortedColumn)
                    this.Sorting = SortOrder.None;
                // A column other than the previously sorted one first has Sorting reset to None,
                // so this line gives it Descending; the same column keeps Ascending if it had it
                // and gets Descending otherwise. SetSortIcons then receives PreviouslySortedColumn
                // by ref together with the new column's Sort.
                this.Sorting = (this.Sorting == System.Windows.Forms.SortOrder.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending);
                this.SetSortIcons(this, ref this.PreviouslySortedColumn, oHeaderSort.Sort);
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Builds a new list from the selected rows each time it is read, in the order of
        /// SelectedIndices, skipping rows whose item has no Tag.
        /// </summary>
        public cylatroObjectList<cylatroObject> SelectedCYLATROObjects
        {
            get
            {
                cylatroObjectList<cylatroObject> _oObjectList = new cylatroObjectList<cylatroObject>();
                foreach (int i in SelectedIndices)
                    if (getLVI(i).Tag != null)
                        _oObjectList.Add((cylatroObject)getLVI(i).Tag);
                return _oObjectList;
            }
        }
        /// <summary>
        /// Reads every row through getLVI, so on a large list this touches all items. With
        /// bCYLATROCheckBoxes only the object's Checked flag counts; with the native CheckBoxes
        /// both the item's box and the object's flag must be set; with neither, the result is
        /// empty.
        /// </summary>
        public cylatroObjectList<cylatroObject> CheckedCYLATROObjects
        {
            get
            {
                cylatroObjectList<cylatroObject> _oObjectList = new cylatroObjectList<cylatroObject>();
                if (bCYLATROCheckBoxes)
                {
                    for (int i = 0; i < VirtualListSize; ++i)
                    {
                        ListViewItem _listViewItem = getLVI(i);
                        if (((cylatroObject)_listViewItem.Tag).Checked)
                            _oObjectList.Add((cylatroObject)_listViewItem.Tag);
                    }
                }
                else if (CheckBoxes)
                {
                    for (int i = 0; i < VirtualListSize; ++i)
                    {
                        ListViewItem _listViewItem = getLVI(i);
                        if (_listViewItem.Checked && ((cylatroObject)_listViewItem.Tag).Checked)
                            _oObjectList.Add((cylatroObject)_listViewItem.Tag);
                    }
                }

                return _oObjectList;
            }
        }
        public cylatroObject GetObjectAt(int nIndex)
        {
            return (cylatroObject)this.getLVI(nIndex).Tag;
        }
        /// <summary>
        /// Returns null when no item lies under the point, given in client coordinates.
        /// </summary>
        public cylatroObject GetObjectAt(int X, int Y)
        {
            ListViewItem lvi = GetItemAt(X, Y);
            return lvi == null ? null : (cylatroObject)lvi.Tag;
        }
        /// <summary>
        /// Inserts one object at nIndex in oDataSet and switches to object-list mode. With
        /// bCYLATROCheckBoxes the existing row check boxes are cleared and the object gets an empty
        /// cylatroCheckBox member. It is appended to lObjectComplete only when that list already
        /// holds objects, so an empty lObjectComplete stays empty.
        /// </summary>
        public void setDataObject(cylatroObject oObject, int nIndex)
        {
            if (bCYLATROCheckBoxes)
            {
                ClearCylatroCheckBoxes();
                oObject.addOrSetMember("cylatroCheckBox", "", SqlDbType.VarChar);
            }
            bObjectListMode = true;
            bDataBaseMode = false;
            oDataSet.add(nIndex, oObject);
            if (lObjectComplete.getCount() > 0)
                lObjectComplete.Add(oObject);
            refreshData(false);
        }
        public void RemoveDataObject(int nIndex)
        {
            // Valid indexes run from 0 to VirtualListSize minus 1; anything else throws before
            // oDataSet is touched.
            if (nIndex < 0 || nIndex >= VirtualListSize)
                throw new cylatroListViewExConfigurationException("Diesen Index gibt es nicht!");

            oDataSet.deleteDataRow(nIndex);
            refreshData(false);
        }
        /// <summary>
        /// Both overloads switch to object-list mode and drop lObjectComplete. KeepOrderBy is
        /// passed on to refreshData. The list's rows replace the shown ones, numbered by their
        /// place, as the other overload does (a list shown again after a sort kept its rows
        /// under their old numbers and showed its first row twice).
        /// </summary>
        public void setDataObjectList<T>(cylatroObjectList<T> lObject, bool KeepOrderBy = false) where T : cylatroObject, new()
        {
            bObjectListMode = true;
            bDataBaseMode = false;
            if (bCYLATROCheckBoxes)
            {
                ClearCylatroCheckBoxes();
                foreach (cylatroObject oObject in lObject)
                    oObject.addOrSetMember("cylatroCheckBox", "", SqlDbType.VarChar);
            }
            oDataSet.fill(lObject, true);
            lObjectComplete = new cylatroObjectList<cylatroObject>();
            refreshData(KeepOrderBy);
        }
        /// <summary>
        /// Same steps as the generic overload, but oDataSet.fill is called without the second
        /// argument. With bCYLATROCheckBoxes the sequence is enumerated twice, once for the
        /// check-box member and once by fill, so it has to yield the same objects both times.
        /// </summary>
        public void setDataObjectList(IEnumerable<cylatroObject> lObject, bool KeepOrderBy = false)
        {
            bObjectListMode = true;
            bDataBaseMode = false;
            if (bCYLATROCheckBoxes)
            {
                ClearCylatroCheckBoxes();
                foreach (cylatroObject oObject in lObject)
                    oObject.addOrSetMember("cylatroCheckBox", "", SqlDbType.VarChar);
            }
            oDataSet.fill(lObject);
            lObjectComplete = new cylatroObjectList<cylatroObject>();
            refreshData(KeepOrderBy);
        }
        /// <summary>
        /// In database mode every row is first touched through SelectAll and the selection is then
        /// cleared by UnselectAll, so any selection the user had is gone after this is read. The
        /// objects are then gathered from the values of oDataSet.getDataRowList into a new plain
        /// List.
        /// </summary>
        public List<cylatroObject> DataObjectListSimple
        {
            get
            {
                if (bDataBaseMode)
                {
                    SelectAll(true);
                    UnselectAll();
                }

                List<cylatroObject> _oList = new List<cylatroObject>();
                foreach (cylatroObject oObject in oDataSet.getDataRowList().Values)
                    _oList.Add(oObject);
                return _oList;
            }
        }
        /// <summary>
        /// Same steps as DataObjectListSimple, but the result is a cylatroObjectList; it holds the
        /// same object instances as oDataSet, so changing them changes the objects behind the rows,
        /// which CheckAll and UncheckAll rely on.
        /// </summary>
        public cylatroObjectList<cylatroObject> DataObjectList
        {
            get
            {
                if (bDataBaseMode)
                {
                    SelectAll(true);
                    UnselectAll();
                }

                cylatroObjectList<cylatroObject> _oList = new cylatroObjectList<cylatroObject>();
                foreach (cylatroObject oObject in oDataSet.getDataRowList().Values)
                    _oList.Add(oObject);
                return _oList;
            }
        }
        /// <summary>
        /// Empties the view in either mode: the item cache is reset to length zero, database mode
        /// clears oDataSet's rows, and object-list mode loads an empty list, which also drops
        /// lObjectComplete. When neither mode flag is set only the size and cache are reset.
        /// </summary>
        public void ClearDataSet()
        {
            this.VirtualListSize = 0;
            arrLVI = new ListViewItem[VirtualListSize];
            if (bDataBaseMode)
            {
                oDataSet.clearDataRows();
                Refresh();
            }
            else if (bObjectListMode)
            {
                setDataObjectList(new List<cylatroObject>(), false);
                refreshData(false);
            }
        }
        public void SelectAll(bool bProgress = true)
        {
            // The stride below is nVisibleRows times 2 while it is 500, so for 2500 rows getLVI
            // runs for rows 0, 1000 and 2000; the earlier nVisibleRows is restored at the end.
            int nVR = nVisibleRows;
            // Um die Performance des Selektierens zu erhöhen, wird jede 1000. Reihe geladen, damit diese effizienter in den Cache gelangt, wodurch das Selektieren schneller vonstatten geht. (Effizienz durch Caching)
            nVisibleRows = 500;
            for (int i = 0; i < VirtualListSize; i += (nVisibleRows * 2))
            {
                getLVI(i);
            }
            // Selecting goes through Items, which in a virtual list view requests each item in
            // turn.
            for (int i = 0; i < VirtualListSize; ++i)
            {
                Items[i].Selected = true;
            }

            nVisibleRows = nVR;
        }
        public void UnselectAll()
        {
            // Over a copy: under mono the selected indices change while they are being deselected.
            foreach (int i in SelectedIndices.Cast<int>().ToArray())
            {
                // Each index from the copied array is deselected through the item getLVI returns.
                ListViewItem _listViewItem = getLVI(i);
                _listViewItem.Selected = false;
            }
        }
        /// <summary>
        /// Selects every row whose member cMember reads as nPK through getInt; more than one row
        /// can match, and rows already selected stay selected.
        /// </summary>
        public void Select(string cMember, int nPK)
        {
            for (int x = 0; x < VirtualListSize; ++x)
            {
                ListViewItem lvi = getLVI(x);
                cylatroObject obj = (cylatroObject)lvi.Tag;
                if (obj.getInt(cMember) == nPK)
                    lvi.Selected = true;
            }
        }
        /// <summary>
        /// Selects every row whose Tag equals the given object by ==, adding to the current
        /// selection.
        /// </summary>
        public void Select(cylatroObject oObject)
        {
            for (int x = 0; x < VirtualListSize; ++x)
            {
                ListViewItem lvi = getLVI(x);
                if (oObject == (cylatroObject)lvi.Tag)
                    lvi.Selected = true;
            }
        }
        // Spaltenreihenfolge
        public int[] GetColumnOrder()
        {
            // Allocates one native int per column; LVM_GETCOLUMNORDERARRAY returns zero on
            // failure, in which case the buffer is freed and null returned. Each entry is the
            // column index shown at that position, so after the third of three columns is dragged
            // to the front the array reads 2, 0, 1.
            IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * Columns.Count);
            IntPtr lparam = SendMessage(this.Handle, LVM_GETCOLUMNORDERARRAY, new IntPtr(Columns.Count), intPtr);
            if (lparam.ToInt32() == 0)
            {
                Marshal.FreeHGlobal(intPtr);
                return null;
            }
            int[] array = new int[Columns.Count];
            Marshal.Copy(intPtr, array, 0, Columns.Count);
            Marshal.FreeHGlobal(intPtr);
            return array;
        }
        /// <summary>
        /// Returns the Sort value of the first enabled header with an active order, or -1 when none
        /// has one.
        /// </summary>
        private int GetOrderByHeaderSort()
        {
            foreach (cylatroListViewExHeader myHeader in lEnabledHeaders)
                if (myHeader.orderBy != OrderBy.SortierungNone)
                    return myHeader.Sort;
            return -1;
        }
        /// <summary>
        /// Walks the columns in display order from the row's left edge, adding widths until x falls
        /// inside one, and returns that column's Index. With order 1, 0, widths 80 and 50 and the
        /// row starting at 0, x = 60 gives 1 and x = 100 gives 0. Returns -1, with item null, when
        /// no row is at the point, and -1 when x lies right of the last column.
        /// </summary>
        public int GetSubItemAt(int x, int y, out ListViewItem item)
        {
            item = this.GetItemAt(x, y);
            if (item != null)
            {
                int[] columnOrder = this.GetColumnOrder();
                Rectangle bounds = item.GetBounds(ItemBoundsPortion.Entire);
                int num = bounds.Left;
                for (int i = 0; i < columnOrder.Length; i++)
                {
                    ColumnHeader columnHeader = this.Columns[columnOrder[i]];
                    if (x < num + columnHeader.Width)
                        return columnHeader.Index;
                    num += columnHeader.Width;
                }
            }
            return -1;
        }
        public int IndexOf(cylatroObject oObject)
        {
            foreach (KeyValuePair<int, cylatroObject> pair in oDataSet.getDataRowList())
                if (oObject == pair.Value)
                    return pair.Key;
            return -1;
        }
        /// <summary>
        /// Builds the cell rectangle from the row bounds: X is the row's left plus the widths of
        /// the columns shown before the sub-item, the top and height are the row's and the width is
        /// the column's. Returns Rectangle.Empty when the order cannot be read, SubItem is not
        /// below the column count, or Item is null.
        /// </summary>
        public Rectangle GetSubItemBounds(ListViewItem Item, int SubItem)
        {
            int[] myColumnOrder = GetColumnOrder();
            Rectangle _subItemRect = Rectangle.Empty;

            if (myColumnOrder == null)
                return Rectangle.Empty;

            if (SubItem >= myColumnOrder.Length)
                return Rectangle.Empty;

            if (Item == null)
                return Rectangle.Empty;

            Rectangle _listViewItemBounds = Item.GetBounds(ItemBoundsPortion.Entire);
            int SubItemX = _listViewItemBounds.Left;
            ColumnHeader _columnHeader;
            int nCounter = 0;
            for (; nCounter < myColumnOrder.Length; ++nCounter)
            {
                _columnHeader = this.Columns[myColumnOrder[nCounter]];
                if (_columnHeader.Index == SubItem)
                    break;
                SubItemX += _columnHeader.Width;
            }
            _subItemRect = new Rectangle(SubItemX, _listViewItemBounds.Top, this.Columns[myColumnOrder[nCounter]].Width, _listViewItemBounds.Height);
            return _subItemRect;
        }
        private void EditSubitemAt(Point p)
        {
            ListViewItem lvi;
            // Raises the sub-item click for the cell under p with MouseButtons.None; nothing is
            // raised when p misses every cell.
            int SubItem = this.GetSubItemAt(p.X, p.Y, out lvi);
            if (SubItem >= 0)
                this.OnSubItemClicked(new cylatroSubItemEventArgs(lvi, SubItem, lvi.Index, (cylatroObject)lvi.Tag, MouseButtons.None, this.GetHeaderByIndex(SubItem)));
        }
        /// <summary>
        /// Wraps the image in a borderless Panel that draws it as background with the given layout,
        /// then registers that panel like any other overlaying control.
        /// </summary>
        private void AddImageToSubItem(int nIndex, int nHeaderID, Image oImage, ImageLayout oLayout = ImageLayout.Zoom)
        {
            RemoveOverlayingControl(nIndex, nHeaderID);
            Panel _oPanel = new Panel();
            _oPanel.BorderStyle = BorderStyle.None;
            _oPanel.BackgroundImageLayout = oLayout;
            _oPanel.BackgroundImage = oImage;
            AddControlToSubItem(nIndex, nHeaderID, _oPanel);
        }
        /// <summary>
        /// Registers a control for one cell, keyed by row index and header ID, replacing any
        /// control already there so each pair holds at most one. The control starts hidden and its
        /// Tag points back to its record; RepositionOverlayingControls shows it when the row is in
        /// view. Writeback controls have to be TextBox, DateTimePicker or ComboBox, since the event
        /// helpers throw for other types.
        /// </summary>
        private void AddControlToSubItem(int nIndex, int nHeaderID, Control oControl, bool Writeback = false)
        {
            RemoveOverlayingControl(nIndex, nHeaderID);
            oControl.Visible = false;
            OverlayingControl _overlayingControl = new OverlayingControl(nIndex, nHeaderID, oControl, Writeback);
            oControl.Tag = _overlayingControl;

            this.lOverlayingControls.Add(_overlayingControl);
        }
        /// <summary>
        /// Hides every overlaying control, takes it out of Controls and starts a new empty list.
        /// Value-changed handlers are removed only from visible writeback controls, matching
        /// RepositionOverlayingControls, which attaches them when a hidden writeback control is
        /// shown and detaches them when a visible one is hidden.
        /// </summary>
        public void ClearOverlayingControls()
        {
            foreach (OverlayingControl _overlayingControl in this.lOverlayingControls)
            {
                if (_overlayingControl.Writeback && _overlayingControl.Control.Visible)
                    RemoveEventsFromOverlayingControl(_overlayingControl.Control);

                _overlayingControl.Control.Visible = false;
                if (this.Controls.Contains(_overlayingControl.Control))
                    this.Controls.Remove(_overlayingControl.Control);
            }

            this.lOverlayingControls = new List<OverlayingControl>();
        }
        /// <summary>
        /// Finds the first record for this row and header, hides its control, takes it out of
        /// Controls and removes the record; returns false when no record matches.
        /// </summary>
        public bool RemoveOverlayingControl(int nIndex, int nHeaderID)
        {
            OverlayingControl _overlayingControl = null;
            foreach (OverlayingControl _overlayingControl2 in this.lOverlayingControls)
            {
                if (_overlayingControl2.Index == nIndex && _overlayingControl2.HeaderID == nHeaderID)
                {
                    _overlayingControl = _overlayingControl2;
                    break;
                }
            }

            if (_overlayingControl != null)
            {
                _overlayingControl.Control.Visible = false;
                if (this.Controls.Contains(_overlayingControl.Control))
                    this.Controls.Remove(_overlayingControl.Control);
                return this.lOverlayingControls.Remove(_overlayingControl);
            }
            else
                return false;
        }
        /// <summary>
        /// Same steps as the other overload, but the record is found by the control instance.
        /// </summary>
        public bool RemoveOverlayingControl(Control oControl)
        {
            OverlayingControl _overlayingControl = null;
            foreach (OverlayingControl _overlayingControl2 in this.lOverlayingControls)
            {
                if (_overlayingControl2.Control == oControl)
                {
                    _overlayingControl = _overlayingControl2;
                    break;
                }
            }

            if (_overlayingControl != null)
            {
                _overlayingControl.Control.Visible = false;
                if (this.Controls.Contains(_overlayingControl.Control))
                    this.Controls.Remove(_overlayingControl.Control);
                return this.lOverlayingControls.Remove(_overlayingControl);
            }
            else
                return false;
            
        }
        /// <summary>
        /// Places a control over one cell. It is added to Controls first, so the bounds below are
        /// converted into the coordinates of the control's parent. Nothing is shown when the
        /// arguments are null or negative, or when GetSubItemBounds returns Rectangle.Empty, though
        /// in that case the control has already been added.
        /// </summary>
        private void ShowControlInSubItem(Control oControl, ListViewItem lvi, int nSubItem, bool bExtendedStyle = true)
        {
            if (oControl == null || lvi == null || nSubItem < 0)
                return;

            // Das Control zum ListView hinzufügen,
            // um dann die Koordinaten zu errechnen.
            if (!this.Controls.Contains(oControl))
                this.Controls.Add(oControl);

            // Subitem-Bounds ermittelt
            Rectangle _subitemBounds = GetSubItemBounds(lvi, nSubItem);

            if (_subitemBounds == Rectangle.Empty)
                return;

            // Linke Koordinate höher als die Controlbreite. (Scrolling)
            if (_subitemBounds.X<0)
            {
                // A cell scrolled partly off the left edge is clipped: X = -30 with width 100
                // becomes X = 0 with width 70.
                _subitemBounds.Width = _subitemBounds.Width + _subitemBounds.X;
                _subitemBounds.X = 0;
            }

            // Spaltenbreite größer als die Controlbreite. (Scrolling)
            if (_subitemBounds.X + _subitemBounds.Width > Width)
            {
                // A cell running past the right edge is cut so it ends at the list view's Width.
                _subitemBounds.Width = Width - _subitemBounds.Left;
            }

            // - 2 ist voodoo, man braucht es aber
            _subitemBounds.Height = _subitemBounds.Height - 2;

            // ListView-Koordinaten
            _subitemBounds.Offset(this.Left, this.Top);

            // The cell was shifted by Left and Top into the coordinates of the list view's parent;
            // the offset below adds the difference between the screen origins of that parent and
            // the control's parent, which brings it into the control's parent's coordinates.
            Point _p = new Point(0, 0);
            // Screen-Koordinaten
            Point ListViewParent = this.Parent.PointToScreen(_p);
            // Sicherheitsabfrage bzw. Parent für LVI-Controls notwendig
            if (oControl.Parent == null)
                oControl.Parent = this;

            // Screen-Koordinaten des Controls
            Point oControlParent = oControl.Parent.PointToScreen(_p);

            _subitemBounds.Offset(ListViewParent.X - oControlParent.X, ListViewParent.Y - oControlParent.Y);

            /* 
            Korrekturen am berechnten Subitem, 
            um eine kleine Umrandung beizubehalten, 
            oder es einfach schöner aussehen zu lassen.
            */
            if (bExtendedStyle)
            {
                // With bExtendedStyle the control moves 2 pixels right and down without changing
                // size. Next, a ComboBox gets the cell height less one as height and item height,
                // and a CheckBox tagged with a cylatroObject takes that object's Checked state
                // before it is shown.
                _subitemBounds.X += 2;
                _subitemBounds.Y += 2;
            }

            /*
            Style
            */
            if (oControl is ComboBox)
            {
                ((ComboBox)oControl).Height = _subitemBounds.Height - 1;
                ((ComboBox)oControl).ItemHeight = _subitemBounds.Height - 1;
            }
            else if (oControl is DateTimePicker)
            {
                ((DateTimePicker)oControl).Format = DateTimePickerFormat.Short;
            }
            else if(oControl is CheckBox && oControl.Tag is cylatroObject)
            {
                ((CheckBox)oControl).Checked = ((cylatroObject)((CheckBox)oControl).Tag).Checked;
            }

            // Errechnete Subitem-Bounds zuweisen
            oControl.Bounds = _subitemBounds;

            // Control anzeigen und in den Vordergrund holen.
            oControl.Visible = true;
            oControl.BringToFront();
        }
        /// <summary>
        /// Shows each overlaying control whose row lies in the inclusive range from
        /// GetVisibleItems, in the column given by its header's Sort, and hides the others. A
        /// hidden writeback control gets its value-changed handler on the way in and loses it when
        /// hidden again. A control whose header ID matches no header is left as it is.
        /// </summary>
        public void RepositionOverlayingControls()
        {
            int[] nVisibleItems = GetVisibleItems();

            int nStart = nVisibleItems[0];
            int nEnd = nVisibleItems[1];

            foreach (OverlayingControl _overlayingControl in lOverlayingControls)
            {
                if (_overlayingControl.Index >= nStart && _overlayingControl.Index <= nEnd)
                {
                    ListViewItem lvi = getLVI(_overlayingControl.Index);
                    cylatroListViewExHeader oHeader = this.GetHeaderByID(_overlayingControl.HeaderID);
                    if (oHeader != null)
                    {
                        if (!_overlayingControl.Control.Visible && _overlayingControl.Writeback)
                            AddEventsToOverlayingControl(_overlayingControl.Control);
                        ShowControlInSubItem(_overlayingControl.Control, lvi, oHeader.Sort, true);
                    }
                }
                else
                {
                    if (_overlayingControl.Control.Visible && _overlayingControl.Writeback)
                        RemoveEventsFromOverlayingControl(_overlayingControl.Control);
                    _overlayingControl.Control.Visible = false;
                }
            }

            // With bCYLATROCheckBoxes every row check box is disposed and one new box is made for
            // each visible row with a Tag, placed in column 0. Checked is set before the handler
            // is attached and ShowControlInSubItem assigns the same value, so no CheckedChanged
            // fires during the rebuild.
            if (bCYLATROCheckBoxes)
            {
                if (this.lEnabledHeaders.Count > 0)
                {
                    foreach (CheckBox cb in ljtlCheckBoxes)
                    {
                        cb.Visible = false;
                        cb.CheckedChanged -= cylatroCheckBox_CheckedChanged;
                        this.Controls.Remove(cb);
                        cb.Dispose();
                    }

                    ljtlCheckBoxes = new List<CheckBox>();

                    if (this.VirtualListSize > 0 && this.arrLVI.Length > 0 && this.Visible == true)
                    {
                        for (int i = nStart; i <= nEnd; ++i)
                        {
                            ListViewItem lvi = getLVI(i);
                            if (lvi != null && lvi.Tag != null)
                            {
                                cylatroObject cylatroObject = (cylatroObject)lvi.Tag;
                                CheckBox cb = new CheckBox();
                                cb.Checked = cylatroObject.Checked;
                                // With the row's state, CheckRows takes a checked row out of
                                // dNotEditableRows and leaves the dictionary as it was for an
                                // unchecked one, or empties it when bNoNotEditableRows is set.
                                CheckRows(lvi.Index, cb.Checked);
                                cb.Tag = cylatroObject;
                                cylatroObject.Tag = cb;
                                cb.CheckedChanged += cylatroCheckBox_CheckedChanged;
                                this.ljtlCheckBoxes.Add(cb);
                                ShowControlInSubItem(cb, lvi, 0, true);

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds dNotEditableRows from a copy of its keys. With bRemove set, nIndex is left out:
        /// keys 3 and 7 with CheckRows(3, true) leave only 7. With bRemove clear all keys come back
        /// and nIndex is not added. When bNoNotEditableRows is set no key comes back at all.
        /// </summary>
        private void CheckRows(int nIndex, bool bRemove)
        {
            List<int> keyList = dNotEditableRows.Keys.ToList();
            this.dNotEditableRows.Clear();
            foreach (int nKey in keyList)
                if (!dNotEditableRows.ContainsKey(nKey) && !bNoNotEditableRows)
                    if ((bRemove && nIndex != nKey) || !bRemove)
                        dNotEditableRows.Add(nKey, true);
        }
        /// <summary>
        /// Clears every object's Checked flag through DataObjectList, which in database mode also
        /// clears the selection, then empties dNotEditableRows and discards the item cache;
        /// RepositionOverlayingControls then rebuilds the visible check boxes from the new flags.
        /// </summary>
        public void UncheckAll()
        {
            foreach (cylatroObject oObject in this.DataObjectList)
                oObject.Checked = false;

            this.dNotEditableRows.Clear();
            arrLVI = new ListViewItem[VirtualListSize];
            this.Refresh();
            RepositionOverlayingControls();
        }
        /// <summary>
        /// Same steps as UncheckAll, with every flag set to true.
        /// </summary>
        public void CheckAll()
        {
            foreach (cylatroObject oObject in this.DataObjectList)
                oObject.Checked = true;

            this.dNotEditableRows.Clear();
            arrLVI = new ListViewItem[VirtualListSize];
            this.Refresh();
            RepositionOverlayingControls();
        }
        /// <summary>
        /// Writes a row box's state to its object and, unless bNoNotEditableRows is set, keeps
        /// dNotEditableRows in step: a checked row is removed from it, an unchecked row added. The
        /// row is found by IndexOf, a linear search over oDataSet. The list is refreshed before the
        /// checked-changed event is raised.
        /// </summary>
        private void cylatroCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            cylatroObject cylatroObject = (cylatroObject)cb.Tag;
            ListViewItem lvi = this.getLVI(IndexOf(cylatroObject));

            cylatroObject.Checked = cb.Checked;
            if (!bNoNotEditableRows)
            {
                if (cb.Checked)
                {
                    if (dNotEditableRows.ContainsKey(lvi.Index))
                        dNotEditableRows.Remove(lvi.Index);
                }
                else
                {
                    if (!dNotEditableRows.ContainsKey(lvi.Index))
                        dNotEditableRows.Add(lvi.Index, true);
                }
            }
            this.Refresh();
            this.OnCylatroCheckedChangedEvent(new cylatroItemCheckedEventArgs(lvi, lvi.Index, cylatroObject, cb.Checked));
        }
        /// <summary>
        /// Disposes every row check box, forgets the not-editable rows and calls
        /// RepositionOverlayingControls, which builds fresh boxes for the visible rows when
        /// bCYLATROCheckBoxes is still set.
        /// </summary>
        private void ClearCylatroCheckBoxes()
        {
            foreach (CheckBox cb in ljtlCheckBoxes)
            {
                cb.Visible = false;
                cb.CheckedChanged -= cylatroCheckBox_CheckedChanged;
                // Reduziert Ressourcenverbrauch
                this.Controls.Remove(cb);
                cb.Dispose();
            }
            ljtlCheckBoxes = new List<CheckBox>();
            dNotEditableRows.Clear();
            RepositionOverlayingControls();
        }
        /// <summary>
        /// Applies the current bCYLATROCheckBoxes value to the header list. The check-box column is
        /// recognised only as a header with ID 9999 in first place: switching off removes it from
        /// there, switching on inserts one at index 0 when the first header is not it, but nothing
        /// when lAvailableHeaders is empty. Headers, their order, colour mappings and data are then
        /// rebuilt in that order.
        /// </summary>
        private void ToggleCylatroCheckBoxes()
        {
            if (!bCYLATROCheckBoxes)
            {
                ClearCylatroCheckBoxes();
                if (lAvailableHeaders.Count > 0 && lAvailableHeaders[0].HeaderID == 9999)
                    lAvailableHeaders.RemoveAt(0);
            }
            else
            {
                // In object-list mode each object gets an empty cylatroCheckBox member, as when
                // objects are loaded with check boxes on.
                if (this.bObjectListMode)
                    foreach (cylatroObject oObject in this.oDataSet.getDataRowList().Values)
                        oObject.addOrSetMember("cylatroCheckBox", "", SqlDbType.VarChar);
                if (lAvailableHeaders.Count > 0 && lAvailableHeaders[0].HeaderID != 9999)
                {
                    // The check-box header has Size 22 and cannot be clicked, removed or sorted.
                    cylatroListViewExHeader _checkBoxHeader = new cylatroListViewExHeader(9999, 0, "", "'' AS cylatroCheckBox");
                    _checkBoxHeader.Size = 22;
                    _checkBoxHeader.Clickable = false;
                    _checkBoxHeader.Removable = false;
                    _checkBoxHeader.Sortable = false;
                    lAvailableHeaders.Insert(0, _checkBoxHeader);
                }
            }

            generateEnabledHeaders();
            sortEnabledHeaders(false);
            showHeaders();
            buildColorMappings();
            refreshData(false);
        }
        /// <summary>
        /// Reads a cell value as text: a TextBox's text, a DateTimePicker's value as a short date
        /// string, or a ComboBox's selected item through ToString, empty when nothing is selected.
        /// Any other control type throws.
        /// </summary>
        private string GetWertFromOverlayingControl(Control oControl)
        {
            string cWert = "";
            if (oControl is TextBox)
                cWert = ((TextBox)oControl).Text;
            else if (oControl is DateTimePicker)
                cWert = ((DateTimePicker)oControl).Value.ToShortDateString();
            else if (oControl is ComboBox)
            {
                if (((ComboBox)oControl).SelectedIndex != -1)
                    cWert = ((ComboBox)oControl).SelectedItem.ToString();
            }
            else
                throw new cylatroListViewExConfigurationException("Dieses Control wird nicht unterstützt", new Exception("Bitte einbauen"));
            return cWert;
        }
        /// <summary>
        /// Attaches OverlayingControl_Wert_Changed to the value-changed event of the three
        /// supported types and throws for any other; RemoveEventsFromOverlayingControl mirrors it
        /// with the same three types.
        /// </summary>
        private void AddEventsToOverlayingControl(Control oControl)
        {
            if (oControl is TextBox)
                ((TextBox)oControl).TextChanged += OverlayingControl_Wert_Changed;
            else if (oControl is DateTimePicker)
                ((DateTimePicker)oControl).ValueChanged += OverlayingControl_Wert_Changed;
            else if (oControl is ComboBox)
                ((ComboBox)oControl).SelectedIndexChanged += OverlayingControl_Wert_Changed;
            else
                throw new cylatroListViewExConfigurationException("Dieses Control wird nicht unterstützt", new Exception("Bitte einbauen"));
        }
        private void RemoveEventsFromOverlayingControl(Control oControl)
        {
            if (oControl is TextBox)
                ((TextBox)oControl).TextChanged -= OverlayingControl_Wert_Changed;
            else if (oControl is DateTimePicker)
                ((DateTimePicker)oControl).ValueChanged -= OverlayingControl_Wert_Changed;
            else if (oControl is ComboBox)
                ((ComboBox)oControl).SelectedIndexChanged -= OverlayingControl_Wert_Changed;
            else
                throw new cylatroListViewExConfigurationException("Dieses Control wird nicht unterstützt", new Exception("Bitte einbauen"));
        }
        /// <summary>
        /// Sets bDontMoveEditControl before handing all arguments unchanged to StartEditing; the
        /// flag is not cleared here.
        /// </summary>
        public void StartEditingOhneMoveEvents(Control cEdit, ListViewItem lvi, int nSubItem, bool bExtendedStyle = true)
        {
            bDontMoveEditControl = true;
            StartEditing(cEdit, lvi, nSubItem, bExtendedStyle);
        }
        #endregion
    }
}

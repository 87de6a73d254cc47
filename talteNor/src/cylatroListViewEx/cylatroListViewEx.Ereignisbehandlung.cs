/*
 * Handles keyboard, mouse and column events for a list view in virtual mode, and builds its rows
 * on demand. OnRetrieveVirtualItem calls getLVI. getLVI returns a cached ListViewItem, or builds
 * one from a cylatroObject in oDataSet and asks oSQLHandler for more rows when the index is
 * missing. setVirtualListSize must run before rows are requested, because it sets VirtualListSize
 * and allocates the arrLVI cache that getLVI checks its range against. Sorting and column moves
 * change the Sort and orderBy values on the enabled headers and then call refreshData. Mouse
 * clicks and key presses are passed on through the cylatro events raised near the middle of the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.ComponentModel;
using prireTec;


namespace talteNor.cylatroListViewEx
{
    public partial class cylatroListViewEx : ListView
    {
        #region eigene Events

        /// <summary>
        /// Opens the help URL registered in dMultiHelpURL for the current tab page when one is set
        /// and present, otherwise cHelpURL; Process.Start hands the string to the shell. OnKeyDown
        /// calls this with null arguments for Alt+F1, which works because neither argument is read.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (oActualTabPageForHelpURL != null &&
                dMultiHelpURL.ContainsKey(oActualTabPageForHelpURL))
            {
                System.Diagnostics.Process.Start(dMultiHelpURL[oActualTabPageForHelpURL]);
            }
            else
            {
                System.Diagnostics.Process.Start(cHelpURL);
            }
        }

        /// <summary>
        /// Controls laid over cells are repositioned only when the list holds any, after the base
        /// handler has raised VisibleChanged.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (ContainsOverlayingControls)
            {
                RepositionOverlayingControls();
            }
        }

     

        /// <summary>
        /// Leaving the control ends a running cell edit through EndEditing(true), but only when
        /// nEditSubItem is above zero.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (nEditSubItem > 0)
                EndEditing(true);
        }


        /// <summary>
        /// Removes the temporary copy entry that OnMouseClick added and unsubscribes this handler,
        /// so the entry lasts for one opening of the menu and Closed handlers do not pile up across
        /// right clicks.
        /// </summary>
        void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.ContextMenuStrip.Items.Contains(TsmiKopieren))
                this.ContextMenuStrip.Items.Remove(TsmiKopieren);

            this.ContextMenuStrip.Closed -= new ToolStripDropDownClosedEventHandler(ContextMenuStrip_Closed);
        }

        /// <summary>
        /// Puts the cell text stored in the copy entry's Tag on the clipboard; any exception from
        /// Clipboard.SetText is caught and dropped.
        /// </summary>
        private void tsmiKopieren_Click(object sender, EventArgs e)
        {
            if (TsmiKopieren.Tag != null)
            {
                try
                {

                    Clipboard.SetText((string)(TsmiKopieren.Tag));
                }
                catch (Exception ex)
                {

                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Records the shift state as the key is released, so ShiftKey follows the key between
            // key downs.
            ShiftKey = e.Shift;

        }
        /// <summary>
        /// Space with a selection is swallowed; Enter and Delete are passed on as
        /// cylatroKeyPressed; Ctrl+A selects all; Alt+F1 opens help; arrows and page keys move the
        /// selection or scroll when AutoEvents is set.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // With at least one row selected, Space is marked handled and suppressed so the base
            // list view does not act on it; the method returns before ShiftKey is updated.
            if (e.KeyData == Keys.Space)
            {
                if (SelectedIndices.Count > 0)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;

                }
            }

            ShiftKey = e.Shift;


            // Since && binds tighter than ||, Delete enters this block even while Editing is true,
            // whereas Return enters it only when no edit is running.
            if (Editing == false && e.KeyCode == Keys.Return || e.KeyCode == Keys.Delete)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Return is passed on only for exactly one selected row, while Delete below is
                    // passed on for one or more.
                    if (SelectedIndices.Count == 1)
                    {
                        OnCylatroKeyPressed(new cylatroKeyPressed(Keys.Return));

                    }
                }
                else
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (SelectedIndices.Count > 0)
                        {
                            OnCylatroKeyPressed(new cylatroKeyPressed(Keys.Delete));

                        }
                    
                    }


            }

            // Escape gets its own empty branch so it reaches none of the navigation handling
            // below.
            if (e.Control && e.KeyCode == Keys.A)
            {

                this.SelectAll(true);
            }
            else
                if (e.Alt && e.KeyCode == Keys.F1)
                {
                    btnHelp_Click(null, null);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                }
                else
                {
                    if (AutoEvents)
                    {
                        // Plain Up or Down with exactly one selected row moves that single
                        // selection one row through MoveSelection, then moves the overlaying
                        // controls along.
                        if (SelectedIndices.Count == 1 &&
                          (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) &&
                          e.Shift == false)
                        {
                            MoveSelection(e);
                            RepositionOverlayingControls();
                        }
                        else if (e.Shift &&
                          (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                        {
                            if (SelectedIndices.Count > 0)
                            {
                                // Shift with an arrow works from the last entry of
                                // SelectedIndices, growing or shrinking the selection at that end.
                                int nIndex = SelectedIndices[SelectedIndices.Count - 1];

                                if (e.KeyCode == Keys.Up)
                                {
                                    // Shift+Up deselects the last selected row and scrolls one row
                                    // up. This happens only when that row is not the first row of
                                    // the list.
                                    if (nIndex > 0)
                                    {
                                        getLVI(nIndex).Selected = false;
                                        EnsureVisible(nIndex - 1);
                                        RepositionOverlayingControls();
                                    }
                                }
                                else if (nIndex < VirtualListSize - 1)
                                {
                                    // Shift+Down selects the row after the last selected one while
                                    // one remains; for example, with the last selection at 4 in a
                                    // list of 10, row 5 is selected and scrolled into view.
                                    getLVI(nIndex + 1).Selected = true;
                                    EnsureVisible(nIndex + 1);
                                    RepositionOverlayingControls();
                                }
                            }

                        }
                        else if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                        {

                            // Gibt den Index des obersten und untersten item welches grad auf dem Bildschirm sichtbar ist.
                            int[] arrVisible = GetVisibleItems();
                            // A value of -1 from GetVisibleItems means no visible row, and then
                            // the page key does nothing.
                            int nTopItem = arrVisible[0];
                            int nBottomItem = arrVisible[1];

                            switch (e.KeyCode)
                            {

                                case Keys.Next:
                                    if (nBottomItem != -1)
                                    {

                                        // Page Down jumps 120 rows past the bottom visible row,
                                        // clamped to the last row; for example, bottom 30 in a
                                        // list of 100 gives 150, clamped to 99.
                                        nBottomItem += 120;

                                        if (nBottomItem >= VirtualListSize)
                                            nBottomItem = VirtualListSize - 1;

                                        EnsureVisible(nBottomItem);
                                    }

                                    break;

                                case Keys.Prior:
                                    if (nTopItem != -1)
                                    {

                                        // Page Up jumps 120 rows above the top visible row,
                                        // clamped to 0; for example, top 50 gives -70, clamped to
                                        // 0.
                                        nTopItem -= 120;

                                        if (nTopItem < 0)
                                            nTopItem = 0;

                                        EnsureVisible(nTopItem);
                                    }
                                    break;
                            }

                        }
                    }
                }

            // Every path that reaches the end marks the key as handled, including keys that
            // matched no branch.
            e.Handled = true;
        }


        /// <summary>
        /// Moves a single selection one row up or down from the first selected index, staying
        /// inside 0 and VirtualListSize - 1. The call to getLVI before Items is indexed fills the
        /// cache for the new row, loading its data block if needed.
        /// </summary>
        private void MoveSelection(KeyEventArgs e)
        {
            int nIndex = SelectedIndices[0];
            if (e.KeyCode == Keys.Up)
            {
                if (nIndex != 0)
                {
                    this.Items[nIndex].Selected = false;
                    nIndex--;
                    getLVI(nIndex);
                    this.Items[nIndex].Selected = true;
                    this.EnsureVisible(nIndex);

                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (nIndex != VirtualListSize - 1)
                {
                    this.Items[nIndex].Selected = false;
                    nIndex++;
                    getLVI(nIndex);
                    this.Items[nIndex].Selected = true;
                    this.EnsureVisible(nIndex);
                }
            }
        }

        /// <summary>
        /// Closes the direct parent only when it is a Form. A cylatroForm closes only if its
        /// CloseOnEscape is set, while any other Form closes unconditionally.
        /// </summary>
        private void CloseForm()
        {
            if (Parent is Form)
            {
                if (Parent is talteNor.cylatroForm.cylatroForm)
                {
                    talteNor.cylatroForm.cylatroForm oForm = (talteNor.cylatroForm.cylatroForm)(Parent);

                    if (oForm.CloseOnEscape)
                    {

                        oForm.Close();
                    }
                }
                else
                {

                    Form oForm = (Form)(Parent);


                    oForm.Close();
                }
            }
        }
        #endregion

        #region Kontext Menü Reaktionen


        /// <summary>
        /// Beim Starten des Kontexmenüs wird sicher gestellt, dass man sich grad auf einem Item befindet, sonst wird das Event abgebrochen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The mouse position is in screen coordinates, so it is converted to client
            // coordinates before GetItemAt hit-tests it.
            Point pOutPoint = PointToClient(Control.MousePosition);
            ListViewItem oItem = GetItemAt(pOutPoint.X, pOutPoint.Y);

            if (oItem == null)
                e.Cancel = true;
        }

        #endregion

        /// <summary>
        /// Beim OnMouseDown wird fals nötig das ContextMenuStrip gematched, dies könnte auch im Methodenkopf gemacht werden
        /// dann wäre man jedoch immer gleich im Event above drin
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Makes sure a context menu exists, then attaches the Opening handler once;
            // bContextMenuOpeningAllocated keeps repeated mouse downs from subscribing it again.
            base.OnMouseDown(e);

            if (ContextMenuStrip == null)
                ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();

            
            if (bContextMenuOpeningAllocated == false)
            {
                ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
                bContextMenuOpeningAllocated = true;
            }
        }

        #region EVENTS
        /// <summary>
        /// A right click adds a copy entry for the cell under the pointer. A left click on the
        /// first cell toggles the check state when CheckBoxes is on. Any click on a row that holds
        /// a cylatroObject then raises cylatroSubItemEvent.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            ListViewItem oLVI;
            int nSubItem = GetSubItemAt(e.X, e.Y, out oLVI);
            if (e.Button == MouseButtons.Right)
            {
                #region Tag und Context vorbereiten 
                if (ContextMenuStrip == null)
                    ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();


                // The column under the pointer gives both the cell text to copy and the caption
                // for the entry; for example, a right click in a column titled Name creates "Name
                // kopieren" with that cell's text as Tag.
                int nStelleHeader = GetSubItemAt(e.X, e.Y, out oLVI);

                string Tag = oLVI.SubItems[nStelleHeader].Text;

                string cKopieClass = Columns[nStelleHeader].Text; 

                // Columns whose header text is empty get no copy entry. Each added entry comes
                // with a Closed handler that removes it again.
                if (!string.IsNullOrEmpty(cKopieClass))
                {
                    TsmiKopieren = new ToolStripMenuItem();
                    TsmiKopieren.Text = ""+cKopieClass+" kopieren"; 
                    TsmiKopieren.Tag = Tag;

                    TsmiKopieren.Click += new EventHandler(tsmiKopieren_Click);

                   ContextMenuStrip.Items.Add(TsmiKopieren);

                   ContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuStrip_Closed);
                }
            }
                #endregion


            else if (e.Button == MouseButtons.Left && oLVI != null)
                if (CheckBoxes == true)
                {
                    // Only the first cell toggles the check. The bound cylatroObject is updated
                    // along with the item because getLVI reads Checked from that object whenever
                    // it builds the item.
                    if (nSubItem == 0)
                    {
                        if (oLVI.Checked == true)
                        {
                            oLVI.Checked = false;
                            ((prireTec.cylatroObject)(oLVI.Tag)).Checked = false;

                        }
                        else
                        {
                            oLVI.Checked = true;
                            ((prireTec.cylatroObject)(oLVI.Tag)).Checked = true;
                        }
                        refreshData(false);

                    }
                }

            // Raised for any mouse button, after the right and left click handling above, with the
            // row, cell index, row index, bound object, button and the header for that cell.
            if (oLVI != null && oLVI.Tag is prireTec.cylatroObject)
            {
                cylatroSubItemEventArgs oEvent = new cylatroSubItemEventArgs(oLVI, nSubItem, oLVI.Index, (prireTec.cylatroObject)(oLVI.Tag), e.Button, GetHeaderByIndex(nSubItem));

                OnCylatroSubItemEvent(oEvent);
            }


        }


        /// <summary>
        /// Starts a cell edit on double click, unless the row is listed in dNotEditableRows, in
        /// which case only the base handler runs.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            

            ListViewItem oItem;
            
            int nSubItemIndexClicked = GetSubItemAt(e.X, e.Y, out oItem);

            if (oItem != null)
            {

                    if (dNotEditableRows.ContainsKey(oItem.Index))
                    {
                        base.OnMouseDoubleClick(e);
                        return; 
                    }


                // The header whose Sort equals the clicked cell index owns the edit. It must have
                // an EditControl and must not be listed in lHeaderManuellerEdit. Combo box editors
                // with ReloadActivated reload their entries before editing starts, and the loop
                // stops at the first edit started.
                foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                {
                    if (oHeader.Sort == nSubItemIndexClicked)
                    {
                       if (oHeader.EditControl != null && !lHeaderManuellerEdit.Contains(oHeader.HeaderID))
                       {
                           if (oHeader.EditMode == cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox)
                           {
                               if (((cylatroListViewExFilterComboBox)(object)oHeader.EditControl).ReloadActivated)
                               {
                                   ((cylatroListViewExFilterComboBox) (object) oHeader.EditControl).Reload();
                               }
                           }

                           StartEditing(oHeader.EditControl, oItem, nSubItemIndexClicked, true);
                           break; 
                       }
                    }
                }

                // In cylatro check box mode, the CheckBox stored in the row object's Tag is
                // toggled for each matching header whose EditMode is the check box mode, then
                // overlaying controls are repositioned.
                if (bCYLATROCheckBoxes)
                {
                    foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                    {
                        if (oHeader.Sort == nSubItemIndexClicked)
                        {
                            if (oHeader.EditMode == cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroListViewExCheckBox)
                            {
                                prireTec.cylatroObject oObject = ((prireTec.cylatroObject)(oItem.Tag));

                                CheckBox cbBox = ((CheckBox)(oObject.Tag));

                                cbBox.Checked = !cbBox.Checked;
                            }
                        }
                    }


                    RepositionOverlayingControls(); 
                }
            }

            // The base handler, which raises MouseDoubleClick, runs only when no edit is active
            // after the steps above.
            if (Editing == false)
                base.OnMouseDoubleClick(e);

        }

        #region eigene Events feuern



        /// <summary>
        /// Each of these raisers invokes its event only when it has subscribers. The editing and
        /// click raisers pass this control as sender, the others only the argument object.
        /// </summary>
        protected void OnCylatroListViewItemCreated(cylatroListViewItemCreated e)
        {
            if (cylatroListViewItemCreated != null)
                cylatroListViewItemCreated(e);
        }
        protected void OnCylatroDataRefreshed(cylatroDataRefreshed e)
        {
            if (cylatroDataRefreshed != null)
                cylatroDataRefreshed(e);
        }
        protected void OnCylatroHeaderSorted(cylatroHeaderSorted e)
        {
            if (cylatroHeaderSorted != null)
                cylatroHeaderSorted(e);
        }
        protected void OnjtlAfterColumnClick(cylatroAfterColumnClick e)
        {
            if (cylatroAfterColumnClick != null)
                cylatroAfterColumnClick(e);
        }
        protected void OnjtlAfterColumnReordered(cylatroAfterColumnReordered e)
        {
            if (cylatroAfterColumnReordered != null)
                cylatroAfterColumnReordered(e);
        }
        protected void OnSubItemBeginEditing(cylatroSubItemEventArgs e)
        {
            if (SubItemBeginEditing != null)
                SubItemBeginEditing(this, e);

        }
        protected void OnSubItemEndEditing(cylatroSubItemEndEditingEventArgs e)
        {
            if (SubItemEndEditing != null)
                SubItemEndEditing(this, e);
        }
        protected virtual void OnAfterCylatroSubItemEndEditing(cylatroSubItemEndEditingEventArgs e)
        {
            if (AfterCylatroSubItemEndEditing != null)
                AfterCylatroSubItemEndEditing(this, e);
        }

        protected void OnSubItemClicked(cylatroSubItemEventArgs e)
        {
            if (SubItemClicked != null)
                SubItemClicked(this, e);
        }

         

        protected virtual void OnCylatroSubItemEvent(cylatroSubItemEventArgs e)
        {
            if (cylatroSubItemEvent != null)
                cylatroSubItemEvent(e);
        }

        protected  virtual void OnCylatroCheckedChangedEvent(cylatroItemCheckedEventArgs e)
        {
            if (cylatroCheckedChangedEvent != null)
                cylatroCheckedChangedEvent(e);
        }

        protected virtual void OnCylatroKeyPressed(cylatroKeyPressed e)
        {
            if (cylatroKeysPressedEvent != null)
                cylatroKeysPressedEvent(e);
        }

        #endregion
        #endregion

        #region .getLVI(int nIndex)

        /// <summary>
        /// Returns the cached item for nIndex or builds it. Indices outside arrLVI, -1, or a null
        /// arrLVI give a blank item with one empty cell per column, and blank items are never
        /// cached, so a later request builds the row again.
        /// </summary>
        public ListViewItem getLVI(int nIndex)
        {
            ListViewItem oLVI = new ListViewItem();
            oLVI.UseItemStyleForSubItems = false;

            // For example, with arrLVI of length 50, index 50 is outside the cache and gets a
            // blank item.
            if (arrLVI == null ||
                arrLVI.Length - 1 < nIndex ||
                nIndex == -1)
            {
                while (oLVI.SubItems.Count < Columns.Count)
                {
                    oLVI.SubItems.Add("");
                }
                return oLVI;
            }

            if (arrLVI[nIndex] != null)
            {
                return (arrLVI[nIndex]);
            }




            prireTec.cylatroObject oDataObject = null;


            // A row already in the data set's row list is used directly. Otherwise the SQL handler
            // is asked to fill the data set from nIndex, with nVisibleRows * 2 as the row count
            // argument, using the current outer ORDER BY, the enabled headers and the enabled
            // colors.
            if (oDataSet.getDataRowList().ContainsKey(nIndex))
            {
                oDataObject = oDataSet.getDataRowList()[nIndex];
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;

                // For example, with 20 visible rows the call passes 40, so neighbouring rows
                // loaded by this call come from the row list on later requests.
                oSQLHandler.fillDataSet(oDataSet, nIndex, nVisibleRows * 2, getOuterOrderBy(), lEnabledHeaders, lEnabledColors, Name, tCylatroObjectType);


                if (oDataSet.getDataRowList().ContainsKey(nIndex))
                {
                    oDataObject = oDataSet.getDataRowList()[nIndex];
                }
            }

            // When even the loaded data has no row at this index, a blank item is returned without
            // caching it.
            if (oDataObject == null)
            {
                while (oLVI.SubItems.Count < Columns.Count)
                {
                    oLVI.SubItems.Add("");
                }
                return oLVI;
            }

            oLVI.Tag = oDataObject;

            // When bInitalCheckedStatus is false, the object's Checked flag is cleared each time
            // its item is built, which happens only on a cache miss.
            if (bInitalCheckedStatus == false)
                oDataObject.Checked = false;

            if (this.CheckBoxes)
            {
                oLVI.Checked = oDataObject.Checked;


            }


            int nSort = 0;

            // Each enabled header, in list order, supplies one cell. nSort counts the position, so
            // the first header fills the item's Text and each later one appends a sub item; the
            // order of lEnabledHeaders must therefore match the column order.
            foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
            {
                // A member the object lacks is added with an empty value and the header's SQL
                // type, so that getMember can find it below.
                if (!oDataObject.memberExists(oHeader.Member))
                {
                        oDataObject.addOrSetMember(oHeader.Member, "", oHeader.SQLDbType);
                }

                cylatroMember oMember = oDataObject.getMember(oHeader.Member);

                if (oMember != null)
                {
                    // A header typed NText takes its SQL type from the member; any other header
                    // type is pushed onto the member instead.
                    if (oHeader.SQLDbType == SqlDbType.NText)
                    {
                        oHeader.SQLDbType = ((prireTec.cylatroMemberBase)(oMember)).getSqlDbTyp();
                    }
                    else
                    {
                        ((prireTec.cylatroMemberBase)(oMember)).setSQLDbType(oHeader.SQLDbType);
                    }

                    // The raw value goes through the header's value mapping first. With control
                    // mapping active, a mapped image is placed in the cell, and only when no image
                    // matches is a mapped control placed there.
                    string Wert = oHeader.ValueMappings.getValue(((prireTec.cylatroMemberBase)(oMember)).getWert());

                    if (oHeader.ControlMappingActive)
                    {
                        if (oHeader.ControlMappings.hasImage(Wert))
                        {
                            AddImageToSubItem(nIndex, oHeader.HeaderID, oHeader.ControlMappings.getImage(Wert), oHeader.ImageLayout);
                        }
                        else 
                        {
                            if (oHeader.ControlMappings.hasControl(Wert))
                            {
                                AddControlToSubItem(nIndex, oHeader.HeaderID, oHeader.ControlMappings.getControl(Wert), false);
                            }
                        }
                    }


                    #region Trennzeichen
                    // Numeric values get thousands separators and a fixed number of decimals. If
                    // the value does not parse as a double, break leaves Wert as it was.
                    if ((oHeader.RoundHeader || oHeader.TausenderTrennzeichen)
                        && !string.IsNullOrEmpty(Wert))
                    {
                        switch (oHeader.SQLDbType)
                        {
                            case SqlDbType.BigInt:
                            case SqlDbType.Decimal:
                            case SqlDbType.Float:
                            case SqlDbType.Int:
                            case SqlDbType.Money:
                            case SqlDbType.Real:
                            case SqlDbType.SmallInt:
                            case SqlDbType.SmallMoney:
                            case SqlDbType.TinyInt:
                                {
                                    double dValue = 0d;
                                    if (!double.TryParse(Wert, out dValue))
                                        break;

                                    // For example, with both options on and 2 decimal places,
                                    // 1234.5 gives the format "{0:0,000.00}" and 1234567.891 gives
                                    // "{0:0,000,000.00}". Values below 1000, negatives included,
                                    // get only "{0:0}" plus decimals, and the separator characters
                                    // follow the current culture.
                                    string StringForm = "{0:0";
                                    if (oHeader.TausenderTrennzeichen && dValue >= 1000000)
                                        StringForm += ",000,000";
                                    else
                                        if (oHeader.TausenderTrennzeichen && dValue >= 1000)
                                            StringForm += ",000";

                                    if (oHeader.RoundHeader)
                                    {
                                        StringForm += ".";
                                        for (int i = 0; i < oHeader.RoundAnzahlStellen; i++)
                                        {
                                            StringForm += "0";
                                        }
                                    }
                                    StringForm += "}";
                                    Wert = string.Format(StringForm, dValue);
                                    break;
                                }
                        }
                    }
                    #endregion

                    #region Datetime Format [Date/DateTime] umwandlung
                    else if (oHeader.DateFormat != cylatroListViewExHeader.DateTimeFormat.None)
                    {
                        // Dates are formatted only when the numeric branch was not taken, for
                        // example when rounding is off or Wert is empty. All three formats use the
                        // current culture's short date plus its short or long time.
                        DateTime dtTimeStamp;

                        if (DateTime.TryParse(Wert, out dtTimeStamp))
                        {
                            switch (oHeader.DateFormat)
                            {
                                case cylatroListViewExHeader.DateTimeFormat.Date:
                                    Wert = dtTimeStamp.ToShortDateString();
                                    break;
                                case cylatroListViewExHeader.DateTimeFormat.DateAndTime:
                                    Wert = dtTimeStamp.ToShortDateString() + " " + dtTimeStamp.ToShortTimeString();
                                    break;
                                case cylatroListViewExHeader.DateTimeFormat.dd_MM_yyy_HH_mm_ss:
                                    Wert = dtTimeStamp.ToShortDateString() + " " + dtTimeStamp.ToLongTimeString();
                                    break;
                            }
                        }
                    }
                    #endregion


                    // The first header's value becomes the item text, drawn in a regular style
                    // copy of the control's font.
                    if (nSort == 0)
                    {
                        oLVI.Text = Wert;
                        oLVI.Font = new System.Drawing.Font(Font, FontStyle.Regular);
                    }
                    else
                    {
                        oLVI.SubItems.Add(Wert);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("Member {0} ist nicht vorhanden", oHeader.Member));
                }

                nSort++;
            }


            // falls irgendwas noch nicht gejoint ist, trotzdem füllen

            while (oLVI.SubItems.Count < Columns.Count)
            {
                oLVI.SubItems.Add("");
            }
            // Column alignment is set once, from the first row that gets this far, using the SQL
            // type of each member in column position order; ColumnAlignmentDone keeps later rows
            // from redoing it.
            if (ColumnAlignmentDone == false)
            {
                nSort = 0;
                foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                {
                    cylatroMember oMember = oDataObject.getMember(oHeader.Member);

                    if (oHeader.SQLDbType != SqlDbType.NText)
                    {
                        ((prireTec.cylatroMemberBase)(oMember)).setSQLDbType(oHeader.SQLDbType);

                    }

                    AlignColumnHeader(Columns[nSort], oMember);
                    
                    nSort++;

                }
                ColumnAlignmentDone = true;

            }


            #region Hintergrund

            // Outside the designer, with alternating colors turned on, even rows are white and odd
            // rows light gray. The color is copied into every cell because UseItemStyleForSubItems
            // was turned off at the start, so each cell draws its own background.
            if (!this.DesignMode && (cylatroListViewExTinyDataSet.AlternatingColors || bToggleColors))
            {
                if (nIndex % 2 == 0)
                {
                    oLVI.BackColor = Color.White;
                }
                else
                {
                    oLVI.BackColor = Color.LightGray;
                }

                for (int i = 0; i < oLVI.SubItems.Count; i++)
                {
                    oLVI.SubItems[i].BackColor = oLVI.BackColor;
                }
            }

            // Each enabled color rule finds its header by HeaderID. Rules whose header is not
            // enabled are skipped, unless HeaderID is 0, which colors the whole row.
            foreach (cylatroListViewExColor oColor in lEnabledColors)
            {
                cylatroListViewExHeader oHeader = null;

                foreach (cylatroListViewExHeader oEnabledHeader in lEnabledHeaders)
                {
                    if (oEnabledHeader.HeaderID == oColor.HeaderID)
                    {
                        oHeader = oEnabledHeader;
                        break;
                    }
                }

                if (oHeader != null || oColor.HeaderID == 0)
                {
                    // Database-mode rules compare the member value with each sub color's Wert. The
                    // first match wins, and a Transparent row color or an Empty or White cell
                    // color leaves the colors as they are.
                    if (bDataBaseMode && oColor.DataBaseMode)
                    {
                        foreach (cylatroListViewExSubColorObject oSubColor in oColor.lSubColors)
                        {
                            if (oDataObject.get(oColor.Member, true) == oSubColor.Wert)
                            {
                                if (oColor.HeaderID == 0) // ganze Reihe
                                {
                                    if (oSubColor.color == Color.Transparent)
                                    {
                                        break;
                                    }

                                    oLVI.BackColor = oSubColor.color;
                                    for (int i = 0; i < oLVI.SubItems.Count; i++)
                                    {
                                        if (oLVI.SubItems[i].BackColor != EditableCellColor)
                                        {
                                            oLVI.SubItems[i].BackColor = oLVI.BackColor;
                                        }
                                    }
                                }
                                else // einzelne Zelle
                                {
                                    if (oSubColor.color == Color.Empty ||
                                        oSubColor.color == Color.White)
                                    {
                                        break;
                                    }
                                    oLVI.SubItems[oHeader.Sort].BackColor = oSubColor.color;
                                }

                                break; // es sollte nur eine Regel für Headerzellen geben
                            }
                        }
                        // Database-mode rules end here, and rules whose ObjectListMode differs
                        // from the list's mode are skipped.
                        continue;
                    }

                    if (this.bObjectListMode != oColor.ObjectListMode)
                    {
                        continue;
                    }

                    // Other rules evaluate their expression on the row object and compare the
                    // resulting integer as text; for example, a result of 1 picks the sub color
                    // whose Wert is "1".
                    int j = oDataObject.evaluate(oColor.Expression);

                    foreach (cylatroListViewExSubColorObject oSubColor in oColor.lSubColors)
                    {
                        if (j.ToString() == oSubColor.Wert)
                        {
                            if (oColor.HeaderID == 0) // ganze Reihe
                            {
                                if (oSubColor.color == Color.Transparent)
                                {
                                    break;
                                }

                                oLVI.BackColor = oSubColor.color;

                                for (int i = 0; i < oLVI.SubItems.Count; i++)
                                {
                                    if (oLVI.SubItems[i].BackColor != EditableCellColor)
                                    {
                                        oLVI.SubItems[i].BackColor = oLVI.BackColor;
                                    }
                                }
                            }
                            else // einzelne Zelle
                            {
                                if (oSubColor.color == Color.Empty ||
                                    oSubColor.color == Color.White)
                                {
                                    break;
                                }
                                oLVI.SubItems[oHeader.Sort].BackColor = oSubColor.color;
                            }
                            break; // es sollte nur eine Regel für Headerzellen geben
                        }
                    }
                }
            }

            // Editable columns are painted EditableCellColor after the color rules, so this color
            // overrides them, except in rows listed in dNotEditableRows.
            foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
            {
                if (oHeader.Editable)
                {
                    if (!dNotEditableRows.ContainsKey(nIndex))
                    {
                        oLVI.SubItems[oHeader.Sort].BackColor = EditableCellColor;
                    }
                }
            }

            // Only fully built rows are cached. cylatroListViewItemCreated is then raised once for
            // each cache miss that produced a real row.
            arrLVI[nIndex] = oLVI;

            #endregion

                OnCylatroListViewItemCreated(new cylatroListViewItemCreated(oLVI));

            return oLVI;
        }

        #endregion

        /// <summary>
        /// Numeric SQL types align the column to the right and all others to the left. A null
        /// member leaves the column unchanged, and the alignment is assigned only when it differs.
        /// </summary>
        private void AlignColumnHeader(ColumnHeader oHeader, cylatroMember oMember)
        {
            if (oMember == null)
                return;

            HorizontalAlignment align;

            switch (((prireTec.cylatroMemberBase)(oMember)).getSqlDbTyp())
            {

                case SqlDbType.BigInt:
                case SqlDbType.Decimal:
                case SqlDbType.Float:
                case SqlDbType.Int:
                case SqlDbType.Money:
                case SqlDbType.Real:
                case SqlDbType.SmallInt:
                case SqlDbType.SmallMoney:
                case SqlDbType.TinyInt:
                    align = HorizontalAlignment.Right;
                    break;
                default:
                    align = HorizontalAlignment.Left;
                    break;
            }


            if (oHeader.TextAlign != align)
            {
                oHeader.TextAlign = align;
            }
        }

    



        #region Auto Expand Column

        /// <summary>
        /// passt die VirtualListsize an entweder ist dies die Anzahl OL/Pl oder die GRösse der ObjectList
        /// </summary>
        public void setVirtualListSize()
        {
            // Database mode asks the SQL handler for the row count under this control's Name,
            // object list mode uses the data set count, and any other mode gives an empty list.
            if (bDataBaseMode)
                VirtualListSize = oSQLHandler.getDataCount(Name);
            else if (bObjectListMode)
                VirtualListSize = oDataSet.Count;
            else
                VirtualListSize = 0;

            // Reallocating arrLVI drops every cached item, so all rows are rebuilt through getLVI
            // after this call; getLVI also takes this array's length as its valid index range.
            arrLVI = new ListViewItem[VirtualListSize];
        }

        /// <summary>
        /// die Methode, welche die einzelnen LVI holt
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            base.OnRetrieveVirtualItem(e);

            // The item comes from getLVI and is then padded so every column has a sub item to
            // draw.
            e.Item = getLVI(e.ItemIndex);

            if (e.Item == null)
                e.Item = new ListViewItem(e.ItemIndex.ToString());

            while (e.Item.SubItems.Count < Columns.Count)
            {
                e.Item.SubItems.Add("");
            }
        }



        #endregion





        #region Besondere bedeutung: EnableHeaders


        /// <summary>
        /// bei Klick auf dne Header, wird gecheckt, ob das per Sortieren möglich ist und anschließend wird neu geladen, cheatmäßig
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);


            // An empty list ignores header clicks. The extra last column, at index
            // lEnabledHeaders.Count, skips data sorting but still toggles the sort order and icons
            // below.
            if (VirtualListSize > 0)
            {
                if (e.Column != lEnabledHeaders.Count)
                {
                    // bei einfügen der Virutalenspalte 'verschiebt' sich der index etc, dies wird hiermit ausgeglichen
                    int nEditColumnIndex = Columns[e.Column].DisplayIndex;

                    // In object list mode, every other header loses its sort order and the list is
                    // sorted by the clicked display position.
                    if (bObjectListMode)
                    {
                        foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                        {
                            // bei Nicht clicked wird das sortieren gestrichen
                            if (oHeader.Sort != nEditColumnIndex)
                            {
                                oHeader.orderBy = OrderBy.SortierungNone;
                            }
                        }
                        SetOrderedObjectList(nEditColumnIndex);
                    }
                    else
                        if (bDataBaseMode)
                        {
                            // In database mode, the clicked header must be clickable and sortable
                            // by type. A header that fails these checks returns before
                            // refreshData, the sort order toggle and the column click event run.
                            foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                            {
                                if (oHeader.Sort == nEditColumnIndex)
                                {
                                    if (oHeader.Clickable == false)
                                    {
                                        System.Diagnostics.Debug.WriteLine("Der Header '" + oHeader.Name + "' ist nicht Clickable");
                                        return;

                                    }


                                    if (oHeader.SQL.Contains("''"))
                                    {
                                        System.Diagnostics.Debug.WriteLine("Der Header '" + oHeader.Name + "' hat ein '' im SQL, daher macht sortieren keinen Sinn");
                                        return;

                                    }
                                    switch (oHeader.SQLDbType)
                                    {
                                        case SqlDbType.Image:
                                        case SqlDbType.NText:
                                        case SqlDbType.Text:
                                            return;

                                        default:

                                            // Orders toggle in pairs: None starts ascending,
                                            // ascending and descending swap, and the two
                                            // length-based orders swap with each other.
                                            switch (oHeader.orderBy)
                                            {
                                                case OrderBy.SortierungNone:
                                                    oHeader.orderBy = OrderBy.SortierungAufsteigend;
                                                    break;

                                                case OrderBy.SortierungAufsteigend:
                                                    oHeader.orderBy = OrderBy.SortierungAbsteigend;
                                                    break;

                                                case OrderBy.SortierungAbsteigend:
                                                    oHeader.orderBy = OrderBy.SortierungAufsteigend;
                                                    break;
                                                case OrderBy.SortierungLaengeAbsteigend:
                                                    oHeader.orderBy = OrderBy.SortierungLaengeAufsteigend;
                                                    break;
                                                case OrderBy.SortierungLaengeAufsteigend:
                                                    oHeader.orderBy = OrderBy.SortierungLaengeAbsteigend;
                                                    break;
                                            }
                                            break;
                                    }

                                }
                                else
                                {
                                    // Every header other than the clicked one loses its order, so
                                    // the data query sorts by one column only.
                                    oHeader.orderBy = OrderBy.SortierungNone;

                                }
                            }


                            refreshData(true);
                        }
                }

                // Clicking a new column resets Sorting, so the toggle below always starts it at
                // Ascending; repeated clicks on the same column alternate between Ascending and
                // Descending.
                if (e.Column != PreviouslySortedColumn)
                {
                    Sorting = System.Windows.Forms.SortOrder.None;
                }


                #region veränderung der Sortierung auf Up/Down
                Sorting = Sorting == System.Windows.Forms.SortOrder.Ascending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;

                // SetSortIcons gets PreviouslySortedColumn by ref, so it can record the clicked
                // column for the next comparison.
                SetSortIcons(this, ref PreviouslySortedColumn, e.Column);


                OnjtlAfterColumnClick(new cylatroAfterColumnClick());
                #endregion
            }
        }

        #endregion


        /// <summary>
        /// Wenn eine Spalte im Listview in der Breite geändert wird, soll die entsprechende Spalte im Header auch geändert werden
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);

            // The new width is stored on the enabled header whose Sort equals the column's Index.
            ColumnHeader oHeader = Columns[e.ColumnIndex];

            foreach (cylatroListViewExHeader cylatroH in lEnabledHeaders)
            {
                if (cylatroH.Sort == oHeader.Index)
                {
                    cylatroH.Size = oHeader.Width;

                    

                    break;
                }
            }
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);


            #region letzte Spalte ist fürs Gesamtlayout (also die CustomExtensionspalte)
            // The extra last column, at index lEnabledHeaders.Count, cannot be resized.
            if (e.ColumnIndex == lEnabledHeaders.Count)
            {
                e.Cancel = true;
                return;
            }
            #endregion

            // wird ja auch bei erstellen von virtualspalten und  initalelemente bereits angesprungen, daher darf nicht geprüft werden, ob solche nil sind !!
            if (Visible)
                RepositionOverlayingControls();


        }



        #region Header Reordern

        /// <summary>
        /// The native reorder is always cancelled. Instead, the Sort values of the headers are
        /// renumbered and the columns are rebuilt through sortEnabledHeaders, showHeaders and
        /// refreshData.
        /// </summary>
        protected override void OnColumnReordered(ColumnReorderedEventArgs e)
        {
            #region Cancelbedingungen

            // In each cancel case, the column's DisplayIndex is set back to its old value before
            // cancelling.
            if (VirtualListSize < 1)
            {
                Columns[e.OldDisplayIndex].DisplayIndex = e.OldDisplayIndex;
                e.Cancel = true;
                return;
            }

            if (e.OldDisplayIndex == lEnabledHeaders.Count) // Virtuellespalte+ alte einzelnen
            {
                Columns[e.OldDisplayIndex].DisplayIndex = e.OldDisplayIndex;


                e.Cancel = true;
                return;
            }


            // Headers not marked sortable cannot be moved, and neither can the checkbox column at
            // position 0 while CYLATROCheckBoxes is on.
            if (lEnabledHeaders[e.OldDisplayIndex].Sortable == false || (CYLATROCheckBoxes && e.OldDisplayIndex == 0))
            {
                // lEnabledHeaders is indexed by display position here, so the list order must
                // match the Sort values.
                Columns[e.OldDisplayIndex].DisplayIndex = e.OldDisplayIndex;
                e.Cancel = true;
                return;
            }
            #endregion

            e.Cancel = true;

            #region verschieben der Header
            // Moving left shifts the headers between the target and the old position one place
            // right. The loop runs downward so each search finds the original holder of a
            // position, not a header just shifted there. For example, moving from 4 to 1 turns 3
            // into 4, 2 into 3 and 1 into 2, and the moved header gets 1.
            if (e.NewDisplayIndex < e.OldDisplayIndex) //rechts nach links
            {
                int nNewDisplayIndex = e.NewDisplayIndex;

                // While the cylatro check box column is on, a drop at position 0 lands at 1, so
                // the check box column stays first.
                if (CYLATROCheckBoxes && e.NewDisplayIndex == 0)
                    nNewDisplayIndex = 1;

                for (int i = e.OldDisplayIndex - 1; i >= nNewDisplayIndex; i--)
                {
                    foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                    {
                        if (oHeader.Sort == i)
                        {
                            oHeader.Sort++;
                            break;
                        }
                    }
                }

                cylatroListViewExHeader ojtlEditHeader = (cylatroListViewExHeader)(e.Header.Tag);
                ojtlEditHeader.Sort = nNewDisplayIndex;

            }
            else // links nach rechts
            {
                // Moving right shifts the headers after the old position up to the target one
                // place left, looping upward for the same reason as above; for example, moving
                // from 1 to 3 turns 2 into 1 and 3 into 2, and the moved header gets 3.
                for (int i = e.OldDisplayIndex + 1; i <= e.NewDisplayIndex; i++)
                {
                    foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                    {
                        if (oHeader.Sort == i)
                        {
                            oHeader.Sort--;
                            break;
                        }
                    }
                }


                cylatroListViewExHeader ojtlEditHeader = (cylatroListViewExHeader)(e.Header.Tag);
                ojtlEditHeader.Sort = e.NewDisplayIndex;

            }
            #endregion

            // The headers are re-sorted by their new Sort values, the columns are rebuilt and the
            // data is reloaded before the reorder event is raised.
            sortEnabledHeaders(false);
            showHeaders();
            refreshData(true);

            OnjtlAfterColumnReordered(new cylatroAfterColumnReordered(e.Header));
        }
        #endregion

    }
}

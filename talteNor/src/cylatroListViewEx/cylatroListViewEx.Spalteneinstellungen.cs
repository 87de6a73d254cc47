/*
 * Part of the cylatroListViewEx list view. It handles the column-header context menu, storing and
 * resetting column, color and summary settings per list view, adding and removing columns, ending
 * inline edits, and keeping overlay controls in place when the list scrolls or resizes.
 * CmsColumnSettings_Opening rebuilds the menu each time it opens, and
 * CmsHeaderSettings_ItemClicked acts on the clicked item's Name. Most branches follow the same
 * order: change the database, reload cylatroListViewExTinyDataSet, rebuild headers, colors or
 * summaries, then call refreshData. The branches share lEnabledHeaders, lAvailableHeaders and
 * nListViewID, and nBlockRefreshData counts how many callers have suspended refreshData.
 */
#define TRACE

using talteNor;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;


namespace talteNor.cylatroListViewEx
{
  public partial class cylatroListViewEx : ListView
  {
    #region WinApi structs and consts

    private delegate bool EnumWinCallBack(IntPtr hwnd, IntPtr lParam);

    /// <summary>
    /// Defines scrollinginfo
    /// </summary>
    private struct SCROLLINFO
    {
      /// <summary>
      /// The fields keep the order and types of the Win32 SCROLLINFO layout, so none may be moved;
      /// cbSize must hold the struct's size before the struct goes to the API.
      /// </summary>
      public uint cbSize;
      public uint fMask;
      public int nMin;
      public int nMax;
      public uint nPage;
      public int nPos;
      public int nTrackPos;
    }                       

    /// <summary>
    /// Defines position of a rectangle
    /// </summary>
    private struct RECT
    {
      /// <summary>
      /// Same field order as the Win32 RECT: left and top edge, then right and bottom edge.
      /// </summary>
      public int Left;
      public int Top;
      public int Right;
      public int Bottom;
    }

    /// <summary>
    /// Defines an item of a listView header
    /// </summary>
    #pragma warning disable 649
    public struct HDITEM
    {
      /// <summary>
      /// mask tells the header control which of the following fields hold valid data.
      /// </summary>
      public int mask;
      public int cxy;
      /// <summary>
      /// Marshalled as LPTStr, so the string uses the platform's character width.
      /// </summary>
      [MarshalAs(UnmanagedType.LPTStr)] public string pszText;
      public IntPtr hbm;
      public int cchTextMax;
      public int fmt;
      public int lParam;
      public int iImage;
      public int iOrder;
    }

    #endregion

    #region UIEvents

    /// <summary>
    /// Headeronclick spalteneinstellungen -> event handler = cms_hader_settings
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CmsHeaderSettings_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // The menu is closed first, so the dialogs and message boxes below do not open while it is
      // still on screen.
      CmsHeaderSettings.Close();

      // The names matched here are the ones CmsColumnSettings_Opening gives its items, plus
      // HEADER_DELETE and HEADER_ADD; any other name is traced in the default branch.
      switch (e.ClickedItem.Name)
      {
        //Spalteneinstellungen bearbeiten
        case "SortHeader":
          // The dialog gets both header lists and the list view id. Only on OK is the header data
          // reloaded and the columns rebuilt.
          cylatroListViewExHeaderEdit oListViewExHeaderEdit = new cylatroListViewExHeaderEdit(lEnabledHeaders, lAvailableHeaders, nListViewID);
          if (oListViewExHeaderEdit.ShowDialog() == DialogResult.OK)
          {
            // BeginUpdate and EndUpdate surround the header rebuild so the list redraws once.
            // refreshData(true) runs after EndUpdate.
            BeginUpdate();
            cylatroListViewExTinyDataSet.RefreshData();
            setListViewHeader(lAvailableHeaders);
            // Raised after the columns are rebuilt, so handlers see the new order.
            OnCylatroHeaderSorted(new cylatroHeaderSorted());
            EndUpdate();

            refreshData(true);
          }
          break;

        // Alle Spalten sichtbar machen und in die Datenbank speichern
        case "ShowAllHeader":
          // This branch checks no right itself. CmsColumnSettings_Opening disables the item when
          // the user lacks the right.
          string sFrage = "Sie sind dabei, die Spalteneinstellungen zu ändern. \r\nAlle Spalten werden angezeigt.\r\nWollen Sie das?";
          if (MessageBox.Show(sFrage, "Alle Spalten anzeigen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

          BeginUpdate();
          // The true argument makes resetHeaderSettings delete the stored rows without its own
          // refresh, because this branch refreshes afterwards. SaveHeadersAvailable then writes
          // every available header back as this user's settings.
          resetHeaderSettings(true);
          cylatroListViewExTinyDataSet.RefreshData();
          SaveHeadersAvailable();

          //setzt die arrLVI
          setListViewHeader(lAvailableHeaders);

          OnCylatroHeaderSorted(new cylatroHeaderSorted());
          EndUpdate();
          refreshData(true);
          break;

        //Spalteneinstellungen für diese spalte zurücksetzen
        case "ResetHeader":

          // Without the right the handler returns before asking anything.
          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Spalten zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
          }

          string sFrage2 = "Sie sind dabei, die Spalteneinstellungen auf die Standardwerte zurückzusetzen. \r\nDie abgespeicherten Einstellungen werden dabei gelöscht.\r\nWollen Sie das?";
          if (MessageBox.Show(sFrage2, "Spalteneinstellungen zurücksetzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;
          // With no argument, resetHeaderSettings reloads the data and rebuilds the columns
          // itself, so only the event follows.
          resetHeaderSettings();

          OnCylatroHeaderSorted(new cylatroHeaderSorted());
          break;
        case "EditColor":
          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Farben zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            // On OK the stored colors are reloaded before setListViewColors applies them.
            // refreshData(false) then redraws the rows.
            cylatroListViewExColorEdit oListViewExColorEdit = new cylatroListViewExColorEdit(lEnabledColors, lAvailableColors, lAvailableHeaders, nListViewID);
            if (oListViewExColorEdit.ShowDialog() == DialogResult.OK)
            {
              cylatroListViewExTinyDataSet.RefreshData();
              setListViewColors();
              refreshData(false);
            }
          }
          break;
        case "ResetColor":
          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Farben zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            string sFrage3 = "Sie sind dabei, die Farbeinstellungen auf die Standardwerte zurückzusetzen. \r\nDie abgespeicherten Einstellungen werden dabei gelöscht.\r\nWollen Sie das?";
            if (MessageBox.Show(sFrage3, "Farbeinstellungen zurücksetzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
              return;
            // Deletes every color row of this list view id. Unlike resetHeaderSettings, there is
            // no user or host filter.
            DB.executeCommandSQL("DELETE FROM tListViewExColor WHERE nListViewId = " + nListViewID);

            cylatroListViewExTinyDataSet.RefreshData();
            setListViewColors();
            refreshData(false);
          }
          break;
        case "EditSummary":
          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Zusammeenfassung zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            cylatroListViewExSummaryEdit oListViewExSummaryEdit = new cylatroListViewExSummaryEdit(lAvailableSummaries, lEnabledSummaries, this.ListViewID);
            if (oListViewExSummaryEdit.ShowDialog() == DialogResult.OK)
            {
              cylatroListViewExTinyDataSet.RefreshData();
              // The summaries are rebuilt from the reloaded data before the rows are redrawn.
              generateEnabledSummaries();
              refreshData(false);
            }
          }
          break;
        case "ResetSummary":
          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Zusammeenfassung zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            // Deletes every summary row of this list view id, for all users and hosts.
            DB.executeCommandSQL("DELETE FROM tListViewExSummary WHERE nListViewId = " + nListViewID);

            cylatroListViewExTinyDataSet.RefreshData();
            generateEnabledSummaries();
            refreshData(false);
          }
          break;
        case "DataExport":

          if (!cylatroRechteVerwaltung.BenutzerDarfDatenExportieren)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um Daten zu exportieren.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            // In database mode the progress bar covers only the export object's constructor. It is
            // closed before the modal dialog opens.
            if (bDataBaseMode)
              cylatroProgressbar.show("Bereite die Daten für den Export vor", "Die Daten werden aus der Datenbank geholt.", true);

            cylatroListViewExExportFormate oTest = new cylatroListViewExExportFormate(DataObjectList, lEnabledHeaders, arrLVI);
            if (bDataBaseMode)
              cylatroProgressbar.close();
            oTest.ShowDialog();
          }
          break;
        case "HEADER_DELETE":

          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Spalten zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            // The Tag of the HEADER_DELETE and HEADER_ADD items must hold a cylatroListViewExHeader; any
            // other value makes this cast throw.
            cylatroListViewExHeader oTmpHeader = (cylatroListViewExHeader)e.ClickedItem.Tag;
            // false means remove. Clearing the items drops the menu, which the next opening builds
            // again.
            Add_Delete_Header(oTmpHeader, false);
            CmsHeaderSettings.Items.Clear();
          }
          break;
        case "HEADER_ADD":

          if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
          {
            MessageBox.Show("Sie haben nicht die notwendigen Rechte, um die Spalten zu verändern.", "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else
          {
            cylatroListViewExHeader oTmpHeader = (cylatroListViewExHeader)e.ClickedItem.Tag;
            // true means add: the header from the Tag is appended to the enabled list.
            Add_Delete_Header(oTmpHeader, true);
            CmsHeaderSettings.Items.Clear();
          }
          break;
        // Items with an empty Name are ignored and not traced.
        case "":
          break;
        default:
          // Trace output is compiled in because TRACE is defined at the top of the file.
          Trace.WriteLine(String.Format("[cylatroListViewEx] MenuClickHandler fehlt für Item {0}", e.ClickedItem.Name));
          break;
      }

    }

    /// <summary>
    /// Builds one row per available header and writes them all with one insertInDB call. Headers
    /// with ID 9999 are skipped. Each row carries the logged-in user, in both kBenutzer and
    /// kBenutzerAdmin, and this machine's host name.
    /// </summary>
    private void SaveHeadersAvailable()
    {
      cylatroListViewexheaderList oAllListviewExList = new cylatroListViewexheaderList();
      foreach (cylatroListViewExHeader lExHeader in lAvailableHeaders)
      {
        if (lExHeader.HeaderID != 9999)
        {
          cylatroListViewexheader oListviewEx = new cylatroListViewexheader();
          // The host name ties the row to this machine. resetHeaderSettings deletes by the same
          // host name.
          oListviewEx.cRechnername = Dns.GetHostName();
          oListviewEx.kBenutzer = DB.kAngemeldeterBenutzer;
          oListviewEx.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
          oListviewEx.nListViewID = nListViewID;
          oListviewEx.nHeaderID = lExHeader.HeaderID;
          oListviewEx.nSize = lExHeader.Size;
          oListviewEx.cOriginalName = lExHeader.Name;
          oListviewEx.cCustomName = lExHeader.cCustomName;
          // The sort order is stored as 0 for none, 1 for ascending and 2 for descending, the same
          // mapping cylatroListViewHeaderCustom.getOrderBy reads back.
          oListviewEx.nOrderBy = lExHeader.StdOrderBy == OrderBy.SortierungNone ? 0 : ((lExHeader.StdOrderBy == OrderBy.SortierungAbsteigend) ? 2 : 1);
          oListviewEx.nSort = lExHeader.Sort;
          oListviewEx.nRoundStellen = lExHeader.RoundAnzahlStellen;
          oAllListviewExList.Add(oListviewEx);
        }
      }
      oAllListviewExList.insertInDB();
    }

    //Add / Delete Header
    private void Add_Delete_Header(cylatroListViewExHeader oHeader, bool bAdd)
    {
      if (!bAdd)
      {
        // At least one column always stays visible: with one or no enabled header, the call
        // returns without any change.
        if (lEnabledHeaders.Count <= 1)
          return;

        // The header is matched by HeaderID, not by reference. If no ID matches, the new empty
        // object is passed to Remove, which finds nothing; the rebuild steps below still run.
        cylatroListViewExHeader oTmpHeader = new cylatroListViewExHeader();
        foreach (cylatroListViewExHeader item in lEnabledHeaders)
        {
          if (oHeader.HeaderID == item.HeaderID)
          {
            oTmpHeader = item;
            break;
          }
        }
        lEnabledHeaders.Remove(oTmpHeader);
      }
      else
      {
        // bAdd is true in this branch, so the header is marked visible.
        oHeader.StdVisible = bAdd;
        // Sort is set to 999 before sortEnabledHeaders orders the enabled list.
        oHeader.Sort = 999;
        lEnabledHeaders.Add(oHeader);
      }
      // Order matters: sort the list, rebuild the columns, rebuild the color mappings against the
      // new columns, then redraw the rows.
      sortEnabledHeaders(false);
      showHeaders();
      buildColorMappings();
      refreshData(false);
    }

    /// <summary>
    /// Deletes only the first set of stored rows that exists, in this order: this user on this
    /// host, this user with an empty host, and then, only with the admin right, user 0 on this host
    /// and user 0 with an empty host. Example: a user whose rows carry only an empty host falls to
    /// the second branch, and only those rows go.
    /// </summary>
    private void resetHeaderSettings(bool bNoRefresh = false)
    {
      string sqlDelete = @"DELETE 
FROM tListViewExHeader 
WHERE nListViewID = {0} 
AND kBenutzer = {1} 
AND cRechnername = '{2}'";
      string sqlSelect = @"SELECT COUNT(*) 
FROM tListViewExHeader 
WHERE nListViewID = {0} 
AND kBenutzer = {1} 
AND cRechnername = '{2}'";
      // Single quotes are doubled because the host name goes into the quoted '{2}' literal of the
      // SQL text.
      string cRechnername = Dns.GetHostName().Replace("'", "''");

      //nur löschen, wenn BenutzerDarfEigeneSpalteneinstellungenAendern
      if (cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
      {
        int nAnzahl = 0;
        // If getScalar's result does not parse as an int, TryParse fails and that branch counts as
        // having no rows.
        if (int.TryParse(prireTec.DB.getScalar(string.Format(sqlSelect, ListViewID, prireTec.DB.kAngemeldeterBenutzer, cRechnername)), out nAnzahl) && nAnzahl > 0)
        {
          prireTec.DB.executeCommandSQL(string.Format(sqlDelete, ListViewID, prireTec.DB.kAngemeldeterBenutzer, cRechnername));
        }
        else if (int.TryParse(prireTec.DB.getScalar(string.Format(sqlSelect, ListViewID, prireTec.DB.kAngemeldeterBenutzer, "")), out nAnzahl) && nAnzahl > 0)
        {
          prireTec.DB.executeCommandSQL(string.Format(sqlDelete, ListViewID, prireTec.DB.kAngemeldeterBenutzer, ""));
        }
        else if (cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren)
        {
          if (int.TryParse(prireTec.DB.getScalar(string.Format(sqlSelect, ListViewID, 0, cRechnername)), out nAnzahl) && nAnzahl > 0)
          {
            prireTec.DB.executeCommandSQL(string.Format(sqlDelete, ListViewID, 0, cRechnername));
          }
          else if (int.TryParse(prireTec.DB.getScalar(string.Format(sqlSelect, ListViewID, 0, "")), out nAnzahl) && nAnzahl > 0)
          {
            prireTec.DB.executeCommandSQL(string.Format(sqlDelete, ListViewID, 0, ""));
          }
        }
        else
        {
          // A user without the admin right and without own rows gets this message, and the method
          // returns before any refresh.
          MessageBox.Show("Sie haben nicht die nötigen Rechte, um auch Einstellungen zu löschen, die andere Benutzer betreffen würden.");
          return;
        }
      }
      // Without the right to change own settings, nothing is deleted, but the data is still
      // reloaded. Callers passing true do the refresh themselves.
      if (!bNoRefresh)
      {
        BeginUpdate();
        cylatroListViewExTinyDataSet.RefreshData();
        // The sort is reset before setListViewHeader, so the rebuilt columns start from the
        // initial sort values.
        ResetHeaderSortToInitialValues();
        setListViewHeader(this.lAvailableHeaders);
        refreshData(false);
        EndUpdate();
      }
    }


    private void CmsColumnSettings_Opening(object sender, CancelEventArgs e)
    {
      // The menu only replaces the normal one when the mouse is over a column header; elsewhere
      // the normal context menu opens.
      ColumnHeader selectedHeader = cylatroListViewExHelper.HitTestHeader(this, Control.MousePosition);
      if (selectedHeader != null)
      {
        // Cancelling stops the normal context menu; CmsHeaderSettings is shown in its place below.
        e.Cancel = true;
        CmsHeaderSettings.Items.Clear();

        // The Clear just above leaves Count at 0, so the menu is rebuilt on each opening and
        // always reflects current rights and list counts.
        if (CmsHeaderSettings.Items.Count == 0)
        {
          ToolStripMenuItem item1 = new ToolStripMenuItem();
          item1.Text = "Spalteneinstellungen";
          item1.Name = "SortHeader";
          item1.Image = mellaRel.Properties.Resources.Settings;
          // Settings are stored per list view id, so without an id above 0 the settings items stay
          // disabled.
          item1.Enabled = this.nListViewID > 0;
          CmsHeaderSettings.Items.Add(item1);

          item1 = new ToolStripMenuItem();
          item1.Text = "Alle Spalten anzeigen";
          item1.Name = "ShowAllHeader";
          item1.Image = mellaRel.Properties.Resources.Settings;
          item1.Enabled = cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern && this.nListViewID > 0 && SettingsColumnAvailable != SettingsColumn.None;
          CmsHeaderSettings.Items.Add(item1);

          item1 = new ToolStripMenuItem();
          item1.Text = "Spalteneinstellungen wiederherstellen";
          item1.Name = "ResetHeader";
          item1.Image = mellaRel.Properties.Resources.refresh;
          item1.Enabled = cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern && this.nListViewID > 0 && SettingsColumnAvailable != SettingsColumn.None;
          CmsHeaderSettings.Items.Add(item1);
          ToolStripSeparator itemx = new ToolStripSeparator();
          CmsHeaderSettings.Items.Add(itemx);

          item1 = new ToolStripMenuItem();
          item1.Text = "Farbeinstellungen";
          item1.Name = "EditColor";
          item1.Image = mellaRel.Properties.Resources.ColorSettings;
          // The color and summary items are also disabled when their available lists are empty.
          item1.Enabled = this.nListViewID > 0 && lAvailableColors.Count > 0;
          CmsHeaderSettings.Items.Add(item1);

          item1 = new ToolStripMenuItem();
          item1.Text = "Farbeinstellungen wiederherstellen";
          item1.Name = "ResetColor";
          item1.Image = mellaRel.Properties.Resources.refresh;
          item1.Enabled = cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern && this.nListViewID > 0 && lAvailableColors.Count > 0 && SettingsColumnAvailable != SettingsColumn.None;
          CmsHeaderSettings.Items.Add(item1);
          itemx = new ToolStripSeparator();
          CmsHeaderSettings.Items.Add(itemx);

          item1 = new ToolStripMenuItem();
          item1.Text = "Zusammenfassungseinstellungen";
          item1.Name = "EditSummary";
          item1.Image = mellaRel.Properties.Resources.Settings;
          item1.Enabled = this.nListViewID > 0 && lAvailableSummaries.Count > 0;
          CmsHeaderSettings.Items.Add(item1);

          item1 = new ToolStripMenuItem();
          item1.Text = "Zusammenfassungseinstellungen wiederherstellen";
          item1.Name = "ResetSummary";
          item1.Image = mellaRel.Properties.Resources.refresh;
          item1.Enabled = cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern && this.nListViewID > 0 && lAvailableSummaries.Count > 0 && SettingsColumnAvailable != SettingsColumn.None;
          CmsHeaderSettings.Items.Add(item1);
          itemx = new ToolStripSeparator();
          CmsHeaderSettings.Items.Add(itemx);

          item1 = new ToolStripMenuItem();
          item1.Text = "Daten exportieren";
          item1.Name = "DataExport";
          item1.Image = mellaRel.Properties.Resources.Export2;
          item1.Enabled = cylatroRechteVerwaltung.BenutzerDarfDatenExportieren;
          CmsHeaderSettings.Items.Add(item1);
          itemx = new ToolStripSeparator();
          CmsHeaderSettings.Items.Add(itemx);
        }
        // With SettingsColumnAvailable set to None, no menu appears at all, since the normal one
        // was already cancelled.
        if (SettingsColumnAvailable != SettingsColumn.None)
        {
          CmsHeaderSettings.Show(Control.MousePosition);
        }
      }
    }

    private void _editControl_Leave(object sender, EventArgs e)
    {
      // Losing the editor ends editing with EndEditing's default argument, unlike Esc and
      // scrolling, which pass false.
      EndEditing();
    }

    private void cEditingControl_LostFocus(object sender, EventArgs e)
    {
      EndEditing();
    }

    private void cEditingControl_KeyDown(object sender, KeyEventArgs e)
    {
      // Only a TextBox editor with AutoEvents set gets these keys. Ctrl+arrow moves the editor
      // unless bDontMoveEditControl is set. Plain Enter ends editing and suppresses the key, while
      // Ctrl+Enter passes through to the TextBox.
      if (cEditingControl is TextBox && this.AutoEvents)
      {
        switch (e.KeyCode)
        {
          case Keys.Left:
          case Keys.Up:
          case Keys.Right:
          case Keys.Down:
            if (e.Control && !bDontMoveEditControl)
              MoveEditControl(e.KeyCode);
            break;
          case Keys.Return:
            if (e.Control)
              break;
            EndEditing();
            e.Handled = true;
            e.SuppressKeyPress = true;
            break;
        }
      }
    }

    public void _editControl_KeyPress(object sender, KeyPressEventArgs e)
    {
      switch (e.KeyChar)
      {
        case (char)27: //Esc
          // Escape ends editing with false, while Enter below uses the default argument.
          EndEditing(false);
          e.Handled = true;
          break;
        case '\r': //Enter
          EndEditing();
          e.Handled = true;
          break;
        default:
          break;
      }
    }

    private void _editControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Choice editors end editing on their first value change, so a single pick finishes the
      // edit.
      this.EndEditing();
    }

    private void _editControl_CheckedChanged(object sender, EventArgs e)
    {
      this.EndEditing();
    }

    private void _editControl_ValueChanged(object sender, EventArgs e)
    {
      this.EndEditing();
    }

    #endregion

    #region Drag and Drop handling

    /// <summary>
    /// This override does not call the base method, so DragDrop handlers are never raised.
    /// OnDragEnter and OnItemDrag below do the same for their events.
    /// </summary>
    protected override void OnDragDrop(DragEventArgs e)
    {
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      // The mouse locations are relative to the screen, so they must be
      // converted to client coordinates.
      Point pt = this.PointToClient(new Point(e.X, e.Y));
      // Over empty space the effect becomes Move. Over an item it stays as it was.
      ListViewItem pdtItem = GetItemAt(pt.X, pt.Y);
      if (pdtItem == null)
      {
        e.Effect = DragDropEffects.Move;
      }

      base.OnDragOver(e);
    }

    protected override void OnDragEnter(DragEventArgs e)
    {
    }
   
    protected override void OnItemDrag(ItemDragEventArgs e)
    {
    }

    #endregion

    #region OnLostFocus / OnDragLeave

    protected override void OnLostFocus(EventArgs e)
    {
      // Redrawing on lost focus and on drag leave updates the look of the list.
      this.Invalidate();

      base.OnLostFocus(e);
    }

    protected override void OnDragLeave(EventArgs e)
    {
      this.Invalidate();

      base.OnDragLeave(e);
    }
    #endregion

    #region OverlayingControl WertChanged Event

    private void OverlayingControl_Wert_Changed(object sender, EventArgs e)
    {
      // The sender's Tag holds its OverlayingControl. Values are written back only when Writeback
      // is set and the list is in object-list mode.
      OverlayingControl oControl = (OverlayingControl)(((Control)sender).Tag);
      if (oControl.Writeback && bObjectListMode)
      {
        // wert rückschreiben
        cylatroListViewExHeader oHeader = GetHeaderByID(oControl.HeaderID);
        // The row's Tag must be a cylatroObject. The header's Member is set from the control's
        // value, and setDataObject stores the object back at the same index.
        cylatroObject obj = (cylatroObject)getLVI(oControl.Index).Tag;
        obj.set(oHeader.Member, GetWertFromOverlayingControl(oControl.Control));
        setDataObject(obj, oControl.Index);
      }
    }
    #endregion

    #region WndProc

    /// <summary>
    /// WndProc to Repositioning OverlaingControls if needed
    /// </summary>
    /// <param name="message"></param>
    protected override void WndProc(ref Message message)
    {
      // WM_TIMER messages are not passed to the base. Every other message goes to the base first
      // and is then inspected below.
      if (message.Msg != WM_TIMER)
      {
        base.WndProc(ref message);
      }

      switch (message.Msg)
      {
        case WM_PAINT:
          if (bAutoresizeLastColumn && this.View == View.Details && this.Columns.Count > 0)
            this.Columns[this.Columns.Count - 1].Width = -2;
          break;


        // Look for horizontal and vertical scrolls, repositioning the control when it happens

        case 0x114: // WM_HSCROLL
        case 0x115: // WM_VSCROLL
          // Scrolling ends any edit with false before the overlays are moved.
          EndEditing(false);
          if (lOverlayingControls.Count > 0 || bCYLATROCheckBoxes)
          {
            RepositionOverlayingControls();
          }
          break;

        // WM_SIZE
        case 0x0005:
          if (lOverlayingControls.Count > 0 || bCYLATROCheckBoxes)
          {
            RepositionOverlayingControls();
          }
          break;

        // WM_MOUSEWHEEL 
        case 522:
          if (lOverlayingControls.Count > 0 || bCYLATROCheckBoxes)
          {
            RepositionOverlayingControls();
          }
          break;

        case 0x0100: // WM_KEYDOWN
          // Keys that move the visible rows reposition the overlays unconditionally, without the
          // count check the other cases make.
          switch ((int)message.WParam)
          {
            case 0x28: // VK_DOWN
            case 0x26: // VK_UP
            case 0x22: // VK_NEXT
            case 0x21: // VK_PRIOR
            case 0x24: // VK_HOME
            case 0x23: // VK_END
              RepositionOverlayingControls();
              break;
          }
          break;
      }
    }

    #endregion

    #region public functions

    /// <summary>
    /// Clear überschrieben, damit Spalten erhalten bleiben
    /// </summary>
    public new void Clear()
    {
      // The base Clear also removes the columns, so the headers are rebuilt right after it. A virtual list holds no
      // items of its own: Mono's Items.Clear refuses one, where Windows lets it pass, so there only its size and
      // columns are reset.
      if (VirtualMode)
      {
        VirtualListSize = 0;
        Columns.Clear();
      }
      else
        base.Clear();
      // Runs after both branches, because both remove the columns.
      showHeaders();
    }

    /// <summary>
    /// A new font lays the columns out anew. For a column that fits its content Mono reads every item of a virtual list,
    /// which it refuses, where Windows lets it pass: there the column keeps its width.
    /// </summary>
    protected override void OnFontChanged(EventArgs e)
    {
      try
      {
        base.OnFontChanged(e);
      }
      catch (InvalidOperationException) when (VirtualMode)
      {
      }
    }

    /// <summary>
    /// erhöhung um 1, damit die refreshData nicht ausgeführt wird.
    /// </summary>
    public void SuspendRefreshData()
    {
      // Suspend and Resume calls must pair up. Example: two Suspend calls and one Resume leave the
      // counter at 1, so no refresh happens until the second Resume brings it to 0.
      nBlockRefreshData++;
    }

    /// <summary>
    /// verringerung um 1, und aufrufen von refreshData.
    /// </summary>
    public void ResumeRefreshData()
    {
      nBlockRefreshData--;
      if (nBlockRefreshData == 0)
        refreshData(true);
    }
    #endregion

  }
}

/*
 * Rebuilds the control's colour settings and reloads what the list shows, either from a database
 * source or from an in-memory object list. setListViewColors copies the available colours into a
 * fresh enabled list, then overwrites sub-colours with RGB values stored for this list view's ID.
 * refreshData is the reload entry point: it can be blocked, hooks the context menu on its first
 * run, and then branches by mode. In object-list mode it calls setFilteredList. That method
 * gathers the filters that currently hold a value and chains their conditions over the complete
 * object list. The result is loaded into oDataSet before the summary, sort icons and redraw are
 * updated.
 */
namespace talteNor.cylatroListViewEx
{
    using talteNor.cylatroListViewEx.Filter;
    using prireTec;
    using mellaRel;
    using StructsAndEnums = mellaRel.StructsAndEnums;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class cylatroListViewEx : ListView
    {
        private void setListViewColors()
        {
            // validateColors runs only for a non-empty list; an empty but non-null list skips it
            // and still produces an empty enabled list below.
            if (this.lAvailableColors != null && this.lAvailableColors.Count > 0)
            {
                this.validateColors();
            }
            if (this.lAvailableColors != null)
            {
                // lEnabledColors is rebuilt on every call. Each entry is a new cylatroListViewExColor
                // filled from the available one, so the custom RGB overrides below are set on
                // these new objects.
                this.lEnabledColors = new List<cylatroListViewExColor>();
                foreach (cylatroListViewExColor color in this.lAvailableColors)
                {
                    cylatroListViewExColor item = new cylatroListViewExColor();
                    item.cylatroIClonable(color);
                    this.lEnabledColors.Add(item);
                }
                foreach (cylatroListViewExColor color3 in this.lEnabledColors)
                {
                    // Overrides apply only when ListViewID is positive. The custom colour table is
                    // queried once for each enabled colour, because the call sits inside this
                    // loop.
                    if (ListViewID > 0)
                    {
                        DataTable list = cylatroListViewExTinyDataSet.GetCustomColors(this.nListViewID);
                        foreach (DataRow row in list.Rows)
                        {
                            string str;
                            // IDs are matched by their string forms, so row nColorId "3" matches
                            // ColorID 3. If several rows name the same sub-colour, the last one
                            // read overwrites the earlier ones.
                            if (row["nColorId"].ToString() == color3.ColorID.ToString())
                            {
                                foreach (cylatroListViewExSubColorObject obj2 in color3.lSubColors)
                                {
                                    if (obj2.SubColorID.ToString() == row["nSubColorID"].ToString())
                                    {
                                        // cRGB is split at its first and last ';'. For
                                        // "10;200;30": index=2 and num2=6, giving red "10", green
                                        // Substring(3, 3)="200" and blue Substring(7, 2)="30".
                                        // With no ';' or only one, a Substring length goes
                                        // negative and throws; non-numeric parts make int.Parse
                                        // throw; values outside 0–255 make Color.FromArgb throw.
                                        string s = row["cRGB"].ToString();
                                        int index = s.IndexOf(';');
                                        int num2 = s.LastIndexOf(';');
                                        str = s.Substring(0, index);
                                        int red = int.Parse(str);
                                        str = s.Substring(index + 1, (num2 - 1) - index);
                                        int green = int.Parse(str);
                                        str = s.Substring(num2 + 1, (s.Length - 1) - num2);
                                        int blue = int.Parse(str);
                                        obj2.color = Color.FromArgb(red, green, blue);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the field itself, not a copy, so changes the caller makes act on the control's
        /// own list.
        /// </summary>
        public List<cylatroListViewExColor> getAvailableColors()
        {
            return this.lAvailableColors;
        }

        /// <summary>
        /// Returns the live enabled list; it is replaced by a new list each time setListViewColors
        /// runs, so a reference held from before then goes stale.
        /// </summary>
        public List<cylatroListViewExColor> getEnabledColors()
        {
            return this.lEnabledColors;
        }

        /// <summary>
        /// KeepOrderBy acts differently per mode. In database mode, true skips refreshOrderBy. In
        /// object-list mode, true re-applies the order with SetOrderedObjectList(-1) after
        /// filtering.
        /// </summary>
        public void refreshData(bool KeepOrderBy = false)
        {
            // While the block counter is above zero, the call is only logged and dropped; nothing
            // here repeats it once the counter returns to zero.
            if (this.nBlockRefreshData > 0)
            {
                Debug.WriteLine("refreshData() geblockt");
            }
            else
            {
                // The first-run step runs before the bRefreshAllowed check, so a first call with
                // refresh disallowed still consumes it and subscribes the Opening handler.
                // ContextMenuStrip must be set by then. Without a list view ID, column settings
                // are forced to read-only.
                if (this.bFirstRun)
                {
                    this.bFirstRun = false;
                    this.ContextMenuStrip.Opening += new CancelEventHandler(this.CmsColumnSettings_Opening);
                    if ((this.ListViewID == 0) && (this.SettingsColumnAvailable != StructsAndEnums.SettingsColumn.Read))
                    {
                        this.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.Read;
                    }
                }
                if (this.bRefreshAllowed)
                {
                    // Drawing stays suspended until EndUpdate below, so the unselect, reload and
                    // summary steps don't repaint the control one by one.
                    base.BeginUpdate();
                    this.UnselectAll();
                    this.ColumnAlignmentDone = false;
                    // Records whether any overfill members are configured, before the data is
                    // reloaded.
                    this.bOverFillObjectActive = (this.lOverFillMember.Count > 0) ? true : false;
                    // Database mode is checked first; if neither mode flag is set, no data is
                    // reloaded, but summary, event, redraw and sort icons still run.
                    if (this.bDataBaseMode)
                    {
                        if (!KeepOrderBy)
                        {
                            this.refreshOrderBy();
                        }
                        // The order is refreshed before the SQL handler is initialised, and the
                        // old rows are cleared afterwards.
                        this.initSQLHandler();
                        this.oDataSet.clearDataRows();
                    }
                    else if (this.bObjectListMode)
                    {
                        // Filtering refills oDataSet first; ordering and the virtual list size are
                        // set after it.
                        this.setFilteredList();
                        if (KeepOrderBy)
                        {
                            this.SetOrderedObjectList(-1);
                        }
                        this.setVirtualListSize();
                    }
                    this.setSummary();
                    this.OnCylatroDataRefreshed(new cylatroDataRefreshed());
                    base.EndUpdate();
                    base.Refresh();
                    // Overlaying controls are moved only after EndUpdate and Refresh, once the
                    // list has been redrawn.
                    if (this.ContainsOverlayingControls)
                    {
                        this.RepositionOverlayingControls();
                    }
                    // cDataCountSummary is a format string with the virtual list size as {0}: "{0}
                    // Einträge" with 12 rows shows "12 Einträge". A malformed format string throws
                    // FormatException.
                    if (!string.IsNullOrEmpty(this.cDataCountSummary) && (this.oSummaryControl != null))
                    {
                        this.oSummaryControl.Text = string.Format(this.cDataCountSummary, this.VirtualListSize);
                    }
                    // PreviouslySortedColumn is passed by reference so SetSortIcons can replace it
                    // with the column it marks now.
                    SetSortIcons(this, ref this.PreviouslySortedColumn, this.GetOrderByHeaderSort());
                }
                else
                {
                    Debug.WriteLine("Refresh darf nicht ausgeführt werden. this.RefreshAllowed ist false.");
                }
            }
        }

        private void setFilteredList()
        {
            // Only filters in object-list mode whose control currently carries a value are
            // collected here; the rest are ignored for this pass.
            List<cylatroListViewExFilter> list = new List<cylatroListViewExFilter>();
            foreach (cylatroListViewExFilter filter in this.lFilters)
            {
                if (filter.ObjectListMode)
                {
                    if (filter.Control != null)
                    {
                        // A text box counts only when its text is non-empty and differs from its
                        // initialValue. A combo box counts unless its selected value is "0", and a
                        // null SelectedItem makes the cast chain throw. NumericUpDown, CheckBox,
                        // DateTimePicker and the two special filter controls always count.
                        if ((filter.Control is cylatroTextBox) && !((cylatroTextBox)filter.Control).Text.Equals(((cylatroTextBox)filter.Control).initialValue) && !string.IsNullOrEmpty(((cylatroTextBox)filter.Control).Text))
                        {
                            list.Add(filter);
                        }
                        else if ((filter.Control is cylatroListViewExFilterComboBox) && ((cylatroComboBoxFilterItem)((cylatroListViewExFilterComboBox)filter.Control).SelectedItem).Value != "0")
                        {
                            list.Add(filter);
                        }
                        else if ((filter.Control is cylatroComboBoxAmazon) && ((cylatroComboBoxItemAmazon)((cylatroComboBoxAmazon)filter.Control).SelectedItem).Value != "0")
                        {
                            list.Add(filter);
                        }
                        else if (filter.Control is NumericUpDown)
                        {
                            list.Add(filter);
                        }
                        else if (filter.Control is CheckBox)
                        {
                            list.Add(filter);
                        }
                        else if (filter.Control is DateTimePicker)
                        {
                            list.Add(filter);
                        }
                        else if (filter.Control is cylatroListViewExWarenLagerPlatzFilter)
                        {
                            list.Add(filter);
                        }
                        else if (filter.Control is cylatroListViewExKategorieFilter)
                        {
                            list.Add(filter);
                        }
                    }
                    // Interval filters are added whatever their control, even a null one. One that
                    // also matched above is listed twice, which applies the same bounds again and
                    // leaves the result unchanged.
                    if (filter is cylatroListViewExFilter_IntervallFilter)
                    {
                        list.Add(filter);
                    }
                }
            }
            // With no active filter, the else-branch shows the complete list instead.
            if (list.Count > 0)
            {
                this.lObjectFiltered = new cylatroObjectList<cylatroObject>();
                // lObjectComplete is filled from the data set's rows only while it is empty. Later
                // calls reuse it, so rows loaded into oDataSet afterwards are not picked up.
                if (this.lObjectComplete.getCount() == 0)
                {
                    foreach (cylatroObject obj2 in this.oDataSet.getDataRowList().Values)
                    {
                        this.lObjectComplete.Add(obj2);
                    }
                }
                // source is a lazy sequence: each query below wraps the previous one, and nothing
                // is evaluated until the foreach that copies into lObjectFiltered.
                IEnumerable<cylatroObject> source = this.lObjectComplete.getObjectList();
                foreach (cylatroListViewExFilter filter2 in list)
                {
                    if (filter2 is cylatroListViewExFilter_IntervallFilter)
                    {
                        string cSpalte = ((cylatroListViewExFilter_IntervallFilter)filter2).cSpalte;
                        // The inclusive operation keeps the bounds themselves; the other keeps
                        // only values strictly between them. With bounds 10 and 20, values 10 and
                        // 20 survive the first and are dropped by the second.
                        if (((cylatroListViewExFilter_IntervallFilter)filter2).myOperation == cylatroListViewExFilter_IntervallFilter.OperationEnum.KleinerGleichGroesserGleich)
                        {
                            source = from oObject in source
                                     where oObject.getDouble(cSpalte, false) >= ((cylatroListViewExFilter_IntervallFilter)filter2).nUntereGrenze
                                     select oObject;
                            source = from oObject in source
                                     where oObject.getDouble(cSpalte, false) <= ((cylatroListViewExFilter_IntervallFilter)filter2).nObereGrenze
                                     select oObject;
                        }
                        else
                        {
                            source = from oObject in source
                                     where oObject.getDouble(cSpalte, false) > ((cylatroListViewExFilter_IntervallFilter)filter2).nUntereGrenze
                                     select oObject;
                            source = from oObject in source
                                     where oObject.getDouble(cSpalte, false) < ((cylatroListViewExFilter_IntervallFilter)filter2).nObereGrenze
                                     select oObject;
                        }
                    }
                    else if (filter2 != null)
                    {
                        // Unmatched control types leave cWert as "". result and now are declared
                        // inside the loop, so each filter's queries capture their own values.
                        string cWert = "";
                        double result = 0.0;
                        DateTime now = DateTime.Now;
                        if (filter2.Control is cylatroListViewExFilterComboBox)
                        {
                            cWert = ((cylatroComboBoxFilterItem)((cylatroListViewExFilterComboBox)filter2.Control).SelectedItem).Value;
                        }
                        else if (filter2.Control is cylatroComboBoxAmazon)
                        {
                            cWert = ((cylatroComboBoxItemAmazon)((cylatroComboBoxAmazon)filter2.Control).SelectedItem).Value;
                        }
                        else if (filter2.Control is cylatroTextBox)
                        {
                            cWert = ((cylatroTextBox)filter2.Control).Text;
                        }
                        else if (filter2.Control is NumericUpDown)
                        {
                            cWert = ((NumericUpDown)filter2.Control).Value.ToString();
                        }
                        else if (filter2.Control is CheckBox)
                        {
                            // A checkbox filter is compared as the text "Y" or "N".
                            cWert = ((CheckBox)filter2.Control).Checked ? "Y" : "N";
                        }
                        else if (filter2.Control is DateTimePicker)
                        {
                            // The date becomes a short date string in the current culture and is
                            // parsed back by DateTime.TryParse at midnight of that day, so time
                            // parts are dropped.
                            cWert = ((DateTimePicker)filter2.Control).Value.ToShortDateString();
                        }
                        else if (filter2.Control is cylatroListViewExWarenLagerPlatzFilter)
                        {
                            cWert = ((cylatroListViewExWarenLagerPlatzFilter)filter2.Control).SQLWhereObjectListMode;
                        }
                        else if (filter2.Control is cylatroListViewExKategorieFilter)
                        {
                            cWert = ((cylatroListViewExKategorieFilter)filter2.Control).SQLWhereObjectListMode;
                        }
                        else if (filter2.Control is cylatroListViewExUniversalfilter)
                        {
                            cWert = ((cylatroListViewExUniversalfilter)filter2.Control).SelectedPK.ToString();
                        }
                        // Codes 20–22 compare numbers; 40–44 compare dates; 45–49 do the same but
                        // also keep objects whose member is empty. 50–53 are case-insensitive
                        // starts, ends, contains and equals on text, and 56–59 negate them. 54 and
                        // 55 ignore cWert. An unknown code matches no case and adds no condition.
                        switch (filter2.OperationDefine)
                        {
                            case "20":
                                // If parsing fails, TryParse sets result to 0, so "20" then keeps
                                // values below 0.
                                double.TryParse(cylatroLocalizer.LocalizeString(cWert.ToString()), out result);
                                source = from oObject in source
                                         where oObject.getDouble(filter2.Member, false) < result
                                         select oObject;
                                continue;

                            case "21":
                                // The "#ABORT#" value skips the equality condition for this
                                // filter, leaving the objects unfiltered by it.
                                if (cWert != "#ABORT#")
                                {
                                    double.TryParse(cylatroLocalizer.LocalizeString(cWert.ToString()), out result);
                                    source = from oObject in source
                                             where oObject.getDouble(filter2.Member, false) == result
                                             select oObject;
                                    continue;
                                }
                                continue;

                            case "22":
                                double.TryParse(cylatroLocalizer.LocalizeString(cWert.ToString()), out result);
                                source = from oObject in source
                                         where oObject.getDouble(filter2.Member, false) > result
                                         select oObject;
                                continue;

                            case "40":
                                // A failed DateTime.TryParse sets now to DateTime.MinValue, not to
                                // the current time it was initialised with.
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) > now
                                         select oObject;
                                continue;

                            case "41":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) < now
                                         select oObject;
                                continue;

                            case "42":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) == now
                                         select oObject;
                                continue;

                            case "43":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) >= now
                                         select oObject;
                                continue;

                            case "44":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) <= now
                                         select oObject;
                                continue;

                            case "45":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) > now || string.IsNullOrEmpty(oObject.get(filter2.Member, true))
                                         select oObject;
                                continue;

                            case "46":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) < now || string.IsNullOrEmpty(oObject.get(filter2.Member, true))
                                         select oObject;
                                continue;

                            case "47":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) == now || string.IsNullOrEmpty(oObject.get(filter2.Member, true))
                                         select oObject;
                                continue;

                            case "48":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) >= now || string.IsNullOrEmpty(oObject.get(filter2.Member, true))
                                         select oObject;
                                continue;

                            case "49":
                                DateTime.TryParse(cWert, out now);
                                source = from oObject in source
                                         where oObject.getDate(filter2.Member) <= now || string.IsNullOrEmpty(oObject.get(filter2.Member, true))
                                         select oObject;
                                continue;

                            // ToLower uses the current culture and runs again for every object
                            // during enumeration.
                            case "50":
                                source = from oObject in source
                                         where oObject.getSafe(filter2.Member).ToLower().StartsWith(cWert.ToLower())
                                         select oObject;
                                continue;

                            case "51":
                                source = from oObject in source
                                         where oObject.getSafe(filter2.Member).ToLower().EndsWith(cWert.ToLower())
                                         select oObject;
                                continue;

                            case "52":
                                source = from oObject in source
                                         where oObject.getSafe(filter2.Member).ToLower().Contains(cWert.ToLower())
                                         select oObject;
                                continue;

                            case "53":
                                source = from oObject in source
                                         where oObject.getSafe(filter2.Member).ToLower() == cWert.ToLower()
                                         select oObject;
                                continue;

                            case "54":
                                source = from oObject in source
                                         where string.IsNullOrEmpty(oObject.getSafe(filter2.Member))
                                         select oObject;
                                continue;

                            case "55":
                                source = from oObject in source
                                         where !string.IsNullOrEmpty(oObject.getSafe(filter2.Member))
                                         select oObject;
                                continue;

                            case "56":
                                source = from oObject in source
                                         where !oObject.getSafe(filter2.Member).ToLower().StartsWith(cWert.ToLower())
                                         select oObject;
                                continue;

                            case "57":
                                source = from oObject in source
                                         where !oObject.getSafe(filter2.Member).ToLower().EndsWith(cWert.ToLower())
                                         select oObject;
                                continue;

                            case "58":
                                source = from oObject in source
                                         where !oObject.getSafe(filter2.Member).ToLower().Contains(cWert.ToLower())
                                         select oObject;
                                continue;

                            case "59":
                                source = from oObject in source
                                         where oObject.getSafe(filter2.Member).ToLower() != cWert.ToLower()
                                         select oObject;
                                continue;
                        }
                    }
                }
                // Enumerating here is what runs every chained condition, in the order the filters
                // were listed.
                foreach (cylatroObject obj3 in source)
                {
                    this.lObjectFiltered.Add(obj3);
                }
                // The filtered list, not the complete one, is loaded into the data set.
                this.oDataSet.fill<cylatroObject>(this.lObjectFiltered, true, null);
            }
            else if (this.lObjectComplete.getCount() > 0)
            {
                this.oDataSet.fill<cylatroObject>(this.lObjectComplete, true, null);
                // After the complete list is shown, lObjectFiltered is reset to an empty list.
                this.lObjectFiltered = new cylatroObjectList<cylatroObject>();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using talteNor;
using System.Drawing;
using prireTec;
using System.Data;
using privaNix;
using System.Diagnostics;

namespace talteNor.cylatroListViewEx
{
    public partial class cylatroListViewEx : ListView
    {

        /// <summary>
        /// Macht aus der SubItemZelle eine Edit-TextBox
        /// </summary>
        public void StartEditing(Control cEdit, ListViewItem lvi, int nSubItem, Boolean bExtendedStyle = true)
        {
            if (Editing)
            {
                return;
            }

            Editing = true;

            cylatroSubItemEventArgs e = new cylatroSubItemEventArgs(lvi, nSubItem, lvi.Index, (cylatroObject)lvi.Tag, MouseButtons.None, GetHeaderByIndex(nSubItem));

            this.OnSubItemBeginEditing(e);

            if (e.Cancel)
            {
                Editing = false;
                return;
            }
            if (cEdit == null)
            {
                cEdit = new TextBox();
            }

            if (!this.Controls.Contains(cEdit))
                this.Controls.Add(cEdit);


            Rectangle r = GetSubItemBounds(lvi, nSubItem);

            if (r.X < 0)
            {
                r.Width += r.X;
                r.X = 0;
            }
            if (r.X + r.Width > this.Width)
            {
                r.Width = this.Width - r.Left;
            }
            r.Offset(this.Left, this.Top);

            Point orig = new Point(0, 0);
            Point pt = this.Parent.PointToScreen(orig);
            Point pt2 = cEdit.Parent.PointToScreen(orig);
            r.Offset(pt.X - pt2.X, pt.Y - pt2.Y);

            if (bExtendedStyle)
            {
                r.X += 2;
                r.Y += 2;
            }

            cylatroListViewExHeader header = this.GetHeaderByIndex(nSubItem);

            if (header.EditMode == cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBoxExtended || (cEdit is TextBox && ((TextBox)cEdit).Multiline))
            {
                r.Height *= 5;

                ((TextBox)cEdit).Multiline = true;

                cylatroMessageBox.ShowUserMessageBox("Sie verwenden gerade ein Multiline-Editierfeld. Wenn Sie einen Zeilenumbruch erzeugen wollen, müssen Sie STRG + ENTER drücken. Mit ENTER können Sie das Editieren wie gewohnt beenden.", "Informationen zum Umgang mit Multiline-Editierfeldern", "");

                Point pOffset = r.Location;

                if (pOffset.Y + r.Height > this.ClientRectangle.Height)
                {
                    r.Offset(0, (r.Location.Y + r.Height - this.ClientRectangle.Height) * -1);
                }
            }


            cEdit.Bounds = r;

            if (cEdit is TextBox)
            {
                cEdit.Text = lvi.SubItems[nSubItem].Text;
                ((TextBox)cEdit).SelectAll();
            }
            else if (cEdit is cylatroComboBoxAmazon)
            {
                if (((cylatroComboBoxAmazon)cEdit).Items.Count > 0)
                {
                    ((cylatroComboBoxAmazon)cEdit).SelectedIndex = 0;
                }
                ((cylatroComboBoxAmazon)cEdit).SelectByValue(lvi.SubItems[nSubItem].Text);
                ((cylatroComboBoxAmazon)cEdit).SelectedIndexChanged += new EventHandler(_editControl_SelectedIndexChanged);
            }
            else if (cEdit is cylatroListViewExFilterComboBox)
            {
                if (((cylatroListViewExFilterComboBox)cEdit).Items.Count > 0)
                {
                    ((cylatroListViewExFilterComboBox)cEdit).SelectedIndex = 0;
                }
                ((cylatroListViewExFilterComboBox)cEdit).SelectByValue(lvi.SubItems[nSubItem].Text);
                ((cylatroListViewExFilterComboBox)cEdit).SelectedIndexChanged += new EventHandler(_editControl_SelectedIndexChanged);
            }
            else if (cEdit is cylatroListViewExUserEingabeComboBox)
            {
                ((cylatroListViewExUserEingabeComboBox)cEdit).ListViewEx = this;
            }
            else if (cEdit is CheckBox)
            {
                if (lvi.SubItems[nSubItem].Text == "1" || lvi.SubItems[nSubItem].Text == "Y")
                {
                    ((CheckBox)cEdit).Checked = true;
                }
                else
                {
                    ((CheckBox)cEdit).Checked = false;
                }
                cEdit.Text = "Aktiv";
                ((CheckBox)cEdit).CheckedChanged += new EventHandler(_editControl_CheckedChanged);
            }
            else if (cEdit is DateTimePicker)
            {
                DateTime bInitDate = DateTime.Now;

                if (!DateTime.TryParse(lvi.SubItems[nSubItem].Text, out bInitDate))
                {
                    bInitDate = DateTime.Now;
                }


                ((DateTimePicker)cEdit).Value = bInitDate;
                ((DateTimePicker)cEdit).CloseUp += new EventHandler(_editControl_ValueChanged);
            }
            else if (cEdit is NumericUpDown)
            {
                decimal val = 0;
                decimal.TryParse(lvi.SubItems[nSubItem].Text, out val);
                ((NumericUpDown)cEdit).Value = val;
                ((NumericUpDown)cEdit).Select(0, ((NumericUpDown)cEdit).Value.ToString().Length);
                ((NumericUpDown)cEdit).ValueChanged += new EventHandler(_editControl_ValueChanged);
            }
            cEdit.Visible = true;
            cEdit.BringToFront();
            cEdit.Focus();

            cEditingControl = cEdit;

            cEditingControl.Leave += new EventHandler(_editControl_Leave);
            cEditingControl.LostFocus += new EventHandler(cEditingControl_LostFocus);
            cEditingControl.KeyPress += new KeyPressEventHandler(_editControl_KeyPress);
            cEditingControl.KeyDown += new KeyEventHandler(cEditingControl_KeyDown);


            lviEditItem = lvi;
            nEditSubItem = nSubItem;
            cylatroListViewExHeader Header = GetHeaderByIndex(nSubItem);

            if (Header.EditMode == cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBoxNoMove)
            {
                if (!bDontMoveEditControl)
                {
                    bDontModeEditControlWasSetbyStartEdit = true;
                }

                bDontMoveEditControl = true;
            }
        }

        /// <summary>
        /// Schlies die Edit-TextBox
        /// </summary>
        /// <param name="AcceptChanges">Wenn True, re-schreibe den SubItem Text aus dem EditControl</param>
        public void EndEditing(Boolean AcceptChanges)
        {

            if (this.cEditingControl == null || !Editing)
            {
                return;
            }

            Editing = false;

            cylatroSubItemEndEditingEventArgs e = null;

            if (this.bDontModeEditControlWasSetbyStartEdit)
            {
                this.bDontModeEditControlWasSetbyStartEdit = false;
                this.bDontMoveEditControl = false;
            }


            // we have to take of the events, because we get events from the cell which is left, too
            //   a little bit ugly, but works
            string cDisplayValue = "";

            if ((this.cEditingControl is cylatroListViewExFilterComboBox))
            {
                if (((cylatroListViewExFilterComboBox)cEditingControl).SelectedItem != null)
                {
                    cDisplayValue = ((cylatroComboBoxFilterItem)((cylatroListViewExFilterComboBox)this.cEditingControl).SelectedItem).Value;
                    ((cylatroListViewExFilterComboBox)cEditingControl).SelectedIndexChanged -= new EventHandler(_editControl_SelectedIndexChanged);
                }
            }
            else if ((this.cEditingControl is cylatroComboBoxAmazon))
            {
                if (((cylatroComboBoxItemAmazon)((cylatroComboBoxAmazon)this.cEditingControl).SelectedItem) != null)
                {
                    cDisplayValue = ((cylatroComboBoxItemAmazon)((cylatroComboBoxAmazon)this.cEditingControl).SelectedItem).Value;
                }

                ((cylatroComboBoxAmazon)cEditingControl).SelectedIndexChanged -= new EventHandler(_editControl_SelectedIndexChanged);
            }
            else if ((this.cEditingControl is cylatroListViewExUserEingabeComboBox))
            {
                cDisplayValue = ((cylatroListViewExUserEingabeComboBox)this.cEditingControl).Text;
            }
            else if ((this.cEditingControl is CheckBox))
            {
                cylatroObject oObject = (cylatroObject)lviEditItem.Tag;

                if (oObject.memberExists("nAktiv"))
                {
                    cDisplayValue = (((CheckBox)cEditingControl).Checked ? "1" : "0");
                }
                else if (oObject.memberExists("nAktiv2"))
                {
                    cDisplayValue = (((CheckBox)cEditingControl).Checked ? "1" : "0");
                }
                else if (oObject.memberExists("cAktiv"))
                {
                    cDisplayValue = (((CheckBox)cEditingControl).Checked ? "Y" : "N");
                }

                ((CheckBox)cEditingControl).CheckedChanged -= new EventHandler(_editControl_CheckedChanged);
            }
            else if ((this.cEditingControl is TextBox))
            {
                cDisplayValue = this.cEditingControl.Text;
            }
            else if ((this.cEditingControl is DateTimePicker))
            {
                cDisplayValue = ((DateTimePicker)cEditingControl).Value.ToString();
                ((DateTimePicker)cEditingControl).CloseUp -= new EventHandler(_editControl_ValueChanged);
            }
            else if ((this.cEditingControl is NumericUpDown))
            {
                cDisplayValue = ((NumericUpDown)cEditingControl).Value.ToString();
                ((NumericUpDown)cEditingControl).ValueChanged -= new EventHandler(_editControl_ValueChanged);
            }

            cylatroListViewExHeader oHeader = GetHeaderByIndex(nEditSubItem);
            e = new cylatroSubItemEndEditingEventArgs(lviEditItem, nEditSubItem, cDisplayValue, oHeader.ValueMappings.getValue(cDisplayValue), !AcceptChanges, GetHeaderByIndex(nEditSubItem));

            if (cEditingControl != null)
            {
                cEditingControl.Leave -= new EventHandler(_editControl_Leave);
                cEditingControl.KeyPress -= new KeyPressEventHandler(_editControl_KeyPress);
                cEditingControl.KeyDown -= new KeyEventHandler(cEditingControl_KeyDown);
                cEditingControl.LostFocus -= new EventHandler(cEditingControl_LostFocus);

                this.Focus();
                if (this.Controls.Contains(this.cEditingControl))
                {
                    this.Controls.Remove(this.cEditingControl);
                }
            }

            this.cEditingControl = null;
            this.lviEditItem = null;
            nEditSubItem = -1;

            this.Editing = false;

            OnSubItemEndEditing(e);

            if (!e.Cancel)
            {
                // Validate DisplayText

                if (e.Item == null)
                {
                    e.CancelReason = "Kein ListViewItem vorhanden";
                }
                else if (e.Object == null)
                {
                    e.CancelReason = "Kein cylatroObject vorhanden";
                }
                else if (e.Member == null)
                {
                    e.CancelReason = "Kein cylatroMember vorhanden";
                }

                if (!e.Cancel)
                {
                    Boolean t;

                    switch (e.Member.getSqlDbTyp())
                    {
                        case SqlDbType.BigInt:
                            Int64 i64wert = 0;

                            if (!Int64.TryParse(e.DisplayText, out i64wert))
                            {
                                e.CancelReason = string.Format("'{0}' ist keine Int64 Zahl", e.DisplayText);
                            }
                            else if (e.Header.ValidateNumber != cylatroListViewExHeader.NumberValidation.ZahlNotSet)
                            {
                                switch (e.Header.ValidateNumber)
                                {
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesser:

                                        if (i64wert <= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesserGleich:

                                        if (i64wert < e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleiner:

                                        if (i64wert >= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleinerGleich:

                                        if (i64wert > e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                }
                            }
                            break;
                        case SqlDbType.Int:

                            int iWert = 0;

                            if (!Int32.TryParse(e.DisplayText, out iWert))
                            {
                                e.CancelReason = string.Format("'{0}' ist keine Int32 Zahl", e.DisplayText);
                            }
                            else if (e.Header.ValidateNumber != cylatroListViewExHeader.NumberValidation.ZahlNotSet)
                            {
                                switch (e.Header.ValidateNumber)
                                {
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesser:

                                        if (iWert <= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesserGleich:

                                        if (iWert < e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleiner:

                                        if (iWert >= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleinerGleich:

                                        if (iWert > e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                }
                            }
                            break;
                        case SqlDbType.SmallInt:
                        case SqlDbType.TinyInt:
                            short i16wert = 0;

                            if (!Int16.TryParse(e.DisplayText, out i16wert))
                            {
                                e.CancelReason = string.Format("'{0}' ist keine Int16 Zahl", e.DisplayText);
                            }
                            else if (e.Header.ValidateNumber != cylatroListViewExHeader.NumberValidation.ZahlNotSet)
                            {
                                switch (e.Header.ValidateNumber)
                                {
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesser:

                                        if (i16wert <= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesserGleich:

                                        if (i16wert < e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleiner:

                                        if (i16wert >= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleinerGleich:

                                        if (i16wert > e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                }
                            }
                            break;
                        case SqlDbType.Decimal:
                            decimal dWert_Decimal = (decimal)cylatroLocalizer.LocalizeDouble(e.DisplayText, out t);

                            if (!t)
                            {
                                e.CancelReason = string.Format("'{0}' ist kein Decimal", e.DisplayText);
                            }
                            else if (e.Header.ValidateNumber != cylatroListViewExHeader.NumberValidation.ZahlNotSet)
                            {
                                switch (e.Header.ValidateNumber)
                                {
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesser:

                                        if (dWert_Decimal <= (decimal)e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesserGleich:

                                        if (dWert_Decimal < (decimal)e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleiner:

                                        if (dWert_Decimal >= (decimal)e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleinerGleich:

                                        if (dWert_Decimal > (decimal)e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                }
                                e.DisplayText = dWert_Decimal.ToString();
                            }
                            break;
                        case SqlDbType.Float:
                        case SqlDbType.Money:
                        case SqlDbType.Real:
                        case SqlDbType.SmallMoney:
                            double dWert = cylatroLocalizer.LocalizeDouble(e.DisplayText, out t);

                            if (!t)
                            {
                                e.CancelReason = string.Format("'{0}' ist kein Double", e.DisplayText);
                            }
                            else if (e.Header.ValidateNumber != cylatroListViewExHeader.NumberValidation.ZahlNotSet)
                            {
                                switch (e.Header.ValidateNumber)
                                {
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesser:

                                        if (dWert <= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlGroesserGleich:

                                        if (dWert < e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht größer oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleiner:

                                        if (dWert >= e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner als '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                    case cylatroListViewExHeader.NumberValidation.ZahlKleinerGleich:

                                        if (dWert > e.Header.ValidationNumber)
                                        {
                                            e.CancelReason = string.Format("'{0}' ist nicht kleiner oder gleich '{1}'", e.DisplayText, e.Header.ValidationNumber);
                                        }
                                        break;
                                }
                                e.DisplayText = dWert.ToString();
                            }
                            break;
                        case SqlDbType.DateTime:
                        case SqlDbType.SmallDateTime:
                        case SqlDbType.Date:
                        case SqlDbType.DateTime2:

                            DateTime Datum = DateTime.Now;

                            if (!DateTime.TryParse(e.DisplayText, out Datum))
                            {
                                e.CancelReason = string.Format("'{0}' ist kein DateTime", e.DisplayText);
                            }
                            else if (e.Header.DateFormat == cylatroListViewExHeader.DateTimeFormat.Date)
                            {
                                e.DisplayTextAfterValueMapping = Datum.ToShortDateString();
                                e.DisplayText = Datum.ToShortDateString();
                            }
                            break;
                        case SqlDbType.Binary:
                            break;
                        case SqlDbType.Bit:
                            break;
                        case SqlDbType.Char:
                            break;
                        case SqlDbType.Image:
                            break;
                        case SqlDbType.NChar:
                            break;
                        case SqlDbType.NText:
                            break;
                        case SqlDbType.NVarChar:
                            break;
                        case SqlDbType.UniqueIdentifier:
                            break;
                        case SqlDbType.Text:
                            break;
                        case SqlDbType.Timestamp:
                            break;
                        case SqlDbType.Time:
                            break;
                    }

#if DEBUG
                    if (e.Cancel)
                    {
                        System.Diagnostics.Debug.WriteLine(e.CancelReason);
                    }
#endif
                }
            }

            // Wenn wir bis hier her nicht canceln müssen wir
            //   selber den e.Member auf e.DisplayText setzen

            if (!e.Cancel && e.Header.WriteBackCheckActivated)
            {
                double dWert = 0;

                if (double.TryParse(cylatroLocalizer.LocalizeString(e.DisplayText), out dWert))
                {
                    if (dWert >= e.Header.dWriteBackMinValue && dWert <= e.Header.dWriteBackMaxValue)
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format(
                            "{0} wurde vom WriteBackCheck überprüft und zugelassen, da der Wert >= {1} und <= {2} ist.",
                            dWert, e.Header.dWriteBackMinValue, e.Header.dWriteBackMaxValue));
                    }
                    else
                    {
                        e.Cancel = true;
                        e.CancelReason = string.Format("{0} liegt nicht im erlaubten Intervall von {1} bis {2}",
                            dWert, e.Header.dWriteBackMinValue, e.Header.dWriteBackMaxValue);

#if DEBUG
                        System.Diagnostics.Debug.WriteLine(e.CancelReason);
#endif
                    }
                }
            }

            if (e != null && !e.Cancel)
            {
                switch (e.Member.getSqlDbTyp())
                {
                    case SqlDbType.Decimal:
                    case SqlDbType.Float:
                    case SqlDbType.Money:
                    case SqlDbType.Real:
                        // WICHTIG!!!, denn diese Typen verwenden das Komma -> daher den Wert nicht wie gewohnt setzen
                        //   Umstellung mit localisierten Zahlen!
                        e.Member.setWert(cylatroLocalizer.LocalizeString(e.DisplayText));
                        break;
                    default:

                        if (!e.Cancel)
                        {
                            try
                            {
                                e.Member.setWert(e.DisplayText);
                            }
                            catch (Exception exc)
                            {
                                e.Cancel = true;
                                e.CancelReason = exc.Message;
                            }

                            if (e.Member.getWert() != e.DisplayText)
                            {
                                e.Cancel = true;
                            }
                        }
                        break;
                }
                if (!e.Cancel)
                {
                    e.Item.SubItems[e.SubItem].Text = e.DisplayTextAfterValueMapping;
                    System.Diagnostics.Debug.WriteLine(string.Format("'{0}' wurde in den Member '{1}' mit dem SqlDbType '{2}' geschrieben. Das Editieren ist hiermit beendet.", e.DisplayText, e.Member.getName(), e.Member.getSqlDbTyp()));
                    OnAfterCylatroSubItemEndEditing(e);
                }
            }

            this.Refresh();
        }

        private void MoveEditControl(Keys keys)
        {
            int nSubItem = this.nEditSubItem;
            int index = lviEditItem.Index;


            EndEditing(true);

            switch (keys)
            {
                case Keys.Up:
                    if (index > 0)
                    {
                        index--;
                    }
                    break;
                case Keys.Down:
                    if (index < this.VirtualListSize - 1)
                    {
                        index++;
                    }
                    break;
                case Keys.Left:
                    if (nSubItem > 0)
                    {
                        int i;

                        for (i = nSubItem - 1; !(this.lEnabledHeaders[i].EditControl is TextBox) && i > 0; i--)
                        {
                            // nur deswegen
                        }

                        if (this.lEnabledHeaders[i].Editable)
                        {
                            nSubItem = i;
                        }
                    }
                    break;
                case Keys.Right:
                    if (nSubItem < this.lEnabledHeaders.Count - 1)
                    {
                        int i;

                        for (i = nSubItem + 1; !(this.lEnabledHeaders[i].EditControl is TextBox) && i < this.lEnabledHeaders.Count - 1; i++)
                        {
                            // nur deswegen
                        }

                        if (this.lEnabledHeaders[i].Editable)
                        {
                            nSubItem = i;
                        }
                    }
                    break;
            }
            this.getLVI(index);
            this.EnsureVisible(index);

            this.StartEditing(this.lEnabledHeaders[nSubItem].EditControl, this.Items[index], nSubItem);
        }

        private void SetSortIcons(ListView listview1, ref int previouslySortedColumn, int newSortColumn)
        {
            //Start by clearing the column that was last sorted on (if different from current sort column):

            IntPtr hWndHdr = SendMessage(listview1.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);

            IntPtr icolLParam = new IntPtr(newSortColumn);
            IntPtr icolWParam = new IntPtr(previouslySortedColumn);


            if (previouslySortedColumn != -1 && previouslySortedColumn != newSortColumn)
            {
                HDITEM hdi = new HDITEM();
                hdi.mask = HDI_FORMAT;

                SendMessageITEM(hWndHdr, HDM_GETITEM, icolWParam, ref hdi);

                hdi.fmt &= ~(HDF_SORTDOWN | HDF_SORTUP);

                SendMessageITEM(hWndHdr, HDM_SETITEM, icolWParam, ref hdi);
            }

            //Then set the sort icon:
            cylatroListViewExHeader oHeader = GetHeaderByIndex(newSortColumn);

            if (oHeader.Clickable)
            {
                HDITEM hdiNext = new HDITEM();
                hdiNext.mask = HDI_FORMAT;

                SendMessageITEM(hWndHdr, HDM_GETITEM, icolLParam, ref hdiNext);


                if (listview1.Sorting == SortOrder.Ascending)
                {
                    hdiNext.fmt = (hdiNext.fmt & ~(HDF_SORTDOWN));
                    hdiNext.fmt |= (HDF_SORTUP);
                }
                else
                {
                    hdiNext.fmt = (hdiNext.fmt & ~(HDF_SORTUP));
                    hdiNext.fmt |= (HDF_SORTDOWN);
                }

                SendMessageITEM(hWndHdr, HDM_SETITEM, icolLParam, ref hdiNext);

                previouslySortedColumn = newSortColumn;
            }
        }

        private int[] GetVisibleItems()
        {
            int[] arr = new int[2] { -1, -1 };

            ListViewItem lviFrom;

            if (this.HeaderStyle == ColumnHeaderStyle.None)
            {
                lviFrom = this.GetItemAt(this.ClientRectangle.Location.X + 4, this.ClientRectangle.Location.Y + 4);
            }
            else
            {
                lviFrom = this.GetItemAt(this.ClientRectangle.Location.X + 4, this.ClientRectangle.Location.Y + 24);
            }

            if (lviFrom != null)
            {
                arr[0] = this.Items.IndexOf(lviFrom);

                ListViewItem lviTo = this.GetItemAt(this.ClientRectangle.Location.X + 4, this.ClientRectangle.Location.Y + this.ClientRectangle.Bottom - 10);

                if (this.Items.IndexOf(lviTo) == -1)
                {
                    lviTo = this.Items[this.Items.Count - 1];
                }
                arr[1] = this.Items.IndexOf(lviTo);
            }
            return arr;
        }
        /// <summary>
        /// Die per Multimode_HelpURL gesetzte HelpURL wird dadurch gewählt
        /// </summary>
        /// <param name="oTabPage"></param>
        public void PushActualTabPage(TabPage oTabPage)
        {
            if (this.dMultiHelpURL == null || this.dMultiHelpURL.Count == 0 || !this.dMultiHelpURL.ContainsKey(oTabPage))
            {
                throw new cylatroListViewExConfigurationException("Hier ist ein Fehler aufgetreten!", new Exception("WTF hast Du vor? Ist wohl nicht Dein Tag heute!"));
            }

            this.oActualTabPageForHelpURL = oTabPage;
        }

        public void ClearComboBoxDataSet()
        {
            ComboBoxDataSet.Clear();
            foreach (cylatroListViewExFilter Filter in this.lFilters)
            {
                if (Filter.Control is cylatroListViewExFilterComboBox && ((cylatroListViewExFilterComboBox)Filter.Control).ReloadActivated)
                {
                    ((cylatroListViewExFilterComboBox)Filter.Control).Reload();
                }
            }
        }

        private ColumnHeader[] GetOrderedHeaders()
        {
            ColumnHeader[] arr = new ColumnHeader[this.Columns.Count];

            foreach (ColumnHeader header in this.Columns)
            {
                arr[header.DisplayIndex] = header;
            }

            return arr;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (ShiftKey)
            {
                if (oTimerSelection != null && oTimerSelection.Enabled)
                {
                    oTimerSelection.Stop();
                    oTimerSelection.Tick -= new EventHandler(oTimerSelection_Tick);
                }

                oTimerSelection = new Timer();
                oTimerSelection.Interval = nSettingsColumnsWidth;
                oTimerSelection.Tick += new EventHandler(oTimerSelection_Tick);
                oTimerSelection.Start();
                return;
            }

            base.OnSelectedIndexChanged(e);
        }

        private void oTimerSelection_Tick(object sender, EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            oTimerSelection.Stop();
            oTimerSelection.Tick -= new EventHandler(oTimerSelection_Tick);
            oTimerSelection = null;
        }

        /// <summary>
        /// Virtuellen ListView erneuert sich leider nicht von selbst, also manuell
        /// </summary>
        public void ClearListViewItemArray()
        {
            this.arrLVI = new ListViewItem[VirtualListSize];
        }

        /// <summary>
        /// Um die SelectedeItems auch von einem I_Parent aufzurufen
        /// </summary>
        public Boolean PerformSelected(String cSQLCommand, String[] Member, String cError, int nAnzahlBefehleImSQL = 500)
        {
            if (this.SelectedIndices.Count == 0)
            {
                MessageBox.Show(cError, "cylatroListViewEx", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            List<String> arrCommands = new List<String>();
            String cMYSQL;
            int n;

            foreach (cylatroObject oObject in this.SelectedCYLATROObjects)
            {
                cMYSQL = cSQLCommand;
                n = 0;
                foreach (String Mem in Member)
                {
                    cMYSQL = cMYSQL.Replace("{" + n + "}", oObject.get(Mem, true));
                    n++;
                }
                arrCommands.Add(cMYSQL);
            }


            int nCount = 0;
            String cCommands = "";

            foreach (string s in arrCommands)
            {
                nCount++;
                cCommands += s + "\r\n";
                if (nCount == nAnzahlBefehleImSQL)
                {
                    if (!String.IsNullOrEmpty(cCommands))
                    {
                        DB.executeCommandSQL(cCommands);
                    }

                    nCount = 0;
                    cCommands = "";
                }
            }
            if (!String.IsNullOrEmpty(cCommands))
            {
                DB.executeCommandSQL(cCommands);
            }
            return true;

        }



        private void btnSave_Click(object sender, EventArgs e)
        {
            
            if (bObjectListMode)
            {
                foreach (cylatroObject obj in oDataSet.getDataRowList().Values)
                {
                    obj.updateInDB();
                }
            }
        }
    }
}

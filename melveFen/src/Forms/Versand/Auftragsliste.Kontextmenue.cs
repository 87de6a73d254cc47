/*
 * Adds filter properties and context-menu handlers to the partial Auftragsliste form, which shows
 * orders in listView and their positions in positionenListView. The filter properties read and
 * write the filter text boxes and combo boxes, which makes the filter state settable from outside.
 * The context-menu handlers act on the current selection in one of three ways: they open the
 * purchase-list dialog for selected orders or articles, open an order in CppConnector, or toggle
 * WMS release flags on the selected cylatroBestellung objects. After a purchase-list dialog
 * closes, refreshPicklistenverwaltung walks up the parent controls and refreshes the first
 * Versandverwaltung it finds.
 */
using System;
using melveFen.Forms.Beschaffung;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx.Filter;
using privaNix.Classes;
using privaNix;
using prireTec;
using melveFen.Properties;
using talteNor.cylatroForm;
using talteNor;
using talteNor.cylatroListViewEx;
using mellaRel;
using mellaRel.StructsAndEnums;
using melveFen.Forms.Einkauf;
using melveFen.Forms.Versand.Picklisten;
using prireTec.classes.solsaTec;
using melveFen.Classes.CppConnector;

namespace melveFen.Forms.Versand
{
    public partial class Auftragsliste : cylatroForm, IRefreshAble
    {
        #region properites

        /// <summary>
        /// Reads as an empty string while the box still shows its placeholder initialValue. Setting
        /// null or an empty string restores that placeholder.
        /// </summary>
        public string FilterAuftragsNummer
        {
            get
            {
                return topFilterTextBox.Text == topFilterTextBox.initialValue ? "" : topFilterTextBox.Text;
            }
            set
            {
                // Unlinks the box from listView while its Text changes, then links it again on the
                // last line of the setter. The four text filters below use the same order.
                topFilterTextBox.cylatroListViewEx = null;
                if (value != null && value.Length > 0)
                    topFilterTextBox.Text = value;
                else
                    topFilterTextBox.Text = topFilterTextBox.initialValue;
                topFilterTextBox.cylatroListViewEx = listView;
            }
        }
        public string FilterLieferadresse
        {
            get
            {
                return topFilterTextBox2.Text == topFilterTextBox2.initialValue ? "" : topFilterTextBox2.Text;
            }
            set
            {
                topFilterTextBox2.cylatroListViewEx = null;
                if (value != null && value.Length > 0)
                    topFilterTextBox2.Text = value;
                else
                    topFilterTextBox2.Text = topFilterTextBox2.initialValue;
                topFilterTextBox2.cylatroListViewEx = listView;
            }
        }
        public string FilterArtikel
        {
            get
            {
                return topFilterTextBox3.Text == topFilterTextBox3.initialValue ? "" : topFilterTextBox3.Text;
            }
            set
            {
                topFilterTextBox3.cylatroListViewEx = null;
                if (value != null && value.Length > 0)
                    topFilterTextBox3.Text = value;
                else
                    topFilterTextBox3.Text = topFilterTextBox3.initialValue;
                topFilterTextBox3.cylatroListViewEx = listView;
            }
        }
        public string FilterKunde
        {
            get
            {
                return topFilterTextBox4.Text == topFilterTextBox4.initialValue ? "" : topFilterTextBox4.Text;
            }
            set
            {
                topFilterTextBox4.cylatroListViewEx = null;
                if (value != null && value.Length > 0)
                    topFilterTextBox4.Text = value;
                else
                    topFilterTextBox4.Text = topFilterTextBox4.initialValue;
                topFilterTextBox4.cylatroListViewEx = listView;
            }
        }
        public string FilterRechnungsadresse
        {
            get
            {
                return cylatroFilterTextBox1.Text == cylatroFilterTextBox1.initialValue ? "" : cylatroFilterTextBox1.Text;
            }
            set
            {
                cylatroFilterTextBox1.cylatroListViewEx = null;
                if (value != null && value.Length > 0)
                    cylatroFilterTextBox1.Text = value;
                else
                    cylatroFilterTextBox1.Text = cylatroFilterTextBox1.initialValue;
                cylatroFilterTextBox1.cylatroListViewEx = listView;
            }
        }
        /// <summary>
        /// The getter returns the stored _kWarenlager rather than reading cbbWarenlager. The setter
        /// changes nothing while the combo box is disabled or when no item's Value equals the given
        /// number.
        /// </summary>
        public int FilterWarenlager
        {
            get
            {
                return _kWarenlager;
            }
            set
            {
                if (cbbWarenlager.Enabled)
                    foreach (cylatroComboBoxFilterItem item in cbbWarenlager.Items)
                    {
                        if (Convert.ToInt32(item.Value) == value)
                            cbbWarenlager.SelectedItem = item;
                    }
            }
        }
        /// <summary>
        /// The getter casts SelectedItem, so it needs an item to be selected. The setter selects
        /// the item whose Value converts to the given number, and only while the combo box is
        /// enabled.
        /// </summary>
        public int FilterZahlungsart
        {
            get
            {
                return Convert.ToInt32(((cylatroComboBoxFilterItem)cbbZahlungsart.SelectedItem).Value);
            }
            set
            {
                if (cbbZahlungsart.Enabled)
                    foreach (cylatroComboBoxFilterItem item in cbbZahlungsart.Items)
                    {
                        if (Convert.ToInt32(item.Value) == value)
                            cbbZahlungsart.SelectedItem = item;
                    }
            }
        }
        public int FilterFirma
        {
            get
            {
                return Convert.ToInt32(((cylatroComboBoxFilterItem)cbbFirma.SelectedItem).Value);
            }
            set
            {
                if (cbbFirma.Enabled)
                    foreach (cylatroComboBoxFilterItem item in cbbFirma.Items)
                    {
                        if (Convert.ToInt32(item.Value) == value)
                            cbbFirma.SelectedItem = item;
                    }
            }
        }
        public bool FilterLieferantenBestand
        {
            get
            {
                return chkMitLieferantenBestand.Checked;
            }
            set
            {
                chkMitLieferantenBestand.Checked = value;
            }
        }
        public cylatroListViewExDateTimeFilter.ZeitraumModus FilterDatumsModus
        {
            get
            {
                // The selected item's Value is converted to an int and cast to the ZeitraumModus
                // enum, so item values must match the enum's numbers.
                return (cylatroListViewExDateTimeFilter.ZeitraumModus)Convert.ToInt32(((cylatroFilterComboBoxItem)cylatroComboBoxFilterContainer2.ComboBox.SelectedItem).Value);
            }
            set
            {
                ((cylatroListViewExDateTimeFilter)cylatroComboBoxFilterContainer2.Filter.Control).ListView = listView;
                // The list view is attached to the date filter control before the item is
                // selected.
                cylatroComboBoxFilterContainer2.selectComboBoxItem(value);
            }
        }
        public DateTime FilterDateSelected
        {
            get
            {
                return cylatroComboBoxFilterContainer2.ValueSelected;
            }
            set
            {
                // DateTime.MinValue counts as no date, so assigning it leaves the current
                // selection untouched.
                if (value > DateTime.MinValue)
                {
                    ((cylatroListViewExDateTimeFilter)cylatroComboBoxFilterContainer2.Filter.Control).ListView = listView;
                    cylatroComboBoxFilterContainer2.ValueSelected = value;
                }
            }
        }
        public ZusatzinfoFilter FilterZusatzinfo
        {
            get
            {
                return (ZusatzinfoFilter)((cylatroComboBoxItem)cbbZusatzInfo.SelectedItem).Data;
            }
            set
            {
                // Selects the index mapped for the value while the change handler is still
                // attached, then stores the value in that item's Data so the getter can return it.
                cbbZusatzInfo.SelectedIndex = _zusatzinfoIndex[value];
                ((cylatroComboBoxItem)cbbZusatzInfo.SelectedItem).Data = value;
                // The second index change, to the enum's numeric value, is made with
                // filterComboBox_SelectedIndexChanged detached so that it does not raise the
                // filter handler.
                cbbZusatzInfo.SelectedIndexChanged -= this.filterComboBox_SelectedIndexChanged;
                cbbZusatzInfo.SelectedIndex = (int)value;
                cbbZusatzInfo.SelectedIndexChanged += this.filterComboBox_SelectedIndexChanged;
            }
        }


        public WMSFreigabeFilter FilterWMSFreigabe
        {
            get
            {
                return (WMSFreigabeFilter)((cylatroComboBoxItem)cbbWmsFreigabeFilter.SelectedItem).Data;
            }
            set
            {
                // Follows the same order as FilterZusatzinfo: select through _wmsFreigabeIndex,
                // store the value in Data, then set the numeric index with the handler detached.
                cbbWmsFreigabeFilter.SelectedIndex = _wmsFreigabeIndex[value];
                ((cylatroComboBoxItem)cbbWmsFreigabeFilter.SelectedItem).Data = value;
                cbbWmsFreigabeFilter.SelectedIndexChanged -= this.filterComboBox_SelectedIndexChanged;
                cbbWmsFreigabeFilter.SelectedIndex = (int)value;
                cbbWmsFreigabeFilter.SelectedIndexChanged += this.filterComboBox_SelectedIndexChanged;
            }
        }

        
        public bool LoadFilters
        {
            get
            {
                // Every read of this property clears the list view's filter list before it returns
                // the flag.
                listView.resetFilterList();
                return _loadFilters;
            }
            set
            {
                _loadFilters = value;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// SuspendListView and ResumeListView are meant to be called as a pair around bulk changes
        /// to the list view's data.
        /// </summary>
        public void SuspendListView()
        {
            listView.SuspendRefreshData();
        }

        public void ResumeListView()
        {
            listView.ResumeRefreshData();
        }

        #endregion


        private void kontextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking the submenu entry leaves the menu open so the submenu can be used. Any
            // other item shows the wait cursor and closes the menu first.
            if (e.ClickedItem != this.kontextMenuUntermenuItem) 
            {
                Cursor.Current = Cursors.WaitCursor;
                this.kontextMenuStrip.Close();
            }
            if (e.ClickedItem.Name == "contextMenuStrip_sel_artikeleinkaufslist") 
            {
                string itemsWithMissingValueString = "";
                // Only selected orders with a kLieferschein greater than 0 contribute their
                // kBestellung, joined with semicolons. For example, orders 12 and 15 give
                // "12;15;".
                if (listView.SelectedCYLATROObjects.lObject.Count > 0)
                {
                    foreach (cylatroObject cylatroObject in from c in listView.SelectedCYLATROObjects where c.getInt("kLieferschein", false) > 0 select c)
                    {
                        itemsWithMissingValueString += cylatroObject.getSafe("kBestellung") + ";";
                    }
                    // If no selected order qualifies, the string stays empty and no dialog is
                    // opened.
                    if (!string.IsNullOrEmpty(itemsWithMissingValueString))
                    {
                        ArtikelEinkaufslisteAddMultiArtikel artikelEinkaufslisteAddMultiArtikel;
                        (artikelEinkaufslisteAddMultiArtikel = new ArtikelEinkaufslisteAddMultiArtikel()).PushBestellung(itemsWithMissingValueString);
                        artikelEinkaufslisteAddMultiArtikel.ShowDialog();
                        // Runs after the modal dialog closes, so the surrounding Versandverwaltung
                        // reloads whatever the dialog changed.
                        this.refreshPicklistenverwaltung();
                    }
                }
            }
        }

        private void artikelEinkaufsliste_id_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.ClickedItem.Name == "contextMenuStrip_art_artikeleinkauflist" && this.positionenListView.SelectedCYLATROObjects.lObject.Count > 0)
            {
                // With one position selected, its cArtNr is pushed with quantity 1.0, but only if
                // the position carries a kArtikel greater than 0. Positions without an article do
                // nothing.
                if (this.positionenListView.SelectedCYLATROObjects.lObject.Count == 1)
                {
                    cylatroObject cylatroObject = this.positionenListView.SelectedCYLATROObjects[0];
                    string text = "";
                    if (cylatroObject.getInt64("kArtikel", false) > 0L)
                    {
                        text = cylatroObject.get("cArtNr", true) + ";";
                        ArtikelEinkaufslisteAddMultiArtikel artikelEinkaufslisteAddMultiArtikel;
                        (artikelEinkaufslisteAddMultiArtikel = new ArtikelEinkaufslisteAddMultiArtikel()).PushArtikel(text, 1.0);
                        artikelEinkaufslisteAddMultiArtikel.ShowDialog();
                        this.refreshPicklistenverwaltung();
                        return;
                    }
                }
                else
                {
                    // With several positions selected, the string is reset on each pass, so every
                    // position with an article gets its own dialog and its own refresh. Three
                    // article positions open three dialogs in turn.
                    foreach (cylatroObject cylatroObject2 in this.positionenListView.SelectedCYLATROObjects)
                    {
                        string itemsWithMissingValueString = "";
                        if (cylatroObject2.getInt64("kArtikel", false) > 0L)
                        {
                            itemsWithMissingValueString = itemsWithMissingValueString + cylatroObject2.getSafe("cArtNr") + ";";
                        }
                        if (itemsWithMissingValueString.Length > 0)
                        {
                            ArtikelEinkaufslisteAddMultiArtikel artikelEinkaufslisteAddMultiArtikel = new ArtikelEinkaufslisteAddMultiArtikel();
                            artikelEinkaufslisteAddMultiArtikel.PushArtikel(itemsWithMissingValueString, 1.0);
                            artikelEinkaufslisteAddMultiArtikel.ShowDialog();
                            this.refreshPicklistenverwaltung();
                        }
                    }
                }
            }
        }

        private void lb_al_anfordern1_Click(object sender, EventArgs e)
        {
            Auftragsliste.AuftragslisteType auftragslisteType = this._auftragslisteType;
            // The hint is shown only for the KomplettLieferbar list type. Every other type returns
            // silently.
            if (auftragslisteType != Auftragsliste.AuftragslisteType.KomplettLieferbar)
            {
                return;
            }
            cylatroMessageBox.ShowUserMessageBox("Um diese Liste auszuwerten, klicken Sie die rechte Maustaste und wählen aus dem Kontextmenü Report auswerten.", "Hinweis", "");
        }

        private void cb_lieferantenbestand_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state under the current user's registry path. Checked writes "1"
            // and unchecked writes _registryStandardwert.
            cylatroRegistry.Select(RegistryNode.CurrentUser, this._registryPfad, true);
            cylatroRegistry.CreateSubKey(this._registryKeyLieferantenbestand);
            cylatroRegistry.Set(this._registryKeyLieferantenbestand, chkMitLieferantenBestand.Checked ? "1" : this._registryStandardwert);
            // The value is flushed before initialize runs again, so the rebuilt list sees the new
            // setting. The current list type and _loadFilters are kept.
            cylatroRegistry.Flush();
            this.initialize(this._auftragslisteType, this._loadFilters);
        }

        private void refreshPicklistenverwaltung()
        {
            if (base.Parent != null)
            {
                // The first step moves up before the type test, so the search starts at the
                // parent's parent. The direct parent is never checked.
                var parent = base.Parent;
                while (parent != null)
                {
                    parent = parent.Parent;
                    if (parent is Versandverwaltung)
                    {
                        ((Versandverwaltung)((object)parent)).refreshData();
                        // Setting parent to null ends the loop after the first Versandverwaltung
                        // found. If none exists, the loop runs until the top of the control chain.
                        parent = null;
                    }
                }
            }
        }

        private void bestellungAnzeigen_Click(object sender, EventArgs e)
        {
            // Only the first selected order is opened, identified by its kBestellung.
            if (listView.SelectedCYLATROObjects.Any<cylatroObject>())
            {
                CppConnector.Instance.AuftragBearbeiten(listView.SelectedCYLATROObjects[0].getInt("kBestellung", false), SourceWindow.Versand);
            }
        }

        private void artikelAnzeigen_Click(object sender, EventArgs e)
        {
            Versandverwaltung.openArtikelAusPositionen(this.positionenListView);
        }

        private void artikelAnzeigen_DoubleClick(object sender, MouseEventArgs e)
        {
            Versandverwaltung.openArtikelAusPositionen(this.positionenListView);
        }

        /// <summary>
        /// Both key handlers just call tryStartsearch on every key; that method decides whether a
        /// search runs.
        /// </summary>
        private void tb_limit_KeyDown(object sender, EventArgs e)
        {
            this.tryStartsearch();
        }

        private void topFilterTextBox_KeyDown(object sender, EventArgs e)
        {
            this.tryStartsearch();
        }

        private void cbBestSortAusgabe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is cast to cylatroBestellung, so every selected object must be of
            // that type or enumeration throws.
            IEnumerable<cylatroBestellung> source = listView.SelectedCYLATROObjects.Cast<cylatroBestellung>();
			
            List<cylatroBestellungwmsfreigabe> list = (from c in source
            select c.WMSFreigabe).ToList<cylatroBestellungwmsfreigabe>();
            
			// Each menu item is checked only if every selected order has its flag set to 1. If
			// nothing is selected, All returns true and all four items show as checked.
			this.menuItemPriorisiert.Checked = list.All((cylatroBestellungwmsfreigabe c) => c.KOberflaeche == 1);
            this.menuItemSperre.Checked = list.All((cylatroBestellungwmsfreigabe c) => c.KSperre == 1);
            this.menuItemVorkommissionieren.Checked = list.All((cylatroBestellungwmsfreigabe c) => c.KVorkommissionieren == 1);
            this.menuItemTeillieferung.Checked = list.All((cylatroBestellungwmsfreigabe c) => c.KTeillieferung == 1);
        }

        private void menuItemPriorisiert_Click(object sender, EventArgs e)
        {
            // saveOrGetMarkierung is called with true before the loop and false after it, so the
            // changes to the selection run between the two calls. The three handlers below follow
            // the same order.
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, true);
            foreach (cylatroBestellung item in listView.SelectedCYLATROObjects)
            {
                // The new value is the opposite of the check mark. With a mixed selection the item
                // shows unchecked, so a click turns Priorisiert on for every selected order.
                item.setWMSFreigabePriorisiert(!this.menuItemPriorisiert.Checked);
            }
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, false);
        }

        private void menuItemSperre_Click(object sender, EventArgs e)
        {
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, true);
            foreach (cylatroBestellung item in listView.SelectedCYLATROObjects)
            {
                // This works the same way as Priorisiert: if any selected order is unlocked, the
                // item shows unchecked and a click locks them all.
                item.setWMSFreigabeSperre(!this.menuItemSperre.Checked);
            }
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, false);
        }

        private void menuItemVorkommissionieren_Click(object sender, EventArgs e)
        {
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, true);
            foreach (cylatroBestellung item in listView.SelectedCYLATROObjects)
            {
                // A click sets Vorkommissionieren to the opposite of the check mark on every
                // selected order, so a mixed selection ends up all set.
                item.setWMSFreigabeVorkommissionieren(!this.menuItemVorkommissionieren.Checked);
            }
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, false);
        }

        private void menuItemTeillieferung_Click(object sender, EventArgs e)
        {
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, true);
            foreach (cylatroBestellung item in listView.SelectedCYLATROObjects)
            {
                cylatroWarenlagerList warenlagerList = new cylatroWarenlagerList();
                warenlagerList.getAllObjects();
                // As with the other flags, every selected order receives the opposite of the
                // current check mark, so all selected orders end up with the same value.
                item.setWMSFreigabeTeillieferung(!this.menuItemTeillieferung.Checked);
            }
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(listView, false);
        }
    }
}

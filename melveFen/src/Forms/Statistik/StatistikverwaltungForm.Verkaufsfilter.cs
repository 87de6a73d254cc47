/*
 * Handles the sales-filter controls of the statistics form. Most filter dimensions have three
 * radio buttons (all, only the selection, exclude the selection) and a checked list box. Each
 * radio handler unchecks its two siblings and enables or disables that dimension's list. Each
 * list's EnabledChanged handler reloads the entries from the database when the list becomes
 * enabled. Articles and customers use a list view instead, filled through a browser dialog and
 * edited with delete and delete-all buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Browser;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using Control = System.Windows.Forms.Control;

namespace melveFen.Forms.Statistik
{
    public partial class StatistikverwaltungForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches the customer-group filter to exclusion mode. Setting a sibling's Checked to
        /// false raises that sibling's CheckedChanged, but every handler here acts only when its
        /// own button is checked, so the calls do not recurse.
        /// </summary>
        private void rbKundenGruppenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenGruppenAuswahlAusschließen.Checked)
            {
                rbKundenGruppenAlle.Checked = false;
                rbKundenGruppenNurAuswahl.Checked = false;
                // Enabling the list triggers clbKundengruppen_EnabledChanged, which fills it. If
                // the list was already enabled, for example when coming from "only selection", the
                // value does not change, no event fires, and the loaded entries and their checks
                // are kept.
                clbKundenGruppen.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the customer-group list each time it turns enabled. Turning it disabled leaves the
        /// items and checks in place until the next reload.
        /// </summary>
        private void clbKundengruppen_EnabledChanged(object sender, EventArgs e)
        {
            if (clbKundenGruppen.Enabled)
            {
                // Clearing first stops entries piling up across repeated enable cycles. It also
                // drops all checks, so going from "all" back to a selection mode starts with
                // nothing checked.
                clbKundenGruppen.Items.Clear();
                foreach (cylatroKundengruppe k in cylatroKundengruppeList.FindAll())
                {
                    // Each group is wrapped together with the member name "cName". The
                    // checked-list filters of this form all pass "cName" except the language
                    // filter.
                    clbKundenGruppen.Items.Add(new cylatroClbItem(k, "cName"));
                }
            }
        }

        /// <summary>
        /// Selecting "all" disables the category list, so its contents play no part while this mode
        /// is active. The loaded items are not cleared here.
        /// </summary>
        private void rbKundenKategorienAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenKategorienAlle.Checked)
            {
                rbKundenKategorienAuswahlAusschließen.Checked = false;
                rbKundenKategorienNurAuswahl.Checked = false;
                clbKundenKategorien.Enabled = false;
            }
        }

        /// <summary>
        /// Moving from "all" to "only selection" changes Enabled from false to true and so triggers
        /// a fresh load. Moving from the exclusion mode keeps the current list.
        /// </summary>
        private void rbKundenKategorienNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenKategorienNurAuswahl.Checked)
            {
                rbKundenKategorienAlle.Checked = false;
                rbKundenKategorienAuswahlAusschließen.Checked = false;
                clbKundenKategorien.Enabled = true;
            }
        }

        /// <summary>
        /// Exclusion mode uses the same list and checks as "only selection". Only which radio
        /// button is checked tells the two apart.
        /// </summary>
        private void rbKundenKategorienAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenKategorienAuswahlAusschließen.Checked)
            {
                rbKundenKategorienAlle.Checked = false;
                rbKundenKategorienNurAuswahl.Checked = false;
                clbKundenKategorien.Enabled = true;
            }
        }

        /// <summary>
        /// Categories are loaded through a fresh cylatroKundenkategorieList.
        /// </summary>
        private void clbKundenKategorien_EnabledChanged(object sender, EventArgs e)
        {
            if (clbKundenKategorien.Enabled)
            {
                clbKundenKategorien.Items.Clear();
                cylatroKundenkategorieList cmpKundenkategorieList = new cylatroKundenkategorieList();
                // Unlike most other lists here, this one is filled with getAllObjectsSorted. The
                // entries appear in the order that call produces rather than the order of
                // getAllObjects.
                cmpKundenkategorieList.getAllObjectsSorted();
                foreach (cylatroKundenkategorie cmpKundenkategorie in cmpKundenkategorieList)
                {
                    clbKundenKategorien.Items.Add(new cylatroClbItem(cmpKundenkategorie, "cName"));
                }
            }
        }

        /// <summary>
        /// Delivery-country filter, set to "all": the country list is disabled and keeps whatever
        /// it last held.
        /// </summary>
        private void rbLieferadresseLandAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLieferadresseLandAlle.Checked)
            {
                rbLieferadresseLandAuswahlAusschließen.Checked = false;
                rbLieferadresseLandNurAuswahl.Checked = false;
                clbLieferadresseLaender.Enabled = false;
            }
        }

        /// <summary>
        /// Delivery-country filter, set to "only selection". Enabling the list starts a reload only
        /// if it was disabled before.
        /// </summary>
        private void rbLieferadresseLandNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLieferadresseLandNurAuswahl.Checked)
            {
                rbLieferadresseLandAlle.Checked = false;
                rbLieferadresseLandAuswahlAusschließen.Checked = false;
                clbLieferadresseLaender.Enabled = true;
            }
        }

        /// <summary>
        /// Delivery-country filter, set to exclusion mode. The list stays enabled when switching
        /// from "only selection", so existing checks survive.
        /// </summary>
        private void rbLieferadresseLandAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLieferadresseLandAuswahlAusschließen.Checked)
            {
                rbLieferadresseLandAlle.Checked = false;
                rbLieferadresseLandNurAuswahl.Checked = false;
                clbLieferadresseLaender.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the delivery-country choices.
        /// </summary>
        private void clbLieferadresseLaender_EnabledChanged(object sender, EventArgs e)
        {
            if (clbLieferadresseLaender.Enabled)
            {
                clbLieferadresseLaender.Items.Clear();
                cylatroLandList l = new cylatroLandList();
                // The country list is filled with fillOnlyUsedLandsForDeliveryAddresses instead of
                // a full load. Its contents can therefore differ from the invoice-country list,
                // which uses the invoice variant.
                l.fillOnlyUsedLandsForDeliveryAddresses();
                foreach (cylatroLand l2 in l)
                {
                    clbLieferadresseLaender.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Invoice-country filter, "all" mode: unchecks both selection modes and disables the
        /// invoice-country list.
        /// </summary>
        private void rbRechnungsadresseLandAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRechnungsadresseLandAlle.Checked)
            {
                rbRechnungsadresseLandAuswahlAusschließen.Checked = false;
                rbRechnungsadresseLandNurAuswahl.Checked = false;
                clbRechnungsadresseLaender.Enabled = false;
            }
        }

        /// <summary>
        /// Invoice-country filter, "only selection" mode: enables the list, which loads it if it
        /// was disabled.
        /// </summary>
        private void rbRechnungsadresseLandNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRechnungsadresseLandNurAuswahl.Checked)
            {
                rbRechnungsadresseLandAlle.Checked = false;
                rbRechnungsadresseLandAuswahlAusschließen.Checked = false;
                clbRechnungsadresseLaender.Enabled = true;
            }
        }

        /// <summary>
        /// Invoice-country filter, exclusion mode: same list as "only selection", with the other
        /// two buttons cleared.
        /// </summary>
        private void rbRechnungsadresseLandAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRechnungsadresseLandAuswahlAusschließen.Checked)
            {
                rbRechnungsadresseLandAlle.Checked = false;
                rbRechnungsadresseLandNurAuswahl.Checked = false;
                clbRechnungsadresseLaender.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the invoice-country choices.
        /// </summary>
        private void clbRechnungsadresseLaender_EnabledChanged(object sender, EventArgs e)
        {
            if (clbRechnungsadresseLaender.Enabled)
            {
                clbRechnungsadresseLaender.Items.Clear();
                cylatroLandList l = new cylatroLandList();
                // Filled with fillOnlyUsedLandsForInvoiceAddresses, the counterpart of the
                // delivery-country load above.
                l.fillOnlyUsedLandsForInvoiceAddresses();
                foreach (cylatroLand l2 in l)
                {
                    clbRechnungsadresseLaender.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Firm filter, "all" mode: disables clbFirmen.
        /// </summary>
        private void rbFirmaAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFirmaAlle.Checked)
            {
                rbFirmaAuswahlAusschließen.Checked = false;
                rbFirmaNurAuswahl.Checked = false;
                clbFirmen.Enabled = false;
            }
        }

        /// <summary>
        /// Firm filter, "only selection": enables clbFirmen.
        /// </summary>
        private void rbFirmaNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFirmaNurAuswahl.Checked)
            {
                rbFirmaAlle.Checked = false;
                rbFirmaAuswahlAusschließen.Checked = false;
                clbFirmen.Enabled = true;
            }
        }

        /// <summary>
        /// Firm filter, exclusion mode: enables clbFirmen.
        /// </summary>
        private void rbFirmaAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFirmaAuswahlAusschließen.Checked)
            {
                rbFirmaAlle.Checked = false;
                rbFirmaNurAuswahl.Checked = false;
                clbFirmen.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads every firm from cylatroFirmaList.getAllObjects whenever clbFirmen turns enabled.
        /// </summary>
        private void clbFirmen_EnabledChanged(object sender, EventArgs e)
        {
            if (clbFirmen.Enabled)
            {
                clbFirmen.Items.Clear();
                cylatroFirmaList l = new cylatroFirmaList();
                l.getAllObjects();
                foreach (cylatroFirma c in l)
                {
                    clbFirmen.Items.Add(new cylatroClbItem(c, "cName"));
                }
            }
        }

        /// <summary>
        /// Shop filter, "all" mode: disables clbShops and unchecks the two selection modes.
        /// </summary>
        private void rbShopsAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShopsAlle.Checked)
            {
                rbShopsAuswahlAusschließen.Checked = false;
                rbShopsNurAuswahl.Checked = false;
                clbShops.Enabled = false;
            }
        }

        /// <summary>
        /// Shop filter, "only selection": enables clbShops.
        /// </summary>
        private void rbShopsNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShopsNurAuswahl.Checked)
            {
                rbShopsAlle.Checked = false;
                rbShopsAuswahlAusschließen.Checked = false;
                clbShops.Enabled = true;
            }
        }

        /// <summary>
        /// Shop filter, exclusion mode: enables clbShops.
        /// </summary>
        private void rbShopsAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShopsAuswahlAusschließen.Checked)
            {
                rbShopsAlle.Checked = false;
                rbShopsNurAuswahl.Checked = false;
                clbShops.Enabled = true;
            }
        }

        /// <summary>
        /// Shop entries are drameTor objects loaded through drameTorList, shown under the member
        /// name "cName".
        /// </summary>
        private void clbShops_EnabledChanged(object sender, EventArgs e)
        {
            if (clbShops.Enabled)
            {
                clbShops.Items.Clear();
                drameTorList l = new drameTorList();
                l.getAllObjects();
                foreach (drameTor l2 in l)
                {
                    clbShops.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Platform filter, "all" mode: disables clbPlattformen.
        /// </summary>
        private void rbPlattformenAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPlattformenAlle.Checked)
            {
                rbPlattformenAuswahlAusschließen.Checked = false;
                rbPlattformenNurAuswahl.Checked = false;
                clbPlattformen.Enabled = false;
            }
        }

        /// <summary>
        /// Platform filter, "only selection": enables clbPlattformen.
        /// </summary>
        private void rbPlattformenNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPlattformenNurAuswahl.Checked)
            {
                rbPlattformenAlle.Checked = false;
                rbPlattformenAuswahlAusschließen.Checked = false;
                clbPlattformen.Enabled = true;
            }
        }

        /// <summary>
        /// Platform filter, exclusion mode: enables clbPlattformen.
        /// </summary>
        private void rbPlattformenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPlattformenAuswahlAusschließen.Checked)
            {
                rbPlattformenAlle.Checked = false;
                rbPlattformenNurAuswahl.Checked = false;
                clbPlattformen.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads all platforms into clbPlattformen when it turns enabled.
        /// </summary>
        private void clbPlattformen_EnabledChanged(object sender, EventArgs e)
        {
            if (clbPlattformen.Enabled)
            {
                clbPlattformen.Items.Clear();
                cylatroPlattformList l = new cylatroPlattformList();
                l.getAllObjects();
                foreach (cylatroPlattform l2 in l)
                {
                    clbPlattformen.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Article filter, "all" mode. The article filter has no checked list. The chained
        /// assignment disables the list view and all three of its buttons together, but the
        /// articles already chosen stay in lvArtikelAuswahl.
        /// </summary>
        private void rbArtikelAuswahlAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbArtikelAuswahlAlle.Checked)
            {
                rbArtikelAuswahlNurAuswahl.Checked = false;
                rbArtikelAuswahlAuswahlAusschließen.Checked = false;
                btnArtikelAuswahlDeleteAll.Enabled = btnArtikelAuswahlDelete.Enabled = btnArtikelAuswahlAuswahl.Enabled = lvArtikelAuswahl.Enabled = false;
            }
        }

        private void rbArtikelAuswahlNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbArtikelAuswahlNurAuswahl.Checked)
            {
                rbArtikelAuswahlAlle.Checked = false;
                rbArtikelAuswahlAuswahlAusschließen.Checked = false;
                // Both selection modes re-enable the same four controls. The list view has no
                // EnabledChanged reload, so switching modes never loses the chosen articles.
                btnArtikelAuswahlDeleteAll.Enabled = btnArtikelAuswahlDelete.Enabled = btnArtikelAuswahlAuswahl.Enabled = lvArtikelAuswahl.Enabled = true;
            }
        }

        private void rbArtikelAuswahlAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbArtikelAuswahlAuswahlAusschließen.Checked)
            {
                rbArtikelAuswahlAlle.Checked = false;
                rbArtikelAuswahlNurAuswahl.Checked = false;
                // Article filter, exclusion mode: re-enables the four article controls, like "only
                // selection".
                btnArtikelAuswahlDeleteAll.Enabled = btnArtikelAuswahlDelete.Enabled = btnArtikelAuswahlAuswahl.Enabled = lvArtikelAuswahl.Enabled = true;
            }
        }

        /// <summary>
        /// Opens a modal browser in article mode and replaces the article list view's contents with
        /// what the user picked.
        /// </summary>
        private void btnArtikelAuswahlAuswahl_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the browser is created and opened.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            BrowserGen artikelBrowser;
            (artikelBrowser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, true, true, "", false, false, -1, true))).ShowDialog();
            // Any result other than OK (cancel, close) disposes the browser and leaves the current
            // article list unchanged.
            if (artikelBrowser.DialogResult != DialogResult.OK)
            {
                artikelBrowser.Dispose();
                return;
            }
            // Builds the new list in two passes over the browser's SelectedArtikel. Articles that
            // are not variation-combination parents (IstVariationsKombiVater false) are added as
            // they are.
            jallaZaList l = new jallaZaList();
            l.AddRange(artikelBrowser.SelectedArtikel.Where(delegate(jallaZa artikel)
                                                               {
                                                                   return !artikel.IstVariationsKombiVater;
                                                               }));
            // Each variation-combination parent is replaced by its children from
            // FindByVaterArtikel(c.kArtikel); the parent itself is not added. For example, picking
            // a normal article A and a parent P with children P1 and P2 yields A, P1, P2. All
            // non-parents come first, then the children of each parent in selection order.
            foreach (jallaZa c in artikelBrowser.SelectedArtikel.Where(delegate(jallaZa artikel)
                                                                           {
                                                                               return artikel.IstVariationsKombiVater;
                                                                           }))
            {
                l.AddRange(jallaZaList.FindByVaterArtikel(c.kArtikel));
            }
            // Stores each article's cName under the member name "cName" as a VarChar member, so
            // the value is available under that name on every object in the list.
            foreach (jallaZa o in l)
            {
                o.addOrSetMember("cName", o.cName, SqlDbType.VarChar);
            }
            // Replaces rather than appends: a second pick discards the first selection. A child
            // already present from another parent or picked directly can appear twice, since
            // nothing here removes duplicates.
            lvArtikelAuswahl.setDataObjectList(l, false);
            lvArtikelAuswahl.refreshData(false);
            // The browser is disposed only after its SelectedArtikel has been read.
            artikelBrowser.Dispose();
        }

        /// <summary>
        /// Removes the highlighted articles by rebuilding the list from every item not found in
        /// SelectedCYLATROObjects. This call passes true and is not followed by refreshData, unlike
        /// the other list updates here. The LINQ query is deferred, so it is evaluated when
        /// setDataObjectList enumerates it.
        /// </summary>
        private void btnArtikelAuswahlDelete_Click(object sender, EventArgs e)
        {
            lvArtikelAuswahl.setDataObjectList(from oItem in lvArtikelAuswahl.DataObjectList
                                                                   where !lvArtikelAuswahl.SelectedCYLATROObjects.Contains(oItem)
                                                                   select oItem, true);
        }

        /// <summary>
        /// Empties the article filter by installing a new empty jallaZaList and refreshing the
        /// view.
        /// </summary>
        private void btnArtikelAuswahlDeleteAll_Click(object sender, EventArgs e)
        {
            lvArtikelAuswahl.setDataObjectList(new jallaZaList(), false);
            lvArtikelAuswahl.refreshData(false);
        }

        /// <summary>
        /// Customer filter, "all" mode: disables the customer list view and its three buttons. The
        /// chosen customers remain in lvKundenAuswahl.
        /// </summary>
        private void rbKundenAuswahlAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenAuswahlAlle.Checked)
            {
                rbKundenAuswahlNurAuswahl.Checked = false;
                rbKundenAuswahlAuswahlAusschließen.Checked = false;
                btnKundenAuswahlDeleteAll.Enabled = btnKundenAuswahlDelete.Enabled = btnKundenAuswahlAuswahl.Enabled = lvKundenAuswahl.Enabled = false;
            }
        }

        /// <summary>
        /// Customer filter, "only selection": re-enables the list view and its buttons without
        /// touching their contents.
        /// </summary>
        private void rbKundenAuswahlNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenAuswahlNurAuswahl.Checked)
            {
                rbKundenAuswahlAlle.Checked = false;
                rbKundenAuswahlAuswahlAusschließen.Checked = false;
                btnKundenAuswahlDeleteAll.Enabled = btnKundenAuswahlDelete.Enabled = btnKundenAuswahlAuswahl.Enabled = lvKundenAuswahl.Enabled = true;
            }
        }

        /// <summary>
        /// Customer filter, exclusion mode: same controls and contents as "only selection".
        /// </summary>
        private void rbKundenAuswahlAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenAuswahlAuswahlAusschließen.Checked)
            {
                rbKundenAuswahlAlle.Checked = false;
                rbKundenAuswahlNurAuswahl.Checked = false;
                btnKundenAuswahlDeleteAll.Enabled = btnKundenAuswahlDelete.Enabled = btnKundenAuswahlAuswahl.Enabled = lvKundenAuswahl.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the browser in customer mode. On OK the chosen customers replace the list view's
        /// contents, with no parent expansion as in the article case.
        /// </summary>
        private void btnKundenAuswahlAuswahl_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            BrowserGen kundenBrowser;
            (kundenBrowser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Kunden, true, true, BrowserGen.jallaZaLagerAktiv.Alle, false, true, "", false, false, -1, false))).ShowDialog();
            // On any other result the list stays as it was. The browser is disposed in both cases.
            if (kundenBrowser.DialogResult == DialogResult.OK)
            {
                lvKundenAuswahl.setDataObjectList(kundenBrowser.SelectedKunden, false);
                lvKundenAuswahl.refreshData(false);
            }
            kundenBrowser.Dispose();
        }

        /// <summary>
        /// Removes the highlighted customers one index at a time.
        /// </summary>
        private void btnKundenAuswahlDelete_Click(object sender, EventArgs e)
        {
            // The indices are copied into a list and sorted from high to low before any removal.
            // Removing an item shifts the positions of later items, so going downwards keeps each
            // pending index valid. For example, with 1 and 3 selected, 3 is removed first and 1
            // still points to the same customer; going upwards would remove 1 and then hit the
            // item that was at 4. Copying with ToList also keeps the loop independent of
            // SelectedIndices changing during removal.
            foreach (int i in lvKundenAuswahl.SelectedIndices.Cast<int>().OrderByDescending(x => x).ToList())
            {
                lvKundenAuswahl.RemoveDataObject(i);
            }
        }

        /// <summary>
        /// Empties the customer filter with a new empty cylatroKundeList.
        /// </summary>
        private void btnKundenAuswahlDeleteAll_Click(object sender, EventArgs e)
        {
            lvKundenAuswahl.setDataObjectList(new cylatroKundeList(), false);
            lvKundenAuswahl.refreshData(false);
        }

        /// <summary>
        /// Shipping-method filter, "all" mode: disables clbVersandarten.
        /// </summary>
        private void rbVersandartAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVersandartAlle.Checked)
            {
                rbVersandartAuswahlAusschließen.Checked = false;
                rbVersandartNurAuswahl.Checked = false;
                clbVersandarten.Enabled = false;
            }
        }

        /// <summary>
        /// Shipping-method filter, "only selection": enables clbVersandarten.
        /// </summary>
        private void rbVersandartNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVersandartNurAuswahl.Checked)
            {
                rbVersandartAlle.Checked = false;
                rbVersandartAuswahlAusschließen.Checked = false;
                clbVersandarten.Enabled = true;
            }
        }

        /// <summary>
        /// Shipping-method filter, exclusion mode: enables clbVersandarten.
        /// </summary>
        private void rbVersandartAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVersandartAuswahlAusschließen.Checked)
            {
                rbVersandartAlle.Checked = false;
                rbVersandartNurAuswahl.Checked = false;
                clbVersandarten.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every shipping method when clbVersandarten turns enabled.
        /// </summary>
        private void clbVersandarten_EnabledChanged(object sender, EventArgs e)
        {
            if (clbVersandarten.Enabled)
            {
                clbVersandarten.Items.Clear();
                cylatroVersandartList l = new cylatroVersandartList();
                l.getAllObjects();
                foreach (cylatroVersandart l2 in l)
                {
                    clbVersandarten.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Product-group filter, "all" mode: disables clbWarengruppen.
        /// </summary>
        private void rbWarengruppenAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWarengruppenAlle.Checked)
            {
                rbWarengruppenAuswahlAusschließen.Checked = false;
                rbWarengruppenNurAuswahl.Checked = false;
                clbWarengruppen.Enabled = false;
            }
        }

        /// <summary>
        /// Product-group filter, "only selection": enables clbWarengruppen.
        /// </summary>
        private void rbWarengruppenNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWarengruppenNurAuswahl.Checked)
            {
                rbWarengruppenAlle.Checked = false;
                rbWarengruppenAuswahlAusschließen.Checked = false;
                clbWarengruppen.Enabled = true;
            }
        }

        /// <summary>
        /// Product-group filter, exclusion mode: enables clbWarengruppen.
        /// </summary>
        private void rbWarengruppenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWarengruppenAuswahlAusschließen.Checked)
            {
                rbWarengruppenAlle.Checked = false;
                rbWarengruppenNurAuswahl.Checked = false;
                clbWarengruppen.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads all product groups into clbWarengruppen when it turns enabled.
        /// </summary>
        private void clbWarengruppen_EnabledChanged(object sender, EventArgs e)
        {
            if (clbWarengruppen.Enabled)
            {
                clbWarengruppen.Items.Clear();
                cylatroWarengruppeList l = new cylatroWarengruppeList();
                l.getAllObjects();
                foreach (cylatroWarengruppe l2 in l)
                {
                    clbWarengruppen.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Payment-method filter, "all" mode: disables clbZahlungsarten.
        /// </summary>
        private void rbZahlungsartenAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbZahlungsartenAlle.Checked)
            {
                rbZahlungsartenAuswahlAusschließen.Checked = false;
                rbZahlungsartenNurAuswahl.Checked = false;
                clbZahlungsarten.Enabled = false;
            }
        }

        /// <summary>
        /// Payment-method filter, "only selection": enables clbZahlungsarten.
        /// </summary>
        private void rbZahlungsartenNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbZahlungsartenNurAuswahl.Checked)
            {
                rbZahlungsartenAlle.Checked = false;
                rbZahlungsartenAuswahlAusschließen.Checked = false;
                clbZahlungsarten.Enabled = true;
            }
        }

        /// <summary>
        /// Payment-method filter, exclusion mode: enables clbZahlungsarten.
        /// </summary>
        private void rbZahlungsartenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbZahlungsartenAuswahlAusschließen.Checked)
            {
                rbZahlungsartenAlle.Checked = false;
                rbZahlungsartenNurAuswahl.Checked = false;
                clbZahlungsarten.Enabled = true;
            }
        }

        /// <summary>
        /// Payment-method entries are ixdaZa objects from ixdaZaList.getAllObjects.
        /// </summary>
        private void clbZahlungsarten_EnabledChanged(object sender, EventArgs e)
        {
            if (clbZahlungsarten.Enabled)
            {
                clbZahlungsarten.Items.Clear();
                ixdaZaList l = new ixdaZaList();
                l.getAllObjects();
                foreach (ixdaZa l2 in l)
                {
                    clbZahlungsarten.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Manufacturer filter, "all" mode: disables clbHersteller.
        /// </summary>
        private void rbHerstellerAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbHerstellerAlle.Checked)
            {
                rbHerstellerAuswahlAusschließen.Checked = false;
                rbHerstellerNurAuswahl.Checked = false;
                clbHersteller.Enabled = false;
            }
        }

        /// <summary>
        /// Manufacturer filter, "only selection": enables clbHersteller.
        /// </summary>
        private void rbHerstellerNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbHerstellerNurAuswahl.Checked)
            {
                rbHerstellerAlle.Checked = false;
                rbHerstellerAuswahlAusschließen.Checked = false;
                clbHersteller.Enabled = true;
            }
        }

        /// <summary>
        /// Manufacturer filter, exclusion mode: enables clbHersteller.
        /// </summary>
        private void rbHerstellerAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbHerstellerAuswahlAusschließen.Checked)
            {
                rbHerstellerAlle.Checked = false;
                rbHerstellerNurAuswahl.Checked = false;
                clbHersteller.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads all manufacturers into clbHersteller when it turns enabled.
        /// </summary>
        private void clbHersteller_EnabledChanged(object sender, EventArgs e)
        {
            if (clbHersteller.Enabled)
            {
                clbHersteller.Items.Clear();
                cylatroHerstellerList l = new cylatroHerstellerList();
                l.getAllObjects();
                foreach (cylatroHersteller l2 in l)
                {
                    clbHersteller.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Language filter, "all" mode: disables clbSprachen.
        /// </summary>
        private void rbSprachenAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSprachenAlle.Checked)
            {
                rbSprachenAuswahlAusschließen.Checked = false;
                rbSprachenNurAuswahl.Checked = false;
                clbSprachen.Enabled = false;
            }
        }

        /// <summary>
        /// Language filter, "only selection": enables clbSprachen.
        /// </summary>
        private void rbSprachenNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSprachenNurAuswahl.Checked)
            {
                rbSprachenAlle.Checked = false;
                rbSprachenAuswahlAusschließen.Checked = false;
                clbSprachen.Enabled = true;
            }
        }

        /// <summary>
        /// Language filter, exclusion mode: enables clbSprachen.
        /// </summary>
        private void rbSprachenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSprachenAuswahlAusschließen.Checked)
            {
                rbSprachenAlle.Checked = false;
                rbSprachenNurAuswahl.Checked = false;
                clbSprachen.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the language choices when clbSprachen turns enabled.
        /// </summary>
        private void clbSprachen_EnabledChanged(object sender, EventArgs e)
        {
            if (clbSprachen.Enabled)
            {
                clbSprachen.Items.Clear();
                cylatroSprachenList l = new cylatroSprachenList();
                l.getAllObjects();
                foreach (cylatroSprachen l2 in l)
                {
                    // Languages use the member name "cNameDeu" rather than "cName", the only list
                    // in this form that does.
                    clbSprachen.Items.Add(new cylatroClbItem(l2, "cNameDeu"));
                }
            }
        }

        /// <summary>
        /// User filter, "all" mode: disables clbBenutzer.
        /// </summary>
        private void rbBenutzerAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBenutzerAlle.Checked)
            {
                rbBenutzerAuswahlAusschließen.Checked = false;
                rbBenutzerNurAuswahl.Checked = false;
                clbBenutzer.Enabled = false;
            }
        }

        /// <summary>
        /// User filter, "only selection": enables clbBenutzer.
        /// </summary>
        private void rbBenutzerNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBenutzerNurAuswahl.Checked)
            {
                rbBenutzerAlle.Checked = false;
                rbBenutzerAuswahlAusschließen.Checked = false;
                clbBenutzer.Enabled = true;
            }
        }

        /// <summary>
        /// User filter, exclusion mode: enables clbBenutzer.
        /// </summary>
        private void rbBenutzerAuswahlAusschließen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBenutzerAuswahlAusschließen.Checked)
            {
                rbBenutzerAlle.Checked = false;
                rbBenutzerNurAuswahl.Checked = false;
                clbBenutzer.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads every user into clbBenutzer when it turns enabled.
        /// </summary>
        private void clbBenutzer_EnabledChanged(object sender, EventArgs e)
        {
            if (clbBenutzer.Enabled)
            {
                clbBenutzer.Items.Clear();
                cylatroBenutzerList l = new cylatroBenutzerList();
                l.getAllObjects();
                foreach (cylatroBenutzer l2 in l)
                {
                    clbBenutzer.Items.Add(new cylatroClbItem(l2, "cName"));
                }
            }
        }

        /// <summary>
        /// Position-type filter, "all" mode: unchecks the two selection modes and disables
        /// clbPositionstypen.
        /// </summary>
        private void rbPositionstypenAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPositionstypenAlle.Checked)
            {
                rbPositionstypenAuswahlAusschließen.Checked = false;
                rbPositionstypenNurAuswahl.Checked = false;
                clbPositionstypen.Enabled = false;
            }
        }
    }
}

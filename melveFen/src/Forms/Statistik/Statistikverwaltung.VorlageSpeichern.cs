/*
 * Builds a statistics template from the filter controls on the settings tabs and shows its result.
 * saveStatistikvorlage first empties the JOIN, WHERE, HAVING and GROUP BY fragment lists held in
 * each settings tab page's Tag. Each filter group then appends its own JOIN and WHERE fragments to
 * one of four tab objects: tabArtikelitems, tabAuftraege, tabEinkauf or tabArtikel. All tab
 * objects are collected in page order and passed with the summary, aggregation and option values
 * to the cylatroStatistikvorlage constructor. The pivot rows of the new template fill the result
 * list's headers and data, chart visibility follows whether any data point is non-zero, and the
 * measured load time is written back to a saved template, where it decides whether the next call
 * shows a progress bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using talteNor;
using talteNor.cylatroDataGridView;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.classes.Statistik.Ableitungen;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using melveFen.Properties;

namespace melveFen.Forms.Statistik
{
    public partial class Statistikverwaltung : cylatroForm
    {
        /// <summary>
        /// Returns null when no evaluation type is selected; otherwise it returns the new template,
        /// which it also stores in StatistikVorlage_Backup. Many steps below follow the same
        /// pattern. A filter runs only when its inverse box is unchecked. It applies when its
        /// enable box is checked and has selections, or when its "Per" radio button is checked. The
        /// radio button picks "=" over "IN", and the enable box picks LEFT joins plus an "OR … IS
        /// NULL" escape.
        /// </summary>
        private cylatroStatistikvorlage saveStatistikvorlage()
        {
            // One buffer is shared by every filter block, and each block assigns it from scratch
            // before appending to it, so no text leaks from one filter into the next.
            String sqlWhere = "";
            // Taken before any work so the duration written back at the end covers the whole call,
            // including the progress-bar pauses.
            DateTime startTime = DateTime.Now;
            int i = 0;
            // Despite its name, true means "this is the first item, write no separator"; each loop
            // resets it to true before it starts and sets it to false after the first value.
            bool addComma = true;
            // A new list is made on every call, so the template built below never sees tab objects
            // left over from an earlier call.
            this.controlTabs = new List<cylatroStatistikControlTab>();
            // The stored load time of the current template, in milliseconds as written at the end
            // of this method; 0 when no template is loaded, which together with the null check
            // below forces the progress bar.
            this.nZeitZumLaden = (this.StatistikVorlage != null) ? (int)this.StatistikVorlage.nZeitZumLaden : 0;
            cylatroStatistikvorlage statistikVorlage = null;
            // The wait cursor is set before any filter or query work starts.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Statistiktab zurücksetzen
            this.Statistiktab_Leeren();
            // Without an evaluation type nothing is built, the method falls through to the panel,
            // progress and timing steps, and null is returned.
            if (this.current_AuswertungsTyp != null)
            {
                // The progress bar appears for slow or unsaved templates. A saved template with
                // key 7 that last took 320 ms loads without it. One that took 500 ms or more, or
                // any template that is null or has a key of 0 or below, shows it.
                if (this.nZeitZumLaden >= 500 || this.StatistikVorlage == null || this.StatistikVorlage.kStatistikVorlage <= 0)
                {
                    cylatroProgressbar.show("Loading data", "Please wait", true, false, "");
                }

                // A fresh evaluation-type object is built from the selected type's key; its
                // StatistikControlTabs supply the default joins copied below, its key selects the
                // Neukunden join variants, and its SQLBasis is checked before joining
                // tBestellungTyp.
                cylatroStatistikauswertungstyp statistikAT = new cylatroStatistikauswertungstyp((int)this.current_AuswertungsTyp.kStatistikAuswertungstyp);

                // SQLWheres sicherheitshalber löschen
                foreach (TabPage tabPage in this.tabControl_settings.TabPages)
                {
                    ((cylatroStatistikControlTab)tabPage.Tag).SQLWheres.Clear();
                    ((cylatroStatistikControlTab)tabPage.Tag).SQLJoins.Clear();
                    ((cylatroStatistikControlTab)tabPage.Tag).SQLHavings.Clear();
                    ((cylatroStatistikControlTab)tabPage.Tag).SQLGroupBys.Clear();
                }

                // Artikelnummer
                if (!chbx_artikelnummerinverse.Checked)
                {
                    // Because && binds tighter than ||, this reads (enabled and has items) or
                    // per-radio checked, so the "Per" radio button alone activates the filter even
                    // when the enable box is unchecked or the list is empty.
                    if (chbx_artikelnummerenable.Checked && this.lv_artikelnummer.Items.Count > 0 || rdoArtikelnummerPer.Checked)
                    {
                        // Achtung, hier funktioniert das identifizieren der Tabelle noch über den Namen
                        foreach (cylatroStatistikControlTab tab in statistikAT.StatistikControlTabs)
                        {
                            // Matches the evaluation type's tab to the designer tab page by name,
                            // so renaming the tab page control stops its default joins from being
                            // copied.
                            if (tab.cName == tabArtikelitems.Name)
                            {
                                foreach (String join in tab.SQLJoins)
                                {
                                    ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(join);
                                }
                            }
                        }

                        // Unlike most later filters, this clause has no outer parentheses and no
                        // "IS NULL" alternative, so it always excludes rows without a matching
                        // article.
                        sqlWhere = " AND tArtikel.kArtikel " + (rdoArtikelnummerPer.Checked ? "=" : "IN") + " ( ";
                        for (i = 0; i < lv_artikelnummer.Items.Count; i++)
                        {
                            // Values come unquoted from GetIdentificationValue of each list item's
                            // Tag; with ids 12 and 40 the clause becomes " AND tArtikel.kArtikel
                            // IN ( 12, 40 ) ".
                            sqlWhere += ((i == 0) ? "" : ", ") + (((cylatroObject)lv_artikelnummer.Items[i].Tag).GetIdentificationValue());
                        }
                        sqlWhere += " ) ";

                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Kundengruppe
                if (!chbx_kundengruppeinverse.Checked)
                {
                    // For both Neukunden evaluation types, customer groups are reached through the
                    // billing address's customer. All other types go through the order's customer
                    // group using plain inner joins.
                    if (chbx_kundengruppeenable.Checked && this.clbx_kundengruppe.CheckedItems.Count > 0 || rdoKundengruppePer.Checked)
                    {
                        // Neukunden verwenden einen anderen Join als die Anderen Statistiken
                        if (statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Neukunden ||
                            statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.NeukundenSalesTeams)
                        {
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_kundengruppeenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("SUM") < 0) ? "LEFT " : "") + " JOIN tKundenGruppeKunde 			ON 	tRechnungAdresse.kKunde = tKundenGruppeKunde.kKunde");
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_kundengruppeenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + " JOIN tKundenGruppe 			ON 	tKundenGruppeKunde.kKundenGruppe = tKundenGruppe.kKundenGruppe ");
                        }
                        else
                        {
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add( " JOIN tbestellung 						ON 	tbestellung.kBestellung 		= tRechnungAdresse.kBestellung ");
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add( " JOIN tKundenGruppe 					ON 	tbestellung.kKundenGruppe 		= tKundenGruppe.kKundenGruppe ");
                        }
                        // The group keys are appended unquoted. For groups 2 and 5 the clause
                        // becomes " AND tKundenGruppe.kKundenGruppe IN( 2, 5) ".
                        sqlWhere = " AND tKundenGruppe.kKundenGruppe " + (rdoKundengruppePer.Checked ? "=" : "IN" ) + "( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_kundengruppe.CheckedItems)
                        {
                            sqlWhere +=  (addComma ? "" : ", ") + ((cylatroKundengruppe)item.Object).kKundenGruppe;
                            addComma = false;
                        }
                        sqlWhere += ") ";
                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLWheres.Add(sqlWhere);

                    } 
                }

                // Kundenkategorie
                if (!chbx_kundenkategorieinverse.Checked)
                {
                    // The same Neukunden split as for customer groups: Neukunden types join
                    // categories through tRechnungAdresse.kKunde and may use LEFT joins, while the
                    // other types join through tKunde.kKunde with inner joins.
                    if (chbx_kundenkategorieenable.Checked && this.clbx_kundenkategorie.CheckedItems.Count > 0 || rdoKundenkategoriePer.Checked)
                    {
                        if (statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Neukunden ||
                            statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.NeukundenSalesTeams)
                        {
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_kundenkategorieenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + "JOIN tKundenKategorieKunde 		ON 	tKundenKategorieKunde.kKunde = tRechnungAdresse.kKunde ");
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_kundenkategorieenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + "JOIN tKundenKategorie 			ON 	tKundenKategorieKunde.kKundenKategorie = tKundenKategorie.kKundenKategorie");
                        }
                        else
                        {
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add("JOIN tKundenKategorieKunde 		ON 	tKundenKategorieKunde.kKunde = tKunde.kKunde ");
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add("JOIN tKundenKategorie 			ON 	tKundenKategorieKunde.kKundenKategorie = tKundenKategorie.kKundenKategorie");
                        }
                        // Unlike the following filters, no "IS NULL" alternative is added here
                        // even when LEFT joins were chosen, so rows without a category are still
                        // filtered out.
                        sqlWhere = " AND tKundenKategorie.kKundenKategorie " + (rdoKundenkategoriePer.Checked ? "=" : "IN" ) + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_kundenkategorie.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + ((cylatroKundenkategorie)item.Object).kKundenKategorie;
                            addComma = false;
                        }
                        sqlWhere += " ) ";

                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Land
                if (!chbx_countryinverse.Checked)
                {
                    // Country joins are added to the same tab for every evaluation type. The joins
                    // are LEFT when the enable box is checked and the summary text, compared in
                    // upper case, does not contain "AVG".
                    if (chbx_countryenable.Checked && this.clbx_country.CheckedItems.Count > 0 || rdoCountryPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_countryenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + " JOIN tLand 					ON 	tRechnungAdresse.cLand = tLand.cISO ");
                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_countryenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + " JOIN tSprache AS Land_Sprache 					ON 	Land_Sprache.kSprache = tLand.kSprache ");
                        // Filters on the billing country's ISO code via tLand; the delivery
                        // country below uses the alias Lieferland so the two joins of tLand do not
                        // collide.
                        sqlWhere = " AND tLand.cISO " + (rdoCountryPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_country.CheckedItems)
                        {
                            // ISO codes are strings, so each one goes through escapeSqlString and
                            // is wrapped in single quotes; codes "DE" and "AT" give " AND
                            // tLand.cISO IN ( 'DE', 'AT' ) ".
                            sqlWhere += (addComma ? "" : ", ") + "'" + escapeSqlString(((cylatroLand)item.Object).cISO) + "'";
                            addComma = false;
                        }
                        sqlWhere += " ) ";
                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLWheres.Add(sqlWhere);

                    }
                }

                // Lieferland
                if (!chbx_lieferlandinverse.Checked)
                {
                    // The delivery address is matched by customer for Neukunden types and by order
                    // for all others; both paths end in the alias Lieferland that the WHERE clause
                    // filters on.
                    if (chbx_lieferlandenable.Checked && this.clbx_lieferland.CheckedItems.Count > 0 || rdoLieferlandPer.Checked)
                    {
                        if (statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Neukunden ||
                            statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.NeukundenSalesTeams)
                        {
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_lieferlandenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + " JOIN tlieferadresse AS Lieferland_Adresse 			ON 	Lieferland_Adresse.kKunde = tRechnungAdresse.kKunde ");
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(((chbx_lieferlandenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + " JOIN tLand AS Lieferland 			ON 	Lieferland.cISO = Lieferland_Adresse.cLand ");
                        }
                        else
                        {
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(" JOIN tlieferadresse AS Lieferland_Adresse 			ON 	Lieferland_Adresse.kBestellung = tRechnungAdresse.kBestellung ");
                            ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLJoins.Add(" JOIN tLand AS Lieferland 			ON 	Lieferland.cISO = Lieferland_Adresse.cLand ");
                        }
                        // The column is qualified by the alias Lieferland, so this clause only
                        // works together with one of the two join pairs just added.
                        sqlWhere = " AND Lieferland.cISO " + (rdoLieferlandPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_lieferland.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + "'" + escapeSqlString(((cylatroLand)item.Object).cISO) + "'";
                            addComma = false;
                        }
                        sqlWhere += " ) ";
                        ((cylatroStatistikControlTab)tabArtikelitems.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Salesman
                if (!chbx_salesmaninverse.Checked)
                {
                    // Salesman fragments go to tabAuftraege rather than tabArtikelitems.
                    if (chbx_salesmanenable.Checked && this.clbx_salesman.CheckedItems.Count > 0 || rdoSalesmanPer.Checked)
                    {
                        // Neukunden types reach tFirma from the billing address and may use a LEFT
                        // join. All other types use an inner join from tbestellung, even though
                        // the WHERE clause below still adds "IS NULL" when the box is enabled.
                        if (statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Neukunden ||
                            statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.NeukundenSalesTeams)
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add(((chbx_salesmanenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0) ? "LEFT " : "") + "JOIN tFirma 					ON 	tFirma.kFirma = tRechnungAdresse.kFirma");
                        }
                        else
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add("JOIN tFirma 					ON 	tFirma.kFirma = tbestellung.kFirma");
                        }
                        // This clause opens an extra parenthesis so that the optional "OR … IS
                        // NULL" closing below stays grouped with the IN list.
                        sqlWhere = " AND ( tFirma.kFirma " + ((rdoSalesmanPer.Checked) ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_salesman.CheckedItems)
                        {
                            // Company keys are written as quoted strings with spaces around them.
                            // Keys 3 and 8 give "( tFirma.kFirma IN (  '3'  , '8'  ) …".
                            sqlWhere += " " + (addComma ? "'" : ", '") + ((cylatroFirma)item.Object).kFirma + "' ";
                            addComma = false;
                        }
                        // With the enable box checked, rows with no company are kept as well,
                        // giving " ) OR tFirma.kFirma IS NULL ) "; otherwise the two open
                        // parentheses are simply closed.
                        sqlWhere += chbx_salesmanenable.Checked ? " ) OR tFirma.kFirma IS NULL ) " : " ) ) ";

                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Shop
                if (!chbx_shopinverse.Checked)
                {
                    // spWhereArtikel is called for tabAuftraege whenever the shop inverse box is
                    // unchecked, whether or not a shop is selected; the same call recurs in
                    // several blocks below.
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    // Shop is the one filter in this group whose LEFT join depends on "MAX"
                    // instead of "AVG": it becomes LEFT when the enable box is checked and the
                    // summary text lacks "MAX".
                    if (chbx_shopenable.Checked && this.clbx_shop.CheckedItems.Count > 0 || rdoShopPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_shopenable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("MAX") < 0 ? "LEFT " : "") + " JOIN tShop 					ON 	tShop.kShop = tExportformat.kShop");
                        // The join's ON clause refers to tExportformat, which this method never
                        // joins itself, so that table has to be part of the query these fragments
                        // are added to.
                        sqlWhere = " AND ( tShop.kShop " + (rdoShopPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_shop.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((drameTor)item.Object).kShop;
                            addComma = false;
                        }
                        // Example with shops 1 and 4 and the enable box checked: " AND (
                        // tShop.kShop IN (  1,  4 ) OR tShop.kShop IS NULL ) ".
                        sqlWhere += chbx_shopenable.Checked ? " ) OR tShop.kShop IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Plattform
                if (!chbx_PlattformInverse.Checked)
                {
                    // spWhereArtikel is called again for the same tab, once for each of these
                    // order filters whose inverse box is unchecked.
                    this.spWhereArtikel(statistikAT, tabAuftraege);

                    // The platform join's ON clause uses tShop.nPlattform, and tShop is joined in
                    // this method only by the shop block above. Like the shop join, it switches to
                    // LEFT on the absence of "MAX".
                    if (chbx_PlattformEnable.Checked && this.clbx_Plattform.CheckedItems.Count > 0 || rdoPlattformPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_PlattformEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("MAX") < 0 ? "LEFT " : "") + " JOIN tPlattform 					ON 	tPlattform.nPlattform = tShop.nPlattform");
                        // Platform numbers are appended unquoted, each with a leading space.
                        sqlWhere = " AND ( tPlattform.nPlattform " + (rdoPlattformPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_Plattform.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroPlattform)item.Object).nPlattform;
                            addComma = false;
                        }
                        // The "IS NULL" alternative mirrors the LEFT join choice, so orders
                        // without a platform stay in the result when the filter is enabled.
                        sqlWhere += chbx_PlattformEnable.Checked ? " ) OR tPlattform.nPlattform IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Language
                if (!chbx_spracheInverse.Checked)
                {
                    // The language filter works through the billing country's language, not
                    // through a language column on the order.
                    if (chbx_spracheEnable.Checked && this.clbx_sprache.CheckedItems.Count > 0 || rdoSpracheper.Checked)
                    {
                        if (statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Neukunden ||
                            statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.NeukundenSalesTeams)
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_spracheEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tLand AS Sprache_Land ON Sprache_Land.cISO = tRechnungAdresse.cLand");
                        }
                        else
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_spracheEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + "JOIN tLand AS Sprache_Land 					ON 	Sprache_Land.cISO = tRechnungAdresse.cLand");
                        }
                        // This joins tLand under the alias Sprache_Land, so it does not clash
                        // with tLand from the country filter above.
                        sqlWhere = " AND ( Sprache_Land.kSprache " + (rdoSpracheper.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_sprache.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroSprachen)item.Object).kSprache;
                            addComma = false;
                        }
                        // Filters on Sprache_Land.kSprache, so a selected language matches every
                        // order whose billing country is assigned that language.
                        sqlWhere += chbx_spracheEnable.Checked ? " ) OR Sprache_Land.kSprache IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Farbe
                if (!chbx_farbeInverse.Checked)
                {
                    // Colour joins tBestellungColor through tbestellung.kColor, so tbestellung
                    // must be part of the base query for this fragment.
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    if (chbx_farbeEnable.Checked && this.clbx_farbe.CheckedItems.Count > 0 || rdoFarbePer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_farbeEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tBestellungColor 					ON 	tBestellungColor.kColor = tbestellung.kColor");
                        // The colour keys come from the cylatroBestellungcolor objects behind the
                        // checked list items.
                        sqlWhere = " AND ( tBestellungColor.kColor " + (rdoFarbePer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_farbe.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroBestellungcolor)item.Object).kColor;
                            addComma = false;
                        }
                        // Example with colour 7 and the enable box checked: " AND (
                        // tBestellungColor.kColor IN (  7 ) OR tBestellungColor.kColor IS NULL )
                        // ".
                        sqlWhere += chbx_farbeEnable.Checked ? " ) OR tBestellungColor.kColor IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Versandart
                if (!chbx_versandartInverse.Checked)
                {
                    // This block has the same shape as colour: an optional spWhereArtikel call, a
                    // join from tbestellung, and an unquoted key list with an optional "IS NULL".
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    if (chbx_versandartEnable.Checked && this.clbx_versandart.CheckedItems.Count > 0 || rdoVersandartPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_versandartEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tversandart 					ON 	tversandart.kVersandArt = tbestellung.kVersandArt");
                        sqlWhere = " AND ( tversandart.kVersandArt " + (rdoVersandartPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_versandart.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroVersandart)item.Object).kVersandArt;
                            addComma = false;
                        }
                        sqlWhere += chbx_versandartEnable.Checked ? " ) OR tversandart.kVersandArt IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Benutzer
                if (!chbx_benutzerInverse.Checked)
                {
                    // User joins take the same Neukunden split, from tRechnungAdresse.kBenutzer or
                    // from tbestellung.kBenutzer, but both branches use the same LEFT rule.
                    if (chbx_benutzerEnable.Checked && this.clbx_benutzer.CheckedItems.Count > 0 || rdoBenutzerPer.Checked)
                    {
                        if (statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Neukunden ||
                            statistikAT.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.NeukundenSalesTeams)
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_benutzerEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tBenutzer 					ON 	tBenutzer.kBenutzer = tRechnungAdresse.kBenutzer");
                        }
                        else
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_benutzerEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tBenutzer 					ON 	tBenutzer.kBenutzer = tbestellung.kBenutzer");
                        }
                        // Same unquoted-key pattern as the other order filters, on
                        // tBenutzer.kBenutzer.
                        sqlWhere = " AND ( tBenutzer.kBenutzer " + (rdoBenutzerPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_benutzer.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroBenutzer)item.Object).kBenutzer;
                            addComma = false;
                        }
                        sqlWhere += chbx_benutzerEnable.Checked ? " ) OR tBenutzer.kBenutzer IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Zahlungsart
                if (!chbx_zahlungsartInverse.Checked)
                {
                    // The payment type join also starts from tbestellung; the keys are read from
                    // the ixdaZa objects behind the checked items.
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    if (chbx_zahlungsartEnable.Checked && this.clbx_zahlungsart.CheckedItems.Count > 0 || rdoZahlungsartPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_zahlungsartEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tZahlungsart 					ON 	tZahlungsart.kZahlungsart = tbestellung.kZahlungsart");
                        sqlWhere = " AND ( tZahlungsart.kZahlungsart " + (rdoZahlungsartPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_zahlungsart.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((ixdaZa)item.Object).kZahlungsart;
                            addComma = false;
                        }
                        sqlWhere += chbx_zahlungsartEnable.Checked ? " ) OR tZahlungsart.kZahlungsart IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Auftragstyp
                if (!chbx_auftragstypInverse.Checked)
                {
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    // Unlike the other order filters, this one writes its WHERE clause before
                    // deciding whether a join is needed.
                    if (chbx_auftragstypEnable.Checked && this.clbx_auftragstyp.CheckedItems.Count > 0 || rdoAuftragstypPer.Checked)
                    {
                        // Order types are filtered on tBestellungTyp.nTyp, which comes either from
                        // the base SQL or from the join added at the end of this block.
                        sqlWhere = " AND ( tBestellungTyp.nTyp " + (rdoAuftragstypPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_auftragstyp.CheckedItems)
                        {
                            // Each type is read with GetInt32OrDefault on the key "nTyp", with -1
                            // passed as the fallback.
                            sqlWhere += (addComma ? "" : ", ") + " " + item.Object.GetInt32OrDefault("nTyp", -1);
                            addComma = false;
                        }
                        // When only the "Per" radio button activated the filter and nothing is
                        // checked, NULL is inserted so the list reads "( NULL )" and still has a
                        // value.
                        if (clbx_auftragstyp.CheckedItems.Count == 0)
                        {
                            sqlWhere += "NULL";
                        }
                        // With the enable box checked and types 1 and 2, the clause becomes " AND
                        // ( tBestellungTyp.nTyp IN (  1,  2 ) OR tBestellungTyp.nTyp IS NULL ) ".
                        sqlWhere += chbx_auftragstypEnable.Checked ? " ) OR tBestellungTyp.nTyp IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                        // The join is added only when the evaluation type's SQLBasis, compared in
                        // lower case, does not already mention tBestellungTyp, so the table is not
                        // joined twice.
                        if (statistikAT.SQLBasis.ToLower().IndexOf("tbestellungtyp") < 0)
                        {
                            ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_auftragstypEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tBestellungTyp 					ON 	tBestellungTyp.kBestellung = tbestellung.kBestellung");
                        }
                    }
                }

                // eBay-Benutzer
                if (!chbx_ebayUserInverse.Checked)
                {
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    // eBay users join ebay_user through tbestellung.kEbayuser and are filtered by
                    // their key, unquoted.
                    if (chbx_ebayUserEnable.Checked && this.clbx_ebayUser.CheckedItems.Count > 0 || rdoEbayUserPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_ebayUserEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN ebay_user 					ON 	ebay_user.kEbayuser = tbestellung.kEbayuser");
                        sqlWhere = " AND ( ebay_user.kEbayuser " + (rdoEbayUserPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_ebayUser.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroEbay_user)item.Object).kEbayuser;
                            addComma = false;
                        }
                        sqlWhere += chbx_ebayUserEnable.Checked ? " ) OR ebay_user.kEbayuser IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Plattform-Benutzer
                if (!chbx_pfUserInverse.Checked)
                {
                    this.spWhereArtikel(statistikAT, tabAuftraege);
                    // Platform users need two joins in order: pf_bestellung links the order to
                    // pf_user. Both use the same LEFT rule, so a LEFT join on the first is carried
                    // through the second.
                    if (chbx_pfUserEnable.Checked && this.clbx_pfUser.CheckedItems.Count > 0 || rdoPfUserPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_pfUserEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN pf_bestellung 					ON 	pf_bestellung.kBestellung = tbestellung.kBestellung");
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLJoins.Add((chbx_pfUserEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN pf_user 					ON 	pf_user.kUser = pf_bestellung.kUser");
                        // The keys come from the miroDex objects behind the checked items.
                        sqlWhere = " AND ( pf_user.kUser " + (rdoPfUserPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_pfUser.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((miroDex)item.Object).kUser;
                            addComma = false;
                        }
                        sqlWhere += chbx_pfUserEnable.Checked ? " ) OR pf_user.kUser IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabAuftraege.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Lieferant
                if (!chbx_lieferantInverse.Checked)
                {
                    // The purchasing filters from here on go to tabEinkauf and join from
                    // tLieferantenBestellung instead of tbestellung.
                    if (chbx_lieferantEnable.Checked && this.clbx_lieferant.CheckedItems.Count > 0 || rdoLieferantPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLJoins.Add((chbx_lieferantEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tlieferant 					ON 	tlieferant.kLieferant = tLieferantenBestellung.kLieferant");
                        // Supplier keys are appended unquoted, with an optional "IS NULL"
                        // alternative when the enable box is checked.
                        sqlWhere = " AND ( tlieferant.kLieferant " + (rdoLieferantPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_lieferant.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroLieferant)item.Object).kLieferant;
                            addComma = false;
                        }
                        sqlWhere += chbx_lieferantEnable.Checked ? " ) OR tlieferant.kLieferant IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Warenlager
                if (!chbx_warenlagerInverse.Checked)
                {
                    // The warehouse is joined from tLieferantenBestellung.kWarenLager with the
                    // usual LEFT rule.
                    if (chbx_warenlagerEnable.Checked && this.clbx_warenlager.CheckedItems.Count > 0 || rdoWarenlagerPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLJoins.Add((chbx_warenlagerEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tWarenLager 					ON 	tWarenLager.kWarenLager = tLieferantenBestellung.kWarenLager");
                        sqlWhere = " AND ( tWarenLager.kWarenLager " + (rdoWarenlagerPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_warenlager.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroWarenlager)item.Object).kWarenLager;
                            addComma = false;
                        }
                        sqlWhere += chbx_warenlagerEnable.Checked ? " ) OR tWarenLager.kWarenLager IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Firma (Einkauf)
                if (!chbx_einkaufFirmaInverse.Checked)
                {
                    // tFirma is joined here under the alias Einkauf_Firma, so it can coexist with
                    // the plain tFirma join that the salesman filter adds to tabAuftraege.
                    if (chbx_einkaufFirmaEnable.Checked && this.clbx_einkaufFirma.CheckedItems.Count > 0 || rdoEinkaufFirmaPer.Checked)
                    {
                        ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLJoins.Add((chbx_einkaufFirmaEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tFirma AS Einkauf_Firma 					ON 	Einkauf_Firma.kFirma = tLieferantenBestellung.kFirma");
                        // Unlike the salesman filter, purchasing company keys are written
                        // unquoted.
                        sqlWhere = " AND ( Einkauf_Firma.kFirma " + (rdoEinkaufFirmaPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_einkaufFirma.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroFirma)item.Object).kFirma;
                            addComma = false;
                        }
                        sqlWhere += chbx_einkaufFirmaEnable.Checked ? " ) OR Einkauf_Firma.kFirma IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Bestellstatus
                if (chbx_bestellstatusEnable.Checked && this.clbx_bestellstatus.CheckedItems.Count > 0 || rdoBestellstatusPer.Checked)
                {
                    // Purchase order status has no inverse checkbox and needs no join; it filters
                    // tLieferantenBestellung.nStatus directly.
                    sqlWhere = " AND ( tLieferantenBestellung.nStatus " + (rdoBestellstatusPer.Checked ? "=" : "IN") + " ( ";
                    addComma = true;
                    foreach (cylatroClbItem item in clbx_bestellstatus.CheckedItems)
                    {
                        // Each status is read with GetInt32OrDefault on the key "nStatus", with -1
                        // passed as the fallback, and written without a leading space.
                        sqlWhere += (addComma ? "" : ", ") + item.Object.GetInt32OrDefault("nStatus", -1);
                        addComma = false;
                    }
                    // As with order types, an empty selection activated only by the radio button
                    // yields "( NULL )".
                    if (clbx_bestellstatus.CheckedItems.Count == 0)
                    {
                        sqlWhere += "NULL";
                    }
                    sqlWhere += chbx_bestellstatusEnable.Checked ? " ) OR tLieferantenBestellung.nStatus IS NULL ) " : " ) ) ";
                    ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLWheres.Add(sqlWhere);
                }

                // Sprache (Einkauf)
                if (chbx_bestellspracheEnable.Checked && this.clbx_bestellsprache.CheckedItems.Count > 0 || rdoBestellsprachePer.Checked)
                {
                    ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLJoins.Add((chbx_bestellspracheEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tSprache AS Einkauf_Sprache 					ON 	Einkauf_Sprache.kSprache = tLieferantenBestellung.kSprache");
                    // Purchase order language also has no inverse checkbox; it joins tSprache as
                    // Einkauf_Sprache, apart from the Land_Sprache alias used by the country
                    // filter.
                    sqlWhere = " AND ( Einkauf_Sprache.kSprache " + (rdoBestellsprachePer.Checked ? "=" : "IN") + " ( ";
                    addComma = true;
                    foreach (cylatroClbItem item in clbx_bestellsprache.CheckedItems)
                    {
                        sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroSprachen)item.Object).kSprache;
                        addComma = false;
                    }
                    sqlWhere += chbx_bestellspracheEnable.Checked ? " ) OR Einkauf_Sprache.kSprache IS NULL ) " : " ) ) ";
                    ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLWheres.Add(sqlWhere);
                }

                // Benutzer (Einkauf)
                if (chbx_bestellbenutzerEnable.Checked && this.clbx_bestellbenutzer.CheckedItems.Count > 0 || rdoBestellbenutzerPer.Checked)
                {
                    ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLJoins.Add((chbx_bestellbenutzerEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tBenutzer AS Einkauf_Benutzer 					ON 	Einkauf_Benutzer.kBenutzer = tLieferantenBestellung.kBenutzer");
                    // Purchasing user uses the alias Einkauf_Benutzer, so it does not collide with
                    // the tBenutzer join of the order user filter in a combined query.
                    sqlWhere = " AND ( Einkauf_Benutzer.kBenutzer " + (rdoBestellbenutzerPer.Checked ? "=" : "IN") + " ( ";
                    addComma = true;
                    foreach (cylatroClbItem item in clbx_bestellbenutzer.CheckedItems)
                    {
                        sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroBenutzer)item.Object).kBenutzer;
                        addComma = false;
                    }
                    sqlWhere += chbx_bestellbenutzerEnable.Checked ? " ) OR Einkauf_Benutzer.kBenutzer IS NULL ) " : " ) ) ";
                    ((cylatroStatistikControlTab)tabEinkauf.Tag).SQLWheres.Add(sqlWhere);
                }

                // Artikel
                if (!chbx_artikelInverse.Checked)
                {
                    // Article filters write to tabArtikel; the evaluation type's default joins for
                    // that tab are copied first, again matched by the tab page's Name.
                    if (chbx_artikelEnable.Checked && this.lv_artikel.Items.Count > 0 || rdoArtikelPer.Checked)
                    {
                        foreach (cylatroStatistikControlTab tab in statistikAT.StatistikControlTabs)
                        {
                            if (tab.cName == tabArtikel.Name)
                            {
                                foreach (String join in tab.SQLJoins)
                                {
                                    ((cylatroStatistikControlTab)tabArtikel.Tag).SQLJoins.Add(join);
                                }
                            }
                        }
                        // Unlike the article-number filter above, this clause is parenthesized and
                        // gains "OR tArtikel.kArtikel IS NULL" when the enable box is checked.
                        sqlWhere = " AND ( tArtikel.kArtikel " + (rdoArtikelPer.Checked ? "=" : "IN") + " ( ";
                        for (i = 0; i < lv_artikel.Items.Count; i++)
                        {
                            sqlWhere += ((i == 0) ? "" : ", ") + (((cylatroObject)lv_artikel.Items[i].Tag).GetIdentificationValue());
                        }
                        // Example with articles 12 and 40 and the enable box unchecked but "Per"
                        // checked: " AND ( tArtikel.kArtikel = ( 12, 40 ) ) ".
                        sqlWhere += chbx_artikelEnable.Checked ? " ) OR tArtikel.kArtikel IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabArtikel.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Warengruppe
                if (!chbx_warengruppeInverse.Checked)
                {
                    // Product groups copy the same default tabArtikel joins as the article filter,
                    // so when both filters are active the copied joins are added to the list
                    // twice.
                    if (chbx_warengruppeEnable.Checked && this.clbx_warengruppe.CheckedItems.Count > 0 || rdoWarengruppePer.Checked)
                    {
                        foreach (cylatroStatistikControlTab tab in statistikAT.StatistikControlTabs)
                        {
                            if (tab.cName == tabArtikel.Name)
                            {
                                foreach (String join in tab.SQLJoins)
                                {
                                    ((cylatroStatistikControlTab)tabArtikel.Tag).SQLJoins.Add(join);
                                }
                            }
                        }
                        ((cylatroStatistikControlTab)tabArtikel.Tag).SQLJoins.Add((chbx_warengruppeEnable.Checked && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + " JOIN tWarengruppe 					ON 	tWarengruppe.kWarengruppe = tArtikel.kWarengruppe");
                        // tWarengruppe is joined from tArtikel.kWarengruppe after the copied
                        // joins, so it can rely on tArtikel being present.
                        sqlWhere = " AND ( tWarengruppe.kWarengruppe " + (rdoWarengruppePer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_warengruppe.CheckedItems)
                        {
                            sqlWhere += (addComma ? "" : ", ") + " " + ((cylatroWarengruppe)item.Object).kWarengruppe;
                            addComma = false;
                        }
                        sqlWhere += chbx_warengruppeEnable.Checked ? " ) OR tWarengruppe.kWarengruppe IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabArtikel.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Hersteller
                if (!chbx_herstellerInverse.Checked)
                {
                    // Unlike the other filters, the default tabArtikel joins are copied here
                    // whenever the inverse box is unchecked, even if no manufacturer is selected.
                    foreach (cylatroStatistikControlTab tab in statistikAT.StatistikControlTabs)
                    {
                        if (tab.cName == tabArtikel.Name)
                        {
                            foreach (String join in tab.SQLJoins)
                            {
                                ((cylatroStatistikControlTab)tabArtikel.Tag).SQLJoins.Add((chbx_herstellerEnable.Checked && join.ToLower().IndexOf("left") < 0 && this.cmbx_Zusammenfassung.Text.ToUpper().IndexOf("AVG") < 0 ? "LEFT " : "") + join);
                            }
                        }
                    }
                    // The WHERE clause below is added only when the filter itself is active.
                    if (chbx_herstellerEnable.Checked && this.clbx_hersteller.CheckedItems.Count > 0 || rdoHerstellerPer.Checked)
                    {
                        // Manufacturers are matched by their name in tHersteller.cName, not by a
                        // key.
                        sqlWhere = " AND ( tHersteller.cName " + (rdoHerstellerPer.Checked ? "=" : "IN") + " ( ";
                        addComma = true;
                        foreach (cylatroClbItem item in clbx_hersteller.CheckedItems)
                        {
                            // Names are strings, so each one passes through escapeSqlString and is
                            // wrapped in single quotes; "Acme" becomes 'Acme'.
                            sqlWhere += (addComma ? "" : ", ") + "'" + escapeSqlString(((cylatroHersteller)item.Object).cName) + "'";
                            addComma = false;
                        }
                        sqlWhere += chbx_herstellerEnable.Checked ? " ) OR tHersteller.cName IS NULL ) " : " ) ) ";
                        ((cylatroStatistikControlTab)tabArtikel.Tag).SQLWheres.Add(sqlWhere);
                    }
                }

                // Artikel muss aktiv sein
                if (!chkBxActive.Checked)
                {
                    ((cylatroStatistikControlTab)tabArtikel.Tag).SQLWheres.Add(rdoActiveYes.Checked ? "  AND	tArtikel.cAktiv = 'Y'		" : "	AND		tArtikel.cAktiv = 'N'		 ");
                }

                // Tabs are collected in tab-page order. Every page's Tag must be a
                // cylatroStatistikControlTab.
                for (i = 0; i < tabControl_settings.TabPages.Count; i++)
                {
                    // The cast assumes every settings tab page carries a
                    // cylatroStatistikControlTab in its Tag; the template receives the tabs in
                    // this page order, together with all fragments added above.
                    controlTabs.Add((cylatroStatistikControlTab)tabControl_settings.TabPages[i].Tag);
                }
                // The aggregation mode is passed only when an entry past the first is selected.
                // SelectedIndex 0 and -1, meaning no selection, both give null.
                statistikVorlage = new cylatroStatistikvorlage(
                    (cylatroStatistikControlItem)cmbx_Zusammenfassung.SelectedItem,
                    (cmbxAggregationMode.SelectedIndex > 0) ? (cylatroStatistikControlItem)cmbxAggregationMode.SelectedItem : null,
                    current_AuswertungsTyp,
                    controlTabs,
                    txtbx_topXitems.Text, txtbx_topXIntervall.Text,
                    txtBxBenchmarkValue.Text,
                    chk_FlatUCustomersbox.Checked, chkBxReturns.Checked,
                    chk_ToolTipsbox.Checked);
                // The backup always points to the template built last, including an unsaved one.
                this.StatistikVorlage_Backup = statistikVorlage;
                // Copying the name and sort order keeps the rebuilt template matching the loaded
                // one in these fields, while everything else comes from the current controls.
                if (this.StatistikVorlage != null)
                {
                    statistikVorlage.cName = this.StatistikVorlage.cName;
                    statistikVorlage.nSort = this.StatistikVorlage.nSort;
                }
                // The new template is handed to initStatistikControl, setProperties and the line
                // chart in that order before the result list is filled.
                this.initStatistikControl(tabControl_settings, statistikVorlage);

                // Objektinitialisierungen

                this.setProperties(statistikVorlage);
                this.statistikLineChart1.Vorlage = statistikVorlage;
                
                // Headers are taken only from the first pivot row's properties. For properties
                // Monat, Umsatz and Menge this gives headers 1 Monat, 2 Umsatz and 3 Menge,
                // numbered from 1.
                List<talteNor.cylatroListViewEx.cylatroListViewExHeader> headers = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
                i = 0;

                // The loop body runs at most once because of the break at its end; with no pivot
                // rows, headers stays empty.
                foreach (cylatroObject row in statistikVorlage.getPivotRows())
                {
                    foreach (CYLATRO.Domain.Base.IPropertyInfo sqlHeader in row.GetProperties())
                    {
                        // The counter is shared with the filter loops above but was reset to 0
                        // just before this loop, so the first header gets position 1.
                        cylatroListViewExHeader lvh = new cylatroListViewExHeader(i + 1, 0, sqlHeader.Name, sqlHeader.Name);
                        lvh.StdOrderBy = talteNor.OrderBy.SortierungAufsteigend;
                        lvh.Clickable = false;
                        // The first column is the row label: it cannot be removed and keeps its
                        // default type, while every later column is treated as a number.
                        if (i == 0)
                        {
                            lvh.Removable = false;
                        }
                        else
                        {
                            // Value columns are typed as Float, shown with 2 decimals and thousand
                            // separators.
                            lvh.SQLDbType = SqlDbType.Float;
                            lvh.RoundAnzahlStellen = 2;
                            lvh.TausenderTrennzeichen = true;
                        }
                        headers.Add(lvh);
                        i++;
                    }
                    // Stops after the first row, because all rows are assumed to share the same
                    // properties.
                    break;
                }

                // Set header & Data
                if (headers.Count > 0)
                {
                    // The headers are set before the chart series and the data, so the list knows
                    // its columns when the rows arrive.
                    this.rslt_StatistikList.setListViewHeader(headers);
                    setChartSeries(statistikLineChart1.Series);
                    // getPivotRows is called again here to supply the list's data after the
                    // headers were built from its first row.
                    rslt_StatistikList.setDataObjectList(statistikVorlage.getPivotRows(), false);
                }
                else
                    rslt_StatistikList.ClearDataSet();

                // The assignment inside the expression first hides the chart, and pnlChart is then
                // shown exactly when the chart is hidden. This is the starting state before any
                // data point is checked.
                pnlChart.Visible = !(this.statistikLineChart1.Visible = false);
                // Every point of every series is checked; one non-zero first Y value is enough to
                // show the chart.
                foreach (Series ser in statistikLineChart1.Series)
                {
                    foreach (DataPoint dataPoint in ser.Points)
                    {
                        // This test is true for any non-zero value; NaN fails both comparisons and
                        // counts as zero.
                        if (dataPoint.YValues[0] > 0.0 || dataPoint.YValues[0] < 0.0)
                        {
                            pnlChart.Visible = !(this.statistikLineChart1.Visible = true);
                            // The break leaves only the inner point loop. Later series may set the
                            // same visible state again, which does not change the outcome.
                            break;
                        }
                    }
                }
                // Saving the chart becomes possible once a template has been built, whether or not
                // the chart is visible.
                this.btnSaveChart.Enabled = true;
            }
            // Export, settings and list controls are enabled only while the chart is visible.
            // Without an evaluation type they follow whatever chart visibility was already set.
            this.pnl_export.Enabled = this.pnl_settings.Enabled = this.list_control.Enabled = this.statistikLineChart1.Visible;

            // When the progress bar does not report as running, the method waits 150 ms and then
            // checks again below.
            if (!cylatroProgressbar.ProgressRunning)
            {
                Thread.Sleep(150);
            }
            // A running progress bar is closed and followed by a 500 ms pause before the load time
            // is measured.
            if (cylatroProgressbar.ProgressRunning)
            {
                cylatroProgressbar.close();
                Thread.Sleep(500);
            }

            // Load time is stored only for templates that exist in the database, meaning a key
            // above 0. Unsaved templates therefore always show the progress bar, because of the
            // check at the top.
            if (this.StatistikVorlage != null && this.StatistikVorlage.kStatistikVorlage > 0)
            {
                // The duration includes the pauses above; a run taking 1200 ms is saved as 1200,
                // which is 500 or more, so the next call with this template shows the progress
                // bar.
                this.StatistikVorlage.nZeitZumLaden = (DateTime.Now - startTime).TotalMilliseconds;
                this.StatistikVorlage.updateInDB();
            }
            // The row-count label is filled from Zusammenfassung after all list and chart updates.
            this.lbl_AnzahlZeilen.Text = Zusammenfassung;
            // Null when no evaluation type was selected; otherwise the same object as
            // StatistikVorlage_Backup.
            return statistikVorlage;
        }
    }
}

/*
 * Turns the filter settings on the tabs of a statistics dialog into a saved evaluation template
 * and, in direct mode, shows the result as a chart and a pivot list. One method reads radio
 * buttons, checked lists and list views in a fixed order: customer, order, purchasing, then
 * article. It appends SQL join and condition strings to the cylatroStatistikControlTab kept in
 * each tab page's Tag. Those Tag objects are collected into lStatistikControlTabs and passed with
 * the axis items, date range and display flags to the cylatroStatistikvorlage constructor.
 * Afterwards, control values and chart settings are saved into the new template, which is also
 * kept in oStatistikVorlage and _oVorlage for later actions on the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Statistik
{
    public partial class StatistikverwaltungForm : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Turns every filter choice on the settings tabs into SQL joins and WHERE conditions,
        /// stored on the cylatroStatistikControlTab in each tab page's Tag. It then builds a
        /// cylatroStatistikvorlage from them and, in direct mode, shows the chart and pivot list.
        /// It returns null at once when no evaluation type is selected. id is the template key
        /// whose stored controls are read for a custom date range.
        /// </summary>
        private cylatroStatistikvorlage AuswertungStarten(int id = 0)
        {
            // Holds the condition string of whichever filter block is running. Each block assigns
            // it from scratch with its opening "(column IN (" text, so nothing from one block
            // leaks into the next.
            string value = "";
            // Shared index for the two list-view loops, the tab collection loop and the header
            // numbering in the summary part. Each of those uses sets it to 0 before counting.
            int i = 0;
            // Separator flag for the checked-list loops. It is set to true before each loop, so
            // the first key gets no leading comma and every later key gets ", ".
            bool isFirst = true;

            // The list is rebuilt on every run, so tabs collected by an earlier run never reach
            // the new template.
            this.lStatistikControlTabs = new List<cylatroStatistikControlTab>();

            // This stays null unless one of the constructor calls further down succeeds. The
            // caller must be ready for a null result, both from the early return and from a failed
            // build.
            cylatroStatistikvorlage newStatistikVorlage = null;
            // This runs before the type check, so it also runs when the method returns early
            // without a template.
            this.validateTimeSQLs();

            // At this point lStatistikControlTabs has already been replaced by an empty list, so
            // an early return leaves that field empty.
            if (this.Statistikauswertungstyp == null)
            {
                return newStatistikVorlage;
            }

            // A fresh evaluation type object is built from the selected type's key. Its
            // StatistikControlTabs, SQLBasis and kStatistikAuswertungstyp decide which joins the
            // filter blocks below add.
            cylatroStatistikauswertungstyp Auswertung = new cylatroStatistikauswertungstyp((int)this.Statistikauswertungstyp.kStatistikAuswertungstyp);

            // The tab tags must be reset before any filter below appends to them. Otherwise joins
            // and conditions from an earlier run would pile up in the Tag lists.
            this.ResetTabControls();

            #region Kunden
            // Every filter block follows the same rule. "Alle" adds nothing. "Auswahl
            // ausschließen" only counts when something is selected, because excluding nothing
            // changes no row. "Nur Auswahl" always counts.
            if (!this.rbKundenAuswahlAlle.Checked)
            {
                // For customers, the emptiness test counts the items in lvKundenAuswahl, not
                // checked items, because customers are picked into a list view rather than ticked
                // in a checked list.
                if ((this.rbKundenAuswahlAuswahlAusschließen.Checked && this.lvKundenAuswahl.Items.Count > 0) || this.rbKundenAuswahlNurAuswahl.Checked)
                {
                    // The customer joins come from the evaluation type's own tab definition whose
                    // cName equals this tab page's Name. A renamed tab page would therefore get no
                    // joins.
                    foreach (cylatroStatistikControlTab tab in Auswertung.StatistikControlTabs)
                    {
                        if (tab.cName == this.tpKunden.Name)
                        {
                            foreach (string str in tab.SQLJoins)
                            {
                                ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add(str);
                            }
                        }
                    }
                    // This builds, for example, "(tKunde.kKunde IN (12, 40))" from the
                    // identification values of the list view items, in list order. The customer
                    // condition has no IS NULL branch.
                    value = "(tKunde.kKunde " + (this.rbKundenAuswahlNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    // Each item's Tag is cast to cylatroObject. A Tag of any other type would
                    // throw InvalidCastException here and end the whole method.
                    i = 0;
                    while (i < this.lvKundenAuswahl.Items.Count)
                    {
                        // The identification value is appended unquoted, so the keys go into the
                        // IN list as bare literals, separated by ", " from the second item on.
                        value = value + (i == 0 ? "" : ", ") + ((cylatroObject)this.lvKundenAuswahl.Items[i].Tag).GetIdentificationValue();
                        i++;
                    }
                    // This can only happen with "Nur Auswahl" and an empty list. The result is
                    // "(tKunde.kKunde IN (NULL))", which no row satisfies in SQL, so the
                    // evaluation returns nothing.
                    if (this.lvKundenAuswahl.Items.Count == 0)
                    {
                        value += "NULL";
                    }
                    // The two closing brackets end the IN list and the outer bracket opened with
                    // the column name. The customer filter adds no "IS NULL" alternative, not even
                    // when excluding.
                    value += "))";
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLWheres.Add(value);
                }
            }
            // The customer group filter works the same way as the customer filter. The difference
            // is that the keys come from the checked items of clbKundenGruppen, and the joins are
            // chosen here instead of being copied from the type definition.
            if (!this.rbKundenGruppenAlle.Checked)
            {
                if ((this.rbKundenGruppenAuswahlAusschließen.Checked && this.clbKundenGruppen.CheckedItems.Count > 0) || this.rbKundenGruppenNurAuswahl.Checked)
                {
                    // Credit note evaluations reach the customer through tgutschrift. All other
                    // types reach it through tbestellung.
                    if (Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe ||
                        Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    {
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbKundenGruppenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tKunde ON tgutschrift.kKunde = tKunde.kKunde");
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbKundenGruppenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tKundenGruppe ON tKunde.kKundenGruppe = tKundenGruppe.kKundenGruppe");
                    }
                    else
                    {
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add("JOIN tKunde ON tbestellung.tKunde_kKunde = tKunde.kKunde");
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add("JOIN tKundenGruppe ON tKunde.kKundenGruppe = tKundenGruppe.kKundenGruppe");
                    }
                    // Customer group keys are written unquoted, for example
                    // "(tKundenGruppe.kKundenGruppe NOT IN (2, 7))".
                    value = "(tKundenGruppe.kKundenGruppe " + (this.rbKundenGruppenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    // Reset for this list, so the first checked group is written without a leading
                    // comma.
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbKundenGruppen.CheckedItems)
                    {
                        // Each checked item's Object is cast to cylatroKundengruppe. Its
                        // kKundenGruppe goes into the list unquoted, in the order given by
                        // CheckedItems.
                        value = value + (isFirst ? "" : ", ") + ((cylatroKundengruppe)chkboxItem.Object).kKundenGruppe;
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and nothing checked, this yields
                    // "(tKundenGruppe.kKundenGruppe IN (NULL))", a condition that keeps no row.
                    if (this.clbKundenGruppen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Customer groups close with "))" in both modes, so excluding does not keep
                    // customers whose group key is NULL.
                    value += "))";
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLWheres.Add(value);
                }
            }
            // The customer category filter repeats the group pattern against tKundenKategorie. The
            // joins reach it through tKunde.kKundenKategorie.
            if (!this.rbKundenKategorienAlle.Checked)
            {
                if ((this.rbKundenKategorienAuswahlAusschließen.Checked && this.clbKundenKategorien.CheckedItems.Count > 0) || this.rbKundenKategorienNurAuswahl.Checked)
                {
                    // As with customer groups, credit note types join through tgutschrift. They
                    // use LEFT joins when excluding, unless the X item text contains "TOP".
                    if (Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe ||
                        Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    {
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbKundenKategorienAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tKunde ON tgutschrift.kKunde = tKunde.kKunde");
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbKundenKategorienAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tKundenKategorie ON tKunde.kKundenKategorie = tKundenKategorie.kKundenKategorie");
                    }
                    else
                    {
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add("JOIN tKunde ON tbestellung.tKunde_kKunde = tKunde.kKunde");
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add("JOIN tKundenKategorie ON tKunde.kKundenKategorie = tKundenKategorie.kKundenKategorie");
                    }
                    // NOT IN is used whenever "Nur Auswahl" is not checked. This block is only
                    // reached with "Nur Auswahl" or with excluding a non-empty selection.
                    value = "(tKundenKategorie.kKundenKategorie " + (this.rbKundenKategorienNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbKundenKategorien.CheckedItems)
                    {
                        // Each checked object is cast to cylatroKundenkategorie and its key is
                        // written unquoted. For example, categories 1 and 3 give
                        // "(tKundenKategorie.kKundenKategorie IN (1, 3))".
                        value = value + (isFirst ? "" : ", ") + ((cylatroKundenkategorie)chkboxItem.Object).kKundenKategorie;
                        isFirst = false;
                    }
                    // An empty "Nur Auswahl" selection writes NULL into the list, so the category
                    // filter then matches nothing.
                    if (this.clbKundenKategorien.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Like customer groups, the category condition has no IS NULL branch in either
                    // mode.
                    value += "))";
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLWheres.Add(value);
                }
            }
            // The delivery address join is written against tbestellung for every evaluation type,
            // including the credit note types.
            if (!this.rbLieferadresseLandAlle.Checked)
            {
                // When excluding with countries checked, both joins become LEFT joins unless the X
                // item text contains "TOP". "Nur Auswahl" keeps them inner joins.
                if ((this.rbLieferadresseLandAuswahlAusschließen.Checked && this.clbLieferadresseLaender.CheckedItems.Count > 0) || this.rbLieferadresseLandNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbLieferadresseLandAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tlieferadresse ON tbestellung.kLieferAdresse = tlieferadresse.kLieferAdresse");
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbLieferadresseLandAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tland ON tlieferadresse.cISO = tland.cISO");
                    // The delivery country condition is written against the plain table name
                    // tland, as joined just above.
                    value = "(tland.cISO " + (this.rbLieferadresseLandNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    // Reset so the first country code gets only an opening quote and later ones
                    // get ", '".
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbLieferadresseLaender.CheckedItems)
                    {
                        // Country ISO codes are strings, so each is quoted and passed through
                        // EscapeText, for example "(tland.cISO IN ('DE', 'AT'))".
                        value = value + (isFirst ? "'" : ", '") + EscapeText(((cylatroLand)chkboxItem.Object).cISO) + "'";
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and no country checked, the result is "(tland.cISO IN
                    // (NULL))". Note that NULL is written without quotes.
                    if (this.clbLieferadresseLaender.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // This block closes with "))" and adds no IS NULL branch, unlike the order
                    // filters further down.
                    value += "))";
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLWheres.Add(value);
                }
            }
            // This block joins tland under its own alias, so it can be active together with the
            // delivery address block.
            if (!this.rbRechnungsadresseLandAlle.Checked)
            {
                // The billing country filter is active under the same rule as the other customer
                // filters: not "Alle", and either "Nur Auswahl" or excluding with countries
                // checked.
                if ((this.rbRechnungsadresseLandAuswahlAusschließen.Checked && this.clbRechnungsadresseLaender.CheckedItems.Count > 0) || this.rbRechnungsadresseLandNurAuswahl.Checked)
                {
                    // For credit note types, the billing address is reached from tgutschrift, with
                    // LEFT joins when excluding and no TOP in the X text. All other types join
                    // from tbestellung with inner joins in every mode.
                    if (Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe ||
                        Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    {
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbRechnungsadresseLandAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN trechnungsadresse ON tgutschrift.kRechnungsAdresse = trechnungsadresse.kRechnungsAdresse");
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add((this.rbRechnungsadresseLandAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tland AS tRechnungsland ON trechnungsadresse.cISO = tRechnungsland.cISO");
                    }
                    else
                    {
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add("JOIN trechnungsadresse ON tbestellung.kRechnungsAdresse = trechnungsadresse.kRechnungsAdresse");
                        ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLJoins.Add("JOIN tland AS tRechnungsland ON trechnungsadresse.cISO = tRechnungsland.cISO");
                    }
                    // The condition refers to the tRechnungsland alias from the join above.
                    // Excluding CH gives "(tRechnungsland.cISO NOT IN ('CH'))", for a code that
                    // EscapeText returns unchanged.
                    value = "(tRechnungsland.cISO " + (this.rbRechnungsadresseLandNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbRechnungsadresseLaender.CheckedItems)
                    {
                        // Country codes are quoted and passed through EscapeText, the same as in
                        // the delivery country block.
                        value = value + (isFirst ? "'" : ", '") + EscapeText(((cylatroLand)chkboxItem.Object).cISO) + "'";
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and nothing checked, the list holds only NULL and no row
                    // passes.
                    if (this.clbRechnungsadresseLaender.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    value += "))";
                    ((cylatroStatistikControlTab)this.tpKunden.Tag).SQLWheres.Add(value);
                }
            }
            #endregion

            #region Bestellung
            // From here on, excluding makes the join a LEFT join and adds "OR <key> IS NULL".
            // Orders without a matching row then stay in the result instead of being dropped by
            // the join. A "TOP" in the X item text keeps the join an inner join.
            if (!this.rbFirmaAlle.Checked)
            {
                // The company filter is the first block on the order tab. Its condition goes into
                // tpBestellung's Tag rather than tpKunden's.
                if ((this.rbFirmaAuswahlAusschließen.Checked && this.clbFirmen.CheckedItems.Count > 0) || this.rbFirmaNurAuswahl.Checked)
                {
                    // Credit note types join tfirma from tgutschrift.kFirma and may use a LEFT
                    // join. Other types always join from tbestellung.kFirma with an inner join.
                    if (Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe ||
                        Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbFirmaAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tfirma ON tfirma.kFirma = tgutschrift.kFirma");
                    }
                    else
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add("JOIN tfirma ON tfirma.kFirma = tbestellung.kFirma");
                    }
                    // Company keys are quoted. Excluding 3 and 5 gives "(tfirma.kFirma NOT IN
                    // ('3', '5') OR tfirma.kFirma IS NULL)".
                    value = "(tfirma.kFirma " + (this.rbFirmaNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbFirmen.CheckedItems)
                    {
                        value = value + (isFirst ? "'" : ", '") + ((cylatroFirma)chkboxItem.Object).kFirma + "'";
                        isFirst = false;
                    }
                    // "Nur Auswahl" with nothing checked gives "(tfirma.kFirma IN (NULL))".
                    if (this.clbFirmen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // When excluding, the closing text first ends the IN list, then adds the IS
                    // NULL alternative and the outer bracket. Including only ends both brackets.
                    value += (this.rbFirmaAuswahlAusschließen.Checked ? ") OR tfirma.kFirma IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The shop filter only applies to order-based SQL, because its join starts from
            // tbestellung.kShop whatever the evaluation type.
            if (!this.rbShopsAlle.Checked)
            {
                // The original joins and group-bys are added as soon as this filter is not "Alle",
                // even when no condition follows below.
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // The same activation rule holds here. The original joins above are added even
                // when this test fails, for example when excluding with nothing checked.
                if ((this.rbShopsAuswahlAusschließen.Checked && this.clbShops.CheckedItems.Count > 0) || this.rbShopsNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbShopsAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tShop ON tbestellung.kShop = tShop.kShop");
                    // Shop keys are quoted. Including shops 1 and 2 gives "(tShop.kShop IN ('1',
                    // '2'))".
                    value = "(tShop.kShop " + (this.rbShopsNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbShops.CheckedItems)
                    {
                        // kShop is read from the checked item's Object after a cast to drameTor.
                        value = value + (isFirst ? "'" : ", '") + ((drameTor)chkboxItem.Object).kShop + "'";
                        isFirst = false;
                    }
                    // An empty "Nur Auswahl" list becomes IN (NULL) and matches no order.
                    if (this.clbShops.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding keeps orders whose LEFT-joined shop key is NULL by adding "OR
                    // tShop.kShop IS NULL".
                    value += (this.rbShopsAuswahlAusschließen.Checked ? ") OR tShop.kShop IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // Each active order filter that calls addOriginalJoinsAndGroupBysToTabPage does so
            // separately, so that call can run several times in one evaluation.
            if (!this.rbPlattformenAlle.Checked)
            {
                // This call comes before the activation test, for the same reason as in the shop
                // block.
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // Active when "Nur Auswahl" is checked, or when excluding with at least one
                // platform checked.
                if ((this.rbPlattformenAuswahlAusschließen.Checked && this.clbPlattformen.CheckedItems.Count > 0) || this.rbPlattformenNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbPlattformenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tPlattform ON tbestellung.nPlatform = tPlattform.nPlattform");
                    // The join matches tbestellung.nPlatform against tPlattform.nPlattform. The
                    // condition compares the quoted nPlattform values of the checked items.
                    value = "(tPlattform.nPlattform " + (this.rbPlattformenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbPlattformen.CheckedItems)
                    {
                        // Each checked object is cast to cylatroPlattform before its nPlattform is
                        // read.
                        value = value + (isFirst ? "'" : ", '") + ((cylatroPlattform)chkboxItem.Object).nPlattform + "'";
                        isFirst = false;
                    }
                    // With nothing checked under "Nur Auswahl", the condition becomes
                    // "(tPlattform.nPlattform IN (NULL))".
                    if (this.clbPlattformen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // The IS NULL branch is only added when excluding, which matches the LEFT join
                    // chosen in that mode.
                    value += (this.rbPlattformenAuswahlAusschließen.Checked ? ") OR tPlattform.nPlattform IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The language filter does not call addOriginalJoinsAndGroupBysToTabPage. It picks its
            // join source by evaluation type instead.
            if (!this.rbSprachenAlle.Checked)
            {
                // Active for "Nur Auswahl", or for excluding at least one checked language.
                if ((this.rbSprachenAuswahlAusschließen.Checked && this.clbSprachen.CheckedItems.Count > 0) || this.rbSprachenNurAuswahl.Checked)
                {
                    if (Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe ||
                        Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbSprachenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tSprachen ON tgutschrift.kSprache = tSprachen.kSprache");
                    }
                    else
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbSprachenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tSprachen ON tbestellung.kSprache = tSprachen.kSprache");
                    }
                    // Language keys are written in quotes, for example "(tSprachen.kSprache NOT IN
                    // ('2') OR tSprachen.kSprache IS NULL)" when excluding key 2.
                    value = "(tSprachen.kSprache " + (this.rbSprachenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbSprachen.CheckedItems)
                    {
                        // Each checked Object is cast to cylatroSprachen. An item of another type
                        // would throw.
                        value = value + (isFirst ? "'" : ", '") + ((cylatroSprachen)chkboxItem.Object).kSprache + "'";
                        isFirst = false;
                    }
                    // With an empty "Nur Auswahl" selection, the language list holds only NULL.
                    if (this.clbSprachen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding keeps rows without a joined language through the IS NULL branch.
                    value += (this.rbSprachenAuswahlAusschließen.Checked ? ") OR tSprachen.kSprache IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The colour code filter first adds the original joins and group-bys, then joins
            // tBestellungColor on tbestellung.kColor.
            if (!this.rbFarbkodierungenAlle.Checked)
            {
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // The usual activation rule applies: "Nur Auswahl", or excluding a non-empty
                // selection.
                if ((this.rbFarbkodierungenAuswahlAusschließen.Checked && this.clbFarbkodierungen.CheckedItems.Count > 0) || this.rbFarbkodierungenNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbFarbkodierungenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tBestellungColor ON tbestellung.kColor = tBestellungColor.kColor");
                    // Colour keys are quoted. Including colour 5 gives "(tBestellungColor.kColor
                    // IN ('5'))".
                    value = "(tBestellungColor.kColor " + (this.rbFarbkodierungenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbFarbkodierungen.CheckedItems)
                    {
                        // kColor is read from each checked object after a cast to
                        // cylatroBestellungcolor.
                        value = value + (isFirst ? "'" : ", '") + ((cylatroBestellungcolor)chkboxItem.Object).kColor + "'";
                        isFirst = false;
                    }
                    // With nothing checked under "Nur Auswahl", the result is IN (NULL) and
                    // matches no rows.
                    if (this.clbFarbkodierungen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // When excluding, orders without a colour, where kColor is NULL after the LEFT
                    // join, stay in the result.
                    value += (this.rbFarbkodierungenAuswahlAusschließen.Checked ? ") OR tBestellungColor.kColor IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The shipping method filter joins on tbestellung.tVersandArt_kVersandArt. That column
            // name differs from the key name kVersandArt used in the condition.
            if (!this.rbVersandartAlle.Checked)
            {
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // Active for "Nur Auswahl", or for excluding with at least one shipping method
                // checked.
                if ((this.rbVersandartAuswahlAusschließen.Checked && this.clbVersandarten.CheckedItems.Count > 0) || this.rbVersandartNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbVersandartAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tversandart ON tbestellung.tVersandArt_kVersandArt = tversandart.kVersandArt");
                    // Shipping method keys are quoted, for example "(tversandart.kVersandArt IN
                    // ('3', '8'))".
                    value = "(tversandart.kVersandArt " + (this.rbVersandartNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbVersandarten.CheckedItems)
                    {
                        value = value + (isFirst ? "'" : ", '") + ((cylatroVersandart)chkboxItem.Object).kVersandArt + "'";
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and no items checked, NULL is written and no rows match.
                    if (this.clbVersandarten.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding adds "OR tversandart.kVersandArt IS NULL" so that orders without a
                    // shipping method are kept.
                    value += (this.rbVersandartAuswahlAusschließen.Checked ? ") OR tversandart.kVersandArt IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The user filter has no call to addOriginalJoinsAndGroupBysToTabPage. Credit note
            // types join from tgutschrift.kBenutzer, and others from
            // tbestellung.tBenutzer_kBenutzer.
            if (!this.rbBenutzerAlle.Checked)
            {
                // Active for "Nur Auswahl", or for excluding with at least one user checked.
                if ((this.rbBenutzerAuswahlAusschließen.Checked && this.clbBenutzer.CheckedItems.Count > 0) || this.rbBenutzerNurAuswahl.Checked)
                {
                    if (Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe ||
                        Auswertung.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbBenutzerAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN eazybusiness.dbo.tbenutzer ON tgutschrift.kBenutzer = eazybusiness.dbo.tbenutzer.kBenutzer");
                    }
                    else
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbBenutzerAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN eazybusiness.dbo.tbenutzer ON tbestellung.tBenutzer_kBenutzer = eazybusiness.dbo.tbenutzer.kBenutzer");
                    }
                    // The join names the table with its full database prefix, while the condition
                    // refers to it as tbenutzer alone.
                    value = "(tbenutzer.kBenutzer " + (this.rbBenutzerNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    // Reset so the first user key is written with only an opening quote.
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbBenutzer.CheckedItems)
                    {
                        // Each checked Object is cast to cylatroBenutzer and its kBenutzer is
                        // quoted.
                        value = value + (isFirst ? "'" : ", '") + ((cylatroBenutzer)chkboxItem.Object).kBenutzer + "'";
                        isFirst = false;
                    }
                    // An empty "Nur Auswahl" list writes NULL, so no row passes the user filter.
                    if (this.clbBenutzer.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // When excluding, rows whose joined user key is NULL are kept by the IS NULL
                    // branch.
                    value += (this.rbBenutzerAuswahlAusschließen.Checked ? ") OR tbenutzer.kBenutzer IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The payment method filter also calls addOriginalJoinsAndGroupBysToTabPage before its
            // activation test.
            if (!this.rbZahlungsartenAlle.Checked)
            {
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // Active for "Nur Auswahl", or for excluding with at least one payment method
                // checked.
                if ((this.rbZahlungsartenAuswahlAusschließen.Checked && this.clbZahlungsarten.CheckedItems.Count > 0) || this.rbZahlungsartenNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbZahlungsartenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tZahlungsart ON tbestellung.kZahlungsArt = tZahlungsart.kZahlungsart");
                    // The condition uses tZahlungsart.kZahlungsart, the column joined to
                    // tbestellung.kZahlungsArt above.
                    value = "(tZahlungsart.kZahlungsart " + (this.rbZahlungsartenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbZahlungsarten.CheckedItems)
                    {
                        // kZahlungsart is read from each checked item's Object after a cast to
                        // ixdaZa, and it is quoted.
                        value = value + (isFirst ? "'" : ", '") + ((ixdaZa)chkboxItem.Object).kZahlungsart + "'";
                        isFirst = false;
                    }
                    // With an empty "Nur Auswahl" list, the payment condition is IN (NULL) and
                    // matches nothing.
                    if (this.clbZahlungsarten.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding gives "(tZahlungsart.kZahlungsart NOT IN ('1') OR
                    // tZahlungsart.kZahlungsart IS NULL)" for key 1.
                    value += (this.rbZahlungsartenAuswahlAusschließen.Checked ? ") OR tZahlungsart.kZahlungsart IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // Position types are filtered on tbestellpos.nType. A checked item whose object has no
            // nType value contributes -1.
            if (!this.rbPositionstypenAlle.Checked)
            {
                // The position type filter adds the original joins before testing whether a
                // condition is needed.
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                if ((this.rbPositionstypenAuswahlAusschließen.Checked && this.clbPositionstypen.CheckedItems.Count > 0) || this.rbPositionstypenNurAuswahl.Checked)
                {
                    // No join comes before this condition. The tbestellpos join, when needed, is
                    // added at the end of the block.
                    value = "(tbestellpos.nType " + (this.rbPositionstypenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbPositionstypen.CheckedItems)
                    {
                        // nType is read through GetInt32OrDefault and then quoted. Checked types 1
                        // and 4 give "(tbestellpos.nType IN ('1', '4'))".
                        value = value + (isFirst ? "'" : ", '") + chkboxItem.Object.GetInt32OrDefault("nType", -1) + "'";
                        isFirst = false;
                    }
                    // When "Nur Auswahl" has no checked items, 9999 is written so the IN list is
                    // never empty.
                    if (this.clbPositionstypen.CheckedItems.Count == 0)
                    {
                        value += "9999";
                    }
                    // Excluding type 2 gives "(tbestellpos.nType NOT IN ('2') OR tbestellpos.nType
                    // IS NULL)".
                    value += (this.rbPositionstypenAuswahlAusschließen.Checked ? ") OR tbestellpos.nType IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);

                    // tbestellpos is joined only when the evaluation's base SQL does not already
                    // contain that table, so it never appears twice. The join goes after the
                    // condition in the list. That is harmless as long as joins and conditions are
                    // emitted as separate lists.
                    if (Auswertung.SQLBasis.ToLower().IndexOf("tbestellpos") < 0)
                    {
                        ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbPositionstypenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tbestellpos ON tbestellung.kBestellung = tbestellpos.tBestellung_kBestellung");
                    }
                }
            }
            // This account filter joins a view on tbestellung.kBestellung and compares the view's
            // kEbayuser against the checked accounts.
            if (!this.rbEbayAccountsAlle.Checked)
            {
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // Active for "Nur Auswahl", or for excluding with at least one account checked.
                if ((this.rbEbayAccountsAuswahlAusschließen.Checked && this.clbEbayAccounts.CheckedItems.Count > 0) || this.rbEbayAccountsNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbEbayAccountsAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN vEbayUserBestellungen ON tbestellung.kBestellung = vEbayUserBestellungen.kBestellung");
                    // Account keys are quoted, and the condition is written against the view's
                    // column.
                    value = "(vEbayUserBestellungen.kEbayuser " + (this.rbEbayAccountsNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbEbayAccounts.CheckedItems)
                    {
                        value = value + (isFirst ? "'" : ", '") + ((cylatroEbay_user)chkboxItem.Object).kEbayuser + "'";
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and nothing checked, no order passes this filter.
                    if (this.clbEbayAccounts.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // When excluding, orders without a matching view row stay in the result
                    // through the IS NULL branch.
                    value += (this.rbEbayAccountsAuswahlAusschließen.Checked ? ") OR vEbayUserBestellungen.kEbayuser IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            // The second account filter reaches pf_user in two joins. It first matches
            // tBestellung.cInetBestellNr to an order id column, then matches that row's kUser to
            // pf_user.
            if (!this.rbAmazonAccountsAlle.Checked)
            {
                this.addOriginalJoinsAndGroupBysToTabPage(Auswertung, this.tpBestellung);
                // Both joins become LEFT joins when excluding with no TOP in the X text, so orders
                // without such a row can still reach the IS NULL branch.
                if ((this.rbAmazonAccountsAuswahlAusschließen.Checked && this.clbAmazonAccounts.CheckedItems.Count > 0) || this.rbAmazonAccountsNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbAmazonAccountsAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN pf_amazon_bestellung ON tBestellung.cInetBestellNr = pf_amazon_bestellung.cOrderId");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLJoins.Add((this.rbAmazonAccountsAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN pf_user ON pf_amazon_bestellung.kUser = pf_user.kUser");
                    // The condition compares pf_user.kUser against the quoted kUser of each
                    // checked object.
                    value = "(pf_user.kUser " + (this.rbAmazonAccountsNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbAmazonAccounts.CheckedItems)
                    {
                        // kUser is read after casting the checked Object to miroDex.
                        value = value + (isFirst ? "'" : ", '") + ((miroDex)chkboxItem.Object).kUser + "'";
                        isFirst = false;
                    }
                    // An empty "Nur Auswahl" list gives "(pf_user.kUser IN (NULL))".
                    if (this.clbAmazonAccounts.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding adds "OR pf_user.kUser IS NULL" to keep orders with no linked user
                    // row.
                    value += (this.rbAmazonAccountsAuswahlAusschließen.Checked ? ") OR pf_user.kUser IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpBestellung.Tag).SQLWheres.Add(value);
                }
            }
            #endregion

            #region Lieferantenbestellung

            // The purchasing filters join against tLieferantenBestellung, so they only take effect
            // for evaluations whose base SQL contains that table.
            if (!this.rbEinkaufLieferantenAlle.Checked)
            {
                // The supplier filter writes into tpEinkauf's Tag and joins tlieferant through
                // tLieferantenBestellung.kLieferant.
                if ((this.rbEinkaufLieferantenAuswahlAusschliessen.Checked && this.clbEinkaufLieferanten.CheckedItems.Count > 0) || this.rbEinkaufLieferantenNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLJoins.Add((this.rbEinkaufLieferantenAuswahlAusschliessen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tlieferant ON tLieferantenBestellung.kLieferant = tlieferant.kLieferant");
                    // Supplier keys are quoted, for example "(tlieferant.kLieferant IN ('10'))".
                    value = "(tlieferant.kLieferant " + (this.rbEinkaufLieferantenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbEinkaufLieferanten.CheckedItems)
                    {
                        // kLieferant is read after casting each checked Object to
                        // cylatroLieferant.
                        value = value + (isFirst ? "'" : ", '") + ((cylatroLieferant)chkboxItem.Object).kLieferant + "'";
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and no supplier checked, the condition matches nothing.
                    if (this.clbEinkaufLieferanten.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding keeps purchase orders with no joined supplier through the IS NULL
                    // branch.
                    value += (this.rbEinkaufLieferantenAuswahlAusschliessen.Checked ? ") OR tlieferant.kLieferant IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLWheres.Add(value);
                }
            }

            // The warehouse filter joins tWarenLager from tLieferantenBestellung.kLager and
            // compares kWarenLager.
            if (!this.rbEinkaufLaegerAlle.Checked)
            {
                if ((this.rbEinkaufLaegerAuswahlAusschließen.Checked && this.clbEinkaufLaeger.CheckedItems.Count > 0) || this.rbEinkaufLaegerNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLJoins.Add((this.rbEinkaufLaegerAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tWarenLager ON tLieferantenBestellung.kLager = tWarenLager.kWarenLager");
                    // Warehouse keys are quoted. Excluding warehouse 1 gives
                    // "(tWarenLager.kWarenLager NOT IN ('1') OR tWarenLager.kWarenLager IS NULL)".
                    value = "(tWarenLager.kWarenLager " + (this.rbEinkaufLaegerNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbEinkaufLaeger.CheckedItems)
                    {
                        value = value + (isFirst ? "'" : ", '") + ((cylatroWarenlager)chkboxItem.Object).kWarenLager + "'";
                        isFirst = false;
                    }
                    // With an empty "Nur Auswahl" list, the warehouse condition becomes IN (NULL).
                    if (this.clbEinkaufLaeger.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    value += (this.rbEinkaufLaegerAuswahlAusschließen.Checked ? ") OR tWarenLager.kWarenLager IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLWheres.Add(value);
                }
            }

            // The purchasing company filter uses the same table name tfirma as the order company
            // filter, but joins from tLieferantenBestellung.kFirma.
            if (!this.rbEinkaufFirmenAlle.Checked)
            {
                if ((this.rbEinkaufFirmenAuswahlAusschließen.Checked && this.clbEinkaufFirmen.CheckedItems.Count > 0) || this.rbEinkaufFirmenNurAuswahl.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLJoins.Add((this.rbEinkaufFirmenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tfirma ON tLieferantenBestellung.kFirma = tfirma.kFirma");
                    // Company keys are quoted here as well, for example "(tfirma.kFirma IN
                    // ('1'))".
                    value = "(tfirma.kFirma " + (this.rbEinkaufFirmenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbEinkaufFirmen.CheckedItems)
                    {
                        value = value + (isFirst ? "'" : ", '") + ((cylatroFirma)chkboxItem.Object).kFirma + "'";
                        isFirst = false;
                    }
                    // With nothing checked under "Nur Auswahl", NULL is written and no purchase
                    // order matches.
                    if (this.clbEinkaufFirmen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding adds the IS NULL alternative on tfirma.kFirma.
                    value += (this.rbEinkaufFirmenAuswahlAusschließen.Checked ? ") OR tfirma.kFirma IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLWheres.Add(value);
                }
            }
            // Unlike the blocks above, purchase status, language and user have no "Alle" check.
            // They are judged by their two radio buttons alone.
            if ((this.rbEinkaufStatusAuswahlAusschließen.Checked && this.clbEinkaufStatus.CheckedItems.Count > 0) || this.rbEinkaufStatusNurAuswahl.Checked)
            {
                // Status is a column of tLieferantenBestellung itself, so no join is added for it.
                value = "(tLieferantenBestellung.nStatus " + (this.rbEinkaufStatusNurAuswahl.Checked ? "IN (" : "NOT IN (");
                isFirst = true;
                foreach (cylatroClbItem chkboxItem in this.clbEinkaufStatus.CheckedItems)
                {
                    // Status values are written without quotes. Checked states 0 and 2 give
                    // "(tLieferantenBestellung.nStatus IN (0, 2))".
                    value = value + (isFirst ? "" : ", ") + chkboxItem.Object.GetInt32OrDefault( "nStatus",  -1);
                    isFirst = false;
                }
                // Same rule as for position types: 9999 keeps the status list from being empty
                // when "Nur Auswahl" has nothing checked.
                if (this.clbEinkaufStatus.CheckedItems.Count == 0)
                {
                    value += "9999";
                }
                // When excluding, purchase orders whose nStatus is NULL are kept.
                value += (this.rbEinkaufStatusAuswahlAusschließen.Checked ? ") OR tLieferantenBestellung.nStatus IS NULL)" : "))");
                ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLWheres.Add(value);
            }

            // The purchasing language filter joins tSprachen from tLieferantenBestellung.kSprache
            // and writes its condition into tpEinkauf's Tag.
            if ((this.rbEinkaufSprachenAuswahlAusschließen.Checked && this.clbEinkaufSprachen.CheckedItems.Count > 0) || this.rbEinkaufSprachenNurAuswahl.Checked)
            {
                ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLJoins.Add((this.rbEinkaufSprachenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tSprachen ON tLieferantenBestellung.kSprache = tSprachen.kSprache");
                // Language keys are quoted, the same as in the order language filter.
                value = "(tSprachen.kSprache " + (this.rbEinkaufSprachenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                isFirst = true;
                foreach (cylatroClbItem chkboxItem in this.clbEinkaufSprachen.CheckedItems)
                {
                    value = value + (isFirst ? "'" : ", '") + ((cylatroSprachen)chkboxItem.Object).kSprache + "'";
                    isFirst = false;
                }
                // With "Nur Auswahl" and nothing checked, the condition becomes IN (NULL).
                if (this.clbEinkaufSprachen.CheckedItems.Count == 0)
                {
                    value += "NULL";
                }
                value += (this.rbEinkaufSprachenAuswahlAusschließen.Checked ? ") OR tSprachen.kSprache IS NULL)" : "))");
                ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLWheres.Add(value);
            }

            // The purchasing user filter joins the user table with its full database prefix from
            // tLieferantenBestellung.kBenutzer.
            if ((this.rbEinkaufBenutzerAuswahlAusschließen.Checked && this.clbEinkaufBenutzer.CheckedItems.Count > 0) || this.rbEinkaufBenutzerNurAuswahl.Checked)
            {
                ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLJoins.Add((this.rbEinkaufBenutzerAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN eazybusiness.dbo.tbenutzer ON tLieferantenBestellung.kBenutzer = eazybusiness.dbo.tbenutzer.kBenutzer");
                // The condition refers to the short table name, the same as the order user filter.
                value = "(tbenutzer.kBenutzer " + (this.rbEinkaufBenutzerNurAuswahl.Checked ? "IN (" : "NOT IN (");
                isFirst = true;
                foreach (cylatroClbItem chkboxItem in this.clbEinkaufBenutzer.CheckedItems)
                {
                    // kBenutzer is read after casting each checked Object to cylatroBenutzer, and
                    // it is quoted.
                    value = value + (isFirst ? "'" : ", '") + ((cylatroBenutzer)chkboxItem.Object).kBenutzer + "'";
                    isFirst = false;
                }
                if (this.clbEinkaufBenutzer.CheckedItems.Count == 0)
                {
                    value += "NULL";
                }
                // Excluding adds "OR tbenutzer.kBenutzer IS NULL".
                value += (this.rbEinkaufBenutzerAuswahlAusschließen.Checked ? ") OR tbenutzer.kBenutzer IS NULL)" : "))");
                ((cylatroStatistikControlTab)this.tpEinkauf.Tag).SQLWheres.Add(value);
            }
            #endregion

            #region Artikel
            // The article filter works from lvArtikelAuswahl like the customer filter. Unlike that
            // filter, it adds an IS NULL branch when excluding.
            if (!this.rbArtikelAuswahlAlle.Checked)
            {
                // The list view's item count decides the exclude case, because articles are picked
                // into a list and not ticked.
                if ((this.rbArtikelAuswahlAuswahlAusschließen.Checked && this.lvArtikelAuswahl.Items.Count > 0) || this.rbArtikelAuswahlNurAuswahl.Checked)
                {
                    // The article tab's joins from the evaluation type are copied again for each
                    // article filter that is active. With several active filters, the same join
                    // strings appear several times in the Tag list.
                    foreach (cylatroStatistikControlTab objStatistikControlTab in Auswertung.StatistikControlTabs)
                    {
                        if (objStatistikControlTab.cName == this.tpArtikel.Name)
                        {
                            foreach (string str in objStatistikControlTab.SQLJoins)
                            {
                                ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLJoins.Add(str);
                            }
                        }
                    }
                    // Article keys come from the list view item tags in list order. Excluding adds
                    // "OR tartikel.kArtikel IS NULL".
                    value = "(tartikel.kArtikel " + (this.rbArtikelAuswahlNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    // Reset before walking the list, so the first article key has no leading
                    // comma.
                    i = 0;
                    while (i < this.lvArtikelAuswahl.Items.Count)
                    {
                        // Each Tag is cast to cylatroObject and its identification value is
                        // written unquoted. Articles 7 and 9 give "(tartikel.kArtikel IN (7, 9))".
                        value = value + (i == 0 ? "" : ", ") + ((cylatroObject)this.lvArtikelAuswahl.Items[i].Tag).GetIdentificationValue();
                        i++;
                    }
                    // With an empty list under "Nur Auswahl", the result is "(tartikel.kArtikel IN
                    // (NULL))" and no row passes.
                    if (this.lvArtikelAuswahl.Items.Count == 0)
                    {
                        value += "NULL";
                    }
                    value += (this.rbArtikelAuswahlAuswahlAusschließen.Checked ? ") OR tartikel.kArtikel IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLWheres.Add(value);
                }
            }
            // The product group filter copies the article tab joins, then adds its own
            // tWarengruppe join on tartikel.kWarengruppe.
            if (!this.rbWarengruppenAlle.Checked)
            {
                if ((this.rbWarengruppenAuswahlAusschließen.Checked && this.clbWarengruppen.CheckedItems.Count > 0) || this.rbWarengruppenNurAuswahl.Checked)
                {
                    foreach (cylatroStatistikControlTab objStatistikControlTab in Auswertung.StatistikControlTabs)
                    {
                        if (objStatistikControlTab.cName == this.tpArtikel.Name)
                        {
                            foreach (string str in objStatistikControlTab.SQLJoins)
                            {
                                ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLJoins.Add(str);
                            }
                        }
                    }
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLJoins.Add((this.rbWarengruppenAuswahlAusschließen.Checked && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + "JOIN tWarengruppe ON tartikel.kWarengruppe = tWarengruppe.kWarengruppe");
                    // Product group keys are quoted. Including groups 2 and 6 gives
                    // "(tWarengruppe.kWarengruppe IN ('2', '6'))".
                    value = "(tWarengruppe.kWarengruppe " + (this.rbWarengruppenNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbWarengruppen.CheckedItems)
                    {
                        value = value + (isFirst ? "'" : ", '") + ((cylatroWarengruppe)chkboxItem.Object).kWarengruppe + "'";
                        isFirst = false;
                    }
                    // With "Nur Auswahl" and nothing checked, the product group condition matches
                    // nothing.
                    if (this.clbWarengruppen.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding keeps articles without a joined product group through the IS NULL
                    // branch.
                    value += (this.rbWarengruppenAuswahlAusschließen.Checked ? ") OR tWarengruppe.kWarengruppe IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLWheres.Add(value);
                }
            }
            // For makers, the article joins are copied whenever the filter is not "Alle", before
            // it is known whether a condition is added.
            if (!this.rbHerstellerAlle.Checked)
            {
                // These joins are copied even when the activation test below fails, for example
                // when excluding with no maker checked.
                foreach (cylatroStatistikControlTab objStatistikControlTab in Auswertung.StatistikControlTabs)
                {
                    if (objStatistikControlTab.cName == this.tpArtikel.Name)
                    {
                        foreach (string str in objStatistikControlTab.SQLJoins)
                        {
                            ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLJoins.Add(str);
                        }
                    }
                }

                // Active for "Nur Auswahl", or for excluding with at least one maker checked. No
                // maker-specific join is added.
                if ((this.rbHerstellerAuswahlAusschließen.Checked && this.clbHersteller.CheckedItems.Count > 0) || this.rbHerstellerNurAuswahl.Checked)
                {
                    // The maker key is referenced as [tArtikel].kHersteller in both the NOT IN
                    // part and the IS NULL part.
                    string notNullCheck = $"[tArtikel].kHersteller";
                    value = $"({notNullCheck} " + (this.rbHerstellerNurAuswahl.Checked ? "IN (" : "NOT IN (");
                    isFirst = true;
                    foreach (cylatroClbItem chkboxItem in this.clbHersteller.CheckedItems)
                    {
                        // kHersteller is turned into a string, passed through EscapeText and
                        // quoted, so maker 8 becomes "'8'".
                        value = value + (isFirst ? "'" : ", '") + EscapeText(((cylatroHersteller)chkboxItem.Object).kHersteller.ToString()) + "'";
                        isFirst = false;
                    }
                    // With an empty "Nur Auswahl" list, the condition is "([tArtikel].kHersteller
                    // IN (NULL))".
                    if (this.clbHersteller.CheckedItems.Count == 0)
                    {
                        value += "NULL";
                    }
                    // Excluding maker 8 gives "([tArtikel].kHersteller NOT IN ('8') OR
                    // [tArtikel].kHersteller IS NULL)".
                    value += (this.rbHerstellerAuswahlAusschließen.Checked ? $") OR {notNullCheck} IS NULL)" : "))");
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLWheres.Add(value);
                }
            }

            // This value is read from the form's selected type, the same source Auswertung was
            // built from. It picks the article join column below.
            cylatroStatistikauswertungstypBase.Auswertungstyp eStatistikAuswertungstyp = this.Statistikauswertungstyp.kStatistikAuswertungstyp;

            // The column tArtikel is joined on depends on the evaluation type. Order evaluations
            // use tbestellpos, credit note evaluations use tGutschriftPos, and return evaluations
            // use tRMRetourePos.kArtikel. Any other type gets neither a join nor the
            // bill-of-materials condition.
            if (!this.rbArtikeltypAuswahlAlle.Checked)
            {
                // This stays null for every evaluation type not listed below.
                string joinConditions = null;

                // The checks are independent ifs. Since the enum value equals only one constant,
                // at most one of them sets joinConditions.
                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_ArtikelProWarengruppe)
                    joinConditions = String.Format("{0}.{1}", "[tbestellpos]", "tArtikel_kArtikel");

                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_ArtikelnachVerkauf)
                    joinConditions = String.Format("{0}.{1}", "[tbestellpos]", "tArtikel_kArtikel");

                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenProWarengruppe)
                    joinConditions = String.Format("{0}.{1}", "[tGutschriftPos]", "tArtikel_kArtikel");

                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_GutschriftenNachVerkauf)
                    joinConditions = String.Format("{0}.{1}", "[tGutschriftPos]", "tArtikel_kArtikel");

                // The fast variant of the per-product-group evaluation also joins through
                // tbestellpos.tArtikel_kArtikel.
                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_ArtikelProWarengruppe_schnell)
                    joinConditions = String.Format("{0}.{1}", "[tbestellpos]", "tArtikel_kArtikel");

                // Both return evaluation types join on tRMRetourePos.kArtikel rather than a
                // tArtikel_kArtikel column.
                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_RetourenProArtikel)
                    joinConditions = String.Format("{0}.{1}", "[tRMRetourePos]", "kArtikel");

                if (eStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Einstellungen_RetourenProWarengruppe)
                    joinConditions = String.Format("{0}.{1}", "[tRMRetourePos]", "kArtikel");

                // For a listed type, the article table is joined on the chosen column. "Nur
                // Stückliste" then keeps rows with kStueckliste > 0, and any other non-"Alle"
                // choice keeps kStueckliste = 0.
                if (!String.IsNullOrWhiteSpace(joinConditions))
                {
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLJoins.Add(String.Format("JOIN tArtikel ON tArtikel.kartikel = {0}", joinConditions));
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLWheres.Add(this.rbArtikeltypAuswahlNurStueckliste.Checked ? "(tArtikel.kStueckliste > 0)" : "(tArtikel.kStueckliste = 0)");
                }
            }
            // When nothing is checked, the return states filter writes NULL into the IN list, and
            // excluding nothing adds no condition.
            if (!this.rbAlleArtikelzuständeBerücksichtigen.Checked)
            {
                // Every join from the type's article tab definition is copied. When ignoring
                // selected states, a join without "left" in it gets a "LEFT " prefix unless the X
                // text has TOP. So "JOIN x" becomes "LEFT JOIN x", and "LEFT JOIN y" is kept as it
                // is.
                foreach (cylatroStatistikControlTab objStatistikControlTab in Auswertung.StatistikControlTabs)
                {
                    if (objStatistikControlTab.cName == this.tpArtikel.Name)
                    {
                        foreach (string str in objStatistikControlTab.SQLJoins)
                        {
                            ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLJoins.Add((this.rbAusgewählteArtikelzuständeIgnorieren.Checked && str.ToLower().IndexOf("left") < 0 && this.cbX.Text.ToUpper().IndexOf("TOP") < 0 ? "LEFT " : "") + str);
                        }
                    }
                }
                // Only the "Nur ausgewählte" button picks IN. Any other non-"Alle" choice produces
                // NOT IN.
                value = "(tRMRetourePos.kZustand " + (this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Checked ? "IN (" : "NOT IN (");
                isFirst = true;
                foreach (cylatroClbItem chkboxItem in this.clbArtikelzustände.CheckedItems)
                {
                    // This cast assumes every checked item holds a cylatroZustandsprache.
                    cylatroZustandsprache objZust = chkboxItem.Object as cylatroZustandsprache;
                    // objZust comes from an "as" cast, so an item of another type gives null here
                    // and throws NullReferenceException when kZustand is read.
                    value = value + (isFirst ? "'" : ", '") + objZust.kZustand + "'";
                    isFirst = false;
                }
                // An empty selection writes NULL, which matters only for "Nur ausgewählte",
                // because only then is the condition kept.
                if (this.clbArtikelzustände.CheckedItems.Count == 0)
                {
                    value += "NULL";
                }
                // Here the IS NULL branch depends on "Nur ausgewählte" not being checked, rather
                // than on an exclude button.
                value += (!this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Checked ? ") OR tRMRetourePos.kZustand IS NULL)" : "))");
                // The joins above are added even when this test drops the condition, that is, when
                // ignoring with no state checked.
                if (this.clbArtikelzustände.CheckedItems.Count > 0 || this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Checked)
                {
                    ((cylatroStatistikControlTab)this.tpArtikel.Tag).SQLWheres.Add(value);
                }
            }
            #endregion

            // The tab tags are collected in tab page order before the summary tab is inserted. The
            // summary page's Tag therefore never enters the list.
            for (i = 0; i < this.tcEinstellungen.TabPages.Count; i++)
            {
                // Each Tag is cast to cylatroStatistikControlTab, so every settings page must
                // carry one. The order of the list follows the tab page order.
                this.lStatistikControlTabs.Add((cylatroStatistikControlTab)this.tcEinstellungen.TabPages[i].Tag);
            }

            // The summary tab always goes in at index 1, right after the first tab.
            this.tcEinstellungen.TabPages.Insert(1, this.tpZusammenfassung);

            // The log shows the type as both number and name, plus the previous template's key and
            // folder, or -1 when there is none.
            this.Logger.Debug(
                $@"Statistik: AuswertungStarten
										Auswertungstyp: {((int) Auswertung.kStatistikAuswertungstyp)} {Auswertung.kStatistikAuswertungstyp}
										Ausgewählte Vorlage: {(this._oVorlage != null ? this._oVorlage.kStatistikVorlage : -1)},
										Ausgewählter VorlagenOrdner: {(this._oVorlage != null ? this._oVorlage.kStatistikVorlageOrdner : -1)}");

            // A throwaway template whose only job is to collect control values for the next log
            // entry.
            cylatroStatistikvorlage tempStatistikVorlage = new cylatroStatistikvorlage();

            // This temporary template only collects the control values for the debug log. The real
            // template is built below.
            this.saveStatistikSteuerelemente(this.tcEinstellungen, tempStatistikVorlage);

            // One line per saved control, in the form "name: value".
            this.Logger.Debug(
                $@"Statistik: Steuerelemente
{String.Join(Environment.NewLine, tempStatistikVorlage.Steuerelemente.Select(x => x.cName + ": " + x.cValue))}");

            // Everything that builds the template sits in this try, so any exception leaves
            // newStatistikVorlage null and goes to the catch below.
            try
            {
                // These are the visible date fields. For "Benutzerdefiniert" they may be replaced
                // by values stored with a template.
                string strTbFrom = this.tbFrom.Text, strTbTill = this.tbTill.Text;
                // cbTime's text is compared with the literal "Benutzerdefiniert". All other
                // periods skip the stored-date lookup and use the visible fields.
                if (this.cbTime.Text.Equals("Benutzerdefiniert"))
                {
                    // This becomes true only through the catch, that is, when reading stored
                    // controls fails.
                    bool isDefaultVorlage = false;
                    try
                    {
                        // A fresh list is filled from the database for each lookup.
                        cylatroStatistiksteuerelementList lStatistiksteuerelement =
                            new cylatroStatistiksteuerelementList();
                        // When no stored controls exist, First throws InvalidOperationException.
                        // That lands in the catch below and switches to the "Gesamt" label.
                        lStatistiksteuerelement.fillSteuerelementeByKey(id);
                        // In direct mode, stored dates are used only when one of the fields is
                        // empty, and they are read from the current template, not from id. In
                        // background mode, the stored dates for id always win.
                        if (this._executingMode == StatistikExecutingMode.direct)
                        {
                            // In direct mode, the visible dates are kept when both fields hold
                            // text. Only an empty or whitespace field triggers the stored lookup.
                            if (String.IsNullOrWhiteSpace(strTbFrom) || String.IsNullOrWhiteSpace(strTbTill))
                            {
                                // The list is filled again, this time by the loaded template's
                                // key. It throws before filling if StatistikVorlage is null, and
                                // that also lands in the catch.
                                lStatistiksteuerelement.fillSteuerelementeByKey(
                                    this.StatistikVorlage.kStatistikVorlage);
                                // First throws when no control named tbFrom exists, which also
                                // ends in the catch and the "Gesamt" label.
                                strTbFrom =
                                    lStatistiksteuerelement.First(x => x.cName.Equals("tbFrom")).cValue;
                                strTbTill =
                                    lStatistiksteuerelement.First(x => x.cName.Equals("tbTill")).cValue;
                            }
                        }
                        else if (this._executingMode == StatistikExecutingMode.background)
                        {
                            // In background mode, the stored values for id replace the visible
                            // ones, without regard to what the fields contain.
                            strTbFrom =
                                lStatistiksteuerelement.First(x => x.cName.Equals("tbFrom")).cValue;
                            strTbTill =
                                lStatistiksteuerelement.First(x => x.cName.Equals("tbTill")).cValue;
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure while reading stored dates is treated as a default template.
                        // The run continues with whatever dates were found and the period label
                        // "Gesamt".
                        isDefaultVorlage = true;
                    }

                    // A failed lookup still builds a template, but with "Gesamt" as its period
                    // text and whatever dates were read before the failure.
                    if (isDefaultVorlage)
                    {
                        // A cbSeries index of 0 means no series. Only higher indexes pass a series
                        // item.
                        newStatistikVorlage = new cylatroStatistikvorlage((cylatroStatistikControlItem)this.cbX.SelectedItem, this.cbSeries.SelectedIndex > 0 ? (cylatroStatistikControlItem)this.cbSeries.SelectedItem : null, this.Statistikauswertungstyp, this.lStatistikControlTabs, strTbFrom, strTbTill,
                            "Gesamt", this.cbGesamtWerteAnzeigen.Checked, this.cbDurchschnittswerteAnzeigen.Checked, this.cbBrutto.Checked, true, this._executingMode);
                    }
                    else
                    {
                        // In this branch, cbTime's text is "Benutzerdefiniert", so the template
                        // carries that label with the stored or visible dates.
                        newStatistikVorlage = new cylatroStatistikvorlage((cylatroStatistikControlItem)this.cbX.SelectedItem, this.cbSeries.SelectedIndex > 0 ? (cylatroStatistikControlItem)this.cbSeries.SelectedItem : null, this.Statistikauswertungstyp, this.lStatistikControlTabs, strTbFrom, strTbTill,
                            this.cbTime.Text, this.cbGesamtWerteAnzeigen.Checked, this.cbDurchschnittswerteAnzeigen.Checked, this.cbBrutto.Checked, true, this._executingMode);
                    }
                }
                else
                {
                    // For any other period, the visible date fields and the cbTime text are passed
                    // unchanged.
                    newStatistikVorlage = new cylatroStatistikvorlage((cylatroStatistikControlItem)(this.cbX).SelectedItem, ((ComboBox)this.cbSeries).SelectedIndex > 0 ? (cylatroStatistikControlItem)this.cbSeries.SelectedItem : null, this.Statistikauswertungstyp, this.lStatistikControlTabs, strTbFrom, strTbTill, ((ComboBox)this.cbTime).Text,
                        this.cbGesamtWerteAnzeigen.Checked, this.cbDurchschnittswerteAnzeigen.Checked, this.cbBrutto.Checked, true
                        , this._executingMode);
                }
            }
            catch (Exception EX)
            {
                // A failed build only leaves newStatistikVorlage null. Background runs just log
                // it, while direct runs also show the error dialog.
                if (this._executingMode == StatistikExecutingMode.background)
                {
                    // In background mode, the error is only logged, together with the template key
                    // id.
                    this.Logger.Debug($"Statistik: Fehlerhafte Vorlage {(id)}", EX);
                }
                else if (this._executingMode == StatistikExecutingMode.direct)
                {
                    // In direct mode, the error is logged and then shown to the user in a dialog.
                    this.Logger.Debug(@"Statistik: Fehler beim Absetzen des SQLs", EX);

                    // Only the dialog is shown here. The method goes on and returns null at the
                    // end.
                    cylatroErrorHandler.Show("Auswertung fehlgeschlagen", "Es ist ein Fehler beim Auswerten der Statistikvorlage aufgetreten. \r\nSollte es sich um eine von Ihnen erzeugte Vorlage handeln, legen Sie diese neu an und versuchen Sie es erneut.\r\nSollte das Problem weiterhin bestehen, wenden Sie sich bitte an den CYLATRO-Support.", EX);
                }
            }


            // The field is assigned even when the build failed and the value is null.
            this.oStatistikVorlage = newStatistikVorlage;

            // The new template takes over the name and sort order of the loaded template, so
            // saving keeps its place in the list.
            if (newStatistikVorlage != null && this.StatistikVorlage != null)
            {
                // Copying is skipped when the build failed or no template is loaded.
                newStatistikVorlage.cName = this.StatistikVorlage.cName;
                // nSort is copied only here. The later copy near the end repeats the name alone.
                newStatistikVorlage.nSort = this.StatistikVorlage.nSort;
            }

            // The save and chart steps have their own try, so a failure there does not undo the
            // template that was already built.
            try
            {
                // Control values and chart settings are written into the new template before the
                // chart gets it. The chart is only touched in direct mode.
                this.saveStatistikSteuerelemente(this.tcEinstellungen, newStatistikVorlage);
                // Chart settings are saved after the control values. Both write into
                // newStatistikVorlage, which throws if that is null and ends in the catch.
                this.saveChartSettings(newStatistikVorlage);

                // Background runs never assign the template to the chart.
                if (this._executingMode == StatistikExecutingMode.direct)
                {
                    // The chart receives the finished template with controls and chart settings
                    // already saved.
                    this.oChart.Vorlage = newStatistikVorlage;
                }
            }
            catch (Exception EX)
            {
                // Chart errors are only reported in direct mode. Background runs ignore them
                // silently.
                if (this._executingMode == StatistikExecutingMode.direct)
                {
                    // The log records the error and then the selected chart type, each with the
                    // exception.
                    this.Logger.Debug(@"Statistik: Fehler beim Anzeigen des Diagramms.", EX);
                    this.Logger.Debug(@"Auswertungstyp: " + this.cbDiagrammTyp.SelectedItem, EX);

                    // After the dialog, the method continues with the summary part.
                    cylatroErrorHandler.Show("Auswertung fehlgeschlagen", "Das Diagramm kann nicht angezeigt werden. Sollte es sich sicht um eine Standard-Vorlage handeln.\r\nEine mögliche Ursache könnte der Versuch sein, mehrere Ergebnisse in einem Kuchendiagramm darzustellen. Sollte dies der Fall sein, ändern Sie bitte den Diagrammtyp. \r\nSollte es sich um eine von Ihnen erzeugte Vorlage handeln, legen Sie diese neu an und versuchen Sie es erneut.\r\nSollte das Problem weiterhin bestehen, wenden Sie sich bitte an den CYLATRO-Support.", EX);
                }
            }

            #region summary

            // The summary list, visibility flags and save menu are only updated in direct mode.
            if (this._executingMode == StatistikExecutingMode.direct)
            {
                // Header definitions for the pivot list view, filled from the first pivot row's
                // properties.
                List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>();

                // i now counts header columns, so the first property gets index 0 in the loop and
                // column number 1 in the header.
                i = 0;
                // Headers come from the properties of the first pivot row only, and the loop stops
                // after it. Header indexes start at 1.
                foreach (cylatroObject pivotRow in newStatistikVorlage?.getPivotRows() ?? new cylatroObjectList<cylatroObject>())
                {
                    // Each property of the row becomes one column, in the order GetProperties
                    // returns them.
                    foreach (var propInfo in pivotRow.GetProperties())
                    {
                        // The column number is i + 1, and the property name is used as both field
                        // name and caption.
                        cylatroListViewExHeader header = new cylatroListViewExHeader(i + 1, 0, propInfo.Name, propInfo.Name);
                        // Every column sorts in descending order by default and cannot be sorted
                        // by clicking.
                        header.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
                        header.Clickable = false;
                        // The first column is the label column and cannot be removed. Every
                        // further column is treated as a float, rounded to 2 places with thousands
                        // separators.
                        if (i == 0)
                        {
                            // Only the label column is protected from removal.
                            header.Removable = false;
                        }
                        else
                        {
                            // Value columns are shown as floats with 2 places and thousands
                            // separators, so 1234.567 appears as 1,234.57.
                            header.SQLDbType = SqlDbType.Float;
                            header.RoundAnzahlStellen = 2;
                            header.TausenderTrennzeichen = true;
                        }
                        headers.Add(header);
                        i++;
                    }
                    // Leaves after the first row, since its properties are enough to define the
                    // columns.
                    break;
                }

                // Without pivot rows there are no headers, and the list view is cleared instead of
                // being filled.
                if (headers.Count > 0)
                {
                    // Headers are set before the data, so the rows are laid out in these columns.
                    this.lvSeries.setListViewHeader(headers);
                    // The list colours follow the chart's series, so the chart has to be filled at
                    // this point.
                    setPivotListViewColors(((Chart)this.oChart).Series);

                    // getPivotRows is called a second time here to supply the rows themselves.
                    this.lvSeries.setDataObjectList<cylatroObject>(newStatistikVorlage.getPivotRows(), false);
                }
                else
                {
                    // With no pivot rows, for example after a failed build, the list view is
                    // emptied instead.
                    this.lvSeries.ClearDataSet();
                }

                // Start with the chart hidden and the "no items" label shown. Any data point whose
                // first Y value is non-zero flips both.
                this.lblNoItemsFound.Visible = !(this.oChart.Visible = false);
                // Every series is scanned until a point with data is found.
                foreach (Series series in ((Chart)this.oChart).Series)
                {
                    foreach (DataPoint p in series.Points)
                    {
                        // A point counts when its first Y value is positive or negative. Zero
                        // values leave the "no items" label in place.
                        if (p.YValues[0] > 0 || p.YValues[0] < 0)
                        {
                            this.lblNoItemsFound.Visible = !(this.oChart.Visible = true);
                            // This break only leaves the current series. The remaining series are
                            // still checked, but they cannot undo the flip.
                            break;
                        }
                    }
                }
                // Saving a template is enabled after every direct run, whether or not data was
                // found.
                this.tsmiVorlageSpeichern.Enabled = true;
            }
            // Full screen, save and print follow chart visibility, so they stay disabled when
            // there is nothing to show.
            this.btnVollbild.Enabled = this.btnSpeichern.Enabled = this.btnDrucken.Enabled = ((Control)this.oChart).Visible;
            // Only templates that already have a database key are updated. Unsaved templates are
            // skipped.
            if (this.StatistikVorlage != null && this.StatistikVorlage.kStatistikVorlage > 0)
            {
                // The loaded template is updated, not the newly built one.
                this.StatistikVorlage.updateInDB();
            }
            // The summary text box is refreshed from the Zusammenfassung property after each run.
            this.tbZusammenfassung.Text = this.Zusammenfassung;

            // The loaded template's name is copied again here, after the summary text is set.
            if (newStatistikVorlage != null && this.StatistikVorlage != null)
            {
                // Only the name is copied again. nSort was already copied after the build.
                newStatistikVorlage.cName = this.StatistikVorlage.cName;
            }

            // The result is remembered as the current template for the next run's log and for
            // later actions on this form.
            this._oVorlage = newStatistikVorlage;
            // Returns null when no type was selected or the build failed. Otherwise it returns the
            // template with saved controls.
            return newStatistikVorlage;

            #endregion summary
        }
        #endregion Methods
    }
}

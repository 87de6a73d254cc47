/*
 * Sets up the supplier purchase-order overview window in a single constructor, driven by the
 * requested status eDefine and the overdue flag. It picks list view IDs for the order list
 * lvAllgemein and the position list lvPosition, then gives each list its headers, extra SQL
 * members, SQL frame, filters and row colors. When the status is komplettBezahlt, both lists get a
 * reduced layout. Buttons and menu entries are shown, hidden or disabled depending on the status
 * and on user rights checked through Rechte.Instance. The status combo box cbEKAnzeigen is filled
 * and preselected, and a query panel from a controller resolved through IoC is docked into the
 * form. Order matters: the IDs chosen by the first switch are read later, before lvPosition's ID
 * is replaced by 92.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Infrastructure.Ioc;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Ausgabe.Controls;
using melveFen.WawiKern;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using talteNor;
using mellaRel.StructsAndEnums;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using melveFen.Workflows.Services;

#endregion

namespace melveFen.Forms.Einkauf
{
    public partial class LieferantenBestellungen : talteNor.cylatroForm.cylatroForm, talteNor.cylatroForm.IRefreshAble
    {
        #region Constructor

        /// <summary>
        /// Einkaufsübersicht
        /// </summary>
        /// <param name="eDefine">Status der anzuzeigenden Bestellungen</param>
        /// <param name="bUeberfaellig">Überfällige Bestellungen</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LieferantenBestellungen(galviVia.Status eDefine = galviVia.Status.alle, bool bUeberfaellig = false)
        {
            // These objects are created before InitializeComponent and are only used further down.
            // xmnuMicrotech is appended to the order context menu, tnfFilter is registered on
            // lvAllgemein, and sFilterText backs the article-number filter on lvPosition.
            xmnuMicrotech = new AusgabeToolStripItem();
            tnfFilter = new cylatroListViewExFilter("EkUebFilter", string.Empty);
            // The field holds the default status while InitializeComponent and TranslateControls
            // run; the requested status is stored only after the list view IDs have been chosen.
            this.eDefine = cylatroLieferantenbestellung.Status.alle;

            sFilterText = new cylatroTextBox();

            // Every control accessed below is created here, so no control access may move above
            // this call.
            InitializeComponent();
            TranslateControls();

            // The workflow service is bound to WorkflowObjectId.EINKAUF and is created once per
            // form instance.
            customWorkflowService = new CustomWorkflowService(WorkflowObjectId.EINKAUF);

            ctxLieferantenbestellungen.Items.Add(xmnuMicrotech);
            // When the export submenu ctxExport has no items, the entry keyed mnuExport is
            // removed, so an empty submenu is never offered.
            if (ctxExport.Items.Count <= 0)
                ctxLieferantenbestellungen.Items.RemoveByKey("mnuExport");

            // Each status gets its own pair of list view IDs; for example, Entwurf gives 281 for
            // orders and 292 for positions. lvAllgemein's 290 (IstVersendeBereit) later selects
            // the net-sum column, and lvPosition's value feeds the order color rules before it is
            // replaced by 92. For komplettBezahlt, 286 is later replaced by 251. A status without
            // a case leaves both IDs unchanged.
            switch (eDefine)
            {
                case cylatroLieferantenbestellung.Status.alle:
                    lvAllgemein.ListViewID = 280;
                    lvPosition.ListViewID = 291;
                    break;
                case cylatroLieferantenbestellung.Status.Entwurf:
                    lvAllgemein.ListViewID = 281;
                    lvPosition.ListViewID = 292;
                    break;
                case cylatroLieferantenbestellung.Status.restOffen:
                    lvAllgemein.ListViewID = 282;
                    lvPosition.ListViewID = 293;
                    break;
                case cylatroLieferantenbestellung.Status.restGeliefert:
                    lvAllgemein.ListViewID = 283;
                    lvPosition.ListViewID = 294;
                    break;
                case cylatroLieferantenbestellung.Status.komplettGeliefert:
                    lvAllgemein.ListViewID = 284;
                    lvPosition.ListViewID = 295;
                    break;
                case cylatroLieferantenbestellung.Status.Eingangsrechnung:
                    lvAllgemein.ListViewID = 285;
                    lvPosition.ListViewID = 296;
                    break;
                case cylatroLieferantenbestellung.Status.komplettBezahlt:
                    lvAllgemein.ListViewID = 286;
                    lvPosition.ListViewID = 297;
                    break;
                case cylatroLieferantenbestellung.Status.Abgeschlossen:
                    lvAllgemein.ListViewID = 287;
                    lvPosition.ListViewID = 298;
                    break;
                case cylatroLieferantenbestellung.Status.Bearbeitung:
                    lvAllgemein.ListViewID = 288;
                    lvPosition.ListViewID = 299;
                    break;
                case cylatroLieferantenbestellung.Status.Streichung:
                    lvAllgemein.ListViewID = 289;
                    lvPosition.ListViewID = 300;
                    break;
                case cylatroLieferantenbestellung.Status.IstVersendeBereit:
                    lvAllgemein.ListViewID = 290;
                    lvPosition.ListViewID = 301;
                    break;
            }

            // Both fields are assigned only now. bUeberFaellig later decides whether LetzteNMonate
            // runs and which SQL frame lvPosition gets.
            bUeberFaellig = bUeberfaellig;
            this.eDefine = eDefine;
            lvAllgemein.HelpButton = btnHilfe;
            lvAllgemein.HelpURL = @"index.php?cat=c294&ref=LieferantenBestellungen";

            // The free-text filter box is shown only for Bearbeitung, Streichung and
            // IstVersendeBereit, although its filter cFilterTextEk is registered for every status.
            tbFilterText.Visible = eDefine == cylatroLieferantenbestellung.Status.Bearbeitung ||
                                   eDefine == cylatroLieferantenbestellung.Status.Streichung || eDefine == cylatroLieferantenbestellung.Status.IstVersendeBereit;

            // The history entry needs both right r374 and one of the same three statuses; a user
            // who holds the right but is in the Entwurf view still sees it disabled.
            ToolStripMenuItemHistorieLieferantenbestellungAufrufen.Enabled = Rechte.Instance.CheckRecht(BenutzerRecht.r374) && (eDefine == cylatroLieferantenbestellung.Status.Bearbeitung ||
                                                                                                                eDefine == cylatroLieferantenbestellung.Status.Streichung || eDefine == cylatroLieferantenbestellung.Status.IstVersendeBereit);
            // Without right r169, positions cannot be opened: the double-click handler is detached
            // (a no-op if it was never attached) and the open button is disabled.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.r169))
            {
                lvPosition.MouseDoubleClick -= lvPosition_MouseDoubleClick;
                btnPositionOeffnen.Enabled = false;
            }

            // The new, edit, status and new-position buttons are hidden only for komplettBezahlt,
            // while BtnAbnahme is shown only for it, so exactly one of the two groups is visible.
            var vslOberFlache = sbtnNeu;
            var btnplusPosition = btnNeuePosition;
            var blSichtbarkeit = eDefine != cylatroLieferantenbestellung.Status.komplettBezahlt;
            btnBearbeiten.Visible = btnStatusSetzen.Visible = blSichtbarkeit;
            btnplusPosition.Visible = vslOberFlache.Visible = blSichtbarkeit;
            BtnAbnahme.Visible = eDefine == cylatroLieferantenbestellung.Status.komplettBezahlt;

            // Wenn Eingangsrechnungen nicht Aktiviert, rauswerfen
            if (!GlobalOptions.EingangsrechnungNutzen)
                ctxLieferantenbestellungen.Items.RemoveByKey("ninuxBezahlt");

            // The object type and the Ek_Columns settings set describe what the order list holds;
            // lvPosition uses the same settings set further down.
            lvAllgemein.cylatroObjectType = typeof(cylatroLieferantenbestellung);
            lvAllgemein.SettingsColumnAvailable = SettingsColumn.Ek_Columns;

            // These SQL members are loaded with every row in addition to the header fields.
            // Several of them, such as the keys kLieferantenbestellung and kArtikel, have no
            // header of their own.
            lvAllgemein.SQLOverFill.Add("Lieferantenbestellung.kLieferantenbestellung");
            lvAllgemein.SQLOverFill.Add("dr.kStandardWaehrung");
            lvAllgemein.SQLOverFill.Add("cKundenNr");
            lvAllgemein.SQLOverFill.Add("nStatus");
            lvAllgemein.SQLOverFill.Add("a.cName");
            lvAllgemein.SQLOverFill.Add("a.cArtNr");
            lvAllgemein.SQLOverFill.Add("a.fUststernzusatz");
            lvAllgemein.SQLOverFill.Add("a.kArtikel");
            lvAllgemein.SQLOverFill.Add("a.kHersteller");
            lvAllgemein.SQLOverFill.Add("a.kVersandklasse");
            lvAllgemein.SQLOverFill.Add("a.kWarengruppe");
            lvAllgemein.SQLOverFill.Add("w.cName");
            lvAllgemein.SQLOverFill.Add("w.kGewichteinheit");
            lvAllgemein.SQLOverFill.Add("v.cName");
            lvAllgemein.SQLOverFill.Add("cVersandart");
            lvAllgemein.SQLOverFill.Add("cZahlungsart");
            lvAllgemein.SQLOverFill.Add("cWaehrungISO");
            lvAllgemein.SQLOverFill.Add("Inetstatus");
            lvAllgemein.SQLOverFill.Add("cMitarbeiter");
            lvAllgemein.SQLOverFill.Add("fEKWert");
            // This is the row frame for the order query, written against the aliases n and eb. Its
            // date condition also ends both frames set on lvPosition below.
            lvAllgemein.SQLFrame = " n (CURDATE() - eb.dDretourVon < n.fAnzahl AND CURDATE() - eb.dDretourBis <= 0) ";

            var columns = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader column;
            // komplettBezahlt gets a seven-column layout without Bestellwert and Status and
            // switches to its own ID 251, replacing the 286 set by the first switch.
            if (eDefine == cylatroLieferantenbestellung.Status.komplettBezahlt)
            {
                lvAllgemein.ListViewID = 251;

                column = new cylatroListViewExHeader(1, 0, "Kunden-Nr.", "cKundenNr");
                columns.Add(column);
                column = new cylatroListViewExHeader(2, 1, "Kunde", "cFirma");
                columns.Add(column);
                column = new cylatroListViewExHeader(3, 2, "Datum", "dDatum") { StdOrderBy = OrderBy.SortierungAbsteigend };
                columns.Add(column);
                column = new cylatroListViewExHeader(4, 3, "Waehrung", "cWaehrungISO");
                columns.Add(column);
                column = new cylatroListViewExHeader(5, 4, "VersandartName", "cVersandart");
                columns.Add(column);
                column = new cylatroListViewExHeader(6, 5, "ZahlungsartName", "cZahlungsart");
                columns.Add(column);
                column = new cylatroListViewExHeader(7, 6, "Mitarbeiter", "cMitarbeiter");
                columns.Add(column);
            }
            else
            {
                // Alle anderen Übersichten
                column = new cylatroListViewExHeader(1, 0, "Lieferanten-Nr.", "cKundenNr");
                columns.Add(column);
                column = new cylatroListViewExHeader(2, 1, "Kunde", "cFirma");
                columns.Add(column);
                column = new cylatroListViewExHeader(3, 2, "Datum", "dDatum") { StdOrderBy = OrderBy.SortierungAbsteigend };
                columns.Add(column);
                // Bestellwert is handled as a double and rounded to four places, like the brutto
                // and netto sums further down.
                column = new cylatroListViewExHeader(4, 3, "Bestellwert", "fBestellwert") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 4 };
                columns.Add(column);

                // Status is stored as an integer. The mapping turns the text of each enum value
                // after the int cast into its StatusList caption, so a stored 2 shows the caption
                // of the status whose value is 2.
                column = new cylatroListViewExHeader(5, 4, "Status", "nStatus");
                foreach (KeyValuePair<cylatroLieferantenbestellung.Status, string> keyValuePairStatus in cylatroLieferantenbestellung.StatusList)
                {
                    column.ValueMappings.pushValue(((int)keyValuePairStatus.Key).ToString(), keyValuePairStatus.Value);
                }

                columns.Add(column);
                column = new cylatroListViewExHeader(6, 5, "Bestell-Nr.", "cBestellNr");
                columns.Add(column);
                column = new cylatroListViewExHeader(7, 6, "Waehrung", "cWaehrungISO");
                columns.Add(column);
                column = new cylatroListViewExHeader(8, 7, "VersandartName", "cVersandart");
                columns.Add(column);
                column = new cylatroListViewExHeader(9, 8, "ZahlungsartName", "cZahlungsart");
                columns.Add(column);
                column = new cylatroListViewExHeader(10, 9, "Mitarbeiter", "cMitarbeiter");
                columns.Add(column);
                column = new cylatroListViewExHeader(11, 10, "Warenlager", "cWarenlager");
                columns.Add(column);

                // Headers are added out of numeric order (25, 26 and 29 before 12); the list keeps
                // the order in which Add is called.
                column = new cylatroListViewExHeader(25, 24, "CYLATROErpApps", "CYLATROErpApps");
                columns.Add(column);

                // The casts require ValueMappings to be a Dictionary<string, string> at runtime,
                // or an InvalidCastException is thrown. Add throws on a repeated key, so "0" and
                // "1" may each be added only once.
                column = new cylatroListViewExHeader(26, 25, "Zollpapierstatus", "TaxOfficeStatus");
                ((Dictionary<string, string>)column.ValueMappings).Add("0", "Kein Status");
                ((Dictionary<string, string>)column.ValueMappings).Add("1", "Neuer Status");

                columns.Add(column);
                column = new cylatroListViewExHeader(29, 28, "Wiedervorlage", "dWiedervorlage");
                column.DateFormat = cylatroListViewExHeader.DateTimeFormat.Date;
                columns.Add(column);
                column = new cylatroListViewExHeader(12, 11, "Webshop", "cWebID") { StdVisible = false, PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2, SqlAggregation = true };
                columns.Add(column);
                column = new cylatroListViewExHeader(13, 12, "", "Inetstatus") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(14, 13, "Anz. Pos.", "nAnzPos") { SqlAggregation = true, PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 0 };
                columns.Add(column);
                column = new cylatroListViewExHeader(15, 14, "Summe Brutto", "fEKWert") { RoundHeader = true, RoundAnzahlStellen = 4 };
                columns.Add(column);

                // Only the IstVersendeBereit view (ID 290 from the first switch) sums
                // fVKSummeNetto; every other view sums fEKSummeNetto. The position list repeats
                // the same choice.
                column = lvAllgemein.ListViewID == 290 ? new cylatroListViewExHeader(16, 15, "Summe Netto", "fVKSummeNetto") : new cylatroListViewExHeader(16, 15, "Summe Netto", "fEKSummeNetto");
                column.SqlAggregation = true;
                column.RoundAnzahlStellen = 4;
                column.RoundHeader = true;
                columns.Add(column);
                column = new cylatroListViewExHeader(17, 16, "Restbestellung", "nRestBestellung") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(18, 17, "VPartnerName", "cName") { PropertyType = typeof(string), StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(19, 18, "Steuernummer", "cUSTID") { RoundHeader = true, RoundAnzahlStellen = 0 };
                columns.Add(column);
                column = new cylatroListViewExHeader(20, 19, "Kundengruppe", "cName") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(21, 20, "Kundenkategorie", "cName") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(22, 21, "Steuerzone", "cName") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(23, 22, "Steuerzonenland", "cLaenderCode") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(24, 23, "Einkaufsplatz", "cName") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(27, 24, "MediaFileStatus", "MediaFileStatus") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(28, 26, "Letzte Aktualisierung Gatestatus", "dLastGateStatusUpdateTime") { StdVisible = false };
                columns.Add(column);
            }

            lvAllgemein.setListViewHeader(columns);

            // Schnellsuche
            cylatroListViewExFilter filtercust = new cylatroListViewExFilter("cQuickSearchEk", tbQuickSuche);
            filtercust.Operation = cylatroListViewExFilterOperation.Parenthesis;
            filtercust.addWhereSQL("Lieferantenbestellung.cKundenNr");
            filtercust.addWhereSQL("a.cNachname");
            filtercust.addWhereSQL("a.cFirma");
            filtercust.addWhereSQL("Lieferantenbestellung.cBestellNr");
            filtercust.addWhereSQL("gm.cModelNr");
            filtercust.addWhereSQL("gm.cName");

            lvAllgemein.addFilter(filtercust);

            // This second text filter is fed from nPdfAnmerkung and covers the order key and the
            // contact columns, grouped the same way.
            filtercust = new cylatroListViewExFilter("cAnmerkungFilter", nPdfAnmerkung);
            filtercust.addWhereSQL("Lieferantenbestellung.kLieferantenbestellung_CYLATRO_eazybusiness");
            filtercust.addWhereSQL("a.cWawi");
            filtercust.addWhereSQL("a.cNachname");
            filtercust.addWhereSQL("a.cFirma");
            filtercust.addWhereSQL("a.cMail");
            filtercust.addWhereSQL("a.cMobil");
            filtercust.addWhereSQL("a.cTel");
            filtercust.Operation = cylatroListViewExFilterOperation.Parenthesis;

            lvAllgemein.addFilter(filtercust);

            // The additional filter contributes 1 = 1, a condition every row meets, so it never
            // narrows the result.
            filtercust = new cylatroListViewExFilter("cZusatzFilterEk");
            filtercust.addWhereSQL("1 = 1");
            lvAllgemein.addFilter(filtercust);

            // tnfFilter was created with the key EkUebFilter and no SQL before
            // InitializeComponent; it is only registered here.
            lvAllgemein.addFilter(tnfFilter);

            // The date filter defaults to the current moment and works on the order date column
            // dDatum.
            nbisDatum.ValueSelected = DateTime.Now;
            nbisDatum.InitFilter("bisDatumEk", "Lieferantenbestellung.dDatum");
            lvAllgemein.addFilter(nbisDatum.Filter);

            // The first entry, Alle, has no SQL and no ValueObject, so choosing it adds no status
            // condition. The variable empty is reused for every later entry.
            var empty = new cylatroComboBoxItemAmazon("Alle", null, null);
            cbEKAnzeigen.Items.Add(empty);

            // Each status except Eingangsrechnung gets an entry with a clause on its integer
            // value, e.g. "Lieferantenbestellung.nStatus = 3" for value 3. The enum value is
            // stored as ValueObject, which the preselection loop below relies on.
            foreach (
                var item in
                    cylatroLieferantenbestellung.StatusList.Where(a => a.Key != cylatroLieferantenbestellung.Status.Eingangsrechnung))
            {
                empty = new cylatroComboBoxItemAmazon(item.Value, null, null);
                empty.AddSQLWhere("Lieferantenbestellung.nStatus = " + (int)item.Key);
                empty.ValueObject = item.Key;
                cbEKAnzeigen.Items.Add(empty);
            }

            // The last entry filters on the ready-to-ship flag instead of a status and has no
            // ValueObject, so it is never preselected.
            empty = new cylatroComboBoxItemAmazon("Nur versandbereite", null, null);
            empty.AddSQLWhere("n.IstVersendeBereit= 1");
            cbEKAnzeigen.Items.Add(empty);

            cbEKAnzeigen.SelectedIndexChanged += cbAnzeigen_SelectedIndexChanged;

            var filterEk = new cylatroListViewExFilter("nEkAnzeige", cbEKAnzeigen);
            lvAllgemein.addFilter(filterEk);

            // Outside the komplettBezahlt view, orders in that status are always excluded: the
            // clause is "Lieferantenbestellung.nStatus <> " followed by the integer of
            // komplettBezahlt.
            if (eDefine != cylatroLieferantenbestellung.Status.komplettBezahlt)
            {
                filterEk = new cylatroListViewExFilter("hideEingangsRechnung", "Lieferantenbestellung.nStatus <> " + ((int)cylatroLieferantenbestellung.Status.komplettBezahlt).ToString());
                lvAllgemein.addFilter(filterEk);
            }

            // This free-text filter covers the joined names and status texts and is registered for
            // every status, even though tbFilterText is visible for only three of them.
            filterEk = new cylatroListViewExFilter("cFilterTextEk", tbFilterText);
            filterEk.Operation = cylatroListViewExFilterOperation.Parenthesis;
            filterEk.addWhereSQL("so.cName");
            filterEk.addWhereSQL("ls.cName");
            filterEk.addWhereSQL("gd.cStatus");
            filterEk.addWhereSQL("gd.cstatusText");
            filterEk.addWhereSQL("f.cName");
            filterEk.addWhereSQL("b.cName");

            lvAllgemein.addFilter(filterEk);

            if (eDefine != cylatroLieferantenbestellung.Status.komplettBezahlt)
            {
                cylatroListViewExColor cylatroListViewExColorUmsatz = null;
                // One pass over StatusList builds two fragments. For two statuses with values 1
                // and 2, sqlCaseUmsatz becomes "SUM(CASE Lieferantenbestellung.nStatus WHEN '1'
                // THEN 1 WHEN '2' THEN 1 END) as Tilgungsstatus". sqlCaseSumme becomes "WHEN %s =
                // '1' WHEN %s = '2' ", followed by the two spaces collected in sqlColumnsAggregate
                // and then "END)".
                string sqlCaseUmsatz = "SUM(CASE Lieferantenbestellung.nStatus ";
                string sqlCaseSumme = "";
                string sqlColumnsAggregate = "";

                List<cylatroListViewExColor> cylatroListViewExColorList = new List<cylatroListViewExColor>();

                // i numbers the status sub-colors from 1, in the order of StatusColorList.
                int i;
                foreach (var keyValuePairStatus in cylatroLieferantenbestellung.StatusList)
                {
                    sqlCaseUmsatz += string.Format("WHEN '{0}' THEN 1 ", ((int)keyValuePairStatus.Key).ToString());
                    sqlCaseSumme += string.Format("WHEN %s = '{0}' ", ((int)keyValuePairStatus.Key).ToString());

                    sqlColumnsAggregate += " ";
                }

                sqlCaseSumme += string.Format("{0}END)", sqlColumnsAggregate);
                sqlCaseUmsatz += "END) as Tilgungsstatus";

                // lvPosition.ListViewID still holds the value from the first switch here (291 to
                // 301 for the listed statuses), because the fixed 92 is assigned only later.
                cylatroListViewExColorUmsatz = new cylatroListViewExColor(1, 0, lvPosition.ListViewID, "Status", sqlCaseUmsatz, sqlCaseSumme);
                {
                    var withBlock = cylatroListViewExColorUmsatz;
                    i = 1;
                    // Each sub-color takes its caption from StatusList, so every key in
                    // StatusColorList must also exist in StatusList, or the indexer throws
                    // KeyNotFoundException.
                    foreach (var keyValuePairStatus in cylatroLieferantenbestellung.StatusColorList)
                    {
                        withBlock.lSubColors.Add(new cylatroListViewExSubColorObject(i, keyValuePairStatus.Value,
                            ((int)keyValuePairStatus.Key).ToString(),
                            cylatroLieferantenbestellung.StatusList[keyValuePairStatus.Key]));
                        i += 1;
                    }

                    cylatroListViewExColorList.Add(cylatroListViewExColorUmsatz);
                }

                // The second rule counts orders with a non-empty cMessebonproms as Messebon and
                // colors value 1 Aquamarine.
                cylatroListViewExColorUmsatz = new cylatroListViewExColor(2, 0, lvPosition.ListViewID, "MesseBonProm",
                    "SUM(case when Lieferantenbestellung.cMessebonproms <> '' then 1 else null end) as Messebon", "NULL");
                {
                    var withBlock = cylatroListViewExColorUmsatz;
                    withBlock.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.Aquamarine, "1", "MesseBonProm"));
                    cylatroListViewExColorList.Add(cylatroListViewExColorUmsatz);
                }

                // The third rule passes NULL as its SQL. The three rules reach lvAllgemein only
                // after all of them are in the list.
                cylatroListViewExColorUmsatz = new cylatroListViewExColor(3, 0, lvPosition.ListViewID, "Mandant", @"NULL", "");
                {
                    var withBlock = cylatroListViewExColorUmsatz;
                    withBlock.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LawnGreen, "1", "Mandant"));
                    cylatroListViewExColorList.Add(cylatroListViewExColorUmsatz);
                    lvAllgemein.setListViewColors(cylatroListViewExColorList);
                }
            }

            // Zusammenfassungscontrol initialisieren
            lvAllgemein.SummaryControl = lblSummary;

            var sumarry = new List<cylatroListViewExSummary>();
            var neu = new cylatroListViewExSummary(1, "EK-Wert", true, true);
            neu.setSQLHandler("Lieferantenbestellung.kLieferantenbestellung", "Anzahl EK-Bestellungen");
            sumarry.Add(neu);
            // In overdue mode, LetzteNMonate runs before the position list is configured.
            if (bUeberFaellig == true)
            {
                LetzteNMonate();
            }

            // The ID chosen by the first switch for lvPosition is replaced here. Every later use
            // reads 92, including the frequency color rule below.
            lvPosition.ListViewID = 92;
            lvPosition.SettingsColumnAvailable = SettingsColumn.Ek_Columns;
            // These extra position members play the same role as SQLOverFill on lvAllgemein;
            // positions are ordered by the order date la.dDatum.
            lvPosition.addSqlOverfillMember("la.nStatus");
            lvPosition.addSqlOverfillMember("cWaehrungISO");
            lvPosition.addSqlOverfillMember("lp.kLieferantenbestellungpos");
            lvPosition.addSqlOverfillMember("cVersandart");
            lvPosition.addSqlOverfillMember("cZahlungsart");
            lvPosition.addSqlOverfillMember("lp.cSeriennummer");
            lvPosition.addSqlOverfillMember("lp.cBarcode");
            lvPosition.addSqlOverfillMember("lp.cISBN");
            lvPosition.addSqlOverfillMember("lp.kTransaktion");
            lvPosition.addSqlOverfillMember("lp.cVPEEinheit");
            lvPosition.OverrideOrderBy("la.dDatum");
            // In overdue mode, each position gets isUeberfaellig. It is 1 when now is at or past
            // the arrival date plus vp.nMaxLieferzeit days (the pickup-ready date is used if no
            // arrival date is stored); otherwise it is 0.
            if (bUeberFaellig == true)
                lvPosition.SQLOverFill.Add("IF((NOW() >= DATE_ADD(IF(NOT la.dEingetroffenAm IS NULL, la.dEingetroffenAm, la.dAbholbereit), INTERVAL vp.nMaxLieferzeit DAY)), 1, 0) as isUeberfaellig");

            // The normal frame keeps positions flagged '0'. The overdue frame keeps positions
            // flagged 1 whose nStatus lies between restGeliefert and komplettGeliefert inclusive.
            // Both frames require eb.dAbgeholt to be the zero date and end with the order frame's
            // date condition.
            if (!bUeberFaellig)
            {
                lvPosition.SQLFrame = " n (isUeberfaellig = '0' AND eb.dAbgeholt = '0000-00-00' AND CURDATE() - eb.dDretourVon < n.fAnzahl AND CURDATE() - eb.dDretourBis <= 0) ";
            }
            else
            {
                lvPosition.SQLFrame = string.Format(" n (isUeberfaellig = 1 AND nStatus>={0} AND nStatus<={1} AND eb.dAbgeholt = '0000-00-00' AND CURDATE() - eb.dDretourVon < n.fAnzahl AND CURDATE() - eb.dDretourBis <= 0) ", (int)cylatroLieferantenbestellung.Status.restGeliefert, (int)cylatroLieferantenbestellung.Status.komplettGeliefert);
            }
            columns = new List<cylatroListViewExHeader>();
            // startPositionColumnIndex stays 0 for komplettBezahlt and becomes 6 otherwise. It is
            // passed to the frequency color rule, which exists only outside komplettBezahlt, so
            // the rule always receives 6.
            int startPositionColumnIndex = 0;
            if (eDefine == cylatroLieferantenbestellung.Status.komplettBezahlt)
            {
                // The first argument follows the list length: columns.Count + 1 gives 1 for
                // Art.-Nr. and 9 for Erstellung.
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Art.-Nr.", "cArtNr");
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Name", "cName");
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Menge", "nAnzahl");
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "VK Brutto", "fPreis") { RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Netto", "fPreisNetto") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 4 };
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Gesamtpreis", "fPreisGesamtNetto") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Gesamt Rabatt", "fRabattGesamt") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "ME", "cVPEEinheit");
                columns.Add(column);
                column = new cylatroListViewExHeader(columns.Count + 1, 0, "Erstellung", "dErstellt");
                columns.Add(column);
            }
            else
            {
                column = new cylatroListViewExHeader(1, 0, "Art.-Nr.", "cArtNr");
                columns.Add(column);
                column = new cylatroListViewExHeader(2, 0, "Name", "cName");
                columns.Add(column);
                column = new cylatroListViewExHeader(3, 0, "Menge", "nAnzahl");
                columns.Add(column);
                // Mastershop-HerstellerNr. is the fourth entry in the list but carries the number
                // 13.
                column = new cylatroListViewExHeader(13, 0, "Mastershop-HerstellerNr.", "cModelNr");
                columns.Add(column);
                column = new cylatroListViewExHeader(4, 0, "VK Brutto", "fPreis") { RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(5, 0, "Netto", "fPreisNetto") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 4 };
                columns.Add(column);
                // As in the order list, ID 290 selects fVKSummeNetto with numbers 16 and 15; every
                // other view gets fEKSummeNetto as header 6 and 0.
                column = lvAllgemein.ListViewID == 290 ? new cylatroListViewExHeader(16, 15, "Summe Netto", "fVKSummeNetto") : new cylatroListViewExHeader(6, 0, "Summe Netto", "fEKSummeNetto");
                column.SqlAggregation = true;
                startPositionColumnIndex = 6;
                column.PropertyType = typeof(double);
                column.RoundHeader = true;
                column.RoundAnzahlStellen = 4;
                columns.Add(column);
                column = new cylatroListViewExHeader(7, 0, "Gesamtpreis", "fPreisGesamtNetto") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(8, 0, "Gesamt Rabatt", "fRabattGesamtNetto") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(9, 0, "Soll-Brutto", "fSollBruttoVK") { PropertyType = typeof(double), RoundHeader = true, RoundAnzahlStellen = 2 };
                columns.Add(column);
                column = new cylatroListViewExHeader(10, 0, "ME", "cVPEEinheit");
                columns.Add(column);
                column = new cylatroListViewExHeader(11, 0, "Wiedervorlage", "la.dWiedervorlage") { StdVisible = false };
                column.DateFormat = cylatroListViewExHeader.DateTimeFormat.Date;
                columns.Add(column);
                column = new cylatroListViewExHeader(12, 0, "Positionstyp", "nType");
                // Position types are stored as integers and mapped from their text to the captions
                // in PosTypeList.
                foreach (KeyValuePair<cylatroLieferantenbestellungposBase.Positionstypen, string> keyValuePairTyp in cylatroLieferantenbestellungpos.PosTypeList)
                {
                    column.ValueMappings.pushValue(((int)keyValuePairTyp.Key).ToString(), keyValuePairTyp.Value);
                }

                column.StdVisible = false;
                columns.Add(column);
                column = new cylatroListViewExHeader(14, 0, "Erstellung", "dErstellt") { StdVisible = false };
                columns.Add(column);
                column = new cylatroListViewExHeader(15, 0, "Mitarbeiter", "lp.cMitarbeiter") { StdVisible = false };
                columns.Add(column);
            }

            lvPosition.setListViewHeader(columns);

            if (eDefine != cylatroLieferantenbestellung.Status.komplettBezahlt)
            {
                List<cylatroListViewExColor> cylatroListViewExColorPosition = new List<cylatroListViewExColor>();
                // The frequency rule on cArtNr computes Count(*) as iHaeufigkeit and tints the
                // values 1, 2 and 3 LightYellow, LightGreen and Orange.
                var cylatroListViewExColorHaeufigkeit = new cylatroListViewExColor(1, startPositionColumnIndex, lvPosition.ListViewID, "cArtNr", "Count(*) as iHaeufigkeit", "sum(iHaeufigkeit) as iHaeufigkeit");
                {
                    var withBlock = cylatroListViewExColorHaeufigkeit;
                    withBlock.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightYellow, "1", ""));
                    withBlock.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightGreen, "2", ""));
                    withBlock.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.Orange, "3", ""));
                    cylatroListViewExColorPosition.Add(cylatroListViewExColorHaeufigkeit);
                }

                lvPosition.setListViewColors(cylatroListViewExColorPosition);
            }

            // Sprungtextbox init
            var filterTexBox = new cylatroListViewExFilter("LieferantenbestellungPos_cArtNr_Filter", sFilterText);
            filterTexBox.addWhereSQL("lp.cArtNr");
            sFilterText.initialValue = "Artikelnummer";

            lvPosition.addFilter(filterTexBox);

            // This loop preselects the entry whose ValueObject equals eDefine and skips entries
            // without a ValueObject. For Eingangsrechnung no entry matches, because that status
            // was left out of the combo.
            foreach (cylatroComboBoxItemAmazon tBox in cbEKAnzeigen.Items)
            {
                if ((tBox.ValueObject != null) && ((cylatroLieferantenbestellung.Status)tBox.ValueObject) == eDefine)
                {
                    cbEKAnzeigen.SelectedItem = tBox;
                    break;
                }
            }

            // For alle, the Alle entry at index 0 is chosen and the combo stays visible; any other
            // status is fixed and the combo is hidden.
            if (eDefine == cylatroLieferantenbestellung.Status.alle)
            {
                cbEKAnzeigen.SelectedIndex = 0;
            }
            else
            {
                cbEKAnzeigen.SelectedValue = eDefine;
                cbEKAnzeigen.Visible = false;
                // The listed statuses disable the status button. Any other fixed status falls
                // through to default and keeps it enabled, for example restGeliefert. For
                // komplettBezahlt the button is already hidden.
                switch (eDefine)
                {
                    case cylatroLieferantenbestellung.Status.Entwurf:
                    case cylatroLieferantenbestellung.Status.restOffen:
                    case cylatroLieferantenbestellung.Status.komplettBezahlt:
                    case cylatroLieferantenbestellung.Status.Abgeschlossen:
                    case cylatroLieferantenbestellung.Status.Bearbeitung:
                    case cylatroLieferantenbestellung.Status.Streichung:
                    case cylatroLieferantenbestellung.Status.IstVersendeBereit:
                        btnStatusSetzen.Enabled = false;
                        break;
                    default:
                        break;
                }
            }

            // The workflows button is hidden for komplettBezahlt, Bearbeitung, Streichung and
            // IstVersendeBereit and shown for every other status, including alle.
            switch (eDefine)
            {
                case cylatroLieferantenbestellung.Status.komplettBezahlt:
                case cylatroLieferantenbestellung.Status.Bearbeitung:
                case cylatroLieferantenbestellung.Status.Streichung:
                case cylatroLieferantenbestellung.Status.IstVersendeBereit:
                    btnWorkflows.Visible = false;
                    break;

                default:
                    btnWorkflows.Visible = true;
                    break;
            }

            InitMenues();

            cbEKAnzeigen.SelectedIndexChanged += cbAnzeigen_SelectedIndexChanged;

            btnWorkflows.EventClicked += btnWorkflows_EventClicked;

            // The query panel controller comes from the IoC container and receives the purchase
            // context before Initialize is called; its ContentViewModel is shown below.
            ipcWiederVorlagenController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            ipcWiederVorlagenController.SetKontext(CustomerQueryContext.Einkauf);
            ipcWiederVorlagenController.Initialize();

            Closing += OnClosing;

            // The view model is set both as Content and as DataContext of a themed content
            // control, which becomes the child of ehsDockPanelProp.
            var contentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme(nameof(contentControl));
            contentControl.Content = ipcWiederVorlagenController.ContentViewModel;
            contentControl.DataContext = ipcWiederVorlagenController.ContentViewModel;
            ehsDockPanelProp.Child = contentControl;
        }

        #endregion
    }
}

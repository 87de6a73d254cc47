/*
 * Posts the rows of the goods-receipt preview into stock and updates the supplier order positions
 * linked to them, with two helpers for the selection list. verbucheWareneingangVorschau works in
 * two passes over lWareneingangVorschau. The first pass merges each row's comments, takes serial
 * numbers from the shared _seriennummern pool and collects duplicate serials per article. The
 * second pass runs only if no duplicates were found: it updates order positions, writes serial
 * records, posts stock and stock-place comments, then calls checkBestellungKomplett once per
 * collected order. validateGutschrift and clearAddedPositions read and change the lAuswahl
 * selection, and clearAddedPositions keeps hidden rows in lTempList so they can be restored later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using privaNix;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Etikettenausgabe;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
/// <summary>
/// Gui for warehousemovement Purchase
/// </summary>
public partial class Wareneingang : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
{
    #region Methods
    /// <summary>
    /// Verbucht die Warenlagerbewegung
    /// </summary>
    private bool verbucheWareneingangVorschau()
    {
        // Stays true unless the preview is empty or a duplicate serial stops the posting; the
        // caller gets this value back.
        var erfolgreich = true;
        if (lWareneingangVorschau.Count > 0)
        {
            string kompletteLieferung = string.Empty;
            // Despite its name, this list collects supplier order keys (kLieferantenBestellung),
            // each at most once; checkBestellungKomplett uses them after all rows are posted.
            List<int> autoImportArikelIds = new List<int>();
            List<int> articlePriceUpdates = new List<int>();
            // One receipt key is fetched once and shared by every row posted in this run.
            int kWareneingang = cylatroWarenlagereingang.GetWareneingangsId();
            // Maps an article key to the serials already seen for that article across all preview
            // rows, so a repeat in any row of the same article is found.
            Dictionary<int, List<string>> usedSerials = new Dictionary<int, List<string>>();
            string errorMessage = string.Empty;
            foreach (cylatroObject joPosVorschau in lWareneingangVorschau)
            {
                // Joins the row comment and the two stock comments with " | ", skipping empty
                // ones: "A", "" and "B" become "A | B". The result overwrites cKommentar even if
                // the later duplicate check stops the posting.
                List<string> list = new List<string>();
                if (!string.IsNullOrEmpty(joPosVorschau.GetStringOrDefault("cKommentar", "")))
                {
                    list.Add(joPosVorschau.GetStringOrDefault("cKommentar", ""));
                }
                if (!string.IsNullOrEmpty(joPosVorschau.GetStringOrDefault("cLagerKommentar1", "")))
                {
                    list.Add(joPosVorschau.GetStringOrDefault("cLagerKommentar1", ""));
                }
                if (!string.IsNullOrEmpty(joPosVorschau.GetStringOrDefault("cLagerKommentar2", "")))
                {
                    list.Add(joPosVorschau.GetStringOrDefault("cLagerKommentar2", ""));
                }
                joPosVorschau.addOrSetMember("cKommentar", string.Join(" | ", list));
                // Rows without a delivery note position get -1 and skip serial assignment.
                int kLieferungPos = joPosVorschau.GetInt32OrDefault("kLieferscheinPos", -1);
                if (kLieferungPos > 0 && _seriennummern[kLieferungPos].Count > 0)
                {
                    // Replaces Tag with a new list and takes serials from the front of the
                    // position's pool, one for each whole unit of nMenge. With nMenge 2.5 the loop
                    // runs for i = 1 and 2, so it takes two serials. It stops taking serials when
                    // the pool is empty. Serials are removed from the pool, so a later row with
                    // the same delivery position receives the following ones.
                    joPosVorschau.Tag = new cylatroObjectList<cylatroObject>();
                    for (int i = 1; (double)i <= joPosVorschau.GetDoubleOrDefault("nMenge", -1.0); i++)
                    {
                        if (_seriennummern[kLieferungPos].Count > 0)
                        {
                            ((cylatroObjectList<cylatroObject>)joPosVorschau.Tag).Add(_seriennummern[kLieferungPos][0]);
                            _seriennummern[kLieferungPos].Remove(_seriennummern[kLieferungPos][0]);
                        }
                    }
                }
                // Only rows whose Tag holds a serial list, whether set above or earlier, take part
                // in the duplicate check and in serial record creation.
                if (!(joPosVorschau.Tag is cylatroObjectList<cylatroObject> source))
                {
                    continue;
                }
                foreach (cylatroObject item in (IEnumerable<cylatroObject>)source)
                {
                    // The first time a serial appears for an article it is recorded and the loop
                    // moves on; only a repeat reaches the check below.
                    if (!usedSerials.ContainsKey(joPosVorschau.GetInt32OrDefault("kArtikel", -1)))
                    {
                        usedSerials.Add(joPosVorschau.GetInt32OrDefault("kArtikel", -1), new List<string>());
                    }
                    if (!usedSerials[joPosVorschau.GetInt32OrDefault("kArtikel", -1)].Contains(item.GetStringOrDefault("cSeriennummer", string.Empty)))
                    {
                        usedSerials[joPosVorschau.GetInt32OrDefault("kArtikel", -1)].Add(item.GetStringOrDefault("cSeriennummer", string.Empty));
                        continue;
                    }
                    // A repeat of the marker string compared here is not reported. Every other
                    // repeat adds one message line, and the article is loaded only to show its
                    // cArtNr.
                    if (item.GetStringOrDefault("cSeriennummer", string.Empty) != "#$KEINE$#")
                    {
                        jallaZa artikel = new jallaZa(joPosVorschau.GetInt32OrDefault("kArtikel", -1));
                        errorMessage += $"{string.Format(melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_verbucheWareneingangVorschau_Die_Seriennummer___0___für_den_Artikel___1___wurde_mehrfach_vergeben_, item.GetStringOrDefault("cSeriennummer", string.Empty), artikel.cArtNr)}{Environment.NewLine}";
                    }
                }
            }
            // If any duplicate was found, nothing in this pass runs, so no stock, order or serial
            // data is written.
            if (errorMessage.Length == 0)
            {
                // Cache from order key to that order's positions, keyed by position key, so each
                // order's positions are read once per run instead of once per row.
                Dictionary<int, Dictionary<int, BestellPositionenEntity>> dictionary = new Dictionary<int, Dictionary<int, BestellPositionenEntity>>();
                foreach (cylatroObject current in lWareneingangVorschau)
                {
                    jallaZa jallaZa = new jallaZa(current.GetInt32OrDefault("kArtikel", -1));
                    bool complete = false;
                    cylatroWarenlager cylatroWarenlager = new cylatroWarenlager(current.GetInt32OrDefault("kWarenlager", -1));
                    bool spLieferantenBestellungPosBearbeitenMitBestaetigungDone = false;
                    cylatroLieferantenbestellungpos cylatroLieferantenbestellungpos = null;
                    BestellPositionenEntity bestellPositionenEntity = null;
                    if (current.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0)
                    {
                        cylatroLieferantenbestellungpos = new cylatroLieferantenbestellungpos(current.GetInt32OrDefault("kLieferantenBestellungPos", -1));
                        if (!dictionary.TryGetValue(cylatroLieferantenbestellungpos.kLieferantenBestellung, out Dictionary<int, BestellPositionenEntity> value))
                        {
                            value = new BestellPositionRepository().FindAllByBestellung(cylatroLieferantenbestellungpos.kLieferantenBestellung).ToDictionary((BestellPositionenEntity position) => position.kBestellungPos);
                            dictionary[cylatroLieferantenbestellungpos.kLieferantenBestellung] = value;
                        }
                        value.TryGetValue(cylatroLieferantenbestellungpos.kLieferantenBestellungPos, out bestellPositionenEntity);
                        // The delivery date is set when this receipt leaves less than 1E-05 open.
                        // Example: ordered 10, delivered 6, receiving 4 gives 0, so the date is
                        // set; receiving 3 leaves 1, so it is not.
                        if (cylatroLieferantenbestellungpos.fMenge - cylatroLieferantenbestellungpos.fMengeGeliefert - current.GetDoubleOrDefault("nMenge", -1.0) < 1E-05)
                        {
                            cylatroLieferantenbestellungpos.dLieferdatum = DateTime.Now;
                        }
                        // The delivered quantity is raised before the procedure call, so the
                        // stored position includes this receipt.
                        cylatroLieferantenbestellungpos.fMengeGeliefert += current.GetDoubleOrDefault("nMenge", 0.0);
                        // Saves the position with the confirmed quantity, date, price and flag
                        // from the cached entity, or nulls if that position was not found. The
                        // flag records that the delivered quantity was already added.
                        StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(cylatroLieferantenbestellungpos, bestellPositionenEntity?.fBestaetigteMenge, bestellPositionenEntity?.dBestaetigtesLieferdatum, bestellPositionenEntity?.fBestaetigterPreis, bestellPositionenEntity?.nPositionBestaetigt);
                        spLieferantenBestellungPosBearbeitenMitBestaetigungDone = true;
                        // complete is read from the order's status after the update and compared
                        // with 650. It later decides how serials are linked and is passed on to
                        // the stock posting.
                        complete = (int)cylatroLieferantenbestellungpos.Lieferantenbestellung.nStatus == 650;
                    }
                    // Builds one serial record per serial in the row's Tag list, for rows whose
                    // article key is positive.
                    if (current.Tag is cylatroObjectList<cylatroObject> && jallaZa != null && jallaZa.kArtikel > 0)
                    {
                        List<bririLia> list2 = new List<bririLia>();
                        foreach (cylatroObject item2 in (cylatroObjectList<cylatroObject>)current.Tag)
                        {
                            bririLia bririLia = new bririLia();
                            bririLia.kArtikel = jallaZa.kArtikel;
                            bririLia.cSeriennr = item2.GetStringOrDefault("cSeriennummer", string.Empty);
                            bririLia.kLager = 0;
                            bririLia.kLagerOrt = 0;
                            bririLia.fEK = current.GetDoubleOrDefault("fEKNetto", -1.0);
                            string stringOrDefault = item2.GetStringOrDefault("cBeschreibung1", string.Empty);
                            // Both descriptions are cut to at most 64 characters; shorter text is
                            // kept whole.
                            bririLia.cBeschreibung1 = stringOrDefault.Substring(0, Math.Min(64, stringOrDefault.Length));
                            string stringOrDefault2 = item2.GetStringOrDefault("cBeschreibung2", string.Empty);
                            bririLia.cBeschreibung2 = stringOrDefault2.Substring(0, Math.Min(64, stringOrDefault2.Length));
                            bririLia.kBestellPos = 0;
                            bririLia.kLieferscheinPos = 0;
                            bririLia.kWarenlager = cylatroWarenlager.kWarenLager;
                            // Only for articles with serial tracking is the supplier order key
                            // stored, read again through the row's order position.
                            if (jallaZa.SeriennummernVerfolgung)
                            {
                                bririLia.kLieferantenbestellung = new cylatroLieferantenbestellungpos(current.GetInt32OrDefault("kLieferantenBestellungPos", -1)).Lieferantenbestellung.kLieferantenBestellung;
                            }
                            // For a complete order, the drop-shipping delivery note of that order
                            // is loaded, and the serial is linked to the first delivery note
                            // position for this article.
                            if (complete && cylatroLieferantenbestellungpos != null)
                            {
                                cylatroLieferschein cylatroLieferschein = new cylatroLieferschein();
                                cylatroLieferschein.fillByDropShippingBestellung(cylatroLieferantenbestellungpos.kLieferantenBestellung);
                                cylatroLieferscheinposList cylatroLieferscheinposList = cylatroLieferschein.PositionenAlt.addFilter(jallaZa.kArtikel);
                                if (((List<cylatroLieferscheinpos>)cylatroLieferscheinposList).Count > 0)
                                {
                                    bririLia.kLieferscheinPos = ((List<cylatroLieferscheinpos>)cylatroLieferscheinposList)[0].kLieferscheinPos;
                                    bririLia.kBestellPos = ((List<cylatroLieferscheinpos>)cylatroLieferscheinposList)[0].kBestellPos;
                                }
                            }
                            // For a complete order, a serial with no matching delivery note
                            // position is not written; otherwise every serial is kept.
                            if (!complete || bririLia.kLieferscheinPos > 0)
                            {
                                list2.Add(bririLia);
                            }
                        }
                        if (list2.Any())
                        {
                            using DatabaseConnection databaseConnection = DbConnectionManager.Current.GetDatabaseConnection();
                            using IDatabaseConnection idatabaseConnection = databaseConnection.BeginBatch();
                            // All records are written through one batch connection in chunks of
                            // 500, so 1200 serials are written as 500, 500 and 200.
                            foreach (List<bririLia> item3 in list2.InSetsOf(500))
                            {
                                idatabaseConnection.Create(item3);
                            }
                        }
                    }
                    // True when the row is not a credit note and incoming invoices are not used,
                    // or when it is a credit note with a positive kBestellPos.
                    bool buchungOhneBestellung = (!rbGutschrift.Checked && !GlobalOptions.EingangsrechnungNutzen) || (rbGutschrift.Checked && current.GetInt32OrDefault("kBestellPos", -1) > 0);
                    cylatroLieferantenbestellung cylatroBestellung = new cylatroLieferantenbestellung(new cylatroLieferantenbestellungpos(current.GetInt32OrDefault("kLieferantenBestellungPos", -1)).kLieferantenBestellung);
                    Dictionary<int, List<cylatroWarenlagereingang>> dVar = new Dictionary<int, List<cylatroWarenlagereingang>>();
                    // Only when the row's order has a positive key are items taken out of
                    // drop-shipment storage. dVar is filled by reference with receipt entries per
                    // article key and is read below for the averaged price.
                    if (cylatroBestellung.kLieferantenBestellung > 0)
                    {
                        cylatroUmlagerung.ArtikelAusStreckenlagerAusbuchen(cylatroBestellung.kLieferantenBestellung, lWareneingangVorschau, ref dVar);
                    }
                    // Stock is posted only for stock articles, and only when there is no order or
                    // the order has a stock key and nDropShipping is not 1. Otherwise only the
                    // order position is saved, in the else branch.
                    if (jallaZa.kArtikel > 0 && jallaZa.Lagerartikel && (cylatroBestellung.kLieferantenBestellung == 0 || (cylatroBestellung.kLager > 0 && cylatroBestellung.nDropShipping != 1)))
                    {
                        cylatroAuftragList list3 = new cylatroAuftragList();
                        list3.fillNichtOderTeillieferbarByArtikel(jallaZa.kArtikel);
                        foreach (cylatroAuftrag item4 in list3)
                        {
                            kompletteLieferung += ((kompletteLieferung.Length > 0) ? $", {item4.kAuftrag}" : item4.kAuftrag.ToString());
                        }
                        articlePriceUpdates.Add(jallaZa.kArtikel);
                        // Articles whose cLagerVariation is "Y" in any case get no stock posting,
                        // but their stock-place comments below are still updated.
                        if (jallaZa.cLagerVariation.ToUpper() != "Y")
                        {
                            int anzahlLagerMindestBestände = 1;
                            // Return postings use the return booking type and a fixed resource
                            // comment; all other rows keep their merged comment.
                            cylatroBuchungsartBase.Buchungsart buchungsart = (_isRetourenBuchung ? cylatroBuchungsartBase.Buchungsart.Retoure : cylatroBuchungsartBase.Buchungsart.EntnahmeEK);
                            bool createWeWa = false;
                            int kGutschriftsArt = 0;
                            int kLieferartikelNummer = 0;
                            int kRetoure = current.GetInt32OrDefault("kRMRetourePos", 0);
                            string cKommentar = current.GetStringOrDefault("cKommentar", string.Empty);
                            if (_isRetourenBuchung)
                            {
                                cKommentar = melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_verbucheWareneingangVorschau_Wareneingang_durch_Retoure;
                            }
                            double fEKNetto = current.GetDoubleOrDefault("fEKNetto", -1.0);
                            double dAnzahl = current.GetDoubleOrDefault("nMenge", -1.0);
                            int kArtikel = current.GetInt32OrDefault("kArtikel", -1);
                            // When the order has stock transfers, an empty comment gets the
                            // transfer text. The purchase price becomes the quantity-weighted
                            // average of the dVar entries for this article: 2 at 10.00 and 3 at
                            // 12.50 give 57.50 / 5 = 11.50, rounded to two places. A total
                            // quantity of 0 keeps the row's price.
                            if (cylatroBestellung.kLieferantenBestellung > 0 && cylatroUmlagerungList.FindByLieferantenBestellung(cylatroBestellung.kLieferantenBestellung).Any())
                            {
                                if (string.IsNullOrEmpty(cKommentar))
                                {
                                    cKommentar = melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_verbucheWareneingangVorschau_Wareneingang_Umlagerung;
                                }
                                if (dVar.ContainsKey(kArtikel))
                                {
                                    decimal d = (decimal)dVar[kArtikel].Sum((cylatroWarenlagereingang o) => o.fAnzahl * o.fEKEinzel);
                                    decimal num = (decimal)dVar[kArtikel].Sum((cylatroWarenlagereingang o) => o.fAnzahl);
                                    if (num > 0m)
                                    {
                                        fEKNetto = Convert.ToDouble(Math.Round(d / num, 2));
                                    }
                                }
                            }
                            // dMHD is parsed and passed as a string in the current culture, or as
                            // null when empty. dLieferdatum is parsed without a check, and
                            // DateTime.Parse throws on an empty or unparseable value.
                            prireTec.classes.WarenLagerBestandsBuchung.erzeugeWareneingang(kArtikel, dAnzahl, cylatroWarenlager.kWarenLagerPlatzOhneLagerVerwaltung, (current.GetStringOrDefault("dMHD", string.Empty).Length > 0) ? DateTime.Parse(current.GetStringOrDefault("dMHD", string.Empty)).ToString() : null, current.GetStringOrDefault("cCharge", string.Empty), cKommentar, kWareneingang, current.GetInt32OrDefault("kLieferantenBestellungPos", -1), current.GetInt32OrDefault("kGutschriftPos", -1), BenutzerManager.Current.kAngemeldeterBenutzer, fEKNetto, current.GetStringOrDefault("cLieferscheinNr", string.Empty), DateTime.Parse(current.GetStringOrDefault("dLieferdatum", string.Empty)).ToString(), complete, buchungOhneBestellung, anzahlLagerMindestBestände, buchungsart, createWeWa, kGutschriftsArt, kLieferartikelNummer, kRetoure);
                        }
                        // Loads the article's record on the warehouse's place without warehouse
                        // management to write the stock comments.
                        cylatroWarenlagerplatzartikel cylatroWarenlagerplatzartikel = new cylatroWarenlagerplatzartikel();
                        cylatroWarenlagerplatzartikel.fillFromDB(cylatroWarenlager.kWarenLagerPlatzOhneLagerVerwaltung, current.GetInt32OrDefault("kArtikel", -1));
                        // Comments are written only when that record exists and the row has at
                        // least one stock comment member; a missing member is written as an empty
                        // string.
                        if (cylatroWarenlagerplatzartikel.kWarenLager > 0 && (current.memberExists("cLagerKommentar1") || current.memberExists("cLagerKommentar2")))
                        {
                            cylatroWarenlagerplatzartikel.cKommentar_1 = current.GetStringOrDefault("cLagerKommentar1", string.Empty);
                            cylatroWarenlagerplatzartikel.cKommentar_2 = current.GetStringOrDefault("cLagerKommentar2", string.Empty);
                            cylatroWarenlagerplatzartikel.updateInDB();
                        }
                    }
                    else if (cylatroLieferantenbestellungpos != null)
                    {
                        // Path without stock posting: the order position is saved again with the
                        // cached confirmation values, and the flag keeps the delivered quantity
                        // from being added twice.
                        if (!spLieferantenBestellungPosBearbeitenMitBestaetigungDone)
                        {
                            cylatroLieferantenbestellungpos.fMengeGeliefert += current.GetDoubleOrDefault("nMenge", 0.0);
                        }
                        StoredProceduresWrapper.SpLieferantenBestellungPosBearbeitenMitBestaetigung(cylatroLieferantenbestellungpos, bestellPositionenEntity?.fBestaetigteMenge, bestellPositionenEntity?.dBestaetigtesLieferdatum, bestellPositionenEntity?.fBestaetigterPreis, bestellPositionenEntity?.nPositionBestaetigt);
                    }
                    if (current.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0 && !autoImportArikelIds.Contains(cylatroBestellung.kLieferantenBestellung))
                    {
                        autoImportArikelIds.Add(cylatroBestellung.kLieferantenBestellung);
                    }
                    // When automatic delivery times are enabled, the average delivery time for
                    // this article and supplier is recalculated with the configured number of
                    // days.
                    if (current.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0 && GlobalOptions.LieferzeitenAutoPflegen)
                    {
                        cylatroLieferantenbestellungpos base2 = new cylatroLieferantenbestellungpos(current.GetInt32OrDefault("kLieferantenBestellungPos", -1));
                        cylatroLieferantenbestellung base3 = new cylatroLieferantenbestellung(base2.kLieferantenBestellung);
                        cylatroLiefartikel.SetDurchschnittLieferzeit(base2.kArtikel, base3.kLieferant, GlobalOptions.LiefAutoTage);
                    }
                }
                // Runs only after every row is posted, so each order's status is recalculated once
                // from its final quantities.
                autoImportArikelIds.ForEach(checkBestellungKomplett);
                if (cbEtikettenDrucken.Checked)
                {
                    // One label entry per preview row, with the quantity rounded up: 2.3 gives 3
                    // labels.
                    EtikettenausgabeController.Run(lWareneingangVorschau.Select((cylatroObject a) => new EtikettenausgabeEtikett(a.GetInt32OrDefault("kArtikel", 0), a.GetStringOrDefault("cArtNr", string.Empty), (int)Math.Ceiling(a.GetDoubleOrDefault("nMenge", 0.0)), a.GetStringOrDefault("cBarcode", string.Empty), string.Empty, a.GetStringOrDefault("cArtikelbezeichnung", string.Empty))));
                }
                // The preview view is emptied only after a successful posting.
                lvWareneingangVorschau.setDataObjectList<cylatroObject>(new cylatroObjectList<cylatroObject>(), true);
            }
            else
            {
                erfolgreich = false;
                // The collected duplicate messages are shown with a hint to check the input.
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(errorMessage + Environment.NewLine + Environment.NewLine + melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_verbucheWareneingangVorschau_Bitte_überprüfen_Sie_Ihre_Eingaben_und_wiederholen_Sie_den_Vorgang_, false);
            }
        }
        else
        {
            erfolgreich = false;
            // An empty preview posts nothing and only shows a message.
            this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_verbucheWareneingangVorschau_Sie_haben_keine_Artikel_zum_Verbuchen_ausgewählt_, false);
        }
        return erfolgreich;
    }

    /// <summary>
    /// Recalculates an order's status through the stored procedure. The order is read before and
    /// after the call, and the new status is set on the first instance before DispatchStatusChange
    /// is raised on it.
    /// </summary>
    private void checkBestellungKomplett(int kLieferantenBestellung)
    {
        cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung(kLieferantenBestellung);
        StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(kLieferantenBestellung, 1, 0);
        cylatroLieferantenbestellung cylatroLieferantenbestellung2 = new cylatroLieferantenbestellung(kLieferantenBestellung);
        cylatroLieferantenbestellung.SetStatus(cylatroLieferantenbestellung2.nStatus);
        cylatroLieferantenbestellung.DispatchStatusChange();
    }

    /// <summary>
    /// Überprüft Gutschriften auf vorhandenen Bestand
    /// (Bestand für pos kommt hier schon aus der DB)
    /// wird für gutschriften 2.Gen benötigt
    /// </summary>
    private void validateGutschrift()
    {
        // Adds up nNichtUebernommen over the selection. Rows without the member or with a negative
        // value count as zero, so a total of 0 or less sets the error message.
        double num = 0.0;
        foreach (cylatroObject item in lAuswahl)
        {
            if (item.memberExists("nNichtUebernommen"))
            {
                double doubleOrDefault = item.GetDoubleOrDefault("nNichtUebernommen", -1.0);
                if (doubleOrDefault >= 0.0)
                {
                    num += doubleOrDefault;
                }
            }
        }
        if (num <= 0.0)
        {
            cErrorMessage = melveFen.Forms.WarenLagerVerwaltung.Properties.WarenLagerVerwaltungResources.Wareneingang_validateGutschrift_Zur_gewünschten_Gutschrift_gibt_es_keinen_Bestand__der_eingebucht_werden_könnte_;
        }
        else if (((List<cylatroObject>)lAuswahl).Count == 0)
        {
            kGutschrift = 0;
        }
    }

    /// <summary>
    /// Hides or restores fully taken-over positions, and does nothing while the checkbox is not
    /// visible.
    /// </summary>
    private void clearAddedPositions(bool bClearTempList = false)
    {
        if (!cbHideDeliveredPositions.Visible)
        {
            return;
        }
        // lTempList is created on first use so the hidden rows can be kept across calls.
        if (lTempList == null)
        {
            lTempList = new List<cylatroObject>();
        }
        // With bClearTempList, rows hidden earlier are discarded and will not be restored.
        if (bClearTempList)
        {
            lTempList.Clear();
        }
        if (cbHideDeliveredPositions.Checked)
        {
            foreach (cylatroObject item in lAuswahl)
            {
                // A missing member reads as -1, so rows without nNichtUebernommen or with a value
                // of 0 or less are treated as delivered and hidden.
                if (!(item.GetDoubleOrDefault("nNichtUebernommen", -1.0) > 0.0))
                {
                    lTempList.Add(item);
                }
            }
            // Rows are removed in a second loop because removing from lAuswahl while iterating
            // over it would throw.
            foreach (cylatroObject item2 in lTempList)
            {
                ((List<cylatroObject>)lAuswahl).Remove(item2);
            }
        }
        else
        {
            // Hidden rows are added back at the end of the list, so they do not return to their
            // earlier place.
            foreach (cylatroObject item3 in lTempList)
            {
                ((List<cylatroObject>)lAuswahl).Add(item3);
            }
            lTempList.Clear();
        }
        // The list view is always rebound with the changed lAuswahl.
        lvAuswahl.setDataObjectList(lAuswahl, true);
    }
    #endregion
}

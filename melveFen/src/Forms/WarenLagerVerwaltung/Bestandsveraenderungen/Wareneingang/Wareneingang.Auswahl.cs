using talteNor;
using talteNor.cylatroForm;
using privaNix;
using melveFen.Forms.WarenLagerVerwaltung.Properties;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    public partial class Wareneingang : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Aktualisiert die Auswahlansicht basierend auf gegebenen Kriterien, optional mit vollständiger Neudatenladung.
        /// </summary>
        /// <param name="bReloadALL">Gibt an, ob alle Daten neu geladen werden sollen (wahr) oder nur eine Teilaktualisierung vorgenommen werden soll (falsch).</param>
        /// <param name="bShowMessages">Gibt an, ob Benachrichtigungen angezeigt werden sollen, die Details beim Wechsel des Warenlagers enthalten.</param>
        /// <param name="cArtikel">Kommagetrennte Artikel-Schlüssel, auf die die Auswahl beschränkt wird.</param>
        /// <remarks>
        /// Diese Methode passt die Ansicht an basierend auf den ausgewählten Bestellungen, Freiform- oder Lieferanteneingängen.
        /// Sie beinhaltet die Verwaltung der Lagerpositionen, das Laden von Artikeldaten, die Anwendung von Barcode-Scandaten und
        /// die Handhabung verschiedener Feldbearbeitungsorte. Wenn keine Positionen innerhalb der Auswahl gefunden werden,
        /// und Freiform-Eingang ausgewählt ist, wird die Methode versuchen eine spezifische Artikelnummer bei Bedarf anzufordern.
        /// Die Methode unterstützt sowohl standardmäßige ("Einzelartikel") als auch "Gebinde"-Typ-Positionen,
        /// laden eine angepasste Ansicht entsprechend. Enthält Aufrufe zu verschiedenen Modulen wie Lagermanagement und
        /// Gutschriftshandling, die je nach Szenario spezifische Datenbank-Abfragen ausführen.
        /// </remarks>
        private void refreshAuswahl(bool bReloadALL = true, bool bShowMessages = true, string cArtikel = null)
        {
            // The try/finally re-enables lvAuswahl even when a query, an int.Parse or a dialog
            // throws; there is no catch, so the exception still reaches the caller after the list
            // is unlocked.
            try
            {
                ((Control)lvAuswahl).Enabled = false;
                // The work below runs synchronously, so the wait cursor is set before the first
                // database access.
                Cursor.Current = Cursors.WaitCursor;
                checkControls();
                // The checkbox state is stored and the box is cleared for the whole refresh; the
                // stored value is written back at the end of the try block, after the list has
                // been rebound.
                bool showDeliveredPositions = cbHideDeliveredPositions.Checked;
                ((CheckBox)cbHideDeliveredPositions).Checked = false;
                // cSql only receives a statement when one of the branches below matches; if none
                // does, the length check before fillListFromDB skips the query. For example, a
                // full reload with the order radio button set but an empty order number leaves
                // lAuswahl empty and leads into the search branch further down.
                string cSql = string.Empty;
                // A full reload drops the columns, the row colours and the previous result object;
                // with bReloadALL false, lAuswahl keeps its rows and only the post-processing
                // further down runs on them again.
                if (bReloadALL)
                {
                    lvAuswahl.Clear();
                    lvAuswahl.setListViewColors(new List<talteNor.cylatroListViewEx.cylatroListViewExColor>());
                    // The new, empty list replaces the reference, so nothing from the previous
                    // result survives into the recount below.
                    lAuswahl = new cylatroObjectList<cylatroObject>();
                }

                // The selected warehouse item's Value is parsed as an int; a missing selection or
                // a non-numeric Value throws here, before any query runs.
                cylatroComboBoxItemAmazon selectedarticle = (cylatroComboBoxItemAmazon)((ComboBox)cbLager).SelectedItem;
                cylatroWarenlager warenLagerTemp = new cylatroWarenlager();
                ((cylatroWarenlagerBase)warenLagerTemp).fillFromDB(int.Parse(selectedarticle.Value));
                // This key is the reference warehouse: it is passed as @kWarenLager and compared
                // with the warehouse of the first loaded row.
                int kWarenLager = ((cylatroWarenlagerBase)warenLagerTemp).kWarenLager;
                // Explicit article keys or pending delivery notes switch the form to free entry
                // before the branches below read the radio buttons.
                if (cArtikel != null || Lieferscheine.Count > 0)
                {
                    rbFreierEingang.Checked = true;
                }

                // SQL is only chosen and executed on a full reload; a partial refresh works on the
                // rows already in lAuswahl.
                if (bReloadALL)
                {
                    cylatroLieferant lieferant = new cylatroLieferant();
                    // The supplier is resolved from the free text by name or number; its
                    // kLieferant feeds @kLieferant and is tested for > 0 by the supplier branch.
                    lieferant.fillByNameOrNummer(((Control)tbLieferant).Text);
                    // Kept in its own variable so that the order branch can overwrite its value
                    // after the date picker has changed. The date is passed as a short date string
                    // in the current culture.
                    pelriTix dbLieferDatum = new pelriTix("@dLieferDatum", dtpLieferdatum.Value.ToShortDateString());
                    // Every statement shares this one array and uses only the names it references.
                    // The delivery-note number is passed only when the text differs from the
                    // field's initialValue, otherwise as an empty string. @kArtikel comes from the
                    // article object in tbArtNr.Tag, or from the form's kArtikel when the Tag is
                    // null. The six numeric values are the position types and order statuses named
                    // by their parameter names.
                    pelriTix[] parameters = new pelriTix[]
                    {
                        new pelriTix("@cBestellNummer", ((Control)tbBestellnummer).Text),
                        new pelriTix("@cArtikelNummer", ((Control)tbArtNr).Text),
                        new pelriTix("@cGutschriftNummer", ((Control)tbGutschrift).Text),
                        new pelriTix("@cLieferscheinNummer", ((Control)tbLieferscheinNr).Text != tbLieferscheinNr.initialValue ? ((Control)tbLieferscheinNr).Text : ""),
                        new pelriTix("@kWarenLager", kWarenLager.ToString()),
                        new pelriTix("@kLieferant", ((cylatroLieferantBase)lieferant).kLieferant),
                        new pelriTix("@kArtikel", ((Control)tbArtNr).Tag == null ? kArtikel : ((jallaZaBase)(jallaZa)((Control)tbArtNr).Tag).kArtikel),
                        dbLieferDatum,
                        new pelriTix("@nLiefPosTypFreiposition", 0),
                        new pelriTix("@nLiefPosTypArtikel", 1),
                        new pelriTix("@nLiefBestellTypInBearbeitung", 20),
                        new pelriTix("@nLiefBestellTypTeilgeliefert", 30),
                        new pelriTix("@nLiefBestellTypUeberfaellig", 50),
                        new pelriTix("@nLiefBestellTypDropshippingGesendet", 650)
                    };
                    // The order branch needs the order radio button and an order number that is
                    // neither empty nor equal to the field's initialValue.
                    if (rbBestellung.Checked && ((Control)tbBestellnummer).Text.Length > 0 && ((Control)tbBestellnummer).Text != tbBestellnummer.initialValue)
                    {
                        // Loads the supplier order by its own order number as typed.
                        cylatroLieferantenbestellung lastBestellung = new cylatroLieferantenbestellung(((Control)tbBestellnummer).Text);
                        // The picker takes the order's delivery date only when a different order
                        // is loaded and that date is set. For example, with lastBestellKey 0 and
                        // an order dated for delivery, the picker switches to that date; on a
                        // second refresh of the same order the key matches and the picker keeps
                        // its current value.
                        dtpLieferdatum.Value = lastBestellKey == lastBestellung.BrowsePK || ((galviVia)lastBestellung).dLieferdatum == DateTime.MinValue ? dtpLieferdatum.Value : ((galviVia)lastBestellung).dLieferdatum;
                        ((DbParameter)dbLieferDatum.oParameter).Value = dtpLieferdatum.Value.ToShortDateString();
                        // The message is informative only and loading continues; the order query
                        // excludes parent articles through nIstVater < 1, so such positions never
                        // appear in the list.
                        if (((galviVia)lastBestellung).Positionen.Any((cylatroLieferantenbestellungpos oPosition) => ((cylatroLieferantenbestellungposBase)oPosition).Artikel.IstVariationsKombiVater))
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(WarenLagerVerwaltungResources.Wareneingang_refreshAuswahl_Diese_Bestellung_enthält_Varkombi_Vaterartikel__Bitte_wählen_Sie_in_der_Bestellung_explizit_eines_der_Varkombi_Kinder_aus__bevor_Sie_den_Wareneingang_buchen_, false);
                        }

                        // The auto-hiding information message appears only when the order differs
                        // from the one loaded by the previous refresh.
                        if (lastBestellKey != lastBestellung.BrowsePK)
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                                WarenLagerVerwaltungResources.Wareneingang_refreshAuswahl_,
                                WarenLagerVerwaltungResources.Wareneingang_refreshAuswahl_CYLATRO_Wawi,
                                MessageBoxButton.None,
                                MessageBoxIcon.Information,
                                CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok,
                                MessageBoxAutoHideMode.CountDownStop,
                                new MessageBoxAutoHideKey("Wareneingang_BestellungChanged_HideKey"),
                                false);
                        }

                        // The key is stored only after both comparisons above, so they still see
                        // the previous order's key.
                        lastBestellKey = lastBestellung.BrowsePK;
                        // The price is the confirmed price, else the net purchase price, divided
                        // by the order factor, where a null or zero factor counts as 1; for
                        // example, 12.0 with a factor of 1.2 gives 10.0. nBestellmenge is the
                        // confirmed, else the ordered, quantity, unless the position has shipped
                        // transfer quantities, in which case it is their summed current receipt
                        // and IstUmlagerung is 1. Only positions of types 0 and 1 in orders with
                        // one of the four statuses are returned, either without an article or with
                        // an article that is not a parent, not a variation-stock article and not a
                        // bill of materials.
                        cSql = " SELECT \r\n                                    ISNULL(tartikel.kArtikel, 0) AS kArtikel,\r\n                                    tartikel.cBarcode AS cBarcode,\r\n                                    tartikel.cHAN,\r\n                                    tLieferantenBestellungPos.cLieferantenArtNr,\r\n                                    tLieferantenBestellungPos.cLieferantenBezeichnung,\r\n                                    tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel, \r\n                                    ISNULL(tLieferantenBestellungPos.cArtNr, tartikel.cArtNr) AS cArtNr,\r\n                                    ISNULL(tLieferantenBestellungPos.cName, tartikel.cName) AS cArtikelbezeichnung,\r\n                                    ISNULL(tLieferantenBestellungPos.fBestaetigterPreis, ISNULL(tLieferantenBestellungPos.fEKNetto, 0.0)) / CASE WHEN ISNULL(tLieferantenBestellung.fFaktor, 1.0) = 0.0 THEN 1.0 ELSE ISNULL(tLieferantenBestellung.fFaktor, 1.0) END AS fEKNetto,\r\n                                    CASE WHEN MengeUmlagerungVersendet.kLieferantenBestellungPos IS NULL THEN ISNULL(tLieferantenBestellungPos.fBestaetigteMenge, ISNULL(tLieferantenBestellungPos.fMenge, 0.0)) ELSE MengeUmlagerungVersendet.MengeVersendet END  AS nBestellmenge,\r\n                                    ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0) AS nBereitsGeliefert,\r\n                                    tArtikel.cLagerArtikel AS cSeriennummernArtikel,\r\n                                    ISNULL(tLieferantenBestellungPos.fMenge, 0.0) - ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0) AS nNichtUebernommen,\r\n                                    ISNULL(tLieferantenBestellungPos.fMenge, 0.0) AS nMenge,\r\n                                    ISNULL(tLieferantenBestellung.kLager, 0.0) AS kWarenlager,\r\n                                    '' AS cLager,\r\n                                    ISNULL(tLieferantenBestellung.cEigeneBestellnummer, '') AS cBestellnummer,\r\n                                    ISNULL(tLieferantenBestellungPos.kLieferantenBestellungPos, 0) AS kLieferantenBestellungPos,\r\n                                    0 AS kGutschriftPos,\r\n                                    CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,\r\n                                    @cLieferscheinNummer AS cLieferscheinNr,\r\n                                    '' AS cCharge,\r\n                                    '' AS dMHD,\r\n                                    ISNULL(tLieferantenBestellungPos.cHinweis, '') AS cKommentar,\r\n                                    @dLieferDatum AS dLieferdatum,\r\n\t\t\t\t\t\t\t\t\tISNULL(tLieferantenBestellungPos.cVPEEinheit, '') AS cVPEEinheit,\r\n\t\t\t\t\t\t\t\t\tISNULL(tLieferantenBestellungPos.nVPEMenge, 0) AS nVPEMenge,\r\n                                    CASE WHEN MengeUmlagerungVersendet.kLieferantenBestellungPos > 0 THEN 1 ELSE 0 END AS IstUmlagerung\r\n                                    FROM tLieferantenBestellungPos\r\n                                    LEFT JOIN vStandardArtikel AS tArtikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kArtikel \r\n                                    LEFT JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung\r\n                                    LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant\r\n\t                              \tLEFT JOIN (SELECT SUM(ISNULL(tWarenLagerEingang.fAnzahlAktuell,0))  AS MengeVersendet,tLieferantenBestellungPos.kLieferantenBestellungPos \r\n\t\t\t\t\t\t\t\t\t           FROM tUmlagerung\r\n\t\t\t\t\t\t\t\t\t\t\t   JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.tBestellung_kBestellung = tUmlagerung.kBestellung\r\n\t\t\t\t\t\t\t\t\t\t\t   LEFT JOIN tWarenLagerEingang ON tWarenLagerEingang.kBestellPosUmlagerung = tBestellpos.kBestellPos\r\n\t\t\t\t\t\t\t\t\t\t\t   LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz\r\n\t\t\t\t\t\t\t\t\t\t\t   JOIN tLieferantenBestellungPos ON tLieferantenBestellungPos.kArtikel = tBestellpos.tArtikel_kArtikel\r\n\t\t\t\t\t\t\t\t\t\t\t   WHERE  tUmlagerung.nStatus = 2\r\n                                               AND tUmlagerung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung\r\n\t\t\t\t\t\t\t\t\t\t\t   GROUP BY tLieferantenBestellungPos.kLieferantenBestellungPos )\r\n\t\t\t\t\t\t\t\t\t\t\t   AS MengeUmlagerungVersendet ON MengeUmlagerungVersendet.kLieferantenBestellungPos = tLieferantenBestellungPos.kLieferantenBestellungPos\r\n\t\t\t\t\t\t\t\t\t\r\n                                    WHERE tLieferantenBestellung.cEigeneBestellnummer =  @cBestellNummer\r\n                                    AND tLieferantenBestellungPos.nPosTyp IN (@nLiefPosTypFreiposition, @nLiefPosTypArtikel)\r\n                                    AND tLieferantenBestellung.nStatus IN (@nLiefBestellTypInBearbeitung,\r\n                                                                            @nLiefBestellTypTeilgeliefert,\r\n                                                                            @nLiefBestellTypUeberfaellig,\r\n                                                                            @nLiefBestellTypDropshippingGesendet)\r\n                                    AND ((tartikel.nIstVater < 1 AND ISNULL(tartikel.cLagerVariation, 'N') != 'Y' AND tartikel.kStueckliste = 0) OR tartikel.kArtikel IS NULL)\r\n                                    ORDER BY tLieferantenBestellungPos.kLieferantenBestellung, tLieferantenBestellungPos.nSort ASC";
                        // Each branch pairs its statement with its own header call; when a later
                        // branch also matches, both header calls run in that order.
                        addHeaderBestellung();
                    }
                    else
                    {
                        // Outside order mode the stored key is reset to 0, so the next order load
                        // counts as a change: the date is taken over and the information message
                        // shows again.
                        lastBestellKey = 0;
                    }

                    // Because && binds tighter than ||, this reads as free entry AND (a typed
                    // article number that differs from initialValue OR non-empty cArtikel).
                    if (rbFreierEingang.Checked && (((Control)tbArtNr).Text.Length > 0 && ((Control)tbArtNr).Text != tbArtNr.initialValue || !string.IsNullOrEmpty(cArtikel)))
                    {
                        // Without cArtikel the statement depends on whether tbArtNr.Tag holds an
                        // article whose cArtNr still equals the typed text.
                        if (string.IsNullOrEmpty(cArtikel))
                        {
                            // The Tag is trusted only while the text equals its cArtNr; after the
                            // text has been edited to something else, the lookup by text in the
                            // else branch is used instead.
                            if (((Control)tbArtNr).Tag != null && ((Control)tbArtNr).Text == ((jallaZaBase)(jallaZa)((Control)tbArtNr).Tag).cArtNr)
                            {
                                // A tagged article with kStueckliste > 0 is replaced by the
                                // components of its bill of materials, each with nMenge 1.
                                if (((jallaZaBase)(jallaZa)((Control)tbArtNr).Tag).kStueckliste > 0)
                                {
                                    // The components must themselves be neither parents nor
                                    // variation-stock articles nor bills of materials; the
                                    // subquery resolves the bill of materials from @kArtikel, not
                                    // from the typed text.
                                    cSql = "SELECT \r\n                                                tartikel.kArtikel,\r\n                                                tartikel.cBarcode AS cBarcode, \r\n                                                tartikel.cArtNr,\r\n                                                tartikel.cHAN,\r\n                                                tartikel.cName AS cArtikelbezeichnung,\r\n                                                tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel, \r\n                                                ISNULL(tartikel.fEKNetto, 0.0) AS fEKNetto,\r\n                                                1.0 AS nMenge,\r\n                                                @kWarenLager AS kWarenlager,\r\n                                                '' AS cLager,\r\n                                                '' AS cBestellnummer,\r\n                                                0 AS kLieferantenBestellungPos,\r\n                                                0 AS kGutschriftPos,\r\n                                                CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,\r\n                                                @cLieferscheinNummer AS cLieferscheinNr,\r\n                                                '' AS cCharge,\r\n                                                '' AS dMHD,\r\n                                                '' AS cKommentar,\r\n                                                @dLieferDatum AS dLieferdatum,\r\n                                                -1 AS nNichtUebernommen,\r\n                                                'Einzelartikel' AS cGebinde,\r\n                                                1 AS fGebindeInhalt\r\n                                                FROM vStandardArtikel AS tArtikel\r\n                                                WHERE (tartikel.kArtikel IN \r\n                                                (\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tSELECT tStueckliste.kArtikel FROM tStueckliste WHERE tStueckliste.kStueckliste = \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t(SELECT tartikel.kStueckliste FROM tartikel WHERE kArtikel = @kArtikel)\r\n                                                ))\r\n                                                AND tartikel.nIstVater < 1  AND ISNULL(tartikel.cLagerVariation, 'N') != 'Y' AND tartikel.kStueckliste = 0";
                                }
                                else
                                {
                                    // Loads exactly the tagged article; a parent, variation-stock
                                    // or bill-of-materials article fails the filter, returns no
                                    // row and leads to the empty-result branch.
                                    cSql = "SELECT \r\n                                                tartikel.kArtikel,\r\n                                                tartikel.cBarcode AS cBarcode, \r\n                                                tartikel.cArtNr,\r\n                                                tartikel.cHAN,\r\n                                                tartikel.cName AS cArtikelbezeichnung,\r\n                                                tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel, \r\n                                                ISNULL(tartikel.fEKNetto, 0.0) AS fEKNetto,\r\n                                                1.0 AS nMenge,\r\n                                                @kWarenLager AS kWarenlager,\r\n                                                '' AS cLager,\r\n                                                '' AS cBestellnummer,\r\n                                                0 AS kLieferantenBestellungPos,\r\n                                                0 AS kGutschriftPos,\r\n                                                CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,\r\n                                                @cLieferscheinNummer AS cLieferscheinNr,\r\n                                                '' AS cCharge,\r\n                                                '' AS dMHD,\r\n                                                '' AS cKommentar,\r\n                                                @dLieferDatum AS dLieferdatum,\r\n                                                -1 AS nNichtUebernommen,\r\n                                                'Einzelartikel' AS cGebinde,\r\n                                                1 AS fGebindeInhalt\r\n                                                FROM vStandardArtikel AS tArtikel\r\n                                                WHERE tartikel.kArtikel = @kArtikel\r\n                                                AND tartikel.nIstVater < 1  AND ISNULL(tartikel.cLagerVariation, 'N') != 'Y' AND tartikel.kStueckliste = 0";
                                }
                            }
                            else
                            {
                                // The text is matched against the article number, barcode, UPC,
                                // ISBN and HAN, and through UNION ALL also against packaging EAN
                                // and UPC. Article rows carry kGebinde 0, 'Einzelartikel' and
                                // content 1, while packaging rows carry the packaging key, name
                                // and fAnzahl (0 if null). A code that matches both an article and
                                // a packaging returns two rows.
                                cSql = "SELECT \r\n                                            tartikel.kArtikel,\r\n                                            tartikel.cBarcode AS cBarcode,\r\n                                            tartikel.cArtNr,\r\n                                            tartikel.cHAN,\r\n                                            tartikel.cName AS cArtikelbezeichnung,\r\n                                            tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel, \r\n                                            ISNULL(tartikel.fEKNetto, 0.0) AS fEKNetto,\r\n                                            1.0 AS nMenge,\r\n                                            @kWarenLager AS kWarenlager,\r\n                                            '' AS cLager,\r\n                                            '' AS cBestellnummer,\r\n                                            0 AS kLieferantenBestellungPos,\r\n                                            0 AS kGutschriftPos,\r\n                                            CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,\r\n                                            @cLieferscheinNummer AS cLieferscheinNr,\r\n                                            '' AS cCharge,\r\n                                            '' AS dMHD,\r\n                                            '' AS cKommentar,\r\n                                            @dLieferDatum AS dLieferdatum,\r\n                                            -1 AS nNichtUebernommen,\r\n                                            0 AS kGebinde,\r\n                                            'Einzelartikel' AS cGebinde,\r\n                                            1 AS fGebindeInhalt\r\n                                            FROM vStandardArtikel AS tArtikel\r\n                                            WHERE (tartikel.cArtNr = @cArtikelNummer OR tartikel.cBarcode = @cArtikelNummer OR tartikel.cUPC = @cArtikelNummer OR tartikel.cISBN = @cArtikelNummer OR tartikel.cHAN = @cArtikelNummer)\r\n                                            AND tArtikel.nIstVater < 1 AND ISNULL(tartikel.cLagerVariation, 'N') != 'Y' AND tartikel.kStueckliste = 0\r\n\r\n                                            UNION ALL\r\n                                            SELECT \r\n                                            tartikel.kArtikel,\r\n                                            tartikel.cBarcode AS cBarcode, \r\n                                            tartikel.cArtNr,\r\n                                            tartikel.cHAN,\r\n                                            tartikel.cName AS cArtikelbezeichnung,\r\n                                            tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel, \r\n                                            ISNULL(tartikel.fEKNetto, 0.0) AS fEKNetto,\r\n                                            1.0 AS nMenge,\r\n                                            @kWarenLager AS kWarenlager,\r\n                                            '' AS cLager,\r\n                                            '' AS cBestellnummer,\r\n                                            0 AS kLieferantenBestellungPos,\r\n                                            0 AS kGutschriftPos,\r\n                                            CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,\r\n                                            @cLieferscheinNummer AS cLieferscheinNr,\r\n                                            '' AS cCharge,\r\n                                            '' AS dMHD,\r\n                                            '' AS cKommentar,\r\n                                            @dLieferDatum AS dLieferdatum,\r\n                                            -1 AS nNichtUebernommen,\r\n                                            tGebinde.kGebinde AS kGebinde,\r\n                                            tGebinde.cName AS cGebinde,\r\n                                            ISNULL(tGebinde.fAnzahl, 0) AS fGebindeInhalt\r\n                                            FROM tGebinde\r\n                                            JOIN vStandardArtikel AS tArtikel ON tGebinde.kArtikel = tartikel.kArtikel\r\n                                            WHERE (tGebinde.cEAN = @cArtikelNummer OR tGebinde.cUPC = @cArtikelNummer)\r\n                                            AND tArtikel.nIstVater < 1 AND ISNULL(tartikel.cLagerVariation, 'N') != 'Y' AND tartikel.kStueckliste = 0";
                            }
                        }
                        else
                        {
                            // Each comma-separated part is trimmed and parsed, and unparsable
                            // parts become 0, so "12, 7,x" turns into "12,7,0"; only integers
                            // reach the formatted statement. A string of commas only, such as ",",
                            // gives "0,0".
                            string artikelKeys = string.Join(",", cArtikel.Split(',').Select(cKey => int.TryParse(cKey.Trim(), out int kKey) ? kKey : 0));
                            // The key list is inserted twice, once for the articles themselves and
                            // once to resolve the components of their bills of materials. Because
                            // the outer filter requires kStueckliste = 0, a bill-of-materials key
                            // contributes only its components.
                            cSql = string.Format(@"SELECT 
                                        tartikel.kArtikel,
                                        tartikel.cBarcode AS cBarcode, 
                                        tartikel.cArtNr,
                                        tartikel.cHAN,
                                        tartikel.cName AS cArtikelbezeichnung,
                                        tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel, 
                                        ISNULL(tartikel.fEKNetto, 0.0) AS fEKNetto,
                                        1.0 AS nMenge,
                                        @kWarenLager AS kWarenlager,
                                        '' AS cLager,
                                        '' AS cBestellnummer,
                                        0 AS kLieferantenBestellungPos,
                                        0 AS kGutschriftPos,
                                        CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,
                                        @cLieferscheinNummer AS cLieferscheinNr,
                                        '' AS cCharge,
                                        '' AS dMHD,
                                        '' AS cKommentar,
                                        @dLieferDatum AS dLieferdatum,
                                        -1 AS nNichtUebernommen,
                                        'Einzelartikel' AS cGebinde,
                                        1 AS fGebindeInhalt
                                        FROM vStandardArtikel AS tArtikel
                                        WHERE (tartikel.kArtikel IN ({0}) OR tartikel.kArtikel IN 
                                        (
											SELECT tStueckliste.kArtikel FROM tStueckliste WHERE tStueckliste.kStueckliste IN 
											(SELECT tartikel.kStueckliste FROM tartikel WHERE kArtikel IN ({0}))
                                        ))
                                        AND tArtikel.nIstVater < 1 AND ISNULL(tartikel.cLagerVariation, 'N') != 'Y' AND tartikel.kStueckliste = 0", artikelKeys);
                        }

                        // Called for all three free-entry statements, whichever of them was
                        // chosen.
                        addHeaderFreierEingang();
                    }

                    // The credit branch needs the credit radio button and a credit number that is
                    // neither empty nor equal to initialValue.
                    if (rbGutschrift.Checked && ((Control)tbGutschrift).Text.Length > 0 && ((Control)tbGutschrift).Text != tbGutschrift.initialValue)
                    {
                        // nGutgeschrieben is the credited quantity only when
                        // nAuftragsmengeReduzieren is 1, otherwise 0. nAufLieferschein is the
                        // delivery-note quantity of the order position, minus everything booked in
                        // through any credit for that order position, plus what this credit
                        // position booked. With 3 credited, 5 delivered and 2 booked in, 1 of them
                        // by this position, nAufLieferschein is 5 - 2 + 1 = 4, and the open
                        // quantity is min(3, 4) - 1 = 2. The price comes from the order position
                        // unless it belongs to a bill of materials, then from the article, then 0.
                        // The CROSS APPLY drops articles that have no description in the standard
                        // language for platform 1.
                        cSql = @$"
SELECT
	CASE
		WHEN nGutgeschrieben <= nAufLieferschein
			THEN nGutgeschrieben
		ELSE nAufLieferschein
	END - nBereitsGeliefert AS nNichtUebernommen,
	GutschriftpositionenFuerWareneingang.*
FROM
(
	SELECT DISTINCT
		tGutschriftPos.kGutschriftPos,
		ISNULL(tArtikel.cHAN, '') AS cHAN,
		ISNULL(tArtikel.kArtikel, 0) AS kArtikel,
		ISNULL(tArtikel.cBarcode, '') AS cBarcode,
		COALESCE(tArtikel.cArtNr, vAuftragPosition.cArtNr, '') AS cArtNr,
		COALESCE(Artikelbeschreibung.cName, vAuftragPosition.cName, '') AS cArtikelbezeichnung,
		ISNULL(tArtikel.nIstTeilmengenArtikel, 0) AS nIstTeilmengenArtikel,
		CASE WHEN ISNULL(tArtikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,
		CASE
			WHEN vAuftragPosition.fEkNetto IS NOT NULL AND NULLIF(vAuftragPosition.kAuftragStueckliste, 0) IS NULL
				THEN vAuftragPosition.fEkNetto
			WHEN tArtikel.fEKNetto IS NOT NULL
				THEN tArtikel.fEKNetto
			ELSE 0.0
		END AS fEKNetto,
		ISNULL(vAuftragPosition.kAuftragPosition, 0) AS kBestellPos,
		IIF(tGutschriftPos.nAuftragsmengeReduzieren = 1, tGutschriftPos.nAnzahl, 0.0) AS nGutgeschrieben,
		ISNULL(MengeGutschriftPositionBereitsEingebucht.fAnzahl, 0.0) AS nBereitsGeliefert,
		ISNULL(MengeAufLieferscheinen.fAnzahl, 0.0) - ISNULL(MengeAuftragPositionBereitsEingebucht.fAnzahl, 0.0) + ISNULL(MengeGutschriftPositionBereitsEingebucht.fAnzahl, 0.0) AS nAufLieferschein,
		IIF(tGutschriftPos.nAuftragsmengeReduzieren = 1, tGutschriftPos.nAnzahl, 0.0) AS nMenge,
		@kWarenLager AS kWarenlager,
		'' AS cLager,
		'' AS cBestellnummer,
		0 AS kLieferantenBestellungPos,
		@cLieferscheinNummer AS cLieferscheinNr,
		'' AS cCharge,
		'' AS dMHD,
		'' AS cKommentar,
		@dLieferDatum AS dLieferdatum
	FROM dbo.tgutschrift
	JOIN dbo.tGutschriftPos ON tGutschriftPos.tGutschrift_kGutschrift = tgutschrift.kGutschrift
	JOIN Rechnung.vRechnungPosition ON vRechnungPosition.kRechnungPosition = tGutschriftPos.kRechnungPosition
	JOIN Verkauf.vAuftragPosition ON vAuftragPosition.kAuftragPosition = vRechnungPosition.kAuftragPosition
	JOIN dbo.tArtikel ON tGutschriftPos.tArtikel_kArtikel = tArtikel.kArtikel
	CROSS APPLY
	(
		SELECT TOP (1)
			tArtikelBeschreibung.cName
		FROM dbo.tSpracheUsed
		JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache
										 AND tArtikelBeschreibung.kPlattform = 1
		WHERE
			tSpracheUsed.nStandard = 1
			AND tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
	) AS Artikelbeschreibung
	OUTER APPLY
	(
		SELECT SUM(tWarenLagerEingang.fAnzahl) AS fAnzahl
		FROM dbo.tWarenLagerEingang
		WHERE tWarenLagerEingang.kGutschriftPos = tGutschriftPos.kGutschriftPos
	) AS MengeGutschriftPositionBereitsEingebucht
	OUTER APPLY
	(
		SELECT SUM(tLieferscheinPos.fAnzahl) AS fAnzahl
		FROM dbo.tLieferscheinPos
		WHERE tLieferscheinPos.kBestellPos = vAuftragPosition.kAuftragPosition
	) AS MengeAufLieferscheinen
	OUTER APPLY
	(
		SELECT SUM(tWarenLagerEingang.fAnzahl) AS fAnzahl
		FROM Rechnung.tRechnungPosition
		JOIN dbo.tGutschriftPos ON tGutschriftPos.kRechnungPosition = tRechnungPosition.kRechnungPosition
		JOIN dbo.tWarenLagerEingang ON tGutschriftPos.kGutschriftPos = tWarenLagerEingang.kGutschriftPos
		WHERE tRechnungPosition.kAuftragPosition = vAuftragPosition.kAuftragPosition
	) AS MengeAuftragPositionBereitsEingebucht
	WHERE
		tgutschrift.cGutschriftNr = @cGutschriftNummer
		AND tArtikel.nIstVater = 0
		AND tArtikel.kStueckliste = 0
		AND tArtikel.cLagerAktiv = 'Y'
) AS GutschriftpositionenFuerWareneingang";
                        // The header for credit rows is applied together with the credit
                        // statement.
                        addHeaderGutschrift();
                    }

                    // An unknown supplier leaves kLieferant at or below 0, so this branch is
                    // skipped and cSql keeps whatever an earlier branch assigned.
                    if (rbLieferant.Checked && ((Control)tbLieferant).Text.Length > 0 && ((Control)tbLieferant).Text != tbLieferant.initialValue && ((cylatroLieferantBase)lieferant).kLieferant > 0)
                    {
                        // Works like the order query but spans all orders of the supplier that
                        // have one of the four statuses, without the transfer adjustment. It adds
                        // the supplier's company as cLieferant and is ordered by position key.
                        cSql = "SELECT \r\n                                        ISNULL(tartikel.kArtikel, 0) AS kArtikel,\r\n                                        tartikel.cHAN,\r\n                                        tartikel.cBarcode AS cBarcode,\r\n                                        tLieferantenBestellungPos.cLieferantenArtNr,\r\n                                        tLieferantenBestellungPos.cLieferantenBezeichnung,\r\n                                        tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel,                                       \r\n                                        ISNULL(tLieferantenBestellungPos.cArtNr, tArtikel.cArtNr) AS cArtNr,\r\n                                        ISNULL(tLieferantenBestellungPos.cName, tArtikel.cName) AS cArtikelbezeichnung,\r\n                                        ISNULL(tLieferantenBestellungPos.fBestaetigterPreis, ISNULL(tLieferantenBestellungPos.fEKNetto, 0.0)) / CASE WHEN ISNULL(tLieferantenBestellung.fFaktor, 1.0) = 0.0 THEN 1.0 ELSE ISNULL(tLieferantenBestellung.fFaktor, 1.0) END AS fEKNetto,\r\n                                        ISNULL(tLieferantenBestellungPos.fBestaetigteMenge, ISNULL(tLieferantenBestellungPos.fMenge, 0.0)) AS nBestellmenge,\r\n                                        ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0) AS nBereitsGeliefert,\r\n                                        tArtikel.cLagerArtikel AS cSeriennummernArtikel,\r\n                                        ISNULL(tLieferantenBestellungPos.fMenge, 0.0) - ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0) AS nNichtUebernommen,\r\n                                        ISNULL(tLieferantenBestellungPos.fMenge, 0.0) AS nMenge,\r\n                                        ISNULL(tLieferantenBestellung.kLager, 0.0) AS kWarenlager,\r\n                                        '' AS cLager,\r\n                                        ISNULL(tLieferantenBestellung.cEigeneBestellnummer, '') AS cBestellnummer,\r\n                                        ISNULL(tLieferantenBestellungPos.kLieferantenBestellungPos, 0) AS kLieferantenBestellungPos,\r\n                                        0 AS kGutschriftPos,\r\n                                        CASE WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' THEN 0 ELSE 1 END AS nLagerInaktiv,\r\n                                        @cLieferscheinNummer AS cLieferscheinNr,\r\n                                        '' AS cCharge,\r\n                                        '' AS dMHD,\r\n                                        '' AS cKommentar,\r\n                                        @dLieferDatum AS dLieferdatum,\r\n                                        tLieferant.cFirma AS cLieferant\r\n                                        FROM tLieferantenBestellungPos\r\n                                        LEFT JOIN vStandardArtikel AS tArtikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kArtikel \r\n                                        LEFT JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung\r\n                                        LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant\r\n                                        WHERE tLieferantenBestellung.kLieferant = @kLieferant\r\n                                        AND tLieferantenBestellungPos.nPosTyp IN (@nLiefPosTypFreiposition, @nLiefPosTypArtikel)\r\n                                        AND tLieferantenBestellung.nStatus IN (@nLiefBestellTypInBearbeitung,\r\n                                                                                @nLiefBestellTypTeilgeliefert,\r\n                                                                                @nLiefBestellTypDropshippingGesendet,\r\n                                                                                @nLiefBestellTypUeberfaellig)\r\n                                        AND ((tartikel.nIstVater < 1 AND tartikel.cLagerVariation != 'Y' AND tartikel.kStueckliste = 0) OR tartikel.kArtikel IS NULL)\r\n                                        ORDER BY tLieferantenBestellungPos.kLieferantenBestellungPos ASC";
                        addHeaderLieferant();
                    }

                    // This branch tests only Lieferscheine, not a radio button or a text field, so
                    // pending delivery notes override any statement chosen above.
                    if (Lieferscheine.Any())
                    {
                        // One row per delivery-note position, article, batch and best-before date.
                        // The quantity is the issued quantity minus what was already booked in
                        // through credits for the order position. Delivery-note positions are
                        // matched to an order position either directly or through its
                        // kBestellStueckliste. kLieferscheinPos is returned so that serial numbers
                        // can be cached below, and the note keys are joined straight into the IN
                        // list.
                        cSql = $"SELECT\r\n\t                                                    tArtikel.kArtikel AS kArtikel,\r\n\t                                                    tArtikel.cArtNr AS cArtNr,\r\n\t                                                    tArtikel.cName AS cArtikelbezeichnung,\r\n                                                        tArtikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel,\r\n\t                                                    SUM(ISNULL(tWarenLagerAusgang.fAnzahl, 0.0) - ISNULL(GutschriftBuchungen.Anzahl, 0.0)) AS nMenge,\r\n\t                                                    SUM(ISNULL(tWarenLagerAusgang.fAnzahl, 0.0) - ISNULL(GutschriftBuchungen.Anzahl, 0.0)) AS nNichtUebernommen,\r\n\t                                                    CASE\r\n\t\t                                                    WHEN ISNULL(tartikel.cLagerAktiv, 'N') = 'Y' \r\n\t\t\t                                                    THEN 0\r\n\t\t                                                    ELSE 1\r\n\t                                                    END\tAS nLagerInaktiv,\r\n\t                                                    tartikel.cHAN,\r\n\t                                                    tartikel.fEKNetto,\r\n\t                                                    'Lieferschein gelöscht' AS cKommentar,\r\n\t                                                    tLieferschein.cLieferscheinNr AS cLieferscheinNummer,\r\n\t                                                    WarenLagerEingang.cCharge,\r\n\t                                                    WarenLagerEingang.dMHD,\r\n\t                                                    @dLieferdatum AS dLieferdatum,\r\n\t                                                    tLieferscheinPos.kLieferscheinPos AS kLieferscheinPos\r\n                                                    FROM tLieferschein\r\n                                                    JOIN tLieferscheinPos ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein\r\n                                                    JOIN DEPRECATED.vBestellpos AS tBestellpos ON tLieferscheinPos.kBestellPos = tbestellpos.kBestellPos OR tLieferscheinPos.kBestellPos = tbestellpos.kBestellStueckliste\r\n                                                    JOIN tWarenLagerAusgang ON tLieferscheinPos.kLieferscheinPos = tWarenLagerAusgang.kLieferscheinPos\r\n                                                    LEFT JOIN\r\n                                                    (\r\n\t                                                    SELECT tgutschriftpos.kBestellPos, SUM(ISNULL(tWarenLagerEingang.fAnzahl, 0.0)) AS Anzahl\r\n\t                                                    FROM tgutschriftpos\r\n\t                                                    JOIN tWarenLagerEingang ON tgutschriftpos.kGutschriftPos = tWarenLagerEingang.kGutschriftPos\r\n\t                                                    GROUP BY tgutschriftpos.kBestellPos\r\n                                                    ) AS GutschriftBuchungen ON tbestellpos.kBestellPos = GutschriftBuchungen.kBestellPos\r\n                                                    AND tWarenLagerAusgang.kArtikel = tbestellpos.tArtikel_kArtikel\r\n                                                    JOIN \r\n                                                    (\r\n\t                                                    SELECT\r\n\t\t                                                    kWarenLagerEingang,\r\n\t\t                                                    ISNULL(tWarenLagerEingang.cChargenNr, ' ') AS cCharge,\r\n\t\t                                                    tWarenLagerEingang.dMHD AS dMHD\r\n\t                                                    FROM tWarenLagerEingang\r\n                                                    ) WarenLagerEingang ON tWarenLagerAusgang.kWarenLagerEingang = WarenLagerEingang.kWarenLagerEingang\r\n                                                    LEFT JOIN vStandardArtikel AS tArtikel ON tbestellpos.tArtikel_kArtikel = tartikel.kArtikel\r\n                                                    WHERE tLieferschein.kLieferschein IN ({string.Join(",", Lieferscheine)})\r\n\t                                                    AND tartikel.cLagerVariation != 'Y'\r\n                                                    GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tartikel.cName, tartikel.cLagerAktiv, tartikel.cHAN, tartikel.fEKNetto, tArtikel.nIstTeilmengenArtikel, tLieferschein.cLieferscheinNr, WarenLagerEingang.cCharge, WarenLagerEingang.dMHD, tLieferscheinPos.kLieferscheinPos";
                        addHeaderLieferschein();
                    }

                    // This is the last branch; with return positions pending, it replaces both the
                    // statement and the entire parameter array.
                    if (_retourePositionen.Any())
                    {
                        // One anonymous parameter per return-position key, so the return statement
                        // has no access to the delivery date, warehouse or other parameters built
                        // above.
                        parameters = DB.CreateAnonymousParameters("db", _retourePositionen
                            .Select(p => p.kRmRetourePos))
                            .ToArray();
                        // The IN list is made of the generated parameter names, not the values.
                        // Each return position maps to the state article for its original article
                        // and kZustand. The open quantity is the returned quantity minus what was
                        // already booked in for that position; for example, 4 returned and 1
                        // booked leaves 3. kLieferscheinPos is fixed at -1, so these rows never
                        // reach the serial-number lookup, and the date is the server's current
                        // time. Only stock-active state articles are included.
                        cSql = string.Format(@"SELECT DISTINCT
                            tRMRetourePos.kRMRetourePos,
							dbo.vZustandsartikel.kArtikel AS kArtikel,
                            dbo.vZustandsartikel.cArtNr AS cArtNr,
                            dbo.tArtikelBeschreibung.cName AS cArtikelbezeichnung,
                            dbo.vZustandsartikel.nIstTeilmengenArtikel AS nIstTeilmengenArtikel,
                            MAX(tRMRetourePos.fAnzahl) AS nMenge,					
							MAX(tRMRetourePos.fAnzahl) - SUM(ISNULL(tWarenLagerEingang.fAnzahl,0)) AS nNichtUebernommen, 
							dbo.tRMRetourePos.kRMRetourePos AS kRMRetourePos,
							MAX(Artikel.fEKNetto) AS fEKNetto,
                            0 AS nLagerInaktiv,
                            dbo.vZustandsartikel.cHAN AS cHAN,
                            'Wareneingang durch Retoure' AS cKommentar,
                            '' AS cCharge,
                            '' AS dMHD,
                            MAX(ausgang.cLieferscheinNr) as cLieferscheinNummer,
							-1 AS kLieferscheinPos,							
							GETDATE() AS dLieferdatum
							FROM tRMRetourePos
                            JOIN dbo.tSpracheUsed ON dbo.tSpracheUsed.nStandard = 1
							JOIN dbo.tArtikel AS Artikel ON Artikel.kArtikel = tRMRetourePos.kArtikel
                            JOIN dbo.tArtikelbeschreibung ON dbo.tArtikelbeschreibung.kArtikel = dbo.tRmRetourePos.kArtikel AND dbo.tArtikelbeschreibung.kSprache = dbo.tSpracheUsed.kSprache AND dbo.tArtikelBeschreibung.kPlattform = 1
                            JOIN dbo.vZustandsartikel ON dbo.vZustandsartikel.Ausgangsartikel = dbo.tRmRetourePos.kArtikel AND dbo.vZustandsartikel.kZustand = dbo.tRmRetourePos.kZustand
							LEFT JOIN tWarenLagerEingang ON tWarenLagerEingang.kRMRetourePos = tRMRetourePos.kRMRetourePos
							LEFT JOIN 
							(
								SELECT wla.kLieferscheinPos, MAX(wle.fEkEinzel) as fEkEinzel, MAX(tLieferschein.cLieferscheinNr) AS cLieferscheinNr FROM tWarenLagerAusgang wla 
								JOIN tWarenLagerEingang wle ON wla.kWarenLagerEingang = wle.kWarenLagerEingang
								JOIN tLieferscheinPos ON wla.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos
								JOIN tLieferschein ON tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein
								GROUP BY wla.kLieferscheinPos
							) ausgang ON ausgang.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
							WHERE 
							dbo.tRMRetourePos.kRMRetourePos IN ({0}) AND dbo.vZustandsartikel.cLagerAktiv = 'Y'
							GROUP BY 
							tRMRetourePos.kRMRetourePos,
							tRMRetourePos.kLieferscheinPos,
							dbo.vZustandsartikel.kArtikel,
							dbo.vZustandsartikel.cArtNr,
							dbo.tArtikelBeschreibung.cName,
							dbo.vZustandsartikel.cHAN,
                            dbo.vZustandsartikel.nIstTeilmengenArtikel", string.Join(",", parameters.Select(oP => ((DbParameter)oP.oParameter).ParameterName)));
                        // The header for return rows is applied together with the return
                        // statement.
                        addHeaderRetoure();
                    }

                    if (cSql.Length > 0)
                    {
                        // The shared parameter array goes along with whichever statement won,
                        // including the replaced array from the return branch.
                        lAuswahl.fillListFromDB(cSql, true, parameters);
                    }
                }

                // Also reached on a partial refresh, where the rows still come from an earlier
                // load.
                if (((List<cylatroObject>)lAuswahl).Count > 0)
                {
                    // Only the first row's kWarenlager is compared, and only on a full reload.
                    // Order and supplier rows carry the order's warehouse, free-entry and credit
                    // rows echo @kWarenLager and therefore always match, and delivery-note and
                    // return rows have no such column, so the default -1 skips the check.
                    if (bReloadALL && ((List<cylatroObject>)lAuswahl)[0].GetInt32OrDefault("kWarenlager", -1) > 0 && kWarenLager != ((List<cylatroObject>)lAuswahl)[0].GetInt32OrDefault("kWarenlager", -1))
                    {
                        cylatroWarenlager anderesWarenlager = new cylatroWarenlager(((List<cylatroObject>)lAuswahl)[0].GetInt32OrDefault("kWarenlager", -1));
                        // The question is asked only when messages are enabled and the order
                        // number differs from cLastOrderNumber. On Abort every row is moved to the
                        // selected warehouse; on Continue, or when no question is asked, the combo
                        // box switches to the rows' warehouse instead.
                        if (bShowMessages && ((Control)tbBestellnummer).Text != cLastOrderNumber && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(WarenLagerVerwaltungResources.Wareneingang_refreshAuswahl_Lagerauswahl, ((cylatroWarenlagerBase)anderesWarenlager).cName, ((cylatroWarenlagerBase)warenLagerTemp).cName), null, MessageBoxButton.ContinueAbort, MessageBoxIcon.Question, false) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Abort)
                        {
                            foreach (cylatroObject articleTemp in ((List<cylatroObject>)lAuswahl))
                            {
                                // The key is written as a string, in the same form as the loaded
                                // column values.
                                articleTemp.SetValue("kWarenlager", kWarenLager.ToString());
                            }
                        }
                        else
                        {
                            // Items are matched by comparing their Value string with the other
                            // warehouse's key; the loop does not stop at the first match, so with
                            // duplicate values the last matching item stays selected.
                            foreach (object warenlager in ((ComboBox)cbLager).Items)
                            {
                                if (((cylatroComboBoxItemAmazon)warenlager).Value == ((cylatroWarenlagerBase)anderesWarenlager).kWarenLager.ToString())
                                {
                                    ((ComboBox)cbLager).SelectedItem = warenlager;
                                }
                            }
                        }

                        // Stored only inside the mismatch branch, so the question for the same
                        // order number is not asked again on later refreshes.
                        cLastOrderNumber = ((Control)tbBestellnummer).Text;
                    }

                    // Every row is normalised here, whatever statement it came from.
                    foreach (cylatroObject detaile in (List<cylatroObject>)lAuswahl)
                    {
                        // Only the article-number lookup returns kGebinde; rows from all other
                        // statements receive "0", so later code can read the column without
                        // checking for it.
                        if (!detaile.memberExists("kGebinde"))
                        {
                            detaile.addOrSetMember("kGebinde", "0");
                        }

                        // For order and supplier rows that are not transfers, the open quantity is
                        // recomputed from nBestellmenge instead of the ordered quantity; with 10
                        // ordered, 8 confirmed and 3 delivered, the SQL gives 7 and this gives 5.
                        // Transfer rows keep the SQL value.
                        if (detaile.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0 && detaile.GetInt32OrDefault("IstUmlagerung", 0) == 0)
                        {
                            detaile.SetValue("nNichtUebernommen", detaile.GetDoubleOrDefault("nBestellmenge", -1.0) - detaile.GetDoubleOrDefault("nBereitsGeliefert", -1.0));
                        }
                        else if (detaile.GetInt32OrDefault("kGutschriftPos", -1) > 0 && detaile.GetInt32OrDefault("IstUmlagerung", 0) == 0)
                        {
                            // Credit rows get min(nGutgeschrieben, nAufLieferschein) -
                            // nBereitsGeliefert, the same rule as in the SQL; on a tie
                            // nAufLieferschein is used, which has the same value.
                            if (detaile.GetDoubleOrDefault("nAufLieferschein", -1.0) > detaile.GetDoubleOrDefault("nGutgeschrieben", -1.0))
                            {
                                detaile.SetValue("nNichtUebernommen", detaile.GetDoubleOrDefault("nGutgeschrieben", -1.0) - detaile.GetDoubleOrDefault("nBereitsGeliefert", -1.0));
                            }
                            else
                            {
                                detaile.SetValue("nNichtUebernommen", detaile.GetDoubleOrDefault("nAufLieferschein", -1.0) - detaile.GetDoubleOrDefault("nBereitsGeliefert", -1.0));
                            }
                        }

                        // Rows without the column, and return rows with their fixed -1, skip the
                        // serial-number lookup.
                        int kLieferscheinPos = detaile.GetInt32OrDefault("kLieferscheinPos", -1);
                        // Serial numbers are cached per delivery-note position in _seriennummern,
                        // so later refreshes do not load them again.
                        if (kLieferscheinPos > 0 && !_seriennummern.ContainsKey(kLieferscheinPos))
                        {
                            List<cylatroObject> seriennummern = new List<cylatroObject>();
                            // Serial numbers are numbered from 1 in the order returned by
                            // FindByLieferscheinPos.
                            int counter = 1;
                            foreach (bririLia lagerartikel in (List<bririLia>)bririLiaList.FindByLieferscheinPos(kLieferscheinPos))
                            {
                                cylatroObject seriennummer = new cylatroObject();
                                seriennummer.addOrSetMember("nNummer", counter.ToString());
                                seriennummer.addOrSetMember("cSeriennummer", ((bririLiaBase)lagerartikel).cSeriennr);
                                seriennummer.addOrSetMember("cBeschreibung1", ((bririLiaBase)lagerartikel).cBeschreibung1);
                                seriennummer.addOrSetMember("cBeschreibung2", ((bririLiaBase)lagerartikel).cBeschreibung2);
                                seriennummern.Add(seriennummer);
                                counter++;
                            }

                            // A position without stock articles still caches an empty list, so it
                            // is not queried again either.
                            _seriennummern[kLieferscheinPos] = seriennummern;
                        }

                        // Quantities already in the preview are subtracted only from rows with a
                        // non-negative open quantity; free-entry rows from the article queries
                        // carry -1 and are skipped.
                        if (((List<cylatroObject>)lWareneingangVorschau).Count > 0 && detaile.GetDoubleOrDefault("nNichtUebernommen", -1.0) >= 0.0)
                        {
                            if (detaile.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0 || detaile.GetInt32OrDefault("kGutschriftPos", -1) > 0)
                            {
                                // The key used for matching is the order position when there is
                                // one, otherwise the credit position; the article must match as
                                // well.
                                string cKey = ((detaile.GetInt32OrDefault("kLieferantenBestellungPos", -1) <= 0) ? "kGutschriftPos" : "kLieferantenBestellungPos");
                                foreach (cylatroObject vorschauPos in (List<cylatroObject>)lWareneingangVorschau)
                                {
                                    if (vorschauPos.GetInt32OrDefault(cKey, -1) == detaile.GetInt32OrDefault(cKey, -1) && vorschauPos.GetInt32OrDefault("kArtikel", -1) == detaile.GetInt32OrDefault("kArtikel", -1))
                                    {
                                        // Every matching preview row is subtracted; with 5 open
                                        // and preview rows of 2 and 1, the result is 2. Nothing
                                        // stops the value from dropping below 0.
                                        detaile.SetValue("nNichtUebernommen", detaile.GetDoubleOrDefault("nNichtUebernommen", -1.0) - vorschauPos.GetDoubleOrDefault("nMenge", -1.0));
                                    }
                                }

                                // The -1 reset below could not apply to these rows anyway, since
                                // they carry an order or credit position key.
                                continue;
                            }
                        }

                        // Only when no delivery notes or return positions are pending do rows
                        // without an order or credit position get their open quantity set to "-1".
                        if (!Lieferscheine.Any() && !_retourePositionen.Any() && detaile.GetInt32OrDefault("kLieferantenBestellungPos", -1) <= 0 && detaile.GetInt32OrDefault("kGutschriftPos", -1) <= 0)
                        {
                            detaile.SetValue("nNichtUebernommen", "-1");
                        }
                    }

                    // Binds the adjusted rows; they become the list view's DataObjectList, which
                    // the automatic takeover below counts.
                    lvAuswahl.setDataObjectList(lAuswahl, true);
                    clearAddedPositions(true);
                    // The automatic takeover happens at most once per form, guarded by
                    // bArtikelUebername, and only in free entry with exactly one row, an empty
                    // preview and kArtikel > 0.
                    if (!bArtikelUebername && rbFreierEingang.Checked && ((List<cylatroObject>)lvAuswahl.DataObjectList).Count == 1 && ((List<cylatroObject>)lvWareneingangVorschau.DataObjectList).Count == 0 && kArtikel > 0)
                    {
                        // The takeover button handler is invoked directly with a null sender and
                        // null arguments.
                        btnUebernehmen_Click(null, null);
                        // Set after the handler returns, so that later refreshes do not take the
                        // article over again.
                        bArtikelUebername = true;
                    }
                }
                else
                {
                    // The empty-result branch may open search dialogs, so the wait cursor is set
                    // again before they run.
                    Cursor.Current = Cursors.WaitCursor;
                    // The order is loaded again from the typed number; the search opens only when
                    // none of its positions is a variation-combination parent.
                    if (rbBestellung.Checked && ((Control)tbBestellnummer).Text.Length > 0 && ((Control)tbBestellnummer).Text != tbBestellnummer.initialValue && !new cylatroLieferantenbestellung(((Control)tbBestellnummer).Text).Positionen.Any((cylatroLieferantenbestellungpos oPosition) => ((cylatroLieferantenbestellungposBase)oPosition).Artikel.IstVariationsKombiVater))
                    {
                        btnBestellungFinden_Click(null, null);
                    }

                    // The free article search opens only for typed text that differs from
                    // initialValue, not for keys passed in cArtikel.
                    if (rbFreierEingang.Checked && ((Control)tbArtNr).Text.Length > 0 && ((Control)tbArtNr).Text != tbArtNr.initialValue)
                    {
                        btnFreierArtikelFinden_Click(null, null);
                    }

                    // The credit search opens only when no credit was preselected through
                    // kGutschrift.
                    if (rbGutschrift.Checked && ((Control)tbGutschrift).Text.Length > 0 && ((Control)tbGutschrift).Text != tbGutschrift.initialValue && kGutschrift <= 0)
                    {
                        btnGutschriftFinden_Click(null, null);
                    }

                    // Binds lAuswahl after any search handler has run, so the list view reflects
                    // the current list even when it is empty.
                    lvAuswahl.setDataObjectList(lAuswahl, true);
                }

                // OK is enabled only while the preview list view has items.
                if (lvWareneingangVorschau.Items.Count > 0)
                {
                    ((Control)cylatroDialogFooter1.getButton(cylatroFooterType.BtnOk)).Enabled = true;
                    // The focus move to tlpMain happens between kickAllLeaveEvents and
                    // ReAboAllLeaveEvents, after which the OK button is selected.
                    kickAllLeaveEvents();
                    ((Control)tlpMain).Focus();
                    ReAboAllLeaveEvents();
                    ((Control)cylatroDialogFooter1.getButton(cylatroFooterType.BtnOk)).Select();
                }
                else
                {
                    ((Control)cylatroDialogFooter1.getButton(cylatroFooterType.BtnOk)).Enabled = false;
                }

                ((CheckBox)cbHideDeliveredPositions).Checked = showDeliveredPositions;
            }
            finally
            {
                ((Control)lvAuswahl).Enabled = true;
            }
        }
    }
}

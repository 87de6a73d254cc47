/*
 * Reads, with parameterised SQL, what the WMS returns screens show and check, and keeps no state
 * between calls. Each public method runs one query: row lists go through Zeilen and are mapped to
 * model objects, and single quantities go through Menge, which gives 0 for a result it cannot
 * read. The four article searches share the column list cArtikelSpalten and the search condition
 * cArtikelGesucht, and Artikel maps their rows and sets each row's status. A scan on the start
 * view goes to GetRetoureOderNeueRetoureZumAuftrag, which tries a return number first and then an
 * order or invoice number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Repository;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;
using prireTec.classes.solsaTec;
using WMS.Retouren.Models;
using WMS.Retouren.ViewModels;

namespace WMS.Retouren
{
    /// <summary>
    /// What the returns screens of the WMS read: a return with its customer, order and pick-up address, its positions, its
    /// parcels, the return places of the warehouse, and the returned article that a scan finds (in the return, in its
    /// order, in another order of the customer, or without reference), with the quantities delivered and returned.
    /// </summary>
    public class RetourenRepository
    {
        /// <summary>The article, its condition and its stock flags beside a row that names kArtikel.</summary>
        private const string cArtikelSpalten = @"tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikel.kZustand, 1) AS kZustand, ISNULL(tZustand.cName, '') AS cZustand,
                    ISNULL(tArtikel.nMHD, 0) AS nMHD, ISNULL(tArtikel.nCharge, 0) AS nCharge, ISNULL(tArtikel.nSeriennummernVerfolgung, 0) AS nSeriennummernVerfolgung,
                    ISNULL(tArtikel.cLagerAktiv, 'N') AS cLagerAktiv, ISNULL(tArtikel.cLagerVariation, 'N') AS cLagerVariation, ISNULL(tArtikel.nIstVater, 0) AS nIstVater,
                    ISNULL(tArtikel.kStueckliste, 0) AS kStueckliste";

        /// <summary>An article searched by its number, barcode or name.</summary>
        private const string cArtikelGesucht = "(tArtikel.cArtNr = @cSuche OR tArtikel.cBarcode = @cSuche OR tArtikel.cName = @cSuche)";

        /// <summary>A return with its order, customer, pick-up address and the name of the lowest status of its positions.</summary>
        public Retoure GetRetoure(int kRMRetoure)
        {
            // AnzahlBestellungen counts the distinct orders behind the return: its own kBestellung
            // when above 0, united with the orders of the delivery notes its positions name. UNION
            // drops duplicates, so a return of order 5 whose positions all come from order 5's
            // delivery notes counts 1, while positions from orders 5 and 7 count 2. RetourenStatus
            // is the standard-language name of the position with the lowest kRMStatus, or '' for a
            // return without positions.
            var retoure = new Retoure();
            retoure.fillFromDB(@"SELECT tRMRetoure.kRMRetoure, tRMRetoure.cRetoureNr, tRMRetoure.kBestellung, tRMRetoure.kKunde, tRMRetoure.kFirma,
                    tRMRetoure.cKommentarExtern, tRMRetoure.cKommentarIntern, tRMRetoure.fKorrekturBetrag, tRMRetoure.nVersandkostenerstatten,
                    tRMRetoure.cKorrekturBetragKommentar, ISNULL(tBestellung.cBestellNr, '') AS Bestellnummer,
                    (SELECT COUNT(*) FROM (SELECT tRMRetoure.kBestellung AS kBestellung WHERE tRMRetoure.kBestellung > 0
                        UNION SELECT tLieferschein.kBestellung FROM tRMRetourePos
                        JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                        JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
                        WHERE tRMRetourePos.kRMRetoure = tRMRetoure.kRMRetoure) AS Bestellungen) AS AnzahlBestellungen,
                    ISNULL((SELECT TOP 1 tRMStatusSprache.cName FROM tRMRetourePos
                        JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1
                        JOIN tRMStatusSprache ON tRMStatusSprache.kRMStatus = tRMRetourePos.kRMStatus AND tRMStatusSprache.kSprache = tSpracheUsed.kSprache
                        WHERE tRMRetourePos.kRMRetoure = tRMRetoure.kRMRetoure ORDER BY tRMRetourePos.kRMStatus), '') AS RetourenStatus,
                    ISNULL(tRMRetoureAbholAdresse.cVorname, '') AS Vorname, ISNULL(tRMRetoureAbholAdresse.cName, '') AS Nachname,
                    ISNULL(tRMRetoureAbholAdresse.cStrasse, '') AS Strasse, ISNULL(tRMRetoureAbholAdresse.cPLZ, '') AS PLZ,
                    ISNULL(tRMRetoureAbholAdresse.cOrt, '') AS Ort, ISNULL(tRMRetoureAbholAdresse.cFirma, '') AS Firma
                FROM tRMRetoure
                LEFT JOIN tBestellung ON tBestellung.kBestellung = tRMRetoure.kBestellung
                LEFT JOIN tRMRetoureAbholAdresse ON tRMRetoureAbholAdresse.kRMRetoureAbholAdresse = tRMRetoure.kRMRetoureAbholAdresse
                WHERE tRMRetoure.kRMRetoure = @kRMRetoure", true, new pelriTix("@kRMRetoure", kRMRetoure));
            // The result of fillFromDB is not checked here, so the Retoure comes back with
            // whatever the query filled.
            return retoure;
        }

        /// <summary>The latest returns of the warehouse to choose from, newest first.</summary>
        public cylatroObjectList<RetourenAuswahl> GetRetourenAuswahl(int kWarenLager)
        {
            var retouren = new cylatroObjectList<RetourenAuswahl>();
            // TOP 100 together with ORDER BY dErstellt DESC keeps the 100 newest returns. The LEFT
            // JOINs keep returns without an order, invoice or warehouse name, which then show
            // empty texts; the invoice is reached through the order's tRechnung_kRechnung.
            retouren.fillListFromDB(@"SELECT TOP 100 tRMRetoure.kRMRetoure, tRMRetoure.cRetoureNr, tRMRetoure.dErstellt, ISNULL(tBestellung.cBestellNr, '') AS Bestellnummer,
                    ISNULL(tWarenLager.cName, '') AS Warenlager, ISNULL(tRechnung.cRechnungsNr, '') AS Rechnungsnummer
                FROM tRMRetoure
                LEFT JOIN tBestellung ON tBestellung.kBestellung = tRMRetoure.kBestellung
                LEFT JOIN tRechnung ON tRechnung.kRechnung = tBestellung.tRechnung_kRechnung
                LEFT JOIN tWarenLager ON tWarenLager.kWarenLager = tRMRetoure.kWarenlager
                WHERE tRMRetoure.kWarenlager = @kWarenLager
                ORDER BY tRMRetoure.dErstellt DESC", true, new pelriTix("@kWarenLager", kWarenLager));
            return retouren;
        }

        /// <summary>
        /// The return with the scanned number; else a new return (not written yet) of the order with the scanned order or
        /// invoice number, for its customer and company; else null.
        /// </summary>
        public Retoure GetRetoureOderNeueRetoureZumAuftrag(string cNummer)
        {
            int kRMRetoure;
            // Only a result that parses as a whole number counts as a found return; anything else
            // lets the scan be tried as an order or invoice number below.
            if (int.TryParse(DB.getScalar("SELECT TOP 1 kRMRetoure FROM tRMRetoure WHERE cRetoureNr = @cNummer", new pelriTix("@cNummer", cNummer)), out kRMRetoure))
            {
                // Loading through GetRetoure gives a scanned return the same columns and counts as
                // one opened from the list.
                return GetRetoure(kRMRetoure);
            }

            var retoure = new Retoure();
            // The scan may match an order number or the invoice number of an order. When several
            // orders match, ORDER BY kBestellung DESC takes the one with the highest key.
            // AnzahlBestellungen is fixed at 1 because the new return belongs to exactly this
            // order, and kRMRetoure is not selected.
            if (!retoure.fillFromDB(@"SELECT TOP 1 tBestellung.kBestellung, tBestellung.tKunde_kKunde AS kKunde, tBestellung.kFirma, tBestellung.cBestellNr AS Bestellnummer,
                    1 AS AnzahlBestellungen
                FROM tBestellung
                LEFT JOIN tRechnung ON tRechnung.kRechnung = tBestellung.tRechnung_kRechnung
                WHERE tBestellung.cBestellNr = @cNummer OR tRechnung.cRechnungsNr = @cNummer
                ORDER BY tBestellung.kBestellung DESC", true, new pelriTix("@cNummer", cNummer)))
            {
                // Neither a return nor an order has this number; RetoureAnlegen reports this to
                // the user.
                return null;
            }

            return retoure;
        }

        /// <summary>The parcels (return labels) of the return, oldest first.</summary>
        public List<RetourenEtiketten> GetRetourenPaketInfos(int kRMRetoure)
        {
            // The shipping method is the manual name when it is not empty, else the name of
            // tVersandArt, else ''. A NULL manual name makes "<> ''" not true in SQL, so it also
            // falls to the ELSE branch. Missing values become 0, empty texts or DateTime.MinValue
            // in the mapping.
            return Zeilen(@"SELECT tRMRetourenEtikett.kRMRetourenEtikett, tRMRetourenEtikett.cIdentCode, tRMRetourenEtikett.dErstellt,
                    CASE WHEN tRMRetourenEtikett.cVersandArtManuell <> '' THEN tRMRetourenEtikett.cVersandArtManuell ELSE ISNULL(tVersandArt.cName, '') END AS cVersandart
                FROM tRMRetourenEtikett
                LEFT JOIN tVersandArt ON tVersandArt.kVersandArt = tRMRetourenEtikett.kVersandArt
                WHERE tRMRetourenEtikett.kRMRetoure = @kRMRetoure ORDER BY tRMRetourenEtikett.dErstellt",
                    new pelriTix("@kRMRetoure", kRMRetoure))
                .Select(row => new RetourenEtiketten(row.GetInt32OrDefault("kRMRetourenEtikett", 0), row.GetStringOrDefault("cVersandart", string.Empty),
                    row.GetStringOrDefault("cIdentCode", string.Empty), row.GetDateTimeOrDefault("dErstellt", DateTime.MinValue)))
                .ToList();
        }

        /// <summary>
        /// The positions of the return that name a delivery note position, as its invoice correction credits them: the quantity
        /// at the selling price of the order position.
        /// </summary>
        public List<RetourenRechnungskorrekturInfo> GetRetourenRechnungskorrekturInfos(int kRMRetoure)
        {
            // The inner JOIN on tLieferscheinPos drops return positions without a delivery note
            // position. The LEFT JOIN and ISNULL give a price of 0 where the delivery note
            // position has no order position. Rows come in the order of the return position keys.
            return Zeilen(@"SELECT tRMRetourePos.fAnzahl, ISNULL(tbestellpos.fVKPreis, 0) AS fVKPreis, tRMRetourePos.kLieferscheinPos, tRMRetourePos.kArtikel
                FROM tRMRetourePos
                JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                LEFT JOIN tbestellpos ON tbestellpos.kBestellPos = tLieferscheinPos.kBestellPos
                WHERE tRMRetourePos.kRMRetoure = @kRMRetoure ORDER BY tRMRetourePos.kRMRetourePos",
                    new pelriTix("@kRMRetoure", kRMRetoure))
                .Select(row => new RetourenRechnungskorrekturInfo(row.GetDecimalOrDefault("fAnzahl", 0), row.GetDecimalOrDefault("fVKPreis", 0),
                    row.GetInt32OrDefault("kLieferscheinPos", 0), row.GetInt32OrDefault("kArtikel", 0)))
                .ToList();
        }

        /// <summary>
        /// The positions of the return; with its one order (kBestellung above 0) also the delivered articles of the order
        /// that no position holds yet, as rows without a position.
        /// </summary>
        public cylatroObjectList<RetourenPosition> GetRetourenPositionen(int kRMRetoure, int kBestellung)
        {
            var positionen = new cylatroObjectList<RetourenPosition>();
            // The first part lists the positions of the return, with kLieferschein 0 where a
            // position names no delivery note. The second part only yields rows when @kBestellung
            // is above 0. It adds each delivery note position of that order that no position of
            // this return names yet, with position key 0, quantity 0 and an empty comment. For an
            // order with delivery note positions A and B and a return holding A, the result is the
            // position for A plus a new row for B. UNION ALL keeps every row, and the column names
            // come from the first SELECT.
            positionen.fillListFromDB(@"SELECT tRMRetourePos.kRMRetourePos, tRMRetourePos.kArtikel, ISNULL(tLieferscheinPos.kLieferschein, 0) AS kLieferschein,
                    tArtikel.cArtNr, tArtikel.cName, tRMRetourePos.fAnzahl, tRMRetourePos.cZustandKommentar
                FROM tRMRetourePos
                JOIN tArtikel ON tArtikel.kArtikel = tRMRetourePos.kArtikel
                LEFT JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                WHERE tRMRetourePos.kRMRetoure = @kRMRetoure
                UNION ALL
                SELECT 0, tLieferscheinPos.kArtikel, tLieferscheinPos.kLieferschein, tArtikel.cArtNr, tArtikel.cName, 0, ''
                FROM tLieferscheinPos
                JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
                JOIN tArtikel ON tArtikel.kArtikel = tLieferscheinPos.kArtikel
                WHERE @kBestellung > 0 AND tLieferschein.kBestellung = @kBestellung
                    AND NOT EXISTS (SELECT 1 FROM tRMRetourePos WHERE tRMRetourePos.kRMRetoure = @kRMRetoure AND tRMRetourePos.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos)",
                true, new pelriTix("@kRMRetoure", kRMRetoure), new pelriTix("@kBestellung", kBestellung));
            return positionen;
        }

        /// <summary>The active return places of the warehouse, by name.</summary>
        public List<cylatroWarenlagerplatz> GetRetourenplaetze(int kWarenLager)
        {
            var plaetze = new cylatroObjectList<cylatroWarenlagerplatz>();
            // The place type and status are passed as the int values of the cylatroWarenlagerplatz
            // enums, so only active return places of this warehouse match; SELECT * hands every
            // column of the place to the object.
            plaetze.fillListFromDB(@"SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND kWarenLagerPlatzTyp = @nTyp AND nStatus = @nStatus
                ORDER BY cName", true, new pelriTix("@kWarenLager", kWarenLager),
                new pelriTix("@nTyp", (int)cylatroWarenlagerplatz.Platztyp.Retourenplatz), new pelriTix("@nStatus", (int)cylatroWarenlagerplatz.Status.Aktiv));
            return plaetze;
        }

        /// <summary>
        /// The positions of the return that hold the scanned article (of the delivery note, or the position, where given),
        /// open ones first.
        /// </summary>
        public IEnumerable<RetourenArtikel> GetRetourenArtikelByRetoure(string cSuche, int kRMRetoure, decimal fMenge, int kLieferschein, int kRMRetourePos)
        {
            // Passing 0 for kLieferschein or kRMRetourePos switches that filter off. Rows are
            // sorted by status key and then by position. Of the four searches, only this query
            // selects kRMRetoure and kRMGrund, and every row has a position key, so Artikel sets
            // each row to Offen or Abgeschlossen.
            return Artikel(@"SELECT tRMRetourePos.kRMRetoure, tRMRetourePos.kRMRetourePos, tRMRetourePos.kLieferscheinPos, tRMRetourePos.fAnzahl AS fMenge,
                    tRMRetourePos.kRMGrund, tRMRetourePos.kRMStatus, tRMRetoure.kFirma, " + cArtikelSpalten + @"
                FROM tRMRetourePos
                JOIN tRMRetoure ON tRMRetoure.kRMRetoure = tRMRetourePos.kRMRetoure
                JOIN tArtikel ON tArtikel.kArtikel = tRMRetourePos.kArtikel
                LEFT JOIN tZustand ON tZustand.kZustand = tArtikel.kZustand
                LEFT JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                WHERE tRMRetourePos.kRMRetoure = @kRMRetoure AND " + cArtikelGesucht + @"
                    AND (@kLieferschein = 0 OR tLieferscheinPos.kLieferschein = @kLieferschein)
                    AND (@kRMRetourePos = 0 OR tRMRetourePos.kRMRetourePos = @kRMRetourePos)
                ORDER BY tRMRetourePos.kRMStatus, tRMRetourePos.kRMRetourePos",
                fMenge, new pelriTix("@cSuche", cSuche), new pelriTix("@kRMRetoure", kRMRetoure), new pelriTix("@kLieferschein", kLieferschein),
                new pelriTix("@kRMRetourePos", kRMRetourePos));
        }

        /// <summary>The delivered positions of the order that hold the scanned article (of the delivery note, where given).</summary>
        public IEnumerable<RetourenArtikel> GetRetourenArtikelByBestellung(string cSuche, int kBestellung, decimal fMenge, int kLieferschein)
        {
            // No position key is selected, so Artikel makes every row StatusTyp.Keiner with
            // kRMRetoure 0. fMenge here is the quantity delivered on that delivery note position.
            return Artikel(@"SELECT tLieferscheinPos.kLieferscheinPos, tLieferscheinPos.fAnzahl AS fMenge, tBestellung.kFirma, " + cArtikelSpalten + @"
                FROM tLieferscheinPos
                JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
                JOIN tBestellung ON tBestellung.kBestellung = tLieferschein.kBestellung
                JOIN tArtikel ON tArtikel.kArtikel = tLieferscheinPos.kArtikel
                LEFT JOIN tZustand ON tZustand.kZustand = tArtikel.kZustand
                WHERE tLieferschein.kBestellung = @kBestellung AND " + cArtikelGesucht + @"
                    AND (@kLieferschein = 0 OR tLieferschein.kLieferschein = @kLieferschein)
                ORDER BY tLieferscheinPos.kLieferscheinPos",
                fMenge, new pelriTix("@cSuche", cSuche), new pelriTix("@kBestellung", kBestellung), new pelriTix("@kLieferschein", kLieferschein));
        }

        /// <summary>The delivered positions of the customer's orders that hold the article and that no return holds yet.</summary>
        public IEnumerable<RetourenArtikel> GetRetourenArtikelDesKundenOhneExistierendeRetoure(string cSuche, decimal fMenge, int kKunde)
        {
            // NOT EXISTS looks at the positions of every return, not only one, so a delivery note
            // position that any return already names is left out. The newest delivery note
            // positions come first because of the descending key order.
            return Artikel(@"SELECT tLieferscheinPos.kLieferscheinPos, tLieferscheinPos.fAnzahl AS fMenge, tBestellung.kFirma, " + cArtikelSpalten + @"
                FROM tLieferscheinPos
                JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
                JOIN tBestellung ON tBestellung.kBestellung = tLieferschein.kBestellung
                JOIN tArtikel ON tArtikel.kArtikel = tLieferscheinPos.kArtikel
                LEFT JOIN tZustand ON tZustand.kZustand = tArtikel.kZustand
                WHERE tBestellung.tKunde_kKunde = @kKunde AND " + cArtikelGesucht + @"
                    AND NOT EXISTS (SELECT 1 FROM tRMRetourePos WHERE tRMRetourePos.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos)
                ORDER BY tLieferscheinPos.kLieferscheinPos DESC",
                fMenge, new pelriTix("@cSuche", cSuche), new pelriTix("@kKunde", kKunde));
        }

        /// <summary>The article itself, without a delivery note.</summary>
        public IEnumerable<RetourenArtikel> GetRetourenArtikel(string cSuche, decimal fMenge)
        {
            // The row has no delivery note or return position, so its quantity is 0 and its status
            // Keiner. A search by name can match several articles, and each of them becomes one
            // row.
            return Artikel(@"SELECT 0 AS fMenge, " + cArtikelSpalten + @"
                FROM tArtikel
                LEFT JOIN tZustand ON tZustand.kZustand = tArtikel.kZustand
                WHERE " + cArtikelGesucht, fMenge, new pelriTix("@cSuche", cSuche));
        }

        /// <summary>Whether the article keeps its stock in its variations (cLagerVariation = "Y").</summary>
        public bool IstVariationsArtikelmitLagerbestand(int kArtikel)
        {
            // Any other value, or a result for an unknown article, gives false.
            return DB.getScalar("SELECT cLagerVariation FROM tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel)) == "Y";
        }

        /// <summary>The quantity delivered on the delivery note position of the return position.</summary>
        public decimal GetGelieferteMengeFuerPosition(int kRMRetourePos, int kArtikel, int kLieferscheinPos)
        {
            // A kLieferscheinPos above 0 is used as given; otherwise the delivery note position of
            // the return position is looked up. The article must also match, so a delivery note
            // position of another article sums to nothing, and Menge then gives 0.
            return Menge(@"SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos
                WHERE tLieferscheinPos.kArtikel = @kArtikel AND tLieferscheinPos.kLieferscheinPos =
                    CASE WHEN @kLieferscheinPos > 0 THEN @kLieferscheinPos ELSE (SELECT kLieferscheinPos FROM tRMRetourePos WHERE kRMRetourePos = @kRMRetourePos) END",
                new pelriTix("@kRMRetourePos", kRMRetourePos), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kLieferscheinPos", kLieferscheinPos));
        }

        /// <summary>The quantity of the article delivered for the order, over all its delivery notes.</summary>
        public decimal GetGelieferteMengeFuerArtikelUndBestellung(int kBestellung, int kArtikel)
        {
            // The sum runs over all delivery notes of the order, e.g. 3 units on the first and 2
            // on the second give 5.
            return Menge(@"SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos
                JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
                WHERE tLieferschein.kBestellung = @kBestellung AND tLieferscheinPos.kArtikel = @kArtikel",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// The quantity of the article already returned: on the return position, else on the delivery note position, else
        /// on the return.
        /// </summary>
        public decimal GetRetourenierteMenge(int kRMRetoure, int kArtikel, int kRMRetourePos, int kLieferscheinPos)
        {
            // The CASE picks exactly one filter by priority: the return position when its key is
            // above 0, else the delivery note position, else the whole return. With kRMRetourePos
            // 12 and kLieferscheinPos 40, only position 12 counts. With only the delivery note
            // position, positions of all returns that name it are summed.
            return Menge(@"SELECT SUM(tRMRetourePos.fAnzahl) FROM tRMRetourePos
                WHERE tRMRetourePos.kArtikel = @kArtikel
                    AND (CASE WHEN @kRMRetourePos > 0 THEN CASE WHEN tRMRetourePos.kRMRetourePos = @kRMRetourePos THEN 1 ELSE 0 END
                              WHEN @kLieferscheinPos > 0 THEN CASE WHEN tRMRetourePos.kLieferscheinPos = @kLieferscheinPos THEN 1 ELSE 0 END
                              ELSE CASE WHEN tRMRetourePos.kRMRetoure = @kRMRetoure THEN 1 ELSE 0 END END) = 1",
                new pelriTix("@kRMRetoure", kRMRetoure), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kRMRetourePos", kRMRetourePos),
                new pelriTix("@kLieferscheinPos", kLieferscheinPos));
        }

        private static List<cylatroObject> Zeilen(string cSQL, params pelriTix[] aParameter)
        {
            // The rows are read as generic cylatroObject entries so that each caller can read its
            // own columns.
            var zeilen = new cylatroObjectList<cylatroObject>();
            zeilen.fillListFromDB(cSQL, true, aParameter);
            // Copying to a List lets the callers project the rows with LINQ.
            return zeilen.ToList();
        }

        private static decimal Menge(string cSQL, params pelriTix[] aParameter)
        {
            decimal fMenge;
            // The scalar text is read with cylatroLocalizer.TryParseDecimal; a value it does not
            // accept, such as the result of a sum over no rows, gives 0.
            return cylatroLocalizer.TryParseDecimal(DB.getScalar(cSQL, aParameter), out fMenge) ? fMenge : 0M;
        }

        /// <summary>
        /// The returned articles of the rows, to be booked in the quantity: a position of status Angemeldet is open, one in
        /// another status is done (StapelStatus.IsDone), a row without position is new.
        /// </summary>
        private static IEnumerable<RetourenArtikel> Artikel(string cSQL, decimal fMenge, params pelriTix[] aParameter)
        {
            // The key of the predefined status Angemeldet is read once per call, before the rows
            // are mapped, and every row is compared with it.
            int kAngemeldet = new RetoureRepository().PreDefinedStates.Angemeldet.Id.kRmStatus;
            // Each field reads its column with the default given beside it, so a column a query
            // lacks takes that default, e.g. kZustand 1 or kGrund 0. A row without a position key
            // is Keiner, a position in status Angemeldet is Offen, and a position in any other
            // status is Abgeschlossen. Every row gets the caller's fMenge as ZubuchendeMenge. The
            // stock flags are true only for "Y" or 1, and IstStueckliste only for a kStueckliste
            // above 0.
            return Zeilen(cSQL, aParameter).Select(row => new RetourenArtikel
            {
                kRMRetoure = row.GetInt32OrDefault("kRMRetoure", 0),
                kRMRetourePos = row.GetInt32OrDefault("kRMRetourePos", 0),
                kArtikel = row.GetInt32OrDefault("kArtikel", 0),
                Artikelnummer = row.GetStringOrDefault("cArtNr", string.Empty),
                kLieferscheinPos = row.GetInt32OrDefault("kLieferscheinPos", 0),
                Menge = row.GetDecimalOrDefault("fMenge", 0),
                ZubuchendeMenge = fMenge,
                MHDPflichtig = row.GetInt32OrDefault("nMHD", 0) == 1,
                Chargenpflichtig = row.GetInt32OrDefault("nCharge", 0) == 1,
                Seriennummernartikel = row.GetInt32OrDefault("nSeriennummernVerfolgung", 0) == 1,
                zustandId = ArtikelZustandId.Create(row.GetInt32OrDefault("kZustand", 1)),
                Zustand = row.GetStringOrDefault("cZustand", string.Empty),
                kGrund = row.GetInt32OrDefault("kRMGrund", 0),
                kFirma = row.GetInt32OrDefault("kFirma", 0),
                StatusTyp = row.GetInt32OrDefault("kRMRetourePos", 0) == 0 ? StatusTyp.Keiner
                    : row.GetInt32OrDefault("kRMStatus", 0) == kAngemeldet ? StatusTyp.Offen : StatusTyp.Abgeschlossen,
                LagerAktiv = row.GetStringOrDefault("cLagerAktiv", "N") == "Y",
                LagerVariation = row.GetStringOrDefault("cLagerVariation", "N") == "Y",
                IstVaterArtikel = row.GetInt32OrDefault("nIstVater", 0) == 1,
                IstStueckliste = row.GetInt32OrDefault("kStueckliste", 0) > 0
            }).ToList();
        }
    }
}

/*
 * Each list has a FROM constant, a private Where builder and two public methods, one listing and
 * one counting, that combine the same FROM and WHERE. The builder appends SQL conditions and adds
 * their named values to the caller's fresh parameter list in one pass. Rows arrive as a DataTable
 * and are copied into entities through Text, Zahl, Dezimal and Datum, which read a missing or NULL
 * column as null. Both note updates run through Aendern, and the storage overview sums storage
 * cost positions per merchant and month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.TorveTo.Abrechnung;
using prireTec.BusinessLayer.TorveTo.Lager;
using prireTec.BusinessLayer.TorveTo.Logbuch;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.DbaLayer.TorveTo.Entity;

namespace prireTec.DbaLayer.TorveTo.Repository
{
    /// <summary>
    /// Reads what the fulfilment network's views show: its log (dbo.tFulfillmentLog, as 029 writes it) and the fulfiller's
    /// billings of its merchants with their positions and itemised entries (FulfillmentNetwork.tAbrechnung, tAbrechnungPos,
    /// tAbrechnungEinzelnachweis: prireTec/sql/fulfillmentabrechnung.sql), and the merchants' storage per month that their
    /// storage cost positions charged, as their filters narrow them; values go as parameters.
    /// </summary>
    public class TorveToRepository
    {
        private static TorveToRepository _instance;

        /// <summary>
        /// The instance is created on first access and reused afterwards. The class keeps no
        /// per-call state, since each query builds its own parameter list.
        /// </summary>
        public static TorveToRepository Instance => _instance ??= new TorveToRepository();

        #region Logbuch

        /// <summary>
        /// Every join is LEFT, so a log entry is listed even when its article, order or warehouse
        /// is missing or its key is 0. The customer comes through the order
        /// (tBestellung.tKunde_kKunde), not from the log row. The article name comes from one fixed
        /// language and platform.
        /// </summary>
        private const string LogbuchFrom = @"
                FROM dbo.tFulfillmentLog AS tLog
                LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tLog.kArtikel
                LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tLog.kArtikel AND tArtikelBeschreibung.kSprache = 1 AND tArtikelBeschreibung.kPlattform = 1
                LEFT JOIN FulfillmentNetwork.tArtikelHistory ON tArtikelHistory.kArtikelHistory = tLog.kArtikelHistory
                LEFT JOIN dbo.tLieferschein ON tLieferschein.kLieferschein = tLog.kLieferschein
                LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tLog.kBestellung
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tBestellung.tKunde_kKunde
                LEFT JOIN dbo.tLieferant ON tLieferant.kLieferant = tLog.kLieferant
                LEFT JOIN dbo.tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLog.kLieferantenBestellung
                LEFT JOIN FulfillmentNetwork.tFulfillmentAuftrag ON tFulfillmentAuftrag.kFulfillmentAuftrag = tLog.kFulfillmentAuftrag
                LEFT JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tLog.kWarenlager";

        /// <summary>
        /// LogbuchWhere is called while the SQL string is built and fills parameter as a side
        /// effect. That is why parameter.ToArray must run after that line, as it does below.
        /// </summary>
        public IEnumerable<LogbuchEntity> FindAllLogbuchItems(LogbuchFilter filter)
        {
            var parameter = new List<pelriTix>();
            // NULLIF turns a stored key of 0 into NULL, which Zahl reads as null. An entity's key
            // is therefore null both for 0 and for a missing key.
            string sql = @"SELECT tLog.kFulfillmentLog, tLog.dTimestamp, tLog.nLogLevel, tLog.nNachrichtVon, tLog.cNotiz, tLog.cResponse, tLog.cTaskId,
                    tLog.kArtikel, tArtikel.cArtNr, tArtikelBeschreibung.cName AS cArtikelName, tArtikelHistory.fAnzahl,
                    NULLIF(tLog.kLieferschein, 0) AS kLieferschein, tLieferschein.cLieferscheinNr, tBestellung.tKunde_kKunde AS kKunde, tKunde.cKundenNr,
                    NULLIF(tLog.kLieferant, 0) AS kLieferant, tLieferant.cFirma, NULLIF(tLog.kBestellung, 0) AS kBestellung, tBestellung.cBestellNr,
                    tFulfillmentAuftrag.cOutboundNumber, NULLIF(tLog.kLieferantenBestellung, 0) AS kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer,
                    NULLIF(tLog.kWarenlager, 0) AS kWarenlager, tWarenLager.cName AS cWarenlager"
                + LogbuchFrom + LogbuchWhere(filter, parameter) + " ORDER BY tLog.dTimestamp DESC";
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            // Log columns are renamed here: nNachrichtVon becomes nMessageSource, cNotiz becomes
            // cMessage and cTaskId becomes cRequestId. An empty cResponse becomes null, like a
            // missing one.
            return tabelle.Rows.Cast<DataRow>().Select(row => new LogbuchEntity
            {
                kFulfillmentLog = Zahl(row, "kFulfillmentLog") ?? 0,
                dTimestamp = Convert.ToDateTime(row["dTimestamp"]),
                nLogLevel = Zahl(row, "nLogLevel") ?? 0,
                nMessageSource = Zahl(row, "nNachrichtVon") ?? 0,
                cMessage = Text(row, "cNotiz"),
                cMessageDetails = string.IsNullOrEmpty(Text(row, "cResponse")) ? null : Text(row, "cResponse"),
                cRequestId = Text(row, "cTaskId"),
                kArtikel = Zahl(row, "kArtikel"),
                Artikelnummer = Text(row, "cArtNr"),
                Artikelname = Text(row, "cArtikelName"),
                AnzahlGebucht = Dezimal(row, "fAnzahl"),
                kLieferschein = Zahl(row, "kLieferschein"),
                cLieferscheinNr = Text(row, "cLieferscheinNr"),
                kKunde = Zahl(row, "kKunde"),
                Kundennummer = Text(row, "cKundenNr"),
                kLieferant = Zahl(row, "kLieferant"),
                FulfillmentLieferant = Text(row, "cFirma"),
                kBestellung = Zahl(row, "kBestellung"),
                Bestellnummer = Text(row, "cBestellNr"),
                FulfillmentAuftrag = Text(row, "cOutboundNumber"),
                kLieferantenBestellung = Zahl(row, "kLieferantenBestellung"),
                LieferantenBestellung = Text(row, "cEigeneBestellnummer"),
                kWarenlager = Zahl(row, "kWarenlager"),
                FulfillmentLager = Text(row, "cWarenlager")
            }).ToList();
        }

        /// <summary>
        /// Uses the same FROM and WHERE as FindAllLogbuchItems with a fresh parameter list, so for
        /// the same filter the count matches the number of rows listed.
        /// </summary>
        public int LogbuchItemCount(LogbuchFilter filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + LogbuchFrom + LogbuchWhere(filter, parameter), parameter.ToArray()));
        }

        /// <summary>
        /// Starts with WHERE 1 = 1 so each optional condition can simply be appended as AND. The
        /// parameter names are fixed, so each call needs its own empty list; adding to a list
        /// already filled would repeat a name.
        /// </summary>
        private static string LogbuchWhere(LogbuchFilter filter, List<pelriTix> parameter)
        {
            // Passing the timestamp as both ends makes this a plain range: Von <= dTimestamp <=
            // Bis. Each bound is inclusive and optional.
            string where = " WHERE 1 = 1" + Zeitraum("tLog.dTimestamp", "tLog.dTimestamp", filter.Zeitraum, parameter);
            // LogLevel All adds no condition; any other value is compared by its int value.
            if (filter.LogLevel != LogbuchFilter.LogLevelValues.All)
            {
                where += " AND tLog.nLogLevel = @nLogLevel";
                parameter.Add(new pelriTix("@nLogLevel", (int)filter.LogLevel));
            }

            where += Enthaelt("(tArtikel.cArtNr LIKE @cArtikel OR tArtikelBeschreibung.cName LIKE @cArtikel)", "@cArtikel", filter.Artikel, parameter);
            where += Enthaelt("tBestellung.cBestellNr LIKE @cAuftrag", "@cAuftrag", filter.Auftrag, parameter);
            where += Enthaelt("tLieferantenBestellung.cEigeneBestellnummer LIKE @cLieferantenbestellung", "@cLieferantenbestellung", filter.Lieferantenbestellung, parameter);
            // The log names no return: an entry matches no return number.
            if (!string.IsNullOrEmpty(filter.Retourennummer))
            {
                where += " AND 1 = 0";
            }

            return where;
        }

        #endregion

        #region Abrechnung

        /// <summary>
        /// The merchant is the tLieferant row of kFulfillmentLieferant. The customer's name comes
        /// from the address with nStandard = 1 and nTyp = 1, and the user from tBenutzer. All joins
        /// are LEFT, so a billing stays listed without any of them.
        /// </summary>
        private const string AbrechnungFrom = @"
                FROM FulfillmentNetwork.tAbrechnung
                LEFT JOIN dbo.tLieferant ON tLieferant.kLieferant = tAbrechnung.kFulfillmentLieferant
                LEFT JOIN dbo.tAdresse ON tAdresse.kKunde = tAbrechnung.kKunde AND tAdresse.nStandard = 1 AND tAdresse.nTyp = 1
                LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tAbrechnung.kBenutzer";

        /// <summary>
        /// Newest billing start comes first, and within the same start the higher key comes first.
        /// </summary>
        public IEnumerable<AbrechnungEntity> FindAllAbrechnungItems(AbrechnungFilter filter)
        {
            var parameter = new List<pelriTix>();
            string sql = @"SELECT tAbrechnung.kAbrechnung, tLieferant.cFirma AS cHaendler, tAdresse.cVorname, tAdresse.cName, tBenutzer.cName AS cBenutzer,
                    tAbrechnung.cAbrechnungsNummer, tAbrechnung.cAnmerkung, tAbrechnung.dAbrechnungVon, tAbrechnung.dAbrechnungBis, tAbrechnung.dAuftragErstellt,
                    tAbrechnung.nAktiveAbrechnung, tAbrechnung.kBestellung, tAbrechnung.kFulfillmentLieferant, tAbrechnung.kKunde"
                + AbrechnungFrom + AbrechnungWhere(filter, parameter) + " ORDER BY tAbrechnung.dAbrechnungVon DESC, tAbrechnung.kAbrechnung DESC";
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            // Texts default to an empty string, while dates and kBestellung stay nullable.
            // nAktiveAbrechnung reads the table's flag, but nAuftragErstellt is derived from
            // kBestellung: 512 gives 1, while NULL or 0 gives 0.
            return tabelle.Rows.Cast<DataRow>().Select(row => new AbrechnungEntity
            {
                kAbrechnung = Zahl(row, "kAbrechnung") ?? 0,
                cHaendler = Text(row, "cHaendler") ?? string.Empty,
                cVorname = Text(row, "cVorname") ?? string.Empty,
                cName = Text(row, "cName") ?? string.Empty,
                cBenutzer = Text(row, "cBenutzer") ?? string.Empty,
                cAbrechnungsNummer = Text(row, "cAbrechnungsNummer") ?? string.Empty,
                cAnmerkung = Text(row, "cAnmerkung") ?? string.Empty,
                dAbrechnungVon = Datum(row, "dAbrechnungVon"),
                dAbrechnungBis = Datum(row, "dAbrechnungBis"),
                dAuftragErstellt = Datum(row, "dAuftragErstellt"),
                nAktiveAbrechnung = Zahl(row, "nAktiveAbrechnung") ?? 0,
                // A billing's order is made when it is completed: its key marks it.
                nAuftragErstellt = (Zahl(row, "kBestellung") ?? 0) > 0 ? 1 : 0,
                kBestellung = Zahl(row, "kBestellung"),
                kFulfillmentLieferant = Zahl(row, "kFulfillmentLieferant") ?? 0,
                kKunde = Zahl(row, "kKunde") ?? 0
            }).ToList();
        }

        /// <summary>
        /// Same FROM and WHERE as the list, so the count matches it.
        /// </summary>
        public int AbrechnungItemCount(AbrechnungFilter filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + AbrechnungFrom + AbrechnungWhere(filter, parameter), parameter.ToArray()));
        }

        private static string AbrechnungWhere(AbrechnungFilter filter, List<pelriTix> parameter)
        {
            // Comparing the end against Von and the start against Bis selects every billing that
            // overlaps the period. A billing from 1 to 31 March is listed for a filter from 15
            // March to 10 April. A billing whose end is NULL drops out once Von is set, because
            // the comparison is not true.
            string where = " WHERE 1 = 1" + Zeitraum("tAbrechnung.dAbrechnungBis", "tAbrechnung.dAbrechnungVon", filter.Zeitraum, parameter);
            where += Enthaelt("tAbrechnung.cAbrechnungsNummer LIKE @cAbrechnungsNummer", "@cAbrechnungsNummer", filter.AbrechnungNummer, parameter);
            // A value of 0 or less lists the billings of all merchants.
            if (filter.kFulfillmentLieferant > 0)
            {
                where += " AND tAbrechnung.kFulfillmentLieferant = @kFulfillmentLieferant";
                parameter.Add(new pelriTix("@kFulfillmentLieferant", filter.kFulfillmentLieferant));
            }

            return where;
        }

        /// <summary>The merchants (their supplier key and name) that have billings.</summary>
        public IEnumerable<FilterValue<int>> FindAllFulfillmentHaendler()
        {
            // The inner JOIN leaves out billings whose merchant key has no tLieferant row.
            // DISTINCT over key and name gives one entry per merchant, sorted by name.
            DataTable tabelle = DB.getDataRows(@"SELECT DISTINCT tAbrechnung.kFulfillmentLieferant, tLieferant.cFirma
                FROM FulfillmentNetwork.tAbrechnung
                JOIN dbo.tLieferant ON tLieferant.kLieferant = tAbrechnung.kFulfillmentLieferant
                ORDER BY tLieferant.cFirma");
            return tabelle.Rows.Cast<DataRow>()
                .Select(row => new FilterValue<int>(Zahl(row, "kFulfillmentLieferant") ?? 0, Text(row, "cFirma")))
                .ToList();
        }

        /// <summary>
        /// The active billing of each merchant runs up to now: its end moves to the current time.
        /// </summary>
        public void UpdateAktuelleAbrechnung()
        {
            // DateTime.Now is the local time of the machine running this code, not of the database
            // server. Every billing flagged 1 receives the same value.
            DB.executeNonQuery("UPDATE FulfillmentNetwork.tAbrechnung SET dAbrechnungBis = @dJetzt WHERE nAktiveAbrechnung = 1",
                new pelriTix("@dJetzt", DateTime.Now));
        }

        #endregion

        #region Lager

        /// <summary>
        /// Per billing, what its storage cost positions (those a storage cost rule charged, kAbrechnungLagerplatz) hold: the
        /// pieces of their itemised entries (one for each article on a bin, named by the bin), the bins and their net value.
        /// </summary>
        private const string LagerFrom = @"
                FROM FulfillmentNetwork.tAbrechnung
                CROSS APPLY (SELECT SUM(tAbrechnungPos.fAnzahl * tAbrechnungPos.fVkNetto) AS fKosten,
                        (SELECT SUM(e.fAnzahl) FROM FulfillmentNetwork.tAbrechnungEinzelnachweis AS e JOIN FulfillmentNetwork.tAbrechnungPos AS p ON p.kAbrechnungPos = e.kAbrechnungPos
                            WHERE p.kAbrechnung = tAbrechnung.kAbrechnung AND p.kAbrechnungLagerplatz IS NOT NULL) AS fBestand,
                        (SELECT COUNT(DISTINCT e.cName) FROM FulfillmentNetwork.tAbrechnungEinzelnachweis AS e JOIN FulfillmentNetwork.tAbrechnungPos AS p ON p.kAbrechnungPos = e.kAbrechnungPos
                            WHERE p.kAbrechnung = tAbrechnung.kAbrechnung AND p.kAbrechnungLagerplatz IS NOT NULL) AS fPlaetze
                    FROM FulfillmentNetwork.tAbrechnungPos
                    WHERE tAbrechnungPos.kAbrechnung = tAbrechnung.kAbrechnung AND tAbrechnungPos.kAbrechnungLagerplatz IS NOT NULL) AS tLager";

        /// <summary>
        /// Groups by merchant and by the calendar year and month of the billing's end, so a billing
        /// from 20 April to 5 May counts for May only. Billings without an end fall into one group
        /// whose year and month are NULL, which the readers turn into 0.
        /// </summary>
        private const string LagerGroupBy = " GROUP BY tAbrechnung.kFulfillmentLieferant, YEAR(tAbrechnung.dAbrechnungBis), MONTH(tAbrechnung.dAbrechnungBis)";

        /// <summary>Each merchant's storage per month, as the billings that end in the month charged it, the latest first.</summary>
        public IEnumerable<LagerUebersichtEntity> FindAllLagerUbersichtItems(LagerUebersichtFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Sums the per-billing figures from tLager over all of a merchant's billings that end
            // in the month. Example: two billings ending on 15 and 31 May with 40 and 60 pieces
            // give Bestand 100 and Datum 31 May.
            string sql = @"SELECT tAbrechnung.kFulfillmentLieferant, YEAR(tAbrechnung.dAbrechnungBis) AS nJahr, MONTH(tAbrechnung.dAbrechnungBis) AS nMonat,
                    MAX(tAbrechnung.dAbrechnungBis) AS dDatum, SUM(tLager.fBestand) AS fBestand, SUM(tLager.fPlaetze) AS fPlaetze, SUM(tLager.fKosten) AS fKosten"
                + LagerFrom + LagerWhere(filter, parameter) + LagerGroupBy + " ORDER BY nJahr DESC, nMonat DESC, tAbrechnung.kFulfillmentLieferant";
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            // A missing date becomes DateTime.MinValue, because Datum is not nullable; the sums
            // stay nullable.
            return tabelle.Rows.Cast<DataRow>().Select(row => new LagerUebersichtEntity
            {
                kLieferant = Zahl(row, "kFulfillmentLieferant") ?? 0,
                Jahr = Zahl(row, "nJahr") ?? 0,
                Monat = Zahl(row, "nMonat") ?? 0,
                Datum = Datum(row, "dDatum") ?? DateTime.MinValue,
                Bestand = Dezimal(row, "fBestand"),
                BelegterPlatz = Dezimal(row, "fPlaetze"),
                Kosten = Dezimal(row, "fKosten")
            }).ToList();
        }

        /// <summary>The number of months and merchants that <see cref="FindAllLagerUbersichtItems"/> lists.</summary>
        public int LagerItemCount(LagerUebersichtFilter filter)
        {
            var parameter = new List<pelriTix>();
            // The grouped query is wrapped so COUNT counts merchant-months, not billings. Three
            // billings in May and two in June for one merchant count as 2.
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*) FROM (SELECT tAbrechnung.kFulfillmentLieferant" + LagerFrom + LagerWhere(filter, parameter) + LagerGroupBy + ") AS tMonate",
                parameter.ToArray()));
        }

        /// <summary>The years in which billings end.</summary>
        public IEnumerable<int> FindAllAbrechnungsjahre()
        {
            // Billings without an end are excluded, so no year 0 appears here.
            DataTable tabelle = DB.getDataRows("SELECT DISTINCT YEAR(dAbrechnungBis) AS nJahr FROM FulfillmentNetwork.tAbrechnung WHERE dAbrechnungBis IS NOT NULL ORDER BY nJahr DESC");
            return tabelle.Rows.Cast<DataRow>().Select(row => Zahl(row, "nJahr") ?? 0).ToList();
        }

        private static string LagerWhere(LagerUebersichtFilter filter, List<pelriTix> parameter)
        {
            // The aggregate in LagerFrom's CROSS APPLY has no GROUP BY, so it yields one row per
            // billing even without storage cost positions, with fKosten NULL. This condition drops
            // those billings.
            string where = " WHERE tLager.fKosten IS NOT NULL";
            // A value of 0 means all merchants, as it does for year and month below.
            if (filter.SelectedLieferant > 0)
            {
                where += " AND tAbrechnung.kFulfillmentLieferant = @kLieferant";
                parameter.Add(new pelriTix("@kLieferant", filter.SelectedLieferant));
            }

            // Year and month filter independently: Monat 5 with Jahr 0 keeps May of every year.
            if (filter.Jahr > 0)
            {
                where += " AND YEAR(tAbrechnung.dAbrechnungBis) = @nJahr";
                parameter.Add(new pelriTix("@nJahr", filter.Jahr));
            }

            if (filter.Monat > 0)
            {
                where += " AND MONTH(tAbrechnung.dAbrechnungBis) = @nMonat";
                parameter.Add(new pelriTix("@nMonat", filter.Monat));
            }

            return where;
        }

        #endregion

        #region Positionen

        private const string PositionenFrom = @"
                FROM FulfillmentNetwork.tAbrechnungPos";

        /// <summary>
        /// Gross price and totals are computed here, not in SQL. fVkNetto 5 with fMwSt 7 gives
        /// fVkBrutto 5.35. fAnzahl 4 then gives a net total of 20.00 and a gross total of 21.40,
        /// and fRabatt 25 leaves 16.05.
        /// </summary>
        public IEnumerable<AbrechnungPositionenEntity> FindAllAbrechunAbrechnungPositionenItems(AbrechnungPositionenFilter filter)
        {
            var parameter = new List<pelriTix>();
            // The stored columns cArtNr and cName become cArtikelnummer and cBezeichnung of the
            // entity.
            string sql = @"SELECT kAbrechnungPos, cArtNr, cName, cEinheit, cHinweis, fAnzahl, fVkNetto, fMwSt, fRabatt"
                + PositionenFrom + PositionenWhere(filter, parameter) + " ORDER BY kAbrechnungPos";
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row =>
            {
                // NULL quantities, prices, rates and discounts count as 0, so every computed total
                // gets a value; a position without a price shows totals of 0.
                decimal anzahl = Dezimal(row, "fAnzahl") ?? 0m;
                decimal vkNetto = Dezimal(row, "fVkNetto") ?? 0m;
                decimal mwSt = Dezimal(row, "fMwSt") ?? 0m;
                decimal rabatt = Dezimal(row, "fRabatt") ?? 0m;
                decimal vkBrutto = vkNetto * (1 + mwSt / 100m);
                return new AbrechnungPositionenEntity
                {
                    kAbrechnungPos = Zahl(row, "kAbrechnungPos") ?? 0,
                    cArtikelnummer = Text(row, "cArtNr") ?? string.Empty,
                    cBezeichnung = Text(row, "cName") ?? string.Empty,
                    cEinheit = Text(row, "cEinheit") ?? string.Empty,
                    cHinweis = Text(row, "cHinweis") ?? string.Empty,
                    fAnzahl = anzahl,
                    fVkNetto = vkNetto,
                    fMwSt = mwSt,
                    fVkBrutto = vkBrutto,
                    fRabatt = rabatt,
                    fVkNettoGesamt = vkNetto * anzahl,
                    fVkBruttoGesamt = vkBrutto * anzahl,
                    fVkBruttoGesamtNachRabatt = vkBrutto * anzahl * (1 - rabatt / 100m)
                };
            }).ToList();
        }

        /// <summary>
        /// Same WHERE as the list, so the count matches it.
        /// </summary>
        public int AbrechnugPositionenItemCount(AbrechnungPositionenFilter filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + PositionenFrom + PositionenWhere(filter, parameter), parameter.ToArray()));
        }

        private static string PositionenWhere(AbrechnungPositionenFilter filter, List<pelriTix> parameter)
        {
            // The billing key is always bound, so a filter with Abrechnung 0 matches only
            // positions whose kAbrechnung is 0.
            parameter.Add(new pelriTix("@kAbrechnung", filter.Abrechnung));
            return " WHERE kAbrechnung = @kAbrechnung"
                + Enthaelt("(cArtNr LIKE @cArtikel OR cName LIKE @cArtikel)", "@cArtikel", filter.Artikel, parameter);
        }

        /// <summary>
        /// A null hint is stored as an empty string. Errors come back in the UpdateResult from
        /// Aendern rather than as an exception.
        /// </summary>
        public UpdateResult UpdateAbrechnungPositionHinweis(AbrechnungPositionKey key, string hinweis)
        {
            return Aendern("UPDATE FulfillmentNetwork.tAbrechnungPos SET cHinweis = @cHinweis WHERE kAbrechnungPos = @kAbrechnungPos",
                new pelriTix("@cHinweis", hinweis ?? string.Empty), new pelriTix("@kAbrechnungPos", key.kAbrechnungPosition));
        }

        #endregion

        #region Einzelnachweis

        private const string EinzelnachweisFrom = @"
                FROM FulfillmentNetwork.tAbrechnungEinzelnachweis";

        /// <summary>
        /// Entries are listed in creation order, with the key breaking ties.
        /// </summary>
        public IEnumerable<AbrechnungEinzelnachweisEntity> FindAllAbrechunAbrechnungEinzelnachweisItems(AbrechnungEinzelnachweisFilter filter)
        {
            var parameter = new List<pelriTix>();
            string sql = @"SELECT kAbrechnungEinzelnachweis, cName, cHinweis, fAnzahl, dErstellt, nObjekt, kObjektPk"
                + EinzelnachweisFrom + EinzelnachweisWhere(filter, parameter) + " ORDER BY dErstellt, kAbrechnungEinzelnachweis";
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            // As for the positions, texts default to empty strings and the object numbers to 0,
            // while fAnzahl and dErstellt stay nullable.
            return tabelle.Rows.Cast<DataRow>().Select(row => new AbrechnungEinzelnachweisEntity
            {
                kAbrechnungEinzelnachweis = Zahl(row, "kAbrechnungEinzelnachweis") ?? 0,
                cName = Text(row, "cName") ?? string.Empty,
                cHinweis = Text(row, "cHinweis") ?? string.Empty,
                fAnzahl = Dezimal(row, "fAnzahl"),
                dErstellt = Datum(row, "dErstellt"),
                nObjekt = Zahl(row, "nObjekt") ?? 0,
                kObjektPk = Zahl(row, "kObjektPk") ?? 0
            }).ToList();
        }

        public int AbrechnugEinzelnachweisItemCount(AbrechnungEinzelnachweisFilter filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + EinzelnachweisFrom + EinzelnachweisWhere(filter, parameter), parameter.ToArray()));
        }

        private static string EinzelnachweisWhere(AbrechnungEinzelnachweisFilter filter, List<pelriTix> parameter)
        {
            parameter.Add(new pelriTix("@kAbrechnungPos", filter.AbrechnungPos));
            string where = " WHERE kAbrechnungPos = @kAbrechnungPos";
            // WorkflowObjectId.All skips the object filter; any other id is compared by its int
            // value.
            if (filter.SelectedWorkflowObjectId != WorkflowObjectId.All)
            {
                where += " AND nObjekt = @nObjekt";
                parameter.Add(new pelriTix("@nObjekt", (int)filter.SelectedWorkflowObjectId));
            }

            return where + Enthaelt("cName LIKE @cName", "@cName", filter.Name, parameter);
        }

        /// <summary>The kinds of objects (workflow object ids) the position's itemised entries name.</summary>
        public List<int> GetWorkflowObjectsForBestellpos(int kAbrechnungPos)
        {
            // Returns only the object ids that occur among the position's entries, each once and
            // in ascending order.
            DataTable tabelle = DB.getDataRows("SELECT DISTINCT nObjekt FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos = @kAbrechnungPos ORDER BY nObjekt",
                new pelriTix("@kAbrechnungPos", kAbrechnungPos));
            return tabelle.Rows.Cast<DataRow>().Select(row => Zahl(row, "nObjekt") ?? 0).ToList();
        }

        public UpdateResult UpdateAbrechnungEinzelnachweisHinweis(AbrechnungEinzelnachweisKey key, string hinweis)
        {
            return Aendern("UPDATE FulfillmentNetwork.tAbrechnungEinzelnachweis SET cHinweis = @cHinweis WHERE kAbrechnungEinzelnachweis = @kAbrechnungEinzelnachweis",
                new pelriTix("@cHinweis", hinweis ?? string.Empty), new pelriTix("@kAbrechnungEinzelnachweis", key.kAbrechnungEinzelnachweis));
        }

        #endregion

        /// <summary>
        /// Runs one statement. Success gives UpdateResult(); any exception is caught and handed
        /// back inside UpdateResult(exception). Callers must therefore inspect the result instead
        /// of catching.
        /// </summary>
        private static UpdateResult Aendern(string sql, params pelriTix[] parameter)
        {
            try
            {
                DB.executeNonQuery(sql, parameter);
                return new UpdateResult();
            }
            catch (Exception exception)
            {
                return new UpdateResult(exception);
            }
        }

        /// <summary>Rows whose period (from <paramref name="beginn"/> to <paramref name="ende"/>) meets the filter's.</summary>
        private static string Zeitraum(string ende, string beginn, VersandZeitraum zeitraum, List<pelriTix> parameter)
        {
            // A null period or a null bound adds nothing, and both bounds are inclusive. The names
            // @dVon and @dBis are fixed, so this may be called only once per parameter list.
            string where = string.Empty;
            if (zeitraum?.Von != null)
            {
                where += " AND " + ende + " >= @dVon";
                parameter.Add(new pelriTix("@dVon", zeitraum.Von.Value));
            }

            if (zeitraum?.Bis != null)
            {
                where += " AND " + beginn + " <= @dBis";
                parameter.Add(new pelriTix("@dBis", zeitraum.Bis.Value));
            }

            return where;
        }

        /// <summary>
        /// Blank or whitespace-only text adds neither a condition nor a parameter. Otherwise the
        /// trimmed text is wrapped in %, so LIKE matches it anywhere: ' A-12 ' binds '%A-12%'. A %
        /// or _ inside the text keeps its LIKE meaning.
        /// </summary>
        private static string Enthaelt(string bedingung, string name, string wert, List<pelriTix> parameter)
        {
            if (string.IsNullOrWhiteSpace(wert))
            {
                return string.Empty;
            }

            parameter.Add(new pelriTix(name, "%" + wert.Trim() + "%"));
            return " AND " + bedingung;
        }

        /// <summary>
        /// The four readers check that the column exists in the result, so a column the SELECT did
        /// not include gives null instead of an exception. DBNull gives null too.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        /// <summary>
        /// Convert.ToInt32 accepts any numeric column type, so bit or smallint columns read as
        /// well; a decimal value is rounded.
        /// </summary>
        private static int? Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : (int?)null;

        private static decimal? Dezimal(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDecimal(row[spalte]) : (decimal?)null;

        private static DateTime? Datum(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDateTime(row[spalte]) : (DateTime?)null;
    }
}

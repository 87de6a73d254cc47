using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Data.SqlClient;
using prireTec.classes.solsaTec;

namespace prireTec.classes
{
    /// <summary>
    /// Bucht Bestand ein (ein Wareneingang je Buchung) und aus (aus den Wareneingängen eines Lagerplatzes, der älteste
    /// zuerst: FIFO). Jede Ausbuchung schreibt je berührtem Wareneingang einen Warenausgang.
    /// </summary>
    public static class WarenLagerBestandsBuchung
    {
        /// <summary>Welche Wareneingänge eine Ausbuchung nimmt.</summary>
        public enum WarenLagerBestandsBuchungAusbuchungsTyp
        {
            /// <summary>Die ältesten Wareneingänge des Platzes zuerst.</summary>
            FiFo,
            /// <summary>Wie <see cref="FiFo"/>, ohne Vorgabe durch den Benutzer.</summary>
            AUTOMATISCH,
            /// <summary>Nur Wareneingänge der angegebenen Charge.</summary>
            Charge,
            /// <summary>Nur Wareneingänge mit dem angegebenen Mindesthaltbarkeitsdatum.</summary>
            MHD,
            /// <summary>Nur Wareneingänge der Charge mit dem Mindesthaltbarkeitsdatum.</summary>
            Charge_MHD,
            /// <summary>Der ganze Bestand des Platzes, z. B. beim Löschen eines Lagers.</summary>
            Lager,
            /// <summary>Ein bestimmter Wareneingang, ohne dass Ware bewegt wird.</summary>
            AbbuchungLogisch,
            /// <summary>Ausbuchung für einen Lieferschein.</summary>
            Ausbuchung
        }

        /// <summary>
        /// Bucht <paramref name="fAnzahl"/> des Artikels vom Lagerplatz aus, aus den passenden Wareneingängen, den ältesten
        /// zuerst; mehr als ihr Bestand wird nicht gebucht. Gibt die geschriebenen Warenausgänge zurück.
        /// </summary>
        /// <param name="cChargeOderMHD">die Charge (Typ Charge, Charge_MHD) oder das Mindesthaltbarkeitsdatum (Typ MHD)</param>
        /// <param name="cMHD">das Mindesthaltbarkeitsdatum beim Typ Charge_MHD</param>
        /// <param name="kWarenLagerEingang">größer 0: nur aus diesem Wareneingang</param>
        /// <param name="kLieferscheinPos">Lieferscheinposition, für die ausgebucht wird (0: keine)</param>
        /// <param name="kBenutzer">der buchende Benutzer (0: der angemeldete)</param>
        public static List<cylatroWarenlagerausgang> ausbuchenFiFo(int kArtikel, int kWarenLagerPlatz, string cChargeOderMHD, double fAnzahl,
            WarenLagerBestandsBuchungAusbuchungsTyp eTyp, string cKommentar, cylatroBuchungsartBase.Buchungsart eBuchungsart, string cMHD,
            int kWarenLagerEingang = 0, int kLieferscheinPos = 0, int kBenutzer = 0)
        {
            var lAusgaenge = new List<cylatroWarenlagerausgang>();
            using (DbConnection oConnection = DB.Verbindung())
            {
                oConnection.Open();
                using (DbTransaction oTransaktion = oConnection.BeginTransaction())
                {
                    var lEingaenge = new List<cylatroWarenlagereingang>();
                    using (DbCommand oAbfrage = BaueEingangsAbfrage(oConnection, oTransaktion, kArtikel, kWarenLagerPlatz, cChargeOderMHD, eTyp, cMHD, kWarenLagerEingang))
                    using (DbDataReader oLeser = oAbfrage.ExecuteReader())
                    {
                        var oTabelle = new DataTable();
                        oTabelle.Load(oLeser);
                        foreach (DataRow oZeile in oTabelle.Rows)
                        {
                            var oEingang = new cylatroWarenlagereingang();
                            oEingang.fillFromDataRow(oZeile);
                            lEingaenge.Add(oEingang);
                        }
                    }

                    foreach (KeyValuePair<cylatroWarenlagereingang, double> oTeil in verteileFiFo(lEingaenge, fAnzahl))
                    {
                        var oAusgang = new cylatroWarenlagerausgang
                        {
                            kWarenLagerEingang = oTeil.Key.kWarenLagerEingang,
                            kArtikel = kArtikel,
                            kWarenLagerPlatz = oTeil.Key.kWarenLagerPlatz,
                            kLieferscheinPos = kLieferscheinPos,
                            fAnzahl = oTeil.Value,
                            cKommentar = cKommentar ?? ""
                        };
                        using (DbCommand oBefehl = Befehl(oConnection, oTransaktion,
                            "UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fAnzahl WHERE kWarenLagerEingang = @kWarenLagerEingang; " +
                            "INSERT INTO tWarenLagerAusgang (kWarenLagerEingang, kArtikel, kWarenLagerPlatz, kLieferscheinPos, fAnzahl, cKommentar, kBuchungsart, kBenutzer, dErstellt) " +
                            "OUTPUT INSERTED.kWarenLagerAusgang " +
                            "VALUES (@kWarenLagerEingang, @kArtikel, @kWarenLagerPlatz, @kLieferscheinPos, @fAnzahl, @cKommentar, @kBuchungsart, @kBenutzer, GETDATE())",
                            new pelriTix("@fAnzahl", oTeil.Value), new pelriTix("@kWarenLagerEingang", oAusgang.kWarenLagerEingang), new pelriTix("@kArtikel", kArtikel),
                            new pelriTix("@kWarenLagerPlatz", oAusgang.kWarenLagerPlatz), new pelriTix("@kLieferscheinPos", kLieferscheinPos),
                            new pelriTix("@cKommentar", oAusgang.cKommentar), new pelriTix("@kBuchungsart", (int)eBuchungsart),
                            new pelriTix("@kBenutzer", kBenutzer > 0 ? kBenutzer : DB.kAngemeldeterBenutzer)))
                        {
                            oAusgang.kWarenLagerAusgang = Convert.ToInt32(oBefehl.ExecuteScalar(), CultureInfo.InvariantCulture);
                        }
                        lAusgaenge.Add(oAusgang);
                    }
                    oTransaktion.Commit();
                }
            }
            return lAusgaenge;
        }

        /// <summary>
        /// Bucht den ganzen Bestand des Artikels aus, je Lagerplatz aus allen seinen Wareneingängen (als Bestandskorrektur),
        /// etwa wenn er zum Vater von Variationskombinationen wird, der selbst keinen Bestand führt.
        /// </summary>
        public static void ArtikelKomplettAusbuchen(int kArtikel)
        {
            foreach (DataRow oPlatz in DB.getDataRows("SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell) AS fAnzahl FROM tWarenLagerEingang " +
                "WHERE kArtikel = @kArtikel AND fAnzahlAktuell > 0 GROUP BY kWarenLagerPlatz", new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                ausbuchenFiFo(kArtikel, Convert.ToInt32(oPlatz["kWarenLagerPlatz"], CultureInfo.InvariantCulture), "",
                    Convert.ToDouble(oPlatz["fAnzahl"], CultureInfo.InvariantCulture), WarenLagerBestandsBuchungAusbuchungsTyp.Lager, "",
                    cylatroBuchungsartBase.Buchungsart.Bestandskorrektur, null);
            }
        }

        /// <summary>
        /// Teilt die Menge auf die Wareneingänge in ihrer Reihenfolge auf: jeder gibt bis zu seinem aktuellen Bestand her,
        /// bis die Menge gedeckt ist. Was die Eingänge nicht decken, wird nicht verteilt.
        /// </summary>
        public static List<KeyValuePair<cylatroWarenlagereingang, double>> verteileFiFo(IEnumerable<cylatroWarenlagereingang> lEingaenge, double fAnzahl)
        {
            var lTeile = new List<KeyValuePair<cylatroWarenlagereingang, double>>();
            double fOffen = fAnzahl;
            foreach (cylatroWarenlagereingang oEingang in lEingaenge)
            {
                if (fOffen <= 0)
                    break;
                double fTeil = Math.Min(fOffen, oEingang.fAnzahlAktuell);
                if (fTeil <= 0)
                    continue;
                lTeile.Add(new KeyValuePair<cylatroWarenlagereingang, double>(oEingang, fTeil));
                fOffen -= fTeil;
            }
            return lTeile;
        }

        private static DbCommand BaueEingangsAbfrage(DbConnection oConnection, DbTransaction oTransaktion, int kArtikel, int kWarenLagerPlatz,
            string cChargeOderMHD, WarenLagerBestandsBuchungAusbuchungsTyp eTyp, string cMHD, int kWarenLagerEingang)
        {
            string cSQL = "SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang WITH (UPDLOCK, ROWLOCK) " +
                "WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0";
            var lParameter = new List<pelriTix> { new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz) };
            if (kWarenLagerEingang > 0)
            {
                cSQL += " AND kWarenLagerEingang = @kWarenLagerEingang";
                lParameter.Add(new pelriTix("@kWarenLagerEingang", kWarenLagerEingang));
            }
            if (eTyp == WarenLagerBestandsBuchungAusbuchungsTyp.Charge || eTyp == WarenLagerBestandsBuchungAusbuchungsTyp.Charge_MHD)
            {
                cSQL += " AND cChargenNr = @cChargenNr";
                lParameter.Add(new pelriTix("@cChargenNr", cChargeOderMHD ?? ""));
            }
            string cDatum = eTyp == WarenLagerBestandsBuchungAusbuchungsTyp.MHD ? cChargeOderMHD
                : eTyp == WarenLagerBestandsBuchungAusbuchungsTyp.Charge_MHD ? cMHD : null;
            if (cDatum != null)
            {
                cSQL += " AND CONVERT(DATE, dMHD) = @dMHD";
                lParameter.Add(new pelriTix("@dMHD", (object)AlsDatum(cDatum)?.Date ?? DBNull.Value));
            }
            return Befehl(oConnection, oTransaktion, cSQL + " ORDER BY dErstellt, kWarenLagerEingang", lParameter.ToArray());
        }

        private static DbCommand Befehl(DbConnection oConnection, DbTransaction oTransaktion, string cSQL, params pelriTix[] aParameter)
        {
            DbCommand oBefehl = oConnection.CreateCommand();
            oBefehl.Transaction = oTransaktion;
            oBefehl.CommandText = cSQL;
            foreach (pelriTix oParameter in aParameter)
            {
                DbParameter oDbParameter = oBefehl.CreateParameter();
                oDbParameter.ParameterName = oParameter.ParameterName;
                oDbParameter.Value = oParameter.Wert ?? DBNull.Value;
                oBefehl.Parameters.Add(oDbParameter);
            }
            return oBefehl;
        }

        /// <summary>
        /// Bucht die Menge des Artikels als neuen Wareneingang auf den Lagerplatz ein, ohne Sitzung, Bestellung und Einkaufspreis
        /// (z.B. beim Umbuchen des Bestands eines gelöschten Lagers).
        /// </summary>
        public static cylatroWarenlagereingang erzeugeWareneingang(int kArtikel, double fAnzahl, int kWarenLagerPlatz, string dMHD, string cChargenNr, string cKommentar)
        {
            return erzeugeWareneingang(kArtikel, fAnzahl, kWarenLagerPlatz, dMHD, cChargenNr, cKommentar, 0, 0, 0, 0, 0, "", "", false, false);
        }

        /// <summary>
        /// Bucht die Menge des Artikels als Zulauf auf den Lagerplatz ein, mit dem Beleg als Kommentar, der Sitzung und dem
        /// Verkaufspreis als Einzelpreis (die Namen, mit denen der eBay-Angebotsimport bucht).
        /// </summary>
        public static cylatroWarenlagereingang erzeugeWareneingang(int kArtikel, double fAnzahl, int kWarenLagerPlatz, string cLadeEinheit,
            string belegNr = "", int sessionId = 0, double fVkNetto_orig = 0)
        {
            return erzeugeWareneingang(kArtikel, fAnzahl, kWarenLagerPlatz, cLadeEinheit, null, belegNr, sessionId, 0, 0, 0, fVkNetto_orig, "", null,
                false, false, 1, cylatroBuchungsartBase.Buchungsart.Zulauf);
        }

        /// <summary>
        /// Bucht die Menge des Artikels als neuen Wareneingang auf den Lagerplatz ein und gibt ihn zurück. Mit
        /// <paramref name="bucheInitialEinkaufspreis"/> bekommt ein Artikel ohne Einkaufspreis den der Buchung. Stückliste, Plattform,
        /// Wareneingangsbeleg und Gutschrift-, Lieferartikel- und Retourenbezug nimmt sie an, bucht sie aber nicht mit.
        /// </summary>
        /// <param name="dMHD">Mindesthaltbarkeitsdatum als Text (leer: keins)</param>
        /// <param name="kSessionID">Sitzung, die mehrere Eingänge zusammenfasst (aus spGetAndUpdatePK tWarenLagerEingangSessionID)</param>
        /// <param name="dLieferdatum">Lieferdatum als Text (leer: keins)</param>
        public static cylatroWarenlagereingang erzeugeWareneingang(int kArtikel, double fAnzahl, int kWarenLagerPlatz, string dMHD, string cChargenNr,
            string cKommentar, int kSessionID, int kLieferantenBestellungPos, int kGutschriftPos, int kBenutzer, double fEKEinzel, string cLieferscheinNr,
            string dLieferdatum, bool bucheKompletteStueckliste, bool bucheInitialEinkaufspreis, int kPlattform = 1,
            cylatroBuchungsartBase.Buchungsart eBuchungsart = cylatroBuchungsartBase.Buchungsart.Wareneingang, bool createWeWa = false,
            int kGutschriftsArt = 0, int kLieferartikelNummer = 0, int kRetoure = 0)
        {
            var oEingang = new cylatroWarenlagereingang
            {
                kArtikel = kArtikel,
                kWarenLagerPlatz = kWarenLagerPlatz,
                fAnzahl = fAnzahl,
                fAnzahlAktuell = fAnzahl
            };
            oEingang.kWarenLagerEingang = Convert.ToInt32(DB.getScalar(
                "INSERT INTO tWarenLagerEingang (kArtikel, kWarenLagerPlatz, fAnzahl, fAnzahlAktuell, dMHD, cChargenNr, cKommentar, kSessionID, " +
                "kLieferantenBestellungPos, kGutschriftPos, kBenutzer, fEKEinzel, cLieferscheinNr, dLieferdatum, kBuchungsart, dErstellt) " +
                "OUTPUT INSERTED.kWarenLagerEingang " +
                "VALUES (@kArtikel, @kWarenLagerPlatz, @fAnzahl, @fAnzahl, @dMHD, @cChargenNr, @cKommentar, @kSessionID, " +
                "@kLieferantenBestellungPos, @kGutschriftPos, @kBenutzer, @fEKEinzel, @cLieferscheinNr, @dLieferdatum, @kBuchungsart, GETDATE())",
                new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@fAnzahl", fAnzahl),
                new pelriTix("@dMHD", AlsDatum(dMHD)),
                new pelriTix("@cChargenNr", cChargenNr ?? ""),
                new pelriTix("@cKommentar", cKommentar ?? ""),
                new pelriTix("@kSessionID", kSessionID),
                new pelriTix("@kLieferantenBestellungPos", kLieferantenBestellungPos),
                new pelriTix("@kGutschriftPos", kGutschriftPos),
                new pelriTix("@kBenutzer", kBenutzer),
                new pelriTix("@fEKEinzel", fEKEinzel),
                new pelriTix("@cLieferscheinNr", cLieferscheinNr ?? ""),
                new pelriTix("@dLieferdatum", AlsDatum(dLieferdatum)),
                new pelriTix("@kBuchungsart", (int)eBuchungsart)), CultureInfo.InvariantCulture);
            // The receipt handed back carries its lot and best-before date, as its row does: callers pick it by them.
            oEingang.cChargenNr = cChargenNr ?? "";
            if (AlsDatum(dMHD) is DateTime mhd)
                oEingang.dMHD = mhd;
            if (bucheInitialEinkaufspreis)
            {
                DB.executeCommandSQL("UPDATE tArtikel SET fEKNetto = @fEKNetto WHERE kArtikel = @kArtikel AND ISNULL(fEKNetto, 0) = 0",
                    new pelriTix("@fEKNetto", fEKEinzel), new pelriTix("@kArtikel", kArtikel));
            }
            return oEingang;
        }

        /// <summary>Was <see cref="ErzeugeWareneingang"/> einbucht: Artikel, Menge und Lagerplatz, mit der Buchungsart.</summary>
        public class ErzeugeWareneingangParams
        {
            public ErzeugeWareneingangParams(int kArtikel, double fAnzahl, int kWarenLagerPlatz)
            {
                this.kArtikel = kArtikel;
                this.fAnzahl = fAnzahl;
                this.kWarenLagerPlatz = kWarenLagerPlatz;
            }

            public int kArtikel { get; }

            public double fAnzahl { get; }

            public int kWarenLagerPlatz { get; }

            public cylatroBuchungsartBase.Buchungsart Buchungsart { get; set; } = cylatroBuchungsartBase.Buchungsart.Wareneingang;

            /// <summary>Legt für jedes ganze eingebuchte Stück einen Eintrag ohne Seriennummer (<see cref="bririLia.LeereSeriennummer"/>) im Lager des Platzes an.</summary>
            public bool GenerateSerialNumbers { get; set; }
        }

        /// <summary>
        /// Bucht die Menge als neuen Wareneingang auf den Lagerplatz ein (wie erzeugeWareneingang, mit der Buchungsart);
        /// mit <see cref="ErzeugeWareneingangParams.GenerateSerialNumbers"/> bekommt jedes ganze Stück einen leeren Seriennummerneintrag.
        /// </summary>
        public static cylatroWarenlagereingang ErzeugeWareneingang(ErzeugeWareneingangParams oParams)
        {
            var oEingang = erzeugeWareneingang(oParams.kArtikel, oParams.fAnzahl, oParams.kWarenLagerPlatz, "", "", "", 0, 0, 0, DB.kAngemeldeterBenutzer, 0, "", "",
                false, false, 1, oParams.Buchungsart);
            for (var i = 0; oParams.GenerateSerialNumbers && i < (int)oParams.fAnzahl; i++)
            {
                DB.executeCommandSQL("INSERT INTO tLagerArtikel (kArtikel, kWarenlager, cSeriennr, kBestellPos, kLieferscheinPos, kPicklistePos) " +
                    "SELECT @kArtikel, kWarenLager, @cSeriennr, 0, 0, 0 FROM tWarenLagerPlatz WHERE kWarenLagerPlatz = @kWarenLagerPlatz",
                    new pelriTix("@kArtikel", oParams.kArtikel),
                    new pelriTix("@cSeriennr", bririLia.LeereSeriennummer),
                    new pelriTix("@kWarenLagerPlatz", oParams.kWarenLagerPlatz));
            }
            return oEingang;
        }

        /// <summary>
        /// Bucht eine von Hand erfasste Menge auf dem Lagerplatz: eine positive Menge als neuen Wareneingang (siehe
        /// <see cref="erzeugeWareneingang"/>), eine negative aus den Wareneingängen des Platzes aus, die ältesten zuerst (siehe
        /// <see cref="ausbuchenFiFo"/>).
        /// </summary>
        /// <param name="kSessionID">Sitzung, die mehrere Eingänge zusammenfasst (0: keine)</param>
        /// <param name="kLieferscheinPos">Lieferscheinposition, für die ausgebucht wird (0: keine)</param>
        public static void bucheManuell(int kArtikel, double fAnzahl, int kWarenLagerPlatz, int kPlattform, string cKommentar, int kSessionID,
            cylatroBuchungsartBase.Buchungsart eBuchungsart, int kLieferscheinPos)
        {
            if (fAnzahl > 0)
                erzeugeWareneingang(kArtikel, fAnzahl, kWarenLagerPlatz, "", "", cKommentar, kSessionID, 0, 0, DB.kAngemeldeterBenutzer, 0, "", "",
                    false, false, kPlattform, eBuchungsart);
            else if (fAnzahl < 0)
                ausbuchenFiFo(kArtikel, kWarenLagerPlatz, "", -fAnzahl, WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, cKommentar, eBuchungsart, "",
                    0, kLieferscheinPos);
        }

        /// <summary>
        /// Lagert die Menge des Artikels (der Charge und dem MHD, wo angegeben) vom einen Lagerplatz auf den anderen um: aus den
        /// Wareneingängen des Platzes, den ältesten zuerst, je einer ein neuer Wareneingang auf dem Zielplatz mit seiner Charge,
        /// seinem MHD und Einkaufspreis. Gibt 1 zurück, wenn gebucht wurde; 0 bei einer Menge bis 0 oder gleichen Plätzen, -1,
        /// wenn auf dem Platz nicht so viel liegt.
        /// </summary>
        /// <param name="nOption">geben alle Aufrufer als 0 mit, es wirkt nicht</param>
        /// <param name="kBenutzer">der buchende Benutzer (0: der angemeldete)</param>
        /// <param name="kLHM">größer 0: nur aus den Wareneingängen in dieser Box (LHM) auf dem Platz</param>
        public static int lagerPlatzUmlagern(int kWarenLagerPlatzVon, int kArtikel, int kWarenLagerPlatzNach, decimal fMenge, string cKommentar,
            string cCharge, string cMHD, int nOption, int kBenutzer = 0,
            cylatroBuchungsartBase.Buchungsart eBuchungsart = cylatroBuchungsartBase.Buchungsart.Umlagerung, int kLHM = 0)
        {
            if (fMenge <= 0 || kWarenLagerPlatzVon == kWarenLagerPlatzNach)
                return 0;
            DateTime? dMHD = AlsDatum(cMHD);
            var lEingaenge = new cylatroWarenlagereingangList();
            lEingaenge.fillListFromDB(
                "SELECT * FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0" +
                (string.IsNullOrEmpty(cCharge) ? "" : " AND cChargenNr = @cCharge") + (dMHD.HasValue ? " AND CONVERT(DATE, dMHD) = @dMHD" : "") +
                (kLHM > 0 ? " AND kLHM = @kLHM" : "") +
                " ORDER BY dErstellt, kWarenLagerEingang", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatzVon),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", (object)dMHD?.Date ?? DBNull.Value), new pelriTix("@kLHM", kLHM));
            if (lEingaenge.getMengeGesamt() < fMenge)
                return -1;
            int kBuchender = kBenutzer > 0 ? kBenutzer : DB.kAngemeldeterBenutzer;
            foreach (KeyValuePair<cylatroWarenlagereingang, double> oTeil in verteileFiFo(lEingaenge, (double)fMenge))
            {
                ausbuchenFiFo(kArtikel, kWarenLagerPlatzVon, "", oTeil.Value, WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, cKommentar, eBuchungsart, "",
                    oTeil.Key.kWarenLagerEingang);
                erzeugeWareneingang(kArtikel, oTeil.Value, kWarenLagerPlatzNach,
                    oTeil.Key.memberExists("dMHD") && oTeil.Key.get("dMHD", true) != "" ? oTeil.Key.dMHD.ToShortDateString() : "",
                    oTeil.Key.cChargenNr, cKommentar, 0, 0, 0, kBuchender, oTeil.Key.fEKEinzel, "", "", false, false, 1, eBuchungsart);
            }
            return 1;
        }

        /// <summary>
        /// Bucht die Menge aus dem Wareneingang in die Box (LHM) auf deren Platz um: ein Warenausgang aus dem Eingang und ein
        /// neuer Eingang in der Box mit seiner Charge, seinem MHD und Einkaufspreis; von der Reservierung für Picklistenpositionen
        /// zieht <paramref name="fReserviert"/> mit. Gibt den neuen Wareneingang zurück.
        /// </summary>
        public static int bucheInBox(int kWarenLagerEingang, decimal fMenge, decimal fReserviert, cylatroLhm oBox, string cKommentar,
            cylatroBuchungsartBase.Buchungsart eBuchungsart, int kBenutzer)
        {
            return Convert.ToInt32(DB.getScalar(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "UPDATE tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fMenge, fAnzahlReserviertPickpos = fAnzahlReserviertPickpos - @fReserviert " +
                "WHERE kWarenLagerEingang = @kWarenLagerEingang; " +
                "INSERT INTO tWarenLagerAusgang (kWarenLagerEingang, kArtikel, kWarenLagerPlatz, kLieferscheinPos, fAnzahl, cKommentar, kBuchungsart, kBenutzer, dErstellt) " +
                "SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, 0, @fMenge, @cKommentar, @kBuchungsart, @kBenutzer, GETDATE() FROM tWarenLagerEingang " +
                "WHERE kWarenLagerEingang = @kWarenLagerEingang; " +
                "INSERT INTO tWarenLagerEingang (kArtikel, kWarenLagerPlatz, kLHM, fAnzahl, fAnzahlAktuell, fAnzahlReserviertPickpos, dMHD, cChargenNr, fEKEinzel, " +
                "cKommentar, kBenutzer, kBuchungsart, dErstellt) OUTPUT INSERTED.kWarenLagerEingang " +
                "SELECT kArtikel, @kWarenLagerPlatz, @kLHM, @fMenge, @fMenge, @fReserviert, dMHD, cChargenNr, fEKEinzel, @cKommentar, @kBenutzer, @kBuchungsart, GETDATE() " +
                "FROM tWarenLagerEingang WHERE kWarenLagerEingang = @kWarenLagerEingang; COMMIT TRANSACTION",
                new pelriTix("@kWarenLagerEingang", kWarenLagerEingang), new pelriTix("@fMenge", fMenge), new pelriTix("@fReserviert", fReserviert),
                new pelriTix("@kWarenLagerPlatz", oBox.kWarenLagerPlatz), new pelriTix("@kLHM", oBox.kLHM), new pelriTix("@cKommentar", cKommentar ?? ""),
                new pelriTix("@kBuchungsart", (int)eBuchungsart), new pelriTix("@kBenutzer", kBenutzer)), CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Lagert den ganzen Bestand des Lagerplatzes auf den Zielplatz um, auch in ein anderes Lager: je Wareneingang mit Bestand
        /// ein Warenausgang und ein neuer Eingang auf dem Zielplatz mit seiner Charge, seinem MHD und Einkaufspreis. Gibt 0 zurück,
        /// sonst die Nummer des Fehlertextes: 204000015, wenn Bestand des Platzes für Picklistenpositionen reserviert ist (dann
        /// bleibt alles, wie es ist).
        /// </summary>
        public static int alleArtikelUmlagernMitWarenlager(int kWarenLagerPlatzVon, int kWarenLagerPlatzNach, int kBenutzer, string cKommentar)
        {
            cylatroWarenlagereingangList lEingaenge = cylatroWarenlagereingangList.FindByWarenLagerPlatz(kWarenLagerPlatzVon);
            if (lEingaenge.Any(oEingang => oEingang.fAnzahlReserviertPickpos > 0))
                return 204000015;
            foreach (cylatroWarenlagereingang oEingang in lEingaenge)
            {
                ausbuchenFiFo(oEingang.kArtikel, kWarenLagerPlatzVon, "", oEingang.fAnzahlAktuell, WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, cKommentar,
                    cylatroBuchungsartBase.Buchungsart.Umlagerung, "", oEingang.kWarenLagerEingang, 0, kBenutzer);
                erzeugeWareneingang(oEingang.kArtikel, oEingang.fAnzahlAktuell, kWarenLagerPlatzNach, oEingang.get("dMHD", true) != "" ? oEingang.dMHD.ToShortDateString() : "",
                    oEingang.cChargenNr, cKommentar, 0, 0, 0, kBenutzer, oEingang.fEKEinzel, "", "", false, false, 1, cylatroBuchungsartBase.Buchungsart.Umlagerung);
            }
            return 0;
        }
        private static DateTime? AlsDatum(string cDatum)
        {
            DateTime dDatum;
            return !string.IsNullOrEmpty(cDatum) && DateTime.TryParse(cDatum, CultureInfo.CurrentCulture, DateTimeStyles.None, out dDatum) ? dDatum : (DateTime?)null;
        }
    }
}

using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Entities.TableTypes.Rechnung;

namespace CYLATRO.Entities
{
    /// <summary>
    /// Calls of the database's stored procedures (named schema_procedure), on a connection of
    /// <see cref="DbConnectionManager.Current"/>.
    /// </summary>
    public static class StoredProcedures
    {
        /// <summary>Clears the data left behind (Maintenance.spGarbageCollection).</summary>
        public static void Maintenance_spGarbageCollection()
        {
            Execute("EXEC Maintenance.spGarbageCollection");
        }

        /// <summary>Clears the data left behind by the workers (Maintenance.spGarbageCollector).</summary>
        public static void Maintenance_spGarbageCollector()
        {
            Execute("EXEC Maintenance.spGarbageCollector");
        }

        /// <summary>
        /// Sets the positions of the order that carry the one tax rate to the other, their prices kept net or gross by the
        /// mode (Verkauf.spMehrwertsteuerUeberschreiben); on the connection given, else on a new one.
        /// </summary>
        public static void Verkauf_spMehrwertsteuerUeberschreiben(int kAuftrag, decimal fVonSteuersatz, decimal fNachSteuersatz, int nModus,
            IDatabaseConnection connection)
        {
            Execute("EXEC Verkauf.spMehrwertsteuerUeberschreiben @kAuftrag, @fVonSteuersatz, @fNachSteuersatz, @nModus",
                new { kAuftrag, fVonSteuersatz, fNachSteuersatz, nModus }, connection);
        }

        /// <summary>
        /// Sets the state of the supplier order from its deliveries anew (Lieferantenbestellung.spLieferantenBestellungStatusUpdate);
        /// on the connection given, else on a new one.
        /// </summary>
        public static void Lieferantenbestellung_spLieferantenBestellungStatusUpdate(int kLieferantenBestellung, int nWert1, int nWert2,
            IDatabaseConnection connection)
        {
            Execute("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate @kLieferantenBestellung, @nWert1, @nWert2",
                new { kLieferantenBestellung, nWert1, nWert2 }, connection);
        }

        /// <summary>
        /// Releases the Amazon account's orders whose invoices the Wawi makes, now that their VCS Lite data is in, for invoicing
        /// (Amazon.spRechnungsstellungFreigeben); <paramref name="nAnzahl"/>: how many it released (its output value).
        /// </summary>
        public static void Amazon_spRechnungsstellungFreigeben(int kUser, ref int? nAnzahl, IDatabaseConnection connection)
        {
            nAnzahl = connection.ExecuteScalar<int?>("DECLARE @nAnzahl INT; EXEC Amazon.spRechnungsstellungFreigeben @kUser, @nAnzahl OUTPUT; SELECT @nAnzahl", new { kUser });
        }

        /// <summary>
        /// Builds the return positions of the Amazon account from its stored settlements (Amazon.spErstelleFbaRetourePositionen),
        /// after the sync fetched them; on the connection given, else on a new one.
        /// </summary>
        public static void Amazon_spErstelleFbaRetourePositionen(int kUser, IDatabaseConnection connection)
        {
            Execute("EXEC Amazon.spErstelleFbaRetourePositionen @kUser", new { kUser }, connection);
        }

        /// <summary>
        /// Books the stock of the article of a condition that is being deleted over to the article that takes its place, with
        /// the comment in the article's history (Artikel.spWarenbestaendeUmbuchenNachLoeschenVonZustand); its return value,
        /// 0 on success. On the connection given, else on a new one.
        /// </summary>
        public static int Artikel_spWarenbestaendeUmbuchenNachLoeschenVonZustand(int kBenutzer, int kArtikelBisher, int kArtikelKuenftig,
            string cKommentar, IDatabaseConnection connection)
        {
            const string sql = "DECLARE @nReturn INT; EXEC @nReturn = Artikel.spWarenbestaendeUmbuchenNachLoeschenVonZustand @kBenutzer, @kArtikelBisher, @kArtikelKuenftig, @cKommentar; SELECT @nReturn";
            var parameters = new { kBenutzer, kArtikelBisher, kArtikelKuenftig, cKommentar };
            if (connection != null)
            {
                return connection.ExecuteScalar<int>(sql, parameters);
            }

            using (var newConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                return newConnection.ExecuteScalar<int>(sql, parameters);
            }
        }

        /// <summary>
        /// Takes back the cancellation of the order as the user (Verkauf.spAuftragStornoEntfernen), forced or not; the
        /// procedure's output value comes back in <paramref name="negativ" />. On the connection given, else on a new one.
        /// </summary>
        public static void Verkauf_spAuftragStornoEntfernen(int? kAuftrag, int? kBenutzer, bool? force, ref int? negativ,
            IDatabaseConnection connection = null)
        {
            const string sql = "DECLARE @nNegativ INT = @negativ; EXEC Verkauf.spAuftragStornoEntfernen @kAuftrag, @kBenutzer, @force, @nNegativ OUTPUT; SELECT @nNegativ";
            var parameters = new { kAuftrag, kBenutzer, force, negativ };
            if (connection != null)
            {
                negativ = connection.ExecuteScalar<int?>(sql, parameters);
                return;
            }

            using (var newConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                negativ = newConnection.ExecuteScalar<int?>(sql, parameters);
            }
        }

        /// <summary>
        /// Hands the invoices to the Amazon upload (Amazon.spIduUploadWawiRechnung), one after another; on the connection given,
        /// else on a new one.
        /// </summary>
        public static void Amazon_spIduUploadWawiRechnung(IEnumerable<UploadWawiRechnungParam> rechnungen, IDatabaseConnection connection)
        {
            foreach (var rechnung in rechnungen)
            {
                Execute("EXEC Amazon.spIduUploadWawiRechnung @kRechnung", new { rechnung.kRechnung }, connection);
            }
        }

        /// <summary>
        /// Hands the credit notes to the Amazon upload (Amazon.spIduUploadWawiGutschrift), one after another; on the connection
        /// given, else on a new one.
        /// </summary>
        public static void Amazon_spIduUploadWawiGutschrift(IEnumerable<UploadWawiGutschriftParam> gutschriften, IDatabaseConnection connection)
        {
            foreach (var gutschrift in gutschriften)
            {
                Execute("EXEC Amazon.spIduUploadWawiGutschrift @kGutschrift", new { gutschrift.kGutschrift }, connection);
            }
        }

        /// <summary>
        /// Hands the invoices to the further sales channels' upload (SCX.spUploadWawiRechnung), one after another; on the
        /// connection given, else on a new one.
        /// </summary>
        public static void SCX_spUploadWawiRechnung(IEnumerable<UploadWawiRechnungParam> rechnungen, IDatabaseConnection connection)
        {
            foreach (var rechnung in rechnungen)
            {
                Execute("EXEC SCX.spUploadWawiRechnung @kRechnung", new { rechnung.kRechnung }, connection);
            }
        }

        /// <summary>
        /// Hands the credit notes to the further sales channels' upload (SCX.spUploadWawiGutschrift), one after another; on the
        /// connection given, else on a new one.
        /// </summary>
        public static void SCX_spUploadWawiGutschrift(IEnumerable<UploadWawiGutschriftParam> gutschriften, IDatabaseConnection connection)
        {
            foreach (var gutschrift in gutschriften)
            {
                Execute("EXEC SCX.spUploadWawiGutschrift @kGutschrift", new { gutschrift.kGutschrift }, connection);
            }
        }

        /// <summary>
        /// Works out the tax data of the external document anew (Rechnung.spExternerBelegSteuerdatenAktualisieren); on the
        /// connection given, else on a new one.
        /// </summary>
        public static void Rechnung_spExternerBelegSteuerdatenAktualisieren(int kExternerBeleg, IDatabaseConnection connection)
        {
            Execute("EXEC Rechnung.spExternerBelegSteuerdatenAktualisieren @kExternerBeleg", new { kExternerBeleg }, connection);
        }

        /// <summary>
        /// Creates or changes the customers' own fields (Kunde.spKundenEigenesFeldCreateOrUpdate), one after the other: each
        /// names its attribute by its name (cKey); <paramref name="nBezugstyp"/> goes along as the second value.
        /// </summary>
        public static void Kunde_spKundenEigenesFeldCreateOrUpdate(IEnumerable<CYLATRO.Entities.TableTypes.Kunde.KundenEigenesFeldAnpassenParam> felder, int nBezugstyp)
        {
            foreach (var feld in felder)
            {
                Execute("EXEC Kunde.spKundenEigenesFeldCreateOrUpdate @kKunde, @cKey, @cValue, @nBezugstyp",
                    new { feld.kKunde, feld.cKey, feld.cValue, nBezugstyp });
            }
        }

        /// <summary>
        /// Works out the orders' key figures anew (Verkauf.spAuftragEckdatenBerechnen), one after another; on the connection
        /// given, else on a new one.
        /// </summary>
        public static void Verkauf_spAuftragEckdatenBerechnen(IEnumerable<CYLATRO.Entities.TableTypes.Verkauf.AuftragEckdatenBerechnenParam> auftraege, IDatabaseConnection connection)
        {
            foreach (var auftrag in auftraege)
            {
                Execute("EXEC Verkauf.spAuftragEckdatenBerechnen @kAuftrag", new { auftrag.kAuftrag }, connection);
            }
        }

        /// <summary>
        /// Takes the lock of the take-over of the Amazon order (Amazon.spSetBestelluebernahmeSperre) with the value given; whether
        /// it was got comes back in <paramref name="gesperrt" /> (none or false: another process holds it). On the connection
        /// given, else on a new one.
        /// </summary>
        public static void Amazon_spSetBestelluebernahmeSperre(int? kAmazonBestellung, int? nWert, ref bool? gesperrt, IDatabaseConnection connection = null)
        {
            gesperrt = Scalar<bool?>("DECLARE @nGesperrt BIT = @gesperrt; EXEC Amazon.spSetBestelluebernahmeSperre @kAmazonBestellung, @nWert, @nGesperrt OUTPUT; SELECT @nGesperrt",
                new { kAmazonBestellung, nWert, gesperrt }, connection);
        }

        /// <summary>
        /// Writes a delivery note of the order as the user (dbo.spLieferscheinErstellen, the values in the order of its
        /// parameters); its key comes back in <paramref name="kLieferschein" /> (below 1: none written). On the connection of
        /// <paramref name="transaktion" /> or <paramref name="connection" />, else on a new one.
        /// </summary>
        public static void Versand_spLieferscheinErstellen(IDatabaseConnection transaktion, int? kBestellung, int? kBenutzer, string cLieferscheinNr,
            string cHinweis, System.DateTime? dMaildatum, System.DateTime? dDruckdatum, int? nWert1, int? nWert2, int? nWert3, ref int? kLieferschein,
            IDatabaseConnection connection = null)
        {
            kLieferschein = Scalar<int?>("DECLARE @kNeu INT; EXEC dbo.spLieferscheinErstellen @kBestellung, @kBenutzer, @cLieferscheinNr, @cHinweis, "
                                         + "@dMaildatum, @dDruckdatum, @nWert1, @nWert2, @nWert3, @kNeu OUTPUT; SELECT @kNeu",
                new { kBestellung, kBenutzer, cLieferscheinNr = cLieferscheinNr ?? "", cHinweis = cHinweis ?? "", dMaildatum = Datum(dMaildatum),
                      dDruckdatum = Datum(dDruckdatum), nWert1, nWert2, nWert3 }, transaktion ?? connection);
        }

        /// <summary>
        /// Writes a position of the delivery note for the order position (dbo.spLieferscheinPosErstellen); its key comes back in
        /// <paramref name="kLieferscheinPos" />. On the connection of <paramref name="transaktion" /> or <paramref name="connection" />, else on a new one.
        /// </summary>
        public static void Versand_spLieferscheinPosErstellen(IDatabaseConnection transaktion, int? kLieferschein, int? kBestellPos, decimal? fAnzahl,
            string cHinweis, byte? nWert, ref int? kLieferscheinPos, IDatabaseConnection connection = null)
        {
            kLieferscheinPos = Scalar<int?>("DECLARE @kNeu INT; EXEC dbo.spLieferscheinPosErstellen @kLieferschein, @kBestellPos, @fAnzahl, @cHinweis, @nWert, @kNeu OUTPUT; SELECT @kNeu",
                new { kLieferschein, kBestellPos, fAnzahl, cHinweis = cHinweis ?? "", nWert }, transaktion ?? connection);
        }

        /// <summary>
        /// Books a goods receipt of the article onto the storage place as the user (dbo.spWarenlagerEingangSchreiben): amount,
        /// purchase price, batch and best-before data, the receipt's key and points; the procedure's output value (the last
        /// serial number's key) comes back in <paramref name="kLetzteSeriennummer" />. The procedure's parameters are passed in
        /// the order its callers (the connector's product and order savers) give them; no file names them. On the connection
        /// given, else on a new one.
        /// </summary>
        public static void spWarenlagerEingangSchreiben(string cSeriennummer, int? kArtikel, int? kWarenLagerPlatz, int? kLieferantenBestellungPos,
            int? kBenutzer, decimal? fAnzahl, decimal? fEKEinzel, string cLieferscheinNr, string cChargenNr, System.DateTime? dMHD,
            System.DateTime? dHerstellungsdatum, string cKommentar, int? kLagerBenutzer, int? nReferenz, int? kWarenLagerEingang,
            int? nPunkte, int? kTransferLagerPlatz, int? kAbholcode, int? kNeuLagerPlatz, ref int? kLetzteSeriennummer,
            System.Data.IDbConnection connection)
        {
            const string sql = "DECLARE @kLetzte INT = @kLetzteSeriennummer; "
                + "EXEC dbo.spWarenlagerEingangSchreiben @cSeriennummer, @kArtikel, @kWarenLagerPlatz, @kLieferantenBestellungPos, @kBenutzer, @fAnzahl, "
                + "@fEKEinzel, @cLieferscheinNr, @cChargenNr, @dMHD, @dHerstellungsdatum, @cKommentar, @kLagerBenutzer, @nReferenz, @kWarenLagerEingang, "
                + "@nPunkte, @kTransferLagerPlatz, @kAbholcode, @kNeuLagerPlatz, @kLetzte OUTPUT; SELECT @kLetzte";
            var parameters = new
            {
                cSeriennummer, kArtikel, kWarenLagerPlatz, kLieferantenBestellungPos, kBenutzer, fAnzahl, fEKEinzel, cLieferscheinNr, cChargenNr,
                dMHD = Datum(dMHD), dHerstellungsdatum = Datum(dHerstellungsdatum), cKommentar, kLagerBenutzer, nReferenz, kWarenLagerEingang, nPunkte,
                kTransferLagerPlatz, kAbholcode, kNeuLagerPlatz, kLetzteSeriennummer
            };
            kLetzteSeriennummer = Scalar<int?>(sql, parameters, connection as IDatabaseConnection);
        }

        /// <summary>
        /// Books a goods receipt as <see cref="spWarenlagerEingangSchreiben(string, int?, int?, int?, int?, decimal?, decimal?, string, string, System.DateTime?, System.DateTime?, string, int?, int?, int?, int?, int?, int?, int?, ref int?, System.Data.IDbConnection)"/>
        /// does, on a new connection (the connector's order saver calls it so).
        /// </summary>
        public static void spWarenlagerEingangSchreiben(string cSeriennummer, int? kArtikel, int? kWarenLagerPlatz, int? kLieferantenBestellungPos,
            int? kBenutzer, decimal? fAnzahl, decimal? fEKEinzel, string cLieferscheinNr, string cChargenNr, System.DateTime? dMHD,
            System.DateTime? dHerstellungsdatum, string cKommentar, int? kLagerBenutzer, int? nReferenz, int? kWarenLagerEingang,
            int? nPunkte, int? kTransferLagerPlatz, int? kAbholcode, int? kNeuLagerPlatz, ref int? kLetzteSeriennummer)
        {
            spWarenlagerEingangSchreiben(cSeriennummer, kArtikel, kWarenLagerPlatz, kLieferantenBestellungPos, kBenutzer, fAnzahl, fEKEinzel, cLieferscheinNr,
                cChargenNr, dMHD, dHerstellungsdatum, cKommentar, kLagerBenutzer, nReferenz, kWarenLagerEingang, nPunkte, kTransferLagerPlatz, kAbholcode,
                kNeuLagerPlatz, ref kLetzteSeriennummer, null);
        }

        /// <summary>A date the procedures take: none for an unset one (the smallest value).</summary>
        private static System.DateTime? Datum(System.DateTime? datum) => datum == System.DateTime.MinValue ? null : datum;

        private static T Scalar<T>(string sql, object parameters, IDatabaseConnection connection)
        {
            if (connection != null)
            {
                return connection.ExecuteScalar<T>(sql, parameters);
            }

            using (var newConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                return newConnection.ExecuteScalar<T>(sql, parameters);
            }
        }

        /// <summary>
        /// Hands the category's visibility and rebates on to its sub-categories (spApplyVisibilityRebateToSubCategories); the two
        /// flags (1/0) say whether the visibility and whether the rebates are handed on. On the connection given, else on a new one.
        /// </summary>
        public static void spApplyVisibilityRebateToSubCategories(int kKategorie, byte nSichtbarkeit, byte nRabatt, IDatabaseConnection connection)
        {
            Execute("EXEC dbo.spApplyVisibilityRebateToSubCategories @kKategorie, @nSichtbarkeit, @nRabatt",
                new { kKategorie, nSichtbarkeit, nRabatt }, connection);
        }

        private static void Execute(string sql, object parameters = null, IDatabaseConnection connection = null)
        {
            if (connection != null)
            {
                connection.ExecuteNonQuery(sql, parameters);
                return;
            }

            using (var newConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                newConnection.ExecuteNonQuery(sql, parameters);
            }
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Aufrufe der gespeicherten Prozeduren der Datenbank.
    /// </summary>
    public static class StoredProcedures
    {
        /// <summary>Sortiert die Positionen des Auftrags neu.</summary>
        public static void spRefreshOrderSorting(int kBestellung)
        {
            DB.executeCommandSQL("EXEC dbo.spRefreshOrderSorting @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Gleicht die Bestände der Amazon-FBA-Lager mit den gemeldeten FBA-Beständen ab.</summary>
        public static void Amazon_spFBABestandAbgleichen()
        {
            DB.executeLongRunningCommandSQL("EXEC Amazon.spFBABestandAbgleichen");
        }

        /// <summary>
        /// Kopiert mit spCopyEbayItem die eBay-Vorlage (ebay_item) auf den Artikel, in der Steuerzone; kItemNeu ist danach der
        /// Schlüssel der Kopie (0, wenn keine entstand). nModus wählt, woher die eBay-Merkmale der Kopie kommen (CopyEbaySpecificsMode).
        /// </summary>
        public static void spCopyEbayItem(int kItem, int kArtikel, int kSteuerzone, int nModus, ref int? kItemNeu)
        {
            string cItemNeu = DB.getScalar("DECLARE @kItemNeu INT = @kItemVorgabe; EXEC dbo.spCopyEbayItem @kItem, @kArtikel, @kSteuerzone, @nModus, @kItemNeu OUTPUT; SELECT @kItemNeu",
                new pelriTix("@kItemVorgabe", kItemNeu ?? 0), new pelriTix("@kItem", kItem), new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@kSteuerzone", kSteuerzone), new pelriTix("@nModus", nModus));
            kItemNeu = int.TryParse(cItemNeu, out int kNeu) ? kNeu : 0;
        }

        /// <summary>
        /// Legt die eigenen Felder der Kunden an oder ändert sie (Kunde.spKundenEigenesFeldCreateOrUpdate), eines nach dem anderen:
        /// das Feld nennt sein Attribut beim Namen (cKey); <paramref name="nBezugstyp"/> geht als zweiter Wert mit.
        /// </summary>
        public static void Kunde_spKundenEigenesFeldCreateOrUpdate(System.Collections.Generic.IEnumerable<CYLATRO.Entities.TableTypes.Kunde.IKundenEigenesFeldAnpassenParam> lFelder, int nBezugstyp)
        {
            foreach (var oFeld in lFelder)
                DB.executeCommandSQL("EXEC Kunde.spKundenEigenesFeldCreateOrUpdate @kKunde, @cKey, @cValue, @nBezugstyp",
                    new pelriTix("@kKunde", oFeld.kKunde), new pelriTix("@cKey", oFeld.cKey), new pelriTix("@cValue", oFeld.cValue), new pelriTix("@nBezugstyp", nBezugstyp));
        }

        /// <summary>Berechnet die Eckdaten (Summen, Status) der Aufträge neu (Verkauf.spAuftragEckdatenBerechnen), einen nach dem anderen.</summary>
        public static void Verkauf_spAuftragEckdatenBerechnen(System.Collections.Generic.IEnumerable<CYLATRO.Entities.TableTypes.Verkauf.AuftragEckdatenBerechnenParam> lAuftraege)
        {
            foreach (var oAuftrag in lAuftraege)
                DB.executeCommandSQL("EXEC Verkauf.spAuftragEckdatenBerechnen @kAuftrag", new pelriTix("@kAuftrag", oAuftrag.kAuftrag));
        }

        /// <summary>Berechnet die Eckdaten (Summen, Status) der Rechnungen neu (Rechnung.spRechnungEckdatenBerechnen), eine nach der anderen.</summary>
        public static void Rechnung_spRechnungEckdatenBerechnen(System.Collections.Generic.IEnumerable<prireTec.classes.TableTypes.Rechnung.RechnungEckdatenBerechnenParam> lRechnungen)
        {
            foreach (var oRechnung in lRechnungen)
                DB.executeCommandSQL("EXEC Rechnung.spRechnungEckdatenBerechnen @kRechnung", new pelriTix("@kRechnung", oRechnung.kRechnung));
        }

        /// <summary>
        /// Berechnet die Eckdaten (tBestellungEckdaten) des Auftrags neu (dbo.spBestellungEckdatenAktualisieren); der erste Wert geht
        /// als erster mit (der Gutscheinauftrag gibt einen leeren).
        /// </summary>
        public static void spBestellungEckdatenAktualisieren(string cBestellungen, int kBestellung)
        {
            DB.executeCommandSQL("EXEC dbo.spBestellungEckdatenAktualisieren @cBestellungen, @kBestellung",
                new pelriTix("@cBestellungen", cBestellungen), new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Prüft die Versandboxen des Auftrags gegen die Warenlager.</summary>
        public static void spVersandBoxenWarenlagerPruefen(int kBestellung)
        {
            DB.executeCommandSQL("EXEC dbo.spVersandBoxenWarenlagerPruefen @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>
        /// Reserviert den Bestand für den Auftrag (spDeliveryProcess_BestellungReservieren) vor dem Ausliefern: nach der Priorität
        /// (LieferscheinCtrl.DeliveryPrioType) aus den Lagern der Art (LieferscheinCtrl.DeliveryWarehouseType), mit dem Lager, wo eines
        /// gewählt ist; der Benutzer steht im Protokoll.
        /// </summary>
        public static void spDeliveryProcess_BestellungReservieren(long kBestellung, byte nPrio, byte nLagerTyp, int kWarenlager, int kBenutzer)
        {
            DB.executeCommandSQL("EXEC dbo.spDeliveryProcess_BestellungReservieren @kBestellung, @nPrio, @nLagerTyp, @kWarenlager, @kBenutzer",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@nPrio", nPrio), new pelriTix("@nLagerTyp", nLagerTyp),
                new pelriTix("@kWarenlager", kWarenlager), new pelriTix("@kBenutzer", kBenutzer));
        }

        /// <summary>
        /// Reserviert die Menge des Artikels für die Auftragsposition (spDeliveryProcess_BestellPosReservieren), wie
        /// <see cref="spDeliveryProcess_BestellungReservieren"/> mit Priorität und Lagerart (die Aufrufer geben 0 und 1: manuell, das
        /// Lager der Position) und dem Lager.
        /// </summary>
        public static void spDeliveryProcess_BestellPosReservieren(int kBestellPos, long kArtikel, decimal fAnzahl, int nPrio, int nLagerTyp, int kWarenlager, int kBenutzer)
        {
            DB.executeCommandSQL("EXEC dbo.spDeliveryProcess_BestellPosReservieren @kBestellPos, @kArtikel, @fAnzahl, @nPrio, @nLagerTyp, @kWarenlager, @kBenutzer",
                new pelriTix("@kBestellPos", kBestellPos), new pelriTix("@kArtikel", kArtikel), new pelriTix("@fAnzahl", fAnzahl), new pelriTix("@nPrio", nPrio),
                new pelriTix("@nLagerTyp", nLagerTyp), new pelriTix("@kWarenlager", kWarenlager), new pelriTix("@kBenutzer", kBenutzer));
        }
    

        /// <summary>
        /// Legt mit spLieferscheinErstellen einen Lieferschein zum Auftrag an und gibt seinen Schlüssel zurück; in der Transaktion, wenn eine
        /// mitgegeben ist. Die Werte gehen in der Reihenfolge der Parameter an die Prozedur.
        /// </summary>
        public static void Versand_spLieferscheinErstellen(SqlTransaction oTransaktion, int kBestellung, int kBenutzer, string cLieferscheinNr, string cHinweis,
            DateTime dMaildatum, DateTime dDruckdatum, int nWert1, int nWert2, int nWert3, out int kLieferschein)
        {
            kLieferschein = FuehreAus(oTransaktion, "dbo.spLieferscheinErstellen", "@kLieferschein",
                new SqlParameter("@kBestellung", kBestellung), new SqlParameter("@kBenutzer", kBenutzer), new SqlParameter("@cLieferscheinNr", cLieferscheinNr ?? ""),
                new SqlParameter("@cHinweis", cHinweis ?? ""), new SqlParameter("@dMaildatum", AlsDatum(dMaildatum)), new SqlParameter("@dDruckdatum", AlsDatum(dDruckdatum)),
                new SqlParameter("@nWert1", nWert1), new SqlParameter("@nWert2", nWert2), new SqlParameter("@nWert3", nWert3));
        }

        /// <summary>Legt mit spLieferscheinPosErstellen eine Position des Lieferscheins an und gibt ihren Schlüssel zurück.</summary>
        public static void Versand_spLieferscheinPosErstellen(SqlTransaction oTransaktion, int kLieferschein, int kBestellPos, decimal fAnzahl, string cHinweis, int nWert,
            out int kLieferscheinPos)
        {
            kLieferscheinPos = FuehreAus(oTransaktion, "dbo.spLieferscheinPosErstellen", "@kLieferscheinPos",
                new SqlParameter("@kLieferschein", kLieferschein), new SqlParameter("@kBestellPos", kBestellPos), new SqlParameter("@fAnzahl", fAnzahl),
                new SqlParameter("@cHinweis", cHinweis ?? ""), new SqlParameter("@nWert", nWert));
        }

        /// <summary>Setzt mit spLieferantenBestellungStatusUpdate den Stand der Lieferantenbestellung aus ihren Lieferungen neu.</summary>
        public static void Lieferantenbestellung_spLieferantenBestellungStatusUpdate(int? kLieferantenBestellung, int nWert1, int? nWert2 = null)
        {
            DB.executeCommandSQL("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate @kLieferantenBestellung, @nWert1, @nWert2",
                new pelriTix("@kLieferantenBestellung", kLieferantenBestellung), new pelriTix("@nWert1", nWert1), new pelriTix("@nWert2", nWert2));
        }


        /// <summary>Schreibt die Position als neue Position der Lieferantenbestellung (wie spLieferantenBestellungPosErstellen).</summary>
        public static void SpLieferantenBestellungPosErstellen(cylatroLieferantenbestellung oBestellung, cylatroLieferantenbestellungpos oPosition)
        {
            oPosition.kLieferantenBestellung = oBestellung.kLieferantenBestellung;
            oPosition.insertInDB();
        }

        /// <summary>Löscht den Auftrag mit seinen Positionen (wie spBestellungLoeschen); in der Transaktion, wenn eine mitgegeben ist.</summary>
        public static void spBestellungLoeschen(SqlTransaction oTransaktion, int kBestellung)
        {
            const string cSQL = "DELETE FROM Verkauf.tAuftragPosition WHERE kAuftrag = @kBestellung; DELETE FROM tBestellung WHERE kBestellung = @kBestellung";
            if (oTransaktion == null)
            {
                DB.executeCommandSQL(cSQL, new pelriTix("@kBestellung", kBestellung));
                return;
            }
            using (var oBefehl = new SqlCommand(cSQL, oTransaktion.Connection, oTransaktion))
            {
                oBefehl.Parameters.AddWithValue("@kBestellung", kBestellung);
                oBefehl.ExecuteNonQuery();
            }
        }

        /// <summary>Löscht die Lieferantenbestellung mit ihren Positionen (wie spLieferantenBestellungLoeschen).</summary>
        public static void SpLieferantenBestellungLoeschen(cylatroLieferantenbestellung oBestellung)
        {
            DB.executeCommandSQL("DELETE FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung; " +
                "DELETE FROM tLieferantenBestellung WHERE kLieferantenBestellung = @kLieferantenBestellung",
                new pelriTix("@kLieferantenBestellung", oBestellung.kLieferantenBestellung));
        }
        /// <summary>
        /// Korrigiert mit spWMSWareneingangKorrigieren einen Wareneingang des Artikels im Lager um die Menge (auf dem Platz, mit
        /// Charge und MHD, aus der Sitzung des Wareneingangs oder für die Retourenposition).
        /// </summary>
        public static void spWMSWareneingangKorrigieren(int kBenutzer, int kWarenLager, int kArtikel, int kWarenLagerPlatz, decimal fAnzahl, string cChargenNr,
            DateTime dMHD, int kSessionID, int kRetourePos)
        {
            DB.executeCommandSQL("EXEC dbo.spWMSWareneingangKorrigieren @kBenutzer, @kWarenLager, @kArtikel, @kWarenLagerPlatz, @fAnzahl, @cChargenNr, @dMHD, @kSessionID, @kRetourePos",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@fAnzahl", fAnzahl), new pelriTix("@cChargenNr", cChargenNr ?? ""),
                new pelriTix("@dMHD", AlsDatum(dMHD)), new pelriTix("@kSessionID", kSessionID), new pelriTix("@kRetourePos", kRetourePos));
        }

        /// <summary>Bucht mit spInventurBuchen die Zählungen der Inventur im Lager; nRet ist danach ihr Ergebnis (0: gebucht).</summary>
        public static void spInventurBuchen(int kWmsInventur, int kBenutzer, int kWarenLager, DateTime dBuchung, ref int nRet)
        {
            nRet = FuehreAus(null, "dbo.spInventurBuchen", "@nRet",
                new SqlParameter("@kWmsInventur", kWmsInventur), new SqlParameter("@kBenutzer", kBenutzer), new SqlParameter("@kWarenLager", kWarenLager),
                new SqlParameter("@dBuchung", dBuchung));
        }

        /// <summary>
        /// Verpackt mit spWMSVerpackeBox den Inhalt der Versandbox (ihre Id) im Lager mit der Lieferscheinnummer; kLieferschein ist
        /// danach der Schlüssel des Lieferscheins.
        /// </summary>
        public static void spWMSVerpackeBox(int kBenutzer, int kWarenLager, string cLHMId, string cLieferscheinNr, ref int kLieferschein)
        {
            kLieferschein = FuehreAus(null, "dbo.spWMSVerpackeBox", "@kLieferschein",
                new SqlParameter("@kBenutzer", kBenutzer), new SqlParameter("@kWarenLager", kWarenLager), new SqlParameter("@cLHMId", cLHMId ?? ""),
                new SqlParameter("@cLieferscheinNr", cLieferscheinNr ?? ""));
        }

        /// <summary>Löscht mit spWarenLagerPlatzLöschen den Lagerplatz.</summary>
        public static void spWarenLagerPlatzLöschen(int kWarenLagerPlatz)
        {
            DB.executeCommandSQL("EXEC dbo.[spWarenLagerPlatzLöschen] @kWarenLagerPlatz", new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>Schreibt die geänderte Lieferantenbestellung (ohne ihre Positionen), wie <see cref="StoredProceduresWrapper.SpLieferantenBestellungBearbeiten"/>.</summary>
        public static void SpLieferantenBestellungBearbeiten(cylatroLieferantenbestellung oBestellung)
        {
            StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(oBestellung);
        }

        /// <summary>Legt die Lieferantenbestellung (ohne ihre Positionen) an, wie <see cref="StoredProceduresWrapper.SpLieferantenBestellungErstellen"/>, und gibt ihren Schlüssel zurück.</summary>
        public static int SpLieferantenBestellungErstellen(cylatroLieferantenbestellung oBestellung)
        {
            return StoredProceduresWrapper.SpLieferantenBestellungErstellen(oBestellung);
        }

        /// <summary>Löscht die Position der Lieferantenbestellung aus tLieferantenBestellungPos.</summary>
        public static void SpLieferantenBestellungPosLoeschen(cylatroLieferantenbestellungpos oPosition)
        {
            DB.executeCommandSQL("DELETE FROM tLieferantenBestellungPos WHERE kLieferantenBestellungPos = @kLieferantenBestellungPos",
                new pelriTix("@kLieferantenBestellungPos", oPosition.kLieferantenBestellungPos));
        }

        /// <summary>Löscht den Lieferschein mit Versand.spLieferscheinLoeschen.</summary>
        public static void Versand_spLieferscheinLoeschen(int kLieferschein)
        {
            DB.executeCommandSQL("EXEC Versand.spLieferscheinLoeschen @kLieferschein", new pelriTix("@kLieferschein", kLieferschein));
        }

        /// <summary>Löscht die Lieferantenbestellung mit Lieferantenbestellung.spLieferantenBestellungLoeschen; in der Transaktion, wenn eine mitgegeben ist.</summary>
        public static void Lieferantenbestellung_spLieferantenBestellungLoeschen(SqlTransaction oTransaktion, int kLieferantenBestellung)
        {
            const string cSQL = "EXEC Lieferantenbestellung.spLieferantenBestellungLoeschen @kLieferantenBestellung";
            if (oTransaktion == null)
            {
                DB.executeCommandSQL(cSQL, new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
                return;
            }
            using (var oBefehl = new SqlCommand(cSQL, oTransaktion.Connection, oTransaktion))
            {
                oBefehl.Parameters.AddWithValue("@kLieferantenBestellung", kLieferantenBestellung);
                oBefehl.ExecuteNonQuery();
            }
        }

        /// <summary>Schreibt die geänderte Position der Lieferantenbestellung (wie spLieferantenBestellungPosBearbeiten).</summary>
        public static void SpLieferantenBestellungPosBearbeiten(cylatroLieferantenbestellungpos oPosition)
        {
            oPosition.updateInDB();
        }

        private static object AlsDatum(DateTime dDatum)
        {
            return dDatum == DateTime.MinValue ? (object)DBNull.Value : dDatum;
        }

        /// <summary>Ruft die Prozedur mit den Werten in ihrer Reihenfolge auf und gibt den Wert ihres letzten (OUTPUT-)Parameters zurück.</summary>
        private static int FuehreAus(SqlTransaction oTransaktion, string cProzedur, string cAusgabe, params SqlParameter[] aWerte)
        {
            var oAusgabe = new SqlParameter(cAusgabe, SqlDbType.Int) { Direction = ParameterDirection.Output };
            string cSQL = "EXEC " + cProzedur + " " + string.Join(", ", Array.ConvertAll(aWerte, p => p.ParameterName)) + ", " + cAusgabe + " OUTPUT";
            // Ohne Transaktion über DB.Verbindung, wie die Abfragen und Befehle von DB.
            System.Data.Common.DbConnection oConnection = (System.Data.Common.DbConnection)oTransaktion?.Connection ?? DB.Verbindung();
            try
            {
                using (var oBefehl = oConnection.CreateCommand())
                {
                    oBefehl.CommandText = cSQL;
                    oBefehl.Transaction = oTransaktion;
                    oBefehl.Parameters.AddRange(aWerte);
                    oBefehl.Parameters.Add(oAusgabe);
                    if (oConnection.State != ConnectionState.Open)
                        oConnection.Open();
                    oBefehl.ExecuteNonQuery();
                }
            }
            finally
            {
                if (oTransaktion == null)
                    oConnection.Dispose();
            }
            return oAusgabe.Value == DBNull.Value ? 0 : Convert.ToInt32(oAusgabe.Value);
        }
    }
}

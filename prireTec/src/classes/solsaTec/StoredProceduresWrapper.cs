using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Schreibt Datensätze so, wie es die gespeicherten Prozeduren der Beschaffung tun.
    /// </summary>
    public static class StoredProceduresWrapper
    {
        /// <summary>
        /// Führt die gespeicherte Prozedur mit den Werten als Parametern in ihrer Reihenfolge aus und gibt den ersten Wert
        /// ihres Ergebnisses zurück (so reserviert spGetAndUpdatePK mit dem Tabellennamen einen neuen Schlüssel).
        /// </summary>
        public static string GetScalar(string cProzedur, params object[] aWerte)
        {
            var aParameter = new pelriTix[aWerte.Length];
            for (int i = 0; i < aWerte.Length; i++)
                aParameter[i] = new pelriTix("@p" + i, aWerte[i]);
            string cAufruf = "EXEC " + cProzedur + (aWerte.Length > 0 ? " " : "") + string.Join(", ", System.Linq.Enumerable.Select(aParameter, p => p.ParameterName));
            return DB.getScalar(cAufruf, aParameter);
        }

        /// <summary>
        /// Schreibt die Angaben der Individualisierung einer Amazon-Position (cCustomJson, cCustomUrl, cArchiveUrl); keine Datei
        /// nennt die Prozedur dahinter, die Werte gehen als Parameter in die Tabelle.
        /// </summary>
        public static void SpAmazonposAendern(cylatroPf_amazon_bestellungpos oPosition)
        {
            DB.executeCommandSQL("UPDATE dbo.pf_amazon_bestellungpos SET cCustomJson = @cCustomJson, cCustomUrl = @cCustomUrl, cArchiveUrl = @cArchiveUrl"
                + " WHERE kAmazonBestellungPos = @kAmazonBestellungPos",
                new pelriTix("@cCustomJson", oPosition.cCustomJson), new pelriTix("@cCustomUrl", oPosition.cCustomUrl),
                new pelriTix("@cArchiveUrl", oPosition.cArchiveUrl), new pelriTix("@kAmazonBestellungPos", oPosition.kAmazonBestellungPos));
        }

        /// <summary>Löscht die Lieferantenbestellung mit ihren Positionen (Beschaffung.spLieferantenbestellungLoeschen).</summary>
        public static void Beschaffung_spLieferantenbestellungLoeschen(cylatroLieferantenbestellung oBestellung)
        {
            StoredProcedures.SpLieferantenBestellungLoeschen(oBestellung);
        }

        /// <summary>Schreibt die Position als neue Position der Lieferantenbestellung, wie <see cref="StoredProcedures.SpLieferantenBestellungPosErstellen"/>.</summary>
        public static void SpLieferantenBestellungPosErstellen(cylatroLieferantenbestellung oBestellung, cylatroLieferantenbestellungpos oPosition)
        {
            StoredProcedures.SpLieferantenBestellungPosErstellen(oBestellung, oPosition);
        }

        /// <summary>Schreibt die geänderte Position, wie <see cref="StoredProcedures.SpLieferantenBestellungPosBearbeiten"/>.</summary>
        public static void SpLieferantenBestellungPosBearbeiten(cylatroLieferantenbestellungpos oPosition)
        {
            StoredProcedures.SpLieferantenBestellungPosBearbeiten(oPosition);
        }

        /// <summary>
        /// Schreibt die gelieferte Menge und das Lieferdatum der Position zusammen mit ihrer Bestätigung (Menge, Liefertermin, Preis,
        /// bestätigt) in tLieferantenBestellungPos.
        /// </summary>
        public static void SpLieferantenBestellungPosBearbeitenMitBestaetigung(cylatroLieferantenbestellungpos oPosition, decimal? fBestaetigteMenge,
            DateTime? dBestaetigtesLieferdatum, decimal? fBestaetigterPreis, bool? nPositionBestaetigt)
        {
            DB.executeCommandSQL(@"UPDATE tLieferantenBestellungPos SET fMengeGeliefert = @fMengeGeliefert, dLieferdatum = @dLieferdatum,
                                   fBestaetigteMenge = @fBestaetigteMenge, dBestaetigtesLieferdatum = @dBestaetigtesLieferdatum,
                                   fBestaetigterPreis = @fBestaetigterPreis, nPositionBestaetigt = @nPositionBestaetigt
                                   WHERE kLieferantenBestellungPos = @kLieferantenBestellungPos",
                new pelriTix("@fMengeGeliefert", oPosition.fMengeGeliefert),
                new pelriTix("@dLieferdatum", oPosition.dLieferdatum == DateTime.MinValue ? (object)null : oPosition.dLieferdatum),
                new pelriTix("@fBestaetigteMenge", fBestaetigteMenge),
                new pelriTix("@dBestaetigtesLieferdatum", dBestaetigtesLieferdatum),
                new pelriTix("@fBestaetigterPreis", fBestaetigterPreis),
                new pelriTix("@nPositionBestaetigt", nPositionBestaetigt),
                new pelriTix("@kLieferantenBestellungPos", oPosition.kLieferantenBestellungPos));
        }

        /// <summary>
        /// Legt den Lieferschein mit spLieferscheinErstellen an (Auftrag, Benutzer, Nummer) und schreibt seinen neuen Schlüssel in
        /// den Datensatz.
        /// </summary>
        public static void Versand_spLieferscheinErstellen(cylatroLieferschein oLieferschein)
        {
            StoredProcedures.Versand_spLieferscheinErstellen(null, oLieferschein.kBestellung, oLieferschein.kBenutzer, oLieferschein.cLieferscheinNr, "",
                DateTime.MinValue, DateTime.MinValue, 0, 0, 0, out int kLieferschein);
            oLieferschein.kLieferschein = kLieferschein;
            oLieferschein.FilledFromDB = true;
        }

        /// <summary>
        /// Legt die Position des Lieferscheins mit spLieferscheinPosErstellen an und schreibt ihren neuen Schlüssel in den Datensatz.
        /// </summary>
        public static void Versand_spLieferscheinPosErstellen(cylatroLieferscheinpos oPosition)
        {
            StoredProcedures.Versand_spLieferscheinPosErstellen(null, oPosition.kLieferschein, oPosition.kBestellPos, (decimal)oPosition.fAnzahl, oPosition.cHinweis, 0,
                out int kLieferscheinPos);
            oPosition.kLieferscheinPos = kLieferscheinPos;
            oPosition.FilledFromDB = true;
        }

        /// <summary>Löscht die Lieferantenbestellungen mit spLieferantenBestellungLoeschen, eine nach der anderen.</summary>
        public static void Beschaffung_spLieferantenbestellungLoeschen(System.Collections.Generic.IEnumerable<cylatroLieferantenbestellung> lBestellungen)
        {
            foreach (cylatroLieferantenbestellung oBestellung in lBestellungen)
                StoredProcedures.Lieferantenbestellung_spLieferantenBestellungLoeschen(null, oBestellung.kLieferantenBestellung);
        }

        /// <summary>Löscht die Lieferscheine mit spLieferscheinLoeschen, einen nach dem anderen.</summary>
        public static void Versand_spLieferscheinLoeschen(System.Collections.Generic.List<cylatroLieferschein> lLieferscheine)
        {
            foreach (cylatroLieferschein oLieferschein in lLieferscheine)
                StoredProcedures.Versand_spLieferscheinLoeschen(oLieferschein.kLieferschein);
        }

        /// <summary>
        /// Löscht die Positionen der Gutschrift aus tGutschriftPos.
        /// </summary>
        public static void SpGutschriftposVonGutschriftLoeschen(int kGutschrift)
        {
            DB.executeCommandSQL("DELETE FROM tGutschriftPos WHERE tGutschrift_kGutschrift = @kGutschrift", new pelriTix("@kGutschrift", kGutschrift));
        }
    

        /// <summary>Legt die Lieferantenbestellung (ohne ihre Positionen) in tLieferantenBestellung an und gibt ihren neuen Schlüssel zurück.</summary>
        public static int SpLieferantenBestellungErstellen(cylatroLieferantenbestellung oBestellung)
        {
            return oBestellung.insertInDB();
        }

        /// <summary>Schreibt die geänderte Lieferantenbestellung (ohne ihre Positionen) in tLieferantenBestellung.</summary>
        public static void SpLieferantenBestellungBearbeiten(cylatroLieferantenbestellung oBestellung)
        {
            oBestellung.updateInDB();
        }

        /// <summary>Legt den eBay-Verkauf in ebay_transaction an und gibt seinen neuen Schlüssel zurück.</summary>
        public static int SpEbayTransactionAnlegen(cylatroEbay_transaction oTransaction)
        {
            return oTransaction.insertInDB();
        }

        /// <summary>Schreibt die gesetzten Werte des eBay-Verkaufs (etwa Auftrag und Status) in seine Zeile von ebay_transaction.</summary>
        public static void SpEbayTransactionAendern(cylatroEbay_transaction oTransaction)
        {
            oTransaction.updateInDB();
        }
    }
}

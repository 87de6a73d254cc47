namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenAuftrag.
    /// </summary>
    public class cylatroVoffenerpostenauftragList : cylatroObjectList<cylatroVoffenerpostenauftrag>
    {
        /// <summary>Der offene Posten des Auftrags (keiner, wenn er bezahlt ist).</summary>
        public static cylatroVoffenerpostenauftragList FindByBestellung(int kBestellung)
        {
            var lPosten = new cylatroVoffenerpostenauftragList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftrag WHERE kBestellung = @kBestellung", true,
                new pelriTix("@kBestellung", kBestellung));
            return lPosten;
        }

        /// <summary>Die offenen Aufträge, die seit <paramref name="dStart"/> erstellt wurden.</summary>
        public static cylatroVoffenerpostenauftragList FindByStartdatum(System.DateTime dStart)
        {
            var lPosten = new cylatroVoffenerpostenauftragList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftrag WHERE dErstellt >= @dStart", true,
                new pelriTix("@dStart", dStart));
            return lPosten;
        }

        /// <summary>
        /// Die offenen Aufträge, deren Nummer <paramref name="cNummer"/> und deren Kundennummer, Name oder Firma
        /// <paramref name="cKunde"/> enthält (ein leerer Text schränkt nicht ein), die neuesten zuerst.
        /// </summary>
        public static cylatroVoffenerpostenauftragList FindByNummerUndKunde(string cNummer, string cKunde)
        {
            var lPosten = new cylatroVoffenerpostenauftragList();
            lPosten.fillListFromDB("SELECT TOP 100 * FROM Zahlungsabgleich.vOffenerPostenAuftrag WHERE (@cNummer = '%%' OR cBestellNr LIKE @cNummer)"
                + " AND (@cKunde = '%%' OR cKundenNr LIKE @cKunde OR cRechnungsadresseName LIKE @cKunde OR cRechnungsadresseFirma LIKE @cKunde) ORDER BY dErstellt DESC", true,
                new pelriTix("@cNummer", "%" + cNummer + "%"), new pelriTix("@cKunde", "%" + cKunde + "%"));
            return lPosten;
        }
    }
}

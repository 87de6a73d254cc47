namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenRechnung.
    /// </summary>
    public class cylatroVoffenerpostenrechnungList : cylatroObjectList<cylatroVoffenerpostenrechnung>
    {
        /// <summary>Der offene Posten der Rechnung (keiner, wenn sie bezahlt ist).</summary>
        public static cylatroVoffenerpostenrechnungList FindByRechnung(int kRechnung)
        {
            var lPosten = new cylatroVoffenerpostenrechnungList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung WHERE kRechnung = @kRechnung", true,
                new pelriTix("@kRechnung", kRechnung));
            return lPosten;
        }

        /// <summary>Die offenen Rechnungen, die seit <paramref name="dStart"/> erstellt wurden.</summary>
        public static cylatroVoffenerpostenrechnungList FindByStartdatum(System.DateTime dStart)
        {
            var lPosten = new cylatroVoffenerpostenrechnungList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung WHERE dErstellt >= @dStart", true,
                new pelriTix("@dStart", dStart));
            return lPosten;
        }

        /// <summary>
        /// Die offenen Rechnungen, deren Nummer <paramref name="cNummer"/> und deren Kundennummer, Name oder Firma
        /// <paramref name="cKunde"/> enthält (ein leerer Text schränkt nicht ein), die neuesten zuerst.
        /// </summary>
        public static cylatroVoffenerpostenrechnungList FindByNummerUndKunde(string cNummer, string cKunde)
        {
            var lPosten = new cylatroVoffenerpostenrechnungList();
            lPosten.fillListFromDB("SELECT TOP 100 * FROM Zahlungsabgleich.vOffenerPostenRechnung WHERE (@cNummer = '%%' OR cRechnungsnr LIKE @cNummer)"
                + " AND (@cKunde = '%%' OR cKundenNr LIKE @cKunde OR cRechnungsadresseName LIKE @cKunde OR cRechnungsadresseFirma LIKE @cKunde) ORDER BY dErstellt DESC", true,
                new pelriTix("@cNummer", "%" + cNummer + "%"), new pelriTix("@cKunde", "%" + cKunde + "%"));
            return lPosten;
        }
    }
}

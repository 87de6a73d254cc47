namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerUmsatz.
    /// </summary>
    public class cylatroVoffenerumsatzList : cylatroObjectList<cylatroVoffenerumsatz>
    {
        /// <summary>Die offenen Umsätze des Kontos, die ab <paramref name="dBuchungsdatum"/> gebucht wurden.</summary>
        public static cylatroVoffenerumsatzList FindByGreaterThanOrEqualBuchungsdatum(System.DateTime dBuchungsdatum, int kZahlungsabgleichKonto)
        {
            var lUmsaetze = new cylatroVoffenerumsatzList();
            lUmsaetze.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerUmsatz WHERE dBuchungsdatum >= @dBuchungsdatum AND kZahlungsabgleichKonto = @kZahlungsabgleichKonto", true,
                new pelriTix("@dBuchungsdatum", dBuchungsdatum), new pelriTix("@kZahlungsabgleichKonto", kZahlungsabgleichKonto));
            return lUmsaetze;
        }
    }
}

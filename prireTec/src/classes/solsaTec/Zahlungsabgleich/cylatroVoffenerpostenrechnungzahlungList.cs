namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenRechnungZahlung.
    /// </summary>
    public class cylatroVoffenerpostenrechnungzahlungList : cylatroObjectList<cylatroVoffenerpostenrechnungzahlung>
    {
        /// <summary>Die Zahlungen, die zwischen <paramref name="dStart"/> und <paramref name="dEnde"/> gebucht wurden.</summary>
        public static cylatroVoffenerpostenrechnungzahlungList FindAllByZeitraum(System.DateTime dStart, System.DateTime dEnde)
        {
            var lPosten = new cylatroVoffenerpostenrechnungzahlungList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnungZahlung WHERE dDatum >= @dStart AND dDatum <= @dEnde", true,
                new pelriTix("@dStart", dStart), new pelriTix("@dEnde", dEnde));
            return lPosten;
        }
    }
}

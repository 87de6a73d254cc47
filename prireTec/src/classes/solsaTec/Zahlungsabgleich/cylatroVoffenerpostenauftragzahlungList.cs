namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenAuftragZahlung.
    /// </summary>
    public class cylatroVoffenerpostenauftragzahlungList : cylatroObjectList<cylatroVoffenerpostenauftragzahlung>
    {
        /// <summary>Die Zahlungen, die zwischen <paramref name="dStart"/> und <paramref name="dEnde"/> gebucht wurden.</summary>
        public static cylatroVoffenerpostenauftragzahlungList FindAllByZeitraum(System.DateTime dStart, System.DateTime dEnde)
        {
            var lPosten = new cylatroVoffenerpostenauftragzahlungList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftragZahlung WHERE dDatum >= @dStart AND dDatum <= @dEnde", true,
                new pelriTix("@dStart", dStart), new pelriTix("@dEnde", dEnde));
            return lPosten;
        }
    }
}

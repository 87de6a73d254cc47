namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsabgleichUmsatz.
    /// </summary>
    public class cylatroZahlungsabgleichumsatzList : cylatroObjectList<cylatroZahlungsabgleichumsatz>
    {
        /// <summary>Der Umsatz <paramref name="kZahlungsabgleichUmsatz"/> (keiner, wenn es ihn nicht gibt).</summary>
        public static cylatroZahlungsabgleichumsatzList FindByZahlungsabgleichUmsatz(int kZahlungsabgleichUmsatz)
        {
            var lUmsaetze = new cylatroZahlungsabgleichumsatzList();
            lUmsaetze.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichUmsatz WHERE kZahlungsabgleichUmsatz = @kZahlungsabgleichUmsatz", true,
                new pelriTix("@kZahlungsabgleichUmsatz", kZahlungsabgleichUmsatz));
            return lUmsaetze;
        }
    }
}

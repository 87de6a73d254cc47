namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenEingangsrechnungZahlung.
    /// </summary>
    public class cylatroVoffenerposteneingangsrechnungzahlungList : cylatroObjectList<cylatroVoffenerposteneingangsrechnungzahlung>
    {
        /// <summary>Alle Zahlungen auf Eingangsrechnungen, die noch keinem Umsatz zugeordnet sind.</summary>
        public static cylatroVoffenerposteneingangsrechnungzahlungList FindAll()
        {
            var lPosten = new cylatroVoffenerposteneingangsrechnungzahlungList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenEingangsrechnungZahlung", true);
            return lPosten;
        }
    }
}

namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Liste von Zeilen aus Zahlungsabgleich.vOffenerPostenRechnung.
    /// </summary>
    public class cylatroVoffenerpostenrechnungList : cylatroObjectList<cylatroVoffenerpostenrechnung>
    {
        /// <summary>Die offenen Rechnungen, die seit <paramref name="dStart"/> erstellt wurden.</summary>
        public static cylatroVoffenerpostenrechnungList FindByStartdatum(System.DateTime dStart)
        {
            var lPosten = new cylatroVoffenerpostenrechnungList();
            lPosten.fillListFromDB("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung WHERE dErstellt >= @dStart", true,
                new pelriTix("@dStart", dStart));
            return lPosten;
        }
    }
}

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
    }
}

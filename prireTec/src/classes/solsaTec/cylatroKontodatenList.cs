namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tkontodaten.
    /// </summary>
    public class cylatroKontodatenList : cylatroObjectList<cylatroKontodaten>
    {
        /// <summary>Die Bankverbindungen des Lieferanten <paramref name="kLieferant"/>, in der Reihenfolge ihrer Anlage.</summary>
        public static cylatroKontodatenList FindByLieferant(int kLieferant)
        {
            var lKontodaten = new cylatroKontodatenList();
            lKontodaten.fillListFromDB("SELECT * FROM tkontodaten WHERE kLieferant = @kLieferant ORDER BY kKontoDaten", true,
                new pelriTix("@kLieferant", kLieferant));
            return lKontodaten;
        }

        /// <summary>Die Bankverbindungen des Kunden <paramref name="kKunde"/>, in der Reihenfolge ihrer Anlage.</summary>
        public static cylatroKontodatenList FindByKunde(int kKunde)
        {
            var lKontodaten = new cylatroKontodatenList();
            lKontodaten.fillListFromDB("SELECT * FROM tkontodaten WHERE kKunde = @kKunde ORDER BY kKontoDaten", true,
                new pelriTix("@kKunde", kKunde));
            return lKontodaten;
        }
    }
}

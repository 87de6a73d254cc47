namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tUmlagerung.
    /// </summary>
    public class cylatroUmlagerungList : cylatroObjectList<cylatroUmlagerung>
    {
        /// <summary>Die Umlagerungen, die über die Lieferantenbestellung eingebucht werden.</summary>
        public static cylatroUmlagerungList FindByLieferantenBestellung(int kLieferantenBestellung)
        {
            var lUmlagerungen = new cylatroUmlagerungList();
            lUmlagerungen.fillListFromDB("SELECT * FROM tUmlagerung WHERE kLieferantenBestellung = @kLieferantenBestellung", true,
                new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
            return lUmlagerungen;
        }

        /// <summary>Die Umlagerungen, die über den Auftrag versandt werden.</summary>
        public static cylatroUmlagerungList FindByBestellung(int kBestellung)
        {
            var lListe = new cylatroUmlagerungList();
            lListe.fillListFromDB("SELECT * FROM tUmlagerung WHERE kBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
            return lListe;
        }
    }
}

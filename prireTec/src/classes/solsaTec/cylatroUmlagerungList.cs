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
    }
}

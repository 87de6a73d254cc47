namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRechte.
    /// </summary>
    public class cylatroRechteList : cylatroObjectList<cylatroRechte>
    {
        /// <summary>Die Rechtegruppen, die das Recht haben, aktiv oder nicht.</summary>
        public static cylatroRechteList FindByRecht(int kRecht)
        {
            var lRechte = new cylatroRechteList();
            lRechte.fillListFromDB("SELECT * FROM tRechte WHERE kRecht = @kRecht", true, new pelriTix("@kRecht", kRecht));
            return lRechte;
        }

        /// <summary>Die Rechte der Rechtegruppe, aktiv oder nicht.</summary>
        public static cylatroRechteList FindByRechtBenutzerGruppe(int kRechtBenutzerGruppe)
        {
            var lRechte = new cylatroRechteList();
            lRechte.fillListFromDB("SELECT * FROM tRechte WHERE kRechtBenutzerGruppe = @kRechtBenutzerGruppe", true,
                new pelriTix("@kRechtBenutzerGruppe", kRechtBenutzerGruppe));
            return lRechte;
        }
    }
}

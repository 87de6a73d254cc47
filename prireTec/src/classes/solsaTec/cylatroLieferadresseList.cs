using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tlieferadresse.
    /// </summary>
    public class cylatroLieferadresseList : cylatroObjectList<cylatroLieferadresse>
    {
        /// <summary>Die Lieferadressen mit dem Schlüssel.</summary>
        public static List<cylatroLieferadresse> FindByLieferAdresse(int kLieferAdresse)
        {
            return new cylatroLieferadresseList().FindCompleteBySql("kLieferAdresse = @kLieferAdresse", "", new pelriTix("@kLieferAdresse", kLieferAdresse));
        }
    }
}

using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieRabatt.
    /// </summary>
    public class cylatroKategorierabattList : cylatroObjectList<cylatroKategorierabatt>
    {
        /// <summary>Die Rabatte der Kategorie in allen Shops und in der Wawi.</summary>
        public static IEnumerable<cylatroKategorierabatt> FindByKategorie(int kKategorie)
        {
            var lListe = new cylatroKategorierabattList();
            lListe.fillListFromDB("SELECT * FROM tKategorieRabatt WHERE kKategorie = @kKategorie", true, new pelriTix("@kKategorie", kKategorie));
            return lListe.lObject;
        }
    }
}

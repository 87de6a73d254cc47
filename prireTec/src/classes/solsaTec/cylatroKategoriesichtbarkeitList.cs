using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieSichtbarkeit.
    /// </summary>
    public class cylatroKategoriesichtbarkeitList : cylatroObjectList<cylatroKategoriesichtbarkeit>
    {
        /// <summary>Die Kundengruppen, für die die Kategorie in einem Shop verborgen ist.</summary>
        public static IEnumerable<cylatroKategoriesichtbarkeit> FindByKategorie(int kKategorie)
        {
            var lListe = new cylatroKategoriesichtbarkeitList();
            lListe.fillListFromDB("SELECT * FROM tKategorieSichtbarkeit WHERE kKategorie = @kKategorie", true, new pelriTix("@kKategorie", kKategorie));
            return lListe.lObject;
        }
    }
}

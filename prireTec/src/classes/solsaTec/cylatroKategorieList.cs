using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorie.
    /// </summary>
    public class cylatroKategorieList : cylatroObjectList<cylatroKategorie>
    {
        /// <summary>
        /// Lädt alle Kategorien und hängt jeder ihre Unterkategorien an (<see cref="cylatroKategorie.UnterKategorien"/>),
        /// jede Ebene nach <see cref="cylatroKategorie.Comparison"/> sortiert.
        /// </summary>
        public void initWholeCategoryTree()
        {
            fillListFromDB("SELECT * FROM tKategorie", true);
            lObject.Sort(cylatroKategorie.Comparison);
            foreach (cylatroKategorie oKategorie in lObject)
            {
                oKategorie.UnterKategorien = lObject.FindAll(k => k.kOberKategorie == oKategorie.kKategorie && k.kKategorie != oKategorie.kKategorie);
            }
        }

        /// <summary>Die Unterkategorien der Kategorie (0 für die oberste Ebene).</summary>
        public static IEnumerable<cylatroKategorie> FindByOberKategorie(int kOberKategorie)
        {
            var lKategorien = new cylatroKategorieList();
            lKategorien.fillListFromDB("SELECT * FROM tKategorie WHERE kOberKategorie = @kOberKategorie", true, new pelriTix("@kOberKategorie", kOberKategorie));
            return lKategorien.lObject;
        }

        /// <summary>Die Unterkategorien der Kategorie.</summary>
        public static IEnumerable<cylatroKategorie> FindByOberKategorie(cylatroKategorie oOberKategorie)
        {
            return FindByOberKategorie(oOberKategorie.kKategorie);
        }
    }
}

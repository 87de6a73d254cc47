namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieSprache.
    /// </summary>
    public class cylatroKategoriespracheList : cylatroObjectList<cylatroKategoriesprache>
    {
        /// <summary>Alle Texte aller Kategorien in allen Sprachen und Shops.</summary>
        public static cylatroKategoriespracheList FindCompleteAll()
        {
            var lListe = new cylatroKategoriespracheList();
            lListe.fillListFromDB("SELECT * FROM tKategorieSprache", true);
            return lListe;
        }

        /// <summary>Die Einträge der Kategorie in allen Sprachen.</summary>
        public static System.Collections.Generic.IEnumerable<cylatroKategoriesprache> FindByKategorie(int kKategorie)
        {
            var lListe = new cylatroKategoriespracheList();
            lListe.fillListFromDB("SELECT * FROM tKategorieSprache WHERE kKategorie = @kKategorie", true, new pelriTix("@kKategorie", kKategorie));
            return lListe.lObject;
        }

        /// <summary>Die Einträge der Kategorie in den verwendeten Sprachen außer der Standardsprache.</summary>
        public void fillByCategoryNonStandard(int kKategorie)
        {
            fillListFromDB(@"SELECT tKategorieSprache.* FROM tKategorieSprache
                JOIN tSpracheUsed ON tSpracheUsed.kSprache = tKategorieSprache.kSprache AND tSpracheUsed.nStandard = 0
                WHERE tKategorieSprache.kKategorie = @kKategorie
                ORDER BY tKategorieSprache.kSprache", true, new pelriTix("@kKategorie", kKategorie));
        }
    }
}

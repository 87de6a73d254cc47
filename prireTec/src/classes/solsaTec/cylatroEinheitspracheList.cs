namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEinheitSprache.
    /// </summary>
    public class cylatroEinheitspracheList : cylatroObjectList<cylatroEinheitsprache>
    {
        /// <summary>Alle Einheiten in allen Sprachen.</summary>
        public static cylatroEinheitspracheList FindAll()
        {
            var lListe = new cylatroEinheitspracheList();
            lListe.fillListFromDB("SELECT * FROM tEinheitSprache", true);
            return lListe;
        }

        /// <summary>Der Name der Verkaufseinheit des Artikels (tArtikel.kVerkaufsEinheit) in der Sprache; leer, wenn er keine hat.</summary>
        public static cylatroEinheitspracheList FindByArtikelUndSprache(int kArtikel, int kSprache)
        {
            var lEinheiten = new cylatroEinheitspracheList();
            lEinheiten.fillListFromDB("SELECT tEinheitSprache.* FROM tEinheitSprache JOIN tArtikel ON tArtikel.kVerkaufsEinheit = tEinheitSprache.kEinheit " +
                "WHERE tEinheitSprache.kSprache = @kSprache AND tArtikel.kArtikel = @kArtikel", true,
                new pelriTix("@kSprache", kSprache), new pelriTix("@kArtikel", kArtikel));
            return lEinheiten;
        }

        /// <summary>Alle Einheiten in der Sprache, nach Name.</summary>
        public static cylatroEinheitspracheList FindBySprache(int kSprache)
        {
            var lListe = new cylatroEinheitspracheList();
            lListe.fillListFromDB("SELECT * FROM tEinheitSprache WHERE kSprache = @kSprache ORDER BY cName", true, new pelriTix("@kSprache", kSprache));
            return lListe;
        }
    

        /// <summary>Die Namen der Einheit in allen Sprachen.</summary>
        public static cylatroEinheitspracheList FindByEinheit(int kEinheit)
        {
            var lListe = new cylatroEinheitspracheList();
            lListe.fillListFromDB("SELECT * FROM tEinheitSprache WHERE kEinheit = @kEinheit", true, new pelriTix("@kEinheit", kEinheit));
            return lListe;
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMerkmalSprache.
    /// </summary>
    public class cylatroMerkmalspracheList : cylatroObjectList<cylatroMerkmalsprache>
    {
        /// <summary>Die Namen aller Merkmale in der Sprache.</summary>
        public static cylatroMerkmalspracheList FindBySprache(int kSprache)
        {
            var lNamen = new cylatroMerkmalspracheList();
            lNamen.fillListFromDB("SELECT * FROM tMerkmalSprache WHERE kSprache = @kSprache", true, new pelriTix("@kSprache", kSprache));
            return lNamen;
        }

        /// <summary>Die Namen des Merkmals in allen Sprachen.</summary>
        public static cylatroMerkmalspracheList FindByMerkmal(int kMerkmal)
        {
            var lNamen = new cylatroMerkmalspracheList();
            lNamen.fillListFromDB("SELECT * FROM tMerkmalSprache WHERE kMerkmal = @kMerkmal", true, new pelriTix("@kMerkmal", kMerkmal));
            return lNamen;
        }
    }
}

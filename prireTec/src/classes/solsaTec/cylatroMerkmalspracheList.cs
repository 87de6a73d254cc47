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
    
        /// <summary>Die Merkmale mit dem Namen in der Sprache (wie SQL Server vergleicht, ohne Groß- und Kleinschreibung).</summary>
        public static cylatroMerkmalspracheList FindByNameUndSprache(string cName, int kSprache)
        {
            var lNamen = new cylatroMerkmalspracheList();
            lNamen.fillListFromDB("SELECT * FROM tMerkmalSprache WHERE cName = @cName AND kSprache = @kSprache", true,
                new pelriTix("@cName", cName ?? ""), new pelriTix("@kSprache", kSprache));
            return lNamen;
        }
}
}

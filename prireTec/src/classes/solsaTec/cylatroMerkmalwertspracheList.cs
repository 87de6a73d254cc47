namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMerkmalWertSprache.
    /// </summary>
    public class cylatroMerkmalwertspracheList : cylatroObjectList<cylatroMerkmalwertsprache>
    {
        /// <summary>Die Texte des Merkmalwerts in allen Sprachen.</summary>
        public static cylatroMerkmalwertspracheList FindByMerkmalWert(int kMerkmalWert)
        {
            var lTexte = new cylatroMerkmalwertspracheList();
            lTexte.fillListFromDB("SELECT * FROM tMerkmalWertSprache WHERE kMerkmalWert = @kMerkmalWert", true, new pelriTix("@kMerkmalWert", kMerkmalWert));
            return lTexte;
        }
    
        /// <summary>Die Merkmalwerte mit dem Text in der Sprache.</summary>
        public static cylatroMerkmalwertspracheList FindByWertUndSprache(string cWert, int kSprache)
        {
            var lWerte = new cylatroMerkmalwertspracheList();
            lWerte.fillListFromDB("SELECT * FROM tMerkmalWertSprache WHERE cWert = @cWert AND kSprache = @kSprache", true,
                new pelriTix("@cWert", cWert ?? ""), new pelriTix("@kSprache", kSprache));
            return lWerte;
        }
}
}

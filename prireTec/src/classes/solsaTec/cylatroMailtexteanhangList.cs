namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMailTexteAnhang.
    /// </summary>
    public class cylatroMailtexteanhangList : cylatroObjectList<cylatroMailtexteanhang>
    {
        /// <summary>Die Anhänge der Belegart in der Sprache, ohne ihren Inhalt, mit ihrer Zeilennummer für die Liste.</summary>
        public void fillBykSpracheAndType(int kSprache, cylatroMailtexte.cylatroMailtexteTypes eType)
        {
            fillListFromDB("SELECT kMailTexteAnhang, cName, kSprache, kType, ROW_NUMBER() OVER (ORDER BY kMailTexteAnhang) AS rownum FROM tMailTexteAnhang WHERE kSprache = @kSprache AND kType = @kType ORDER BY kMailTexteAnhang", true,
                new pelriTix("@kSprache", kSprache), new pelriTix("@kType", (int)eType));
        }

        /// <summary>Die Anhänge der Belegart in der Sprache, mit ihrem Inhalt.</summary>
        public void fillBykSpracheAndTypeWithBinaries(int kSprache, cylatroMailtexte.cylatroMailtexteTypes eType)
        {
            fillListFromDB("SELECT * FROM tMailTexteAnhang WHERE kSprache = @kSprache AND kType = @kType ORDER BY kMailTexteAnhang", true,
                new pelriTix("@kSprache", kSprache), new pelriTix("@kType", (int)eType));
        }
    }
}

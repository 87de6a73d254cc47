namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tShop.
    /// </summary>
    public class drameTorList : cylatroObjectList<drameTor>
    {

        /// <summary>Alle Shops.</summary>
        public static drameTorList FindAll()
        {
            var lListe = new drameTorList();
            lListe.fillListFromDB("SELECT * FROM tShop", true);
            return lListe;
        }

        /// <summary>Die Shops der Art.</summary>
        public static drameTorList FindByTyp(drameTorBase.Typ eTyp)
        {
            var lListe = new drameTorList();
            lListe.fillListFromDB("SELECT * FROM tShop WHERE nTyp = @nTyp", true, new pelriTix("@nTyp", (int)eTyp));
            return lListe;
        }

        /// <summary>
        /// Alle Shops mit ihrem Namen als keyName, "Y" in aktiv für einen aktiven Shop und "Y" in VisExist, wenn
        /// für die Kategorie im Shop eine Sichtbarkeit hinterlegt ist.
        /// </summary>
        public void getAllShopsKeyName(int kKategorie)
        {
            fillListFromDB(@"SELECT tShop.kShop, tShop.cName, tShop.cName AS keyName,
                    CASE WHEN tShop.nAktiv = 1 THEN 'Y' ELSE 'N' END AS aktiv,
                    CASE WHEN EXISTS (SELECT 1 FROM tKategorieSichtbarkeit
                        WHERE tKategorieSichtbarkeit.kShop = tShop.kShop AND tKategorieSichtbarkeit.kKategorie = @kKategorie)
                        THEN 'Y' ELSE 'N' END AS VisExist
                FROM tShop
                ORDER BY tShop.cName", true, new pelriTix("@kKategorie", kKategorie));
        }
    }
}

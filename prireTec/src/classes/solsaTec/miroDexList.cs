namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_user.
    /// </summary>
    public class miroDexList : cylatroObjectList<miroDex>
    {
        /// <summary>Die Amazon-Konten der Firma.</summary>
        public static miroDexList FindByFirma(cylatroFirma oFirma)
        {
            var lUser = new miroDexList();
            lUser.fillListFromDB("SELECT * FROM pf_user WHERE kFirma = @kFirma", true, new pelriTix("@kFirma", oFirma.kFirma));
            return lUser;
        }

        /// <summary>Die Amazon-Konten, deren nAktiv den Wert hat.</summary>
        public static miroDexList FindByAktiv(int nAktiv)
        {
            var lUser = new miroDexList();
            lUser.fillListFromDB("SELECT * FROM pf_user WHERE nAktiv = @nAktiv", true, new pelriTix("@nAktiv", nAktiv));
            return lUser;
        }

        /// <summary>Alle Amazon-Konten.</summary>
        public static miroDexList FindAll()
        {
            var lUser = new miroDexList();
            lUser.getAllObjects();
            return lUser;
        }
    }
}

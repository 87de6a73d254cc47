namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        public string cInet
        {
            get { return get("cInet", true); }
            set { set("cInet", value); }
        }

        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { set("fMwSt", value); }
        }

        public int kMainVersandart
        {
            get { return getInt("kMainVersandart"); }
            set { set("kMainVersandart", value); }
        }

        /// <summary>
        /// Die Versandart mit dem Namen (tVersandArt, sonst ihr Name in einer Sprache, tVersandArtSprache); gibt es keine, eine
        /// neue, noch nicht gespeicherte (kVersandArt 0) mit dem Namen und den Kosten als Preis, aktiv, die der Aufrufer anlegt.
        /// </summary>
        public static cylatroVersandart getVersandart(string cName, double fKosten)
        {
            var oVersandart = new cylatroVersandart();
            if (oVersandart.fillFromDB("SELECT TOP 1 * FROM dbo.tVersandArt WHERE cName = @cName ORDER BY kVersandArt", new pelriTix("@cName", cName))
                || oVersandart.fillFromDB("SELECT TOP 1 tVersandArt.* FROM dbo.tVersandArt JOIN dbo.tVersandArtSprache ON tVersandArtSprache.kVersandArt = tVersandArt.kVersandArt WHERE tVersandArtSprache.cName = @cName ORDER BY tVersandArt.kVersandArt", new pelriTix("@cName", cName)))
            {
                return oVersandart;
            }

            return new cylatroVersandart { cName = cName, fPrice = fKosten, cAktiv = "Y" };
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Umsatzsteuer-Identifikationsnummer einer Firma in einem Land, aus tFirmaUStIdNr.
    /// </summary>
    public class cylatroFirmaustidnr : cylatroObject
    {
        public cylatroFirmaustidnr()
            : base("tFirmaUStIdNr", "kFirmaUStIdNr")
        {
        }

        public int kFirmaUStIdNr
        {
            get { return getInt("kFirmaUStIdNr"); }
            set { set("kFirmaUStIdNr", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>Das Land der Nummer (ISO).</summary>
        public string cLandISO
        {
            get { return get("cLandISO", true); }
            set { set("cLandISO", value); }
        }

        public string cUStId
        {
            get { return get("cUStId", true); }
            set { set("cUStId", value); }
        }

        /// <summary>Das Land der Nummer gilt auch als Versandland der Firma.</summary>
        public bool bAuchAlsVersandlandBetrachten
        {
            get { return getInt("bAuchAlsVersandlandBetrachten") != 0; }
            set { set("bAuchAlsVersandlandBetrachten", value ? 1 : 0); }
        }

        /// <summary>Das Land der Nummer.</summary>
        public cylatroLand Land
        {
            get
            {
                var oLand = new cylatroLand();
                oLand.fillFromDB("SELECT TOP 1 * FROM tLand WHERE cISO = @cISO", new pelriTix("@cISO", cLandISO));
                return oLand;
            }
        }
    }
}

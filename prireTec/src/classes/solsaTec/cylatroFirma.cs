namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFirma.
    /// </summary>
    public partial class cylatroFirma : cylatroObject
    {
        public cylatroFirma()
            : base("tFirma", "kFirma")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }
    

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        /// <summary>Das Land der Firma (cLand: ISO-Code oder Name).</summary>
        public cylatroLand Land
        {
            get
            {
                var oLand = new cylatroLand();
                oLand.fillFromDB("SELECT TOP 1 * FROM tLand WHERE cISO = @cLand OR cName = @cLand", new pelriTix("@cLand", cLand));
                return oLand;
            }
        }
    }
}

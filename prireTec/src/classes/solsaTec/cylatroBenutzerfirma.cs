namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBenutzerFirma: ein Benutzer ist dieser Firma zugeordnet.
    /// </summary>
    public partial class cylatroBenutzerfirma : cylatroObject
    {
        public cylatroBenutzerfirma()
            : base("tBenutzerFirma", "kBenutzer", "kFirma")
        {
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }
    }
}

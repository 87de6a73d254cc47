namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBenutzerFirma: welche Firma ein Benutzer in einem Mandanten vertritt.
    /// </summary>
    public partial class cylatroBenutzerfirma : cylatroObject
    {
        public cylatroBenutzerfirma()
            : base("tBenutzerFirma", "kBenutzer", "kMandant")
        {
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBenutzerAktiv: eine angemeldete Sitzung (siehe <see cref="Benutzer.keepAlive"/>).
    /// </summary>
    public partial class cylatroBenutzeraktiv : cylatroObject
    {
        public cylatroBenutzeraktiv()
            : base("tBenutzerAktiv", "cSessionId", "nApplikation")
        {
        }
    }
}

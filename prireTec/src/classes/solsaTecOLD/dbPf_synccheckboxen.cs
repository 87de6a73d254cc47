namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus pf_synccheckboxen: ein Schritt des Plattformabgleichs, der gewählt sein kann.
    /// </summary>
    public class dbPf_synccheckboxen : cylatroObject
    {
        public dbPf_synccheckboxen()
            : base("pf_synccheckboxen", "kSyncCheckbox")
        {
        }
    }
}

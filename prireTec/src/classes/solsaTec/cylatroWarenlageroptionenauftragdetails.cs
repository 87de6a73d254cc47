namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenlagerOptionenAuftragDetails: eine Auftragsspalte (cName), die die Auftragsdetails des WMS unter
    /// eigenem Namen (cCustomName) zeigen.
    /// </summary>
    public class cylatroWarenlageroptionenauftragdetails : cylatroObject
    {
        public cylatroWarenlageroptionenauftragdetails()
            : base("tWarenlagerOptionenAuftragDetails", "kWarenlagerOptionenAuftragDetails")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cCustomName
        {
            get { return get("cCustomName", true); }
            set { set("cCustomName", value); }
        }
    }
}

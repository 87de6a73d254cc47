namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenlagerOptionenArtikelBild: eine Artikelspalte (cName), die die Artikelinfo am MDE unter
    /// eigenem Namen (cCustomName) zeigt.
    /// </summary>
    public class cylatroWarenlageroptionenartikelbild : cylatroObject
    {
        public cylatroWarenlageroptionenartikelbild()
            : base("tWarenlagerOptionenArtikelBild", "kWarenlagerOptionenArtikelBild")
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

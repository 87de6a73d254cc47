namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// A condition of the replace dialog: its key (kZustand) and its name in the standard language.
    /// </summary>
    public class ArtikelZustandErsetzenItem
    {
        public ArtikelZustandErsetzenItem(int id, string standardBezeichnung)
        {
            Id = id;
            StandardBezeichnung = standardBezeichnung;
        }

        public int Id { get; }

        public string StandardBezeichnung { get; }

        public override string ToString() => StandardBezeichnung;
    }
}

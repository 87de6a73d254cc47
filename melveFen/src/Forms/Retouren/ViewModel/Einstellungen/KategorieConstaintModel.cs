namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// Eine Kategorie der Retouren-Einstellungen mit ihrer Auswahl: die Zeile der Kategorie-Einschränkungen
    /// (<see cref="melveFen.Classes.Retouren.Repository.IKategorieConstraintDataSource"/>), wie <see cref="IKategorieConstaint"/> sie beschreibt.
    /// </summary>
    public class KategorieConstaintModel : IKategorieConstaint
    {
        public int kKategorie { get; set; }

        public int kOberKategorie { get; set; }

        public string Name { get; set; }

        public bool Selected { get; set; }
    }
}

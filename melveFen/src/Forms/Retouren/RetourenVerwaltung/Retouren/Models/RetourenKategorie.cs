namespace melveFen.Forms.Retouren.RetourenVerwaltung.Retouren.Models
{
    /// <summary>
    /// Zum Filtern und Clustern der Retouren für den <see cref="ViewModel.RetourenmanagementViewModel"/>
    /// </summary>
    public enum RetourenKategorie
    {
        /// <summary>
        /// Alle Retouren
        /// </summary>
        Retouren
    }
}

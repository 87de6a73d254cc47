namespace melveFen.Forms.Retouren.ViewModel.Einstellungen
{
    /// <summary>
    /// Describes a category in a parent-child tree, with a selection flag the settings view can
    /// toggle.
    /// </summary>
    public interface IKategorieConstaint
    {
        /// <summary>
        /// Der Kategorie-Schlüssel
        /// </summary>
        public int kKategorie { get; }
        
        /// <summary>
        /// Die übergeordnete Kategorie einer Kategorie
        /// </summary>
        public int kOberKategorie { get; }

        /// <summary>
        /// Gibt den Namen der Kategorie zurück.
        /// </summary>
        public string Name { get; }
        
        /// <summary>
        /// Gibt an, ob die Kategorie aktiviert ist.
        /// </summary>
        public bool Selected { get; set; }
    }
}

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    /// <summary>
    /// Zeigt die Bestandsübersicht eines Artikels an.
    /// </summary>
    public partial class ArtikelBestandsuebersichtControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// The grid itself is configured in the designer as a virtual-mode details view; this
        /// constructor adds no data loading of its own.
        /// </summary>
        public ArtikelBestandsuebersichtControl()
        {
            InitializeComponent();
        }
    }
}

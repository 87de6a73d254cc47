/*
 * Builds the stock and miscellaneous article panel from its designer layout when constructed.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    public partial class ArtikelLagerSonstigesControl : privaNix.cylatroUserControl
    {
        public ArtikelLagerSonstigesControl()
        {
            // Creates every child control; their fields stay null until this runs.
            InitializeComponent();
        }
    }
}

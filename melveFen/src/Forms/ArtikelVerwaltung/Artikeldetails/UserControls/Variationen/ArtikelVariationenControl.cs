/*
 * The constructor only builds the designer layout: a tree view beside six buttons.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Variationen {

    public partial class ArtikelVariationenControl : privaNix.cylatroUserControl {

        public ArtikelVariationenControl() {
            InitializeComponent();
        }
    }
}

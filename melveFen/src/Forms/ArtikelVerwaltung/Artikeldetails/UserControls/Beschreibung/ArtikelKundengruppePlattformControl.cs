/*
 * Hosts a designer-built layout with a language drop-down above a translation list; the
 * constructor only builds the controls.
 */
using System.Windows.Forms;
using melveFen.Helper;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    public partial class ArtikelKundengruppePlattformControl : privaNix.cylatroUserControl
    {
        public ArtikelKundengruppePlattformControl()
        {
            InitializeComponent();
        }
    }
}

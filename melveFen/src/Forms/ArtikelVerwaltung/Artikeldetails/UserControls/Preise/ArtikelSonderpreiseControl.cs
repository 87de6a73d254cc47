/*
 * A user control whose constructor only builds its designer layout of shop, date, customer-group,
 * stock and turnover fields.
 */
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Preise
{
    public partial class ArtikelSonderpreiseControl : privaNix.cylatroUserControl
    {
        public ArtikelSonderpreiseControl()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;
using melveFen.DatenBank;
using melveFen.EntityBrokers;
using melveFen.Entities;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Anzahlpreis;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung.Helpers;
using melveFen.Helper;
using melveFen.Utilities;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    public partial class ArtikelKundengruppePlattformControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Layout is a language picker above a translation list; the list runs in virtual mode with
        /// 60 visible rows.
        /// </summary>
        public ArtikelKundengruppePlattformControl()
        {
            InitializeComponent();
        }
    }
}

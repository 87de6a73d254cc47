/*
 * User control whose layout of description group, webshop and print description controls and
 * language/platform selector comes entirely from InitializeComponent.
 */
using JetBrains.Annotations;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    public partial class ArtikelBeschreibungenControl : privaNix.cylatroUserControl
    {
        public ArtikelBeschreibungenControl()
        {
            InitializeComponent();
        }
    }
}

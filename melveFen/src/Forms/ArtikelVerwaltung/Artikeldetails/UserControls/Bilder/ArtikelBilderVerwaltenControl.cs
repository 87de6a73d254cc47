/*
 * A user control whose constructor only builds the designer layout: a list view, button columns
 * and a checkbox.
 */
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
    public partial class ArtikelBilderVerwaltenControl : privaNix.cylatroUserControl
    {
        public ArtikelBilderVerwaltenControl()
        {
            // Every child control field stays null until this call creates it, so it must come
            // first.
            this.InitializeComponent();
        }
    }
}

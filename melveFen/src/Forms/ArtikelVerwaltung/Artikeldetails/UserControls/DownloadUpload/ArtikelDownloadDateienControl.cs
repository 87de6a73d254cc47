/*
 * Builds, through InitializeComponent, a group box holding a virtual-mode file list with four
 * stacked buttons to its right.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.DownloadUpload
{
    public partial class ArtikelDownloadDateienControl : privaNix.cylatroUserControl
    {
        public ArtikelDownloadDateienControl()
        {
            InitializeComponent();
        }
    }
}

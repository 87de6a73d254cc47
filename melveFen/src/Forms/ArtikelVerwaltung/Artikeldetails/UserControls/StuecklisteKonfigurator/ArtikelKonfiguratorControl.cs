// Stand-in: the configurator of a bill of materials in the article details; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.StuecklisteKonfigurator
{
    /// <summary>
    /// The configurator of a bill of materials in the article details.
    /// </summary>
    public class ArtikelKonfiguratorControl : privaNix.cylatroUserControl
    {
        public ArtikelKonfiguratorControl()
        {
            Name = nameof(ArtikelKonfiguratorControl);
        }
    }
}

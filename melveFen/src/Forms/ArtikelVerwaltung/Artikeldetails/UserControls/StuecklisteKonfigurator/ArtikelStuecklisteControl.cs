// Stand-in: the bill of materials of the article details; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.StuecklisteKonfigurator
{
    /// <summary>
    /// The bill of materials of the article details.
    /// </summary>
    public class ArtikelStuecklisteControl : privaNix.cylatroUserControl
    {
        public ArtikelStuecklisteControl()
        {
            Name = nameof(ArtikelStuecklisteControl);
        }
    }
}

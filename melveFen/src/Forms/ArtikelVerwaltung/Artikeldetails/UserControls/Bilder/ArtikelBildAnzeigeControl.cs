// Stand-in: the picture preview of the article details; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder
{
    /// <summary>
    /// The picture preview of the article details.
    /// </summary>
    public class ArtikelBildAnzeigeControl : privaNix.cylatroUserControl
    {
        public ArtikelBildAnzeigeControl()
        {
            Name = nameof(ArtikelBildAnzeigeControl);
        }
    }
}

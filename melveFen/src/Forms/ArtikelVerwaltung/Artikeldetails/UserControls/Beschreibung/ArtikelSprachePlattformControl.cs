// Stand-in: the language and platform choice of the article descriptions; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    /// <summary>
    /// The language and platform choice of the article descriptions.
    /// </summary>
    public class ArtikelSprachePlattformControl : privaNix.cylatroUserControl
    {
        public ArtikelSprachePlattformControl()
        {
            Name = nameof(ArtikelSprachePlattformControl);
        }
    }
}

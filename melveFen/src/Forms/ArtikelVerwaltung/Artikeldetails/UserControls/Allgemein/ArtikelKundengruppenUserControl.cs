// Stand-in: the customer-group prices of the article details; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    /// <summary>
    /// The customer-group prices of the article details.
    /// </summary>
    public class ArtikelKundengruppenUserControl : privaNix.cylatroUserControl
    {
        public ArtikelKundengruppenUserControl()
        {
            Name = nameof(ArtikelKundengruppenUserControl);
        }
    }
}

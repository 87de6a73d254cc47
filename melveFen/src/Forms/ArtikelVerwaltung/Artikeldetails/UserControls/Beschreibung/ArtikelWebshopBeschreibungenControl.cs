// Stand-in: the web shop descriptions of the article details; the first commit does not hold this control, and its host uses none of its members.
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    /// <summary>
    /// The web shop descriptions of the article details.
    /// </summary>
    public class ArtikelWebshopBeschreibungenControl : privaNix.cylatroUserControl
    {
        public ArtikelWebshopBeschreibungenControl()
        {
            Name = nameof(ArtikelWebshopBeschreibungenControl);
        }
    }
}

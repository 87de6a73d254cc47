// Stand-in: the other information of an article in the article details; the first commit does not hold this control, and
// its host hands it only the article.
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    /// <summary>
    /// The other information of an article in the article details.
    /// </summary>
    public class ArtikelSonstigeInformationenControl : privaNix.cylatroUserControl
    {
        public ArtikelSonstigeInformationenControl()
        {
            Name = nameof(ArtikelSonstigeInformationenControl);
        }

        /// <summary>The article whose information is shown.</summary>
        public jallaZa DataSource { get; set; }
    }
}

/*
 * Opens the Artikel details for a key on a preselected tab page and returns a bool.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.Classes.plattformen.AmazonListing {
    public interface IStaticArtikelDetailsControllerCaller
    {
        bool Run(int kArtikel, ArtikeldetailsTabPage preselectedTabPage);
    }
}

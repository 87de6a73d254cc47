/*
 * Plain settable row with Artikelnummer and LieferantName strings plus three double quantities; it
 * declares no change notification.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.BestandsUebersicht;

public interface ILieferantenArtikelVonStuecklisten
{
    string Artikelnummer { get; set; }
    double MengeInStueckliste { get; set; }
    double MengeAnteilig { get; set; }
    string LieferantName { get; set; }
    double BestandLieferanten { get; set; }
}

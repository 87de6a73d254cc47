using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.CoreConnector.Contracts.Artikel;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using melveFen.ControllerClasses.ArtikelDetails;

namespace melveFen.Classes.CppConnector;

public class ArtikelDetailsCoreConnector : IArtikelDetailsCoreConnector
{
    /// <inheritdoc />
    /// <remarks>The details open through <see cref="ArtikelDetailsController.Edit(int, ArtikeldetailsTabPage)"/> (see there for the page it
    /// shows); the shop given chooses nothing in them.</remarks>
    public bool OpenArtikelDetailsInTabVerkaufskanaele(ArtikelKey artikelKey, ScxShopKey scxShopKey)
    {
        return ArtikelDetailsController.Edit(artikelKey.kArtikel, ArtikeldetailsTabPage.Verkaufskanaele);
    }
}

using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.KonfigurationsGruppen.Repository;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.KonfigurationsGruppen;

/// <summary>
/// The customer groups of a shop and their category discounts, as the component dialog (EditKomponenteView) asks for
/// them by keys.
/// </summary>
public interface IKundenGruppenRepository
{
    IEnumerable<KundenGruppenObject> GetKundenGruppen(ShopKey shop);

    decimal GetKategorieRabatt(ArtikelKey artikel, KundenGruppeKey kundenGruppe, ShopKey shop);
}

using System.Collections.Generic;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Factories.CylatroObjectFactories;

/// <summary>
/// Creates order positions.
/// </summary>
public interface IBestellPositionFactory
{
    /// <summary>
    /// Saves one position of the order for each article in stock on the storage location, with its stock as quantity, and
    /// returns them.
    /// </summary>
    IEnumerable<cylatroAuftragposition> CreateBestellposForArtikelOnLagerplatz(int kWarenLagerPlatz, int kBestellung);
}

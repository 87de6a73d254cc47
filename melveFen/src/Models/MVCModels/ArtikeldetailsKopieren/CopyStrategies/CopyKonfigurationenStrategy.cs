/*
 * Copies configuration groups from the clone, appending them or replacing the destination's
 * groups.
 */
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyKonfigurationenStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.KonfigurationenKopierstrategie_Anzeigenamen;

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        // Adds all of the clone's groups after the existing ones without comparing them to the
        // groups already there.
        destinationArtikel.ArtikelKonfigurationsGruppen.AddRange(clone.ArtikelKonfigurationsGruppen);
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        // Replace is a clear followed by the same append.
        destinationArtikel.ArtikelKonfigurationsGruppen.Clear();
        AppendToArtikel(clone, destinationArtikel);
    }
}

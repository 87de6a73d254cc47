/*
 * Copies cross-selling entries by replacing the destination's list with the clone's; only replace
 * modes are offered.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyCrossSellingStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.CrossSellingKopierstrategie_Anzeigenamen;

    public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

    /// <summary>
    /// Append is not among AvailableModes, so calling it throws NotSupportedException.
    /// </summary>
    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        throw new NotSupportedException("not supported");
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        // Clearing first leaves exactly the clone's entries, in the clone's order.
        destinationArtikel.ArtikelXSells.Clear();
        destinationArtikel.ArtikelXSells.AddRange(clone.ArtikelXSells);
    }
}

/*
 * Copies the clone's Gld value onto the destination article; only replace modes are offered, so
 * append throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyEinkaufsPreiseStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.EinkaufspreiseKopierstrategie_Anzeigenamen;

    public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

    /// <summary>
    /// Not reachable through AvailableModes; throws if called.
    /// </summary>
    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        throw new NotSupportedException("not supported");
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        CopyEinkaufspreise(clone, destinationArtikel);
    }

    /// <summary>
    /// Replace overwrites Gld as a whole; nothing of the destination's former value is merged in.
    /// </summary>
    private void CopyEinkaufspreise(IArtikel sourceArtikel, IArtikel destinationArtikel)
    {
        destinationArtikel.Gld = sourceArtikel.Gld;
    }
}

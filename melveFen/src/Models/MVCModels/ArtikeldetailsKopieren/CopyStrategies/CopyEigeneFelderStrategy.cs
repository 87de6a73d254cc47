/*
 * Replaces the destination article's ArtikelFreifelder with those of the clone; only replace modes
 * are offered, and append throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Artikeldetails;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyEigeneFelderStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.EigeneFelderKopierstrategie_Anzeigenamen;

    public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        throw new NotSupportedException("not supported");
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        // ToList takes a snapshot, so the collection being emptied is not also the one enumerated;
        // afterwards the destination holds no entries.
        destinationArtikel.ArtikelFreifelder.RemoveAll(destinationArtikel.ArtikelFreifelder.ToList());

        foreach (var artikelFreifeld in clone.ArtikelFreifelder)
        {
            destinationArtikel.ArtikelFreifelder.Add(artikelFreifeld);
        }
    }
}

/*
 * Overwrites five properties of the destination article with the clone's values; only replace
 * modes are offered, so append throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyLageroptionenStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.LageroptionenKopierstrategie_Anzeigenamen;

    public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        throw new NotSupportedException("not supported");
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        // Each property is assigned as a whole, so none of the destination's previous values
        // remain, and no other property is touched.
        destinationArtikel.AutomatischeLiefertageberechnung = clone.AutomatischeLiefertageberechnung;
        destinationArtikel.LiefertageWennAusverkauft = clone.LiefertageWennAusverkauft;
        destinationArtikel.LieferStatus = clone.LieferStatus;
        destinationArtikel.Bearbeitungszeit = clone.Bearbeitungszeit;
        destinationArtikel.ErscheinungsDatum = clone.ErscheinungsDatum;
    }
}

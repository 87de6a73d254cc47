/*
 * Replaces the destination's LiefArtikel entries with the clone's and then blanks their LiefArtNr
 * and Name; append is not offered and throws.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyLiefArtikelStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.LieferantenKopierstrategie_Anzeigenamen;

    public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        throw new NotSupportedException("not supported");
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        destinationArtikel.LiefArtikel.Clear();
        destinationArtikel.LiefArtikel.AddRange(clone.LiefArtikel);

        // The loop runs over the destination after AddRange, so every entry now in the list, all
        // taken from the clone, gets an empty LiefArtNr and Name.
        foreach (var liefArtikel in destinationArtikel.LiefArtikel)
        {
            liefArtikel.LiefArtNr = string.Empty;
            liefArtikel.Name = string.Empty;
        }
    }
}

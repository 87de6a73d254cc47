/*
 * Replaces the destination article's identifiers with the clone's in one step; append is not
 * offered and throws.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyIdentifierStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.IdentifikationsnummernKopierstrategie_Anzeigenamen;

    public override List<CopyMode> AvailableModes => ReplaceOnlyModes;

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        throw new NotSupportedException("not supported");
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        destinationArtikel.Barcode = clone.Barcode;
        destinationArtikel.HAN = clone.HAN;
        destinationArtikel.ISBN = clone.ISBN;
        destinationArtikel.ASIN = clone.ASIN;
        destinationArtikel.UPC = clone.UPC;
        // These identifiers are cleared rather than copied: the eBay marketplace product IDs are
        // emptied, AmazonFnSku becomes an empty string and Jfsku becomes null. The destination
        // therefore keeps neither its own values nor the clone's.
        destinationArtikel.EbayMarktplatzProductIDs.Clear();
        destinationArtikel.AmazonFnSku = string.Empty;
        destinationArtikel.Jfsku = null;
    }
}

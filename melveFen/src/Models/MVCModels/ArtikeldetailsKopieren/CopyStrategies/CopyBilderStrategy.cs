/*
 * Copies a clone's images onto a destination article, either by replacing the list or by appending
 * to it. Appending skips images already present and numbers each new one after the highest number
 * for its platform. Both paths then mark every non-Eigene image for sync. After an append, the
 * image numbers of the destination's variation values are set to 0.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails;
using CYLATRO.Domain.Base.Extensions;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyBilderStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.BilderKopierstrategie_Anzeigenamen;

    public override void ApplyToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        base.ApplyToArtikel(clone, destinationArtikel);

        // Only Append sets the image number to 0 on every variation value; Replace leaves those
        // values as they are.
        if (Mode == CopyMode.Append)
        {
            SetVariationenBildnummerAufNull(destinationArtikel);
        }
    }

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        foreach (var bild in clone.Bilder)
        {
            // An image counts as present when internal image number, platform type and platform
            // number all match, and such an image is skipped.
            if (destinationArtikel.Bilder.Any(b =>
                    b.InterneBildNummer == bild.InterneBildNummer &&
                    b.InternerPlattformTyp == bild.InternerPlattformTyp &&
                    b.InternePlattformNummer == bild.InternePlattformNummer))
            {
                continue;
            }

            // Nummer becomes one above the highest Nummer among destination images with the same
            // platform type and number, or 1 if there are none. For example, existing 1 and 3 give
            // 4. The next image for that platform then gets 5, because the first one is already in
            // the list.
            var lastAssignedNumber = 0;
            if (destinationArtikel.Bilder.Count > 0)
            {
                var arartikelbild = destinationArtikel.Bilder.Where(b =>
                    b.InternerPlattformTyp == bild.InternerPlattformTyp &&
                    b.InternePlattformNummer == bild.InternePlattformNummer);
                if (arartikelbild.Any())
                {
                    lastAssignedNumber = arartikelbild.Max(b => b.Nummer);
                }
            }

            bild.Nummer = lastAssignedNumber + 1;
                
            // The clone's image object is added with its Nummer changed in place.
            destinationArtikel.Bilder.Add(bild);
        }

        ResetArtikelBilderSyncFlag(destinationArtikel);
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        destinationArtikel.Bilder.Clear();
        destinationArtikel.Bilder.AddRange(clone.Bilder);

        ResetArtikelBilderSyncFlag(destinationArtikel);
    }

    /// <summary>
    /// Sets Sync on every image of the article, both old and newly added, except those whose
    /// platform type is Eigene.
    /// </summary>
    private void ResetArtikelBilderSyncFlag(IArtikel artikel)
    {
        foreach (var bild in artikel.Bilder)
        {
            if (bild.InternerPlattformTyp == cylatroPlattform.PlattformTyp.Eigene)
            {
                continue;
            }
            bild.Sync = true;
        }
    }

	private void SetVariationenBildnummerAufNull(IArtikel destinationArtikel)
	{
		foreach (var variation in destinationArtikel.ArtikelVariationen)
		{
			foreach (var wert in variation.Werte)
			{
				wert.Image.InterneBildNummer = 0;
			}
		}
	}
}

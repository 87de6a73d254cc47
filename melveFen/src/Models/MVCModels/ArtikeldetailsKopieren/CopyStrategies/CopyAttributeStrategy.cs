/*
 * Copies article attributes from a source article to a destination, either by merging them by
 * AttributKey or by replacing the whole list; both modes are offered.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec.classes.Models.Artikeldetails;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyAttributeStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => ArtikelDetailsKopierenModelResources.AttributeKopierstrategie_Anzeigenamen;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        foreach (var attribut in clone.ArtikelAttribute)
        {
            // A source attribute is added only when no destination attribute has its AttributKey,
            // so existing destination values win. If the source has two attributes with key K and
            // the destination has none, the first is added and the second is skipped.
            if (destinationArtikel.ArtikelAttribute.All(at => at.AttributKey != attribut.AttributKey))
                destinationArtikel.ArtikelAttribute.Add(attribut);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        destinationArtikel.ArtikelAttribute.Clear();
        destinationArtikel.ArtikelAttribute.AddRange(clone.ArtikelAttribute);
    }
}

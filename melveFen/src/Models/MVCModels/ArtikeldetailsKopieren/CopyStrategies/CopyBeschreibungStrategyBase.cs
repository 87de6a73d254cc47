/*
 * Shared base for description copy strategies. Before any non-append copy, it adds a destination
 * description for each source language and platform type that is missing. Each missing entry is
 * JSON-cloned from the destination's Wawi description in that language, or from a blank
 * description, so the later replace step finds an entry to overwrite.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.ProxyBase;
using prireTec.Tools;
using prireTec.classes.Models.Artikeldetails.ArtikeDetaillBeschreibung;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal abstract class CopyBeschreibungStrategyBase : ArtikelDetailCopyStrategyBase
{
    private readonly ArtikelCloningHelper.ArtikelSerializationOptions _serializationOptions;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected CopyBeschreibungStrategyBase(ArtikelCloningHelper.ArtikelSerializationOptions serializationOptions) : base()
    {
        _serializationOptions = serializationOptions;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ApplyToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        // This must run before the base dispatch, because the replace step looks up existing
        // destination descriptions that this step may add.
        if (Mode is not CopyMode.Append)
            EnsureArtikelbeschreibungComplete(destinationArtikel, clone);

        base.ApplyToArtikel(clone, destinationArtikel);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void EnsureArtikelbeschreibungComplete(IArtikel destinationArtikel,
        IArtikel clone) => clone.ArtikelBeschreibungen.ToList().ForEach(
            quellBeschreibung =>
            {
                var passende = destinationArtikel.ArtikelBeschreibungen
                    .Where(descr => descr.AusgabeWeg is not null
                                   && descr.SprachePK == quellBeschreibung.SprachePK)
                    .ToList();

                // Only destination entries with a non-null AusgabeWeg count, and the source
                // description is expected to have one. Example: the destination holds only a
                // German Wawi text and the source has German for a shop platform. A clone of that
                // Wawi text is added with the shop's AusgabeWeg.
                if (passende.All(copy => copy.AusgabeWeg.PlattformTyp != quellBeschreibung.AusgabeWeg.PlattformTyp))
                {
                    var kopie = ArtikelCloningHelper.JsonClone<IArtikelBeschreibung>((passende.Any(copy => copy.AusgabeWeg.IsTypeWawi) == false) 
                        ? new ArtikelBeschreibung { AusgabeWeg = quellBeschreibung.AusgabeWeg, Sprache = quellBeschreibung.Sprache } 
                        : passende.First(copy => copy.AusgabeWeg.IsTypeWawi),
                        _serializationOptions);

                    // The AusgabeWeg and Sprache are set again after cloning, because the clone of
                    // a Wawi entry still carries the Wawi values. ResetPks runs after these
                    // assignments.
                    kopie.AusgabeWeg = quellBeschreibung.AusgabeWeg;
                    kopie.Sprache = quellBeschreibung.Sprache;
                    kopie.ResetPks();

                    destinationArtikel.ArtikelBeschreibungen.Add(kopie);
                }
            });
}

/*
 * Replace-only strategy for description texts. For each source description, it overwrites
 * Beschreibung and KurzBeschreibung on the matching destination description, or adds a new
 * description when none matches.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Models.MVCModels.ArtikeldetailsKopieren;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.ProxyBase;
using prireTec.Tools;
using prireTec.classes.Models.Artikeldetails.ArtikeDetaillBeschreibung;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyBeschreibungenStrategy : CopyBeschreibungStrategyBase
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CopyBeschreibungenStrategy(ArtikelCloningHelper.ArtikelSerializationOptions serializationOptions)
        : base(serializationOptions) { }

    public override System.Collections.Generic.List<CopyMode> AvailableModes { [MethodImpl(MethodImplOptions.NoInlining)] get => ReplaceOnlyModes; }
    public override string DisplayName { [MethodImpl(MethodImplOptions.NoInlining)] get => ArtikelDetailsKopierenModelResources.BeschreibungstexteKopierstrategie_Anzeigenamen; }

    /// <summary>
    /// This is reached only if Mode is set to Append, which AvailableModes does not offer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel) =>
        throw new NotSupportedException("Attribute can only be replaced, not appended!");

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel) =>
        clone.ArtikelBeschreibungen.ToList().ForEach(quellText =>
        {
            // The match uses platform type, ShopPk and language, which is stricter than the base
            // completion step, which uses only platform type and language. A destination entry for
            // the same platform but another shop is kept unchanged, and a separate entry for the
            // source's shop is added.
            var vorhanden = destinationArtikel.ArtikelBeschreibungen.FirstOrDefault(beschreibung =>
            beschreibung.AusgabeWeg != null &&
            beschreibung.AusgabeWeg.PlattformTyp == quellText.AusgabeWeg.PlattformTyp &&
            beschreibung.AusgabeWeg.ShopPk == quellText.AusgabeWeg.ShopPk &&
            beschreibung.SprachePK == quellText.SprachePK);

            if (vorhanden is not null)
            {
                // Only the two text fields change; the existing entry's AusgabeWeg, language and
                // keys stay as they were.
                vorhanden.Beschreibung = quellText.Beschreibung;
                vorhanden.KurzBeschreibung = quellText.KurzBeschreibung;
            }
            else
            {
                // The new description takes the source's AusgabeWeg, Sprache and SprachePK along
                // with both texts.
                var copy = new ArtikelBeschreibung()
                {
                    AusgabeWeg = quellText.AusgabeWeg,
                    Beschreibung = quellText.Beschreibung,
                    KurzBeschreibung = quellText.KurzBeschreibung,
                    Sprache = quellText.Sprache,
                    SprachePK = quellText.SprachePK
                };
                destinationArtikel.ArtikelBeschreibungen.Add(copy);
            }
        });
}

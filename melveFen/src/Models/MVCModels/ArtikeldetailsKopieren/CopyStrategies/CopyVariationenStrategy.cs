/*
 * Copies variations and their values from a cloned article to a destination article, ignoring
 * clone variations with a blank StandardBezeichnungAsString. ApplyToArtikel copies nothing unless
 * ArtikelTypValidator allows the destination to become a simple variation. Append merges by
 * variation name, adding unseen values to matches; Replace clears and takes the filtered clone
 * variations.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyVariationenStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.VariationenKopierstrategie_Anzeigenamen;

        public override void ApplyToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // The check runs before the base copy, so a destination that fails it stays untouched.
            var artikelTypValidator = new ArtikelTypValidator(destinationArtikel.ArtikelTyp);

            if (!artikelTypValidator.DarfEinfacheVariationWerden().Info().DarfEinfacheVariationWerden)
            {
                return;
            }

            base.ApplyToArtikel(clone, destinationArtikel);
        }

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            foreach (var variation in GetVariation(clone))
            {
                // Matches on StandardBezeichnung.Bezeichnung, and the first match wins. Example:
                // destination Farbe {rot}, clone Farbe {rot, blau} and Größe {S}; Farbe gains
                // blau, Größe is added whole.
                var matchingVariation = destinationArtikel.ArtikelVariationen
                    .FirstOrDefault(v => v.StandardBezeichnung.Bezeichnung == variation.StandardBezeichnung.Bezeichnung);

                if (matchingVariation != null)
                {
                    AddWertToVariation(variation, matchingVariation);
                }
                else
                {
                    destinationArtikel.ArtikelVariationen.Add(variation);
                }
            }
        }

        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            destinationArtikel.ArtikelVariationen.Clear();
            destinationArtikel.ArtikelVariationen.AddRange(GetVariation(clone));
        }

        private IEnumerable<IArtikelVariation> GetVariation(IArtikel artikel)
        {
            return artikel.ArtikelVariationen.Any() ? artikel.ArtikelVariationen.Where(v => !string.IsNullOrWhiteSpace(v.StandardBezeichnungAsString)) : Enumerable.Empty<IArtikelVariation>();
        }

        private void AddWertToVariation(IArtikelVariation sourceVariation, IArtikelVariation targetVariation)
        {
            foreach (var wert in sourceVariation.Werte)
            {
                // Values added earlier in this loop count, so a repeated source name is added
                // once.
                if (targetVariation.Werte.All(w => w.StandardBezeichnung.Bezeichnung != wert.StandardBezeichnung.Bezeichnung))
                {
                    targetVariation.Werte.Add(wert);
                }
            }
        }
    }
}

/*
 * Copies Stückliste components from a cloned article to a destination article. Append adds only
 * those clone components whose kArtikel the destination lacks, and Replace clears the destination
 * and reuses Append. ApplyToArtikel runs the base copy first, then asks ArtikelTypValidator
 * whether the destination's type may become a Stückliste and, if so and components exist, sets
 * IstStueckliste.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.StuecklisteKonfigurator;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyStuecklistenStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.StuecklistenkomponentenKopierstrategie_Anzeigenamen;

        public override void ApplyToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // The copy runs before the type check, so components are written even when the type
            // may not become a Stückliste; only the flag depends on the check.
            base.ApplyToArtikel(clone, destinationArtikel);
            var artikelTypValidator = new ArtikelTypValidator(destinationArtikel.ArtikelTyp);

            if (!artikelTypValidator.DarfStuecklisteWerden().Info().DarfStuecklisteWerden)
            {
                return;
            }

            // Checks the destination's resulting list, so earlier destination components alone set
            // the flag.
            if (destinationArtikel.StuecklistenKomponentenContainer.StuecklistenKomponenten.Any())
            {
                destinationArtikel.ArtikelTyp.IstStueckliste = true;
            }
        }

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // Lazy query that ToList below evaluates before AddRange changes the container.
            var existingIds = destinationArtikel.StuecklistenKomponentenContainer.StuecklistenKomponenten
                .Select(k => k.CylatroStueckliste.kArtikel);

            // Example: destination holds kArtikel 5 and 7, clone holds 5 and 9; only 9 is added.
            // Clone components sharing a kArtikel are not filtered against each other.
            var validKomponenten = clone.StuecklistenKomponentenContainer.StuecklistenKomponenten
                .Where(k => existingIds.All(id => id != k.CylatroStueckliste.kArtikel));

            destinationArtikel.StuecklistenKomponentenContainer.AddRange(validKomponenten.ToList());
        }

        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // After clearing, existingIds is empty, so every clone component passes the filter.
            destinationArtikel.StuecklistenKomponentenContainer.Clear();
            AppendToArtikel(clone, destinationArtikel);
        }
    }
}

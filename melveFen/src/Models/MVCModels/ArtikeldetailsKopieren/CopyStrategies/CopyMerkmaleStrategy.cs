/*
 * Copies ArtikelMerkmale from a source article to a destination article. Replace mirrors the
 * source list without filtering. Append passes each entry through a duplicate check against what
 * the destination holds, including entries added earlier in the same loop.
 */
using prireTec.classes.Models.Artikeldetails;
using System.Linq;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyMerkmaleStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.MerkmaleKopierstrategie_Anzeigenamen;
        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            foreach (var merkmal in clone.ArtikelMerkmale)
            {
                AddMerkmalCheckingDuplicates(destinationArtikel, merkmal);
            }
        }
        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            destinationArtikel.ArtikelMerkmale.Clear();
            foreach (var merkmal in clone.ArtikelMerkmale)
            {
                destinationArtikel.ArtikelMerkmale.Add(merkmal);
            }
        }
        private void AddMerkmalCheckingDuplicates(IArtikel artikel, prireTec.classes.Models.Merkmale.IArtikelMerkmal merkmal)
        {
            // Entries whose MerkmalKey or MerkmalWert.Pk is zero or negative are dropped, in
            // append mode only.
            if (merkmal.MerkmalKey <= 0 || merkmal.MerkmalWert.Pk <= 0)
            {
                return;
            }
            var matchingMerkmale = artikel.ArtikelMerkmale.Where(m => m.MerkmalKey == merkmal.MerkmalKey);
            if (!matchingMerkmale.Any())
            {
                artikel.ArtikelMerkmale.Add(merkmal);
                return;
            }
            // A key that is already present still gets another entry when its StandardSpracheWert
            // differs. If the destination has key 5 with "rot", a source entry 5/"blau" is added
            // but 5/"rot" is skipped.
            if (!matchingMerkmale.Any(m => m.MerkmalWert.StandardSpracheWert.Equals(merkmal.MerkmalWert.StandardSpracheWert)))
            {
                artikel.ArtikelMerkmale.Add(merkmal);
            }
        }
    }
}

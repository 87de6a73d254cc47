/*
 * Copies pricing from one article to another as a copy strategy that only supports replacing.
 * Replacing runs in three steps: the scalar price and unit fields are copied, the Abnahmen
 * collection is rebuilt from the source, and the remaining prices are adopted through
 * AdoptPricesFrom on the destination. Appending is rejected with a NotSupportedException.
 */
using melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
    internal class CopyPreiseStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => "Preise";

        /// <summary>
        /// Offering only replace modes keeps AppendToArtikel from being chosen; if it is reached
        /// anyway, it throws.
        /// </summary>
        public override System.Collections.Generic.List<CopyMode> AvailableModes => ReplaceOnlyModes;

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            throw new System.NotSupportedException("Preise können nur ersetzt werden");
        }

        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            // The destination's scalar fields and Abnahmen are set before AdoptPricesFrom runs.
            UpdateArtikelPreise(clone, destinationArtikel);
            UpdateAbnahmen(clone, destinationArtikel);
            ReplacePreise(clone, destinationArtikel);
        }

        private void UpdateArtikelPreise(IArtikel source, IArtikel destination)
        {
            destination.VkNetto = source.VkNetto;
            destination.VkAmazon = source.VkAmazon;
            destination.VkeBay = source.VkeBay;
            destination.VerkaufsEinheit = source.VerkaufsEinheit;
            destination.VpeEinheit = source.VpeEinheit;
            destination.MassEinheit = source.MassEinheit;
            destination.MassMenge = source.MassMenge;
            destination.GrundPreisMenge = source.GrundPreisMenge;
            destination.GrundPreisEinheit = source.GrundPreisEinheit;
            destination.VkAmazon = source.VkAmazon;
            destination.EbayOrDefaultPrice = source.EbayOrDefaultPrice;
            destination.InternalGrundpreis = source.InternalGrundpreis;
            destination.GrundpreisBerechnen = source.GrundpreisBerechnen;
            // Gld is reset to 0 rather than taken from the source.
            destination.Gld = 0;
            destination.UVP = source.UVP;
        }

        private void UpdateAbnahmen(IArtikel source, IArtikel destination)
        {
            // Existing entries on the destination are removed, then the source entries are added.
            destination.Abnahmen.Clear();
            foreach (var abnahme in source.Abnahmen)
            {
                destination.Abnahmen.Add(abnahme);
            }
        }

        private void ReplacePreise(IArtikel source, IArtikel destination)
        {
            // Everything beyond the scalar fields and Abnahmen is left to the destination
            // article's AdoptPricesFrom.
            destination.AdoptPricesFrom(source);
        }
    }
}

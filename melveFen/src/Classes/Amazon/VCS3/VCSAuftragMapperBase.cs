/*
 * Turns the positions of a VCS invoice split into customer order items for one Amazon order. The
 * constructor loads the order's unsplit Amazon positions and special positions once.
 * GetItemsFromVCSData then walks each VCS position unit by unit. For each unit it takes a matching
 * open Amazon position, builds a one-piece item from it and lets the subclass add a mapping entry
 * through SaveZuordnung. All mapping entries are created in one batch, then items for free
 * articles, deductibles and discounts are appended. Open quantities are reduced in memory, so
 * later calls on the same instance only see what is left.
 */
using CYLATRO.Database;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories.Amazon;
using prireTec.Amazon;
using prireTec.classes.solsaTec;
using lanvaFen;
using System;
using System.Collections.Generic;
using System.Linq;
using static prireTec.classes.solsaTec.cylatroBestellposBase;

namespace melveFen.Classes.Amazon.VCS3
{
    internal abstract class VCSAuftragMapperBase
    {
        protected readonly IDatabaseConnection Connection;
        private readonly List<AuftragSonderposition> sonderpositionen;
        /// <summary>
        /// Mutable working set: each unit matched by GetFirstAmazonOpenPosition lowers an entry's
        /// nMenge here, and nothing restores it.
        /// </summary>
        private readonly List<AmazonPosition> amazonOpenPositions;
        private readonly AmazonbestellpositionVCSZuordnungRepository bestellposVcsZuordnungRepo;

        /// <summary>
        /// Called once per matched unit with a list shared across the whole invoice; the base class
        /// writes that list to the repository only after every position has been matched.
        /// </summary>
        protected abstract void SaveZuordnung(List<AmazonbestellpositionVCSZuordnungEntity> zuordnungen, IEasyVCSPosition vcsPosition, AmazonPosition amazonPosition);

        protected VCSAuftragMapperBase(string orderId, int kUser, IVCSAmazonPositionRepository positionRepository, IDatabaseConnection connection)
        {
            Connection = connection;
            amazonOpenPositions = positionRepository.GetUnsplitPositions(orderId, kUser);
            bestellposVcsZuordnungRepo = new AmazonbestellpositionVCSZuordnungRepository(connection);
            sonderpositionen = new VCSAuftragSonderpositionRepository(connection).GetUnsplitSonderpositionen(orderId, kUser);
        }

        internal List<melveFen.Classes.Auftragsimport.Models.CustomerOrderItem> GetItemsFromVCSData(VCSSplitData invoiceData, out string externeAuftragsnummer)
        {
            externeAuftragsnummer = "";
            var result = new List<melveFen.Classes.Auftragsimport.Models.CustomerOrderItem>();
            var bestellposZuordnungen = new List<AmazonbestellpositionVCSZuordnungEntity>();
            foreach (var vcsPosition in invoiceData.Positionen)
            {
                // One item per unit, so a position with Quantity 0 adds nothing and never reaches
                // the price division below.
                for (int i = 0; i < vcsPosition.Quantity; i++)
                {
                    var relevantAmazonPosition = GetFirstAmazonOpenPosition(vcsPosition.SKU);
                    if (relevantAmazonPosition != null)
                    {
                        // The first matched Amazon position decides the external order number;
                        // later matches don't overwrite it.
                        if (string.IsNullOrEmpty(externeAuftragsnummer))
                        {
                            externeAuftragsnummer = relevantAmazonPosition.OrderID;
                        }

                        result.Add(GetItemFromAmazonPosition(vcsPosition, relevantAmazonPosition));
                    }
                    else
                    {
                        // Throwing here ends the whole mapping before the batch create below runs,
                        // so no mapping entries are stored for this invoice.
                        throw new Exception($@"Die Amazon Pos. mit der SKU {vcsPosition.SKU} wurde nicht in der Amazon-Bestellung {vcsPosition.OrderID} gefunden.");
                    }

                    // The null case has already thrown, so the subclass always receives a matched
                    // Amazon position.
                    SaveZuordnung(bestellposZuordnungen, vcsPosition, relevantAmazonPosition);
                }
            }

            bestellposVcsZuordnungRepo.Create(bestellposZuordnungen);

            // Items for these types are appended in this order, after all article items.
            var availableTypes = new[] { Positionstypen.PTYP_GRATISARTIKEL, Positionstypen.PTYP_SELBSTBEHALT_BRUTTO, Positionstypen.PTYP_SELBSTBEHALT_NETTO, Positionstypen.PTYP_NACHLASS };
            foreach (var type in availableTypes)
            {
                if (TryCreateSonderpositionArtikel(invoiceData, type, out melveFen.Classes.Auftragsimport.Models.CustomerOrderItem item))
                {
                    result.Add(item);
                }
            }

            // Used when no unit was matched, e.g. an invoice that has only special positions.
            if (string.IsNullOrEmpty(externeAuftragsnummer))
            {
                externeAuftragsnummer = invoiceData.OrderID;
            }

            return result;
        }

        private melveFen.Classes.Auftragsimport.Models.CustomerOrderItem GetItemFromAmazonPosition(IEasyVCSPosition vcsPosition, AmazonPosition amazonPosition)
        {
            var item = new melveFen.Classes.Auftragsimport.Models.CustomerOrderItem
            {
                ItemVariations = new List<melveFen.Classes.Auftragsimport.Models.CustomerOrderItemVariation>()
            };

            var relevantWawiArtikel = GetWawiArtikel(vcsPosition.SKU, vcsPosition.kUser);
            // An article counts only with a positive kArtikel; otherwise the item becomes an
            // empty-type position with the fallback article's data.
            var type = relevantWawiArtikel.kArtikel > 0 ? Positionstypen.PTYP_ARTIKEL : Positionstypen.PTYP_LEER;
            item.Quantity = 1;
            item.ProductId = relevantWawiArtikel.kArtikel;
            item.Vat = Convert.ToDecimal(vcsPosition.GetTaxRate(type));
            // The position's gross total is split evenly across units, e.g. a gross total of 30
            // with Quantity 3 gives 10 per item.
            item.PriceGross = Convert.ToDecimal(vcsPosition.GetPriceForTypeAndVat(type, VatType.Brutto)) / vcsPosition.Quantity;
            // Net is derived back from gross, e.g. 10 gross at 19 % VAT gives 10 / 1.19 ≈ 8.40.
            item.Price = item.PriceGross / (1 + item.Vat / 100);
            item.DefaultName = item.Name = amazonPosition.cName;
            item.Sku = relevantWawiArtikel.cArtNr;
            item.Unit = relevantWawiArtikel.cEinheit;
            item.PositionType = type;
            item.PurchasePriceNet = Convert.ToDecimal(relevantWawiArtikel.fEKNetto);
            item.AmazonOrderItemId = amazonPosition.OrderItemId;
            item.AmazonBestellPosId = amazonPosition.kAmazonBestellungPos;
            return item;
        }

        private bool TryCreateSonderpositionArtikel(VCSSplitData invoiceData, Positionstypen type, out melveFen.Classes.Auftragsimport.Models.CustomerOrderItem item)
        {
            item = null;
            var placeholderItemValue = Convert.ToDecimal(invoiceData.Positionen.Sum(position => position.GetPriceForTypeAndVat(type, VatType.Brutto)));
            // Math.Abs lets negative sums, such as discounts, through as well; only a sum of
            // exactly zero skips the type.
            if (Math.Abs(placeholderItemValue) > 0)
            {
                var relevantSonderposition = sonderpositionen.FirstOrDefault(s => s.Typ == type);
                item = new melveFen.Classes.Auftragsimport.Models.CustomerOrderItem
                {
                    ItemVariations = new List<melveFen.Classes.Auftragsimport.Models.CustomerOrderItemVariation>(),
                    Quantity = 1,
                    ProductId = 0,
                    PriceGross = placeholderItemValue,
                    Price = Convert.ToDecimal(invoiceData.Positionen.Sum(position => position.GetPriceForTypeAndVat(type, VatType.Netto))),
                    Vat = Convert.ToDecimal(invoiceData.GetTaxRateFromType(type)),
                };
                // A loaded special position of the same type supplies the name; otherwise the
                // enum's description is used.
                item.DefaultName = item.Name = relevantSonderposition != null ? relevantSonderposition.Bezeichnung : EnumHelper.GetEnumDescription(type);
                item.PositionType = type;
            }

            return item != null;
        }

        private AmazonPosition GetFirstAmazonOpenPosition(string sku)
        {
            // Takes the first entry in list order that still has quantity and matches the SKU on
            // either cArtNr or SKU, ignoring case under the current culture.
            var returnPos = amazonOpenPositions.FirstOrDefault(item => item.nMenge > 0
                                                                       && (string.Equals(item.cArtNr, sku, StringComparison.CurrentCultureIgnoreCase) ||
                                                                           string.Equals(item.SKU, sku, StringComparison.CurrentCultureIgnoreCase)));
            if (returnPos != null)
            {
                // Reserving one unit makes the next call for the same SKU move on once this
                // entry's quantity reaches zero.
                returnPos.nMenge--;
            }

            return returnPos;
        }

        private jallaZa GetWawiArtikel(string sku, int kUser)
        {
            var mapping = new cylatroPf_amazon_angebot_mappingBase(sku, kUser);
            // The mapped article is loaded only when the mapping's kUser is positive.
            if (mapping.kUser > 0)
            {
                var artikel = new jallaZa(mapping.kArtikel);
                if (artikel.kArtikel > 0)
                {
                    return artikel;
                }
            }

            // Fallback for an unmapped SKU or an article that did not load; callers check its
            // kArtikel to decide the position type.
            return new jallaZa();
        }
    }
}

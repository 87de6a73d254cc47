/*
 * Turns the translated order positions into delivery note positions for one delivery note, stores
 * them through the repository and keeps them in memory for callers. Save converts, appends the
 * result to the held list and then saves that whole list. Positions are built only for articles,
 * bill-of-material positions and vouchers, and any position whose computed quantity is not above
 * zero is dropped. Rollback only clears the held list and does not touch the repository.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DeliveryNoteItemsSaver : IDeliveryNoteItemsSaver
    {
        private readonly AuftragsimportRepository _repository;

        /// <summary>
        /// Grows across Save calls, and each Save passes the whole list to the repository, so items
        /// from earlier calls are included again unless Rollback cleared them.
        /// </summary>
        private readonly List<cylatroLieferscheinpos> _deliveryNoteItems = new List<cylatroLieferscheinpos>();

        public DeliveryNoteItemsSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public IReadOnlyList<cylatroLieferscheinpos> DeliveryNoteItems => _deliveryNoteItems;

        public void Save(IReadOnlyDictionary<prireTec.classes.solsaTec.Verkauf.cylatroAuftragposition,
                             CustomerOrderItem> orderItemTranslationTable, cylatroLieferschein deliveryNote)
        {
            _deliveryNoteItems.AddRange(
                ConvertToDeliveryNoteItems(orderItemTranslationTable, deliveryNote));

            _repository.SaveDeliveryNoteItems(_deliveryNoteItems);
        }

        public void Rollback() => _deliveryNoteItems.Clear();

        private List<cylatroLieferscheinpos> ConvertToDeliveryNoteItems(
            IReadOnlyDictionary<prireTec.classes.solsaTec.Verkauf.cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable
          , cylatroLieferschein deliveryNote)
        {
            // Quantity comes from the order position when it has no goods issues. For a
            // bill-of-material position it is the issued total divided by the summed component
            // quantity, times Menge: 6 issued, components summing to 3 and Menge 2 give 6 / 3 * 2
            // = 4. Otherwise only issues for the position's own article count: issues of 2 for
            // that article and 5 for another give 2.
            return orderItemTranslationTable.Where(
                       pos => pos.Key.Positionstyp == Positionstyp.Artikel
                              || pos.Key.Positionstyp == Positionstyp.Stueckliste
                              || pos.Key.IstGutschein)
                                            .Select(pos => new cylatroLieferscheinpos
                                            {
                                                kLieferschein = deliveryNote.kLieferschein,
                                                kBestellPos = pos.Key.kAuftragPosition,
                                                fAnzahl = pos.Value.GoodsIssues.Count == 0 ? (double)pos.Key.fAnzahl
                                                    : pos.Key.IstStückliste
                                                        ? (double)(pos.Value.GoodsIssues.Sum(exit => exit.Number) /
                                                          pos.Key.Komponenten.Sum(kom => kom.MengeGesamt) *
                                                          pos.Key
                                                             .Menge)
                                                        :
                                                        (double)pos.Value.GoodsIssues.Where(
                                                            exit => exit.ProductId == pos.Key.kArtikel)
                                                           .Sum(exit => exit.Number),
                                                cHinweis = ""
                                            })
                                            .Where(pos => pos.fAnzahl > 0.0)
                                            .ToList();
        }
    }
}

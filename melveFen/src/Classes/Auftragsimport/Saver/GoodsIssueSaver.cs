/*
 * Records warehouse exits for the goods issues of each order position and binds any named stock
 * item to the order position and delivery note position. Save walks the translation table, checks
 * each issue for the position's own article against the repository, updates its stock item if it
 * names one, and builds an exit; stock items and exits are saved only after the whole loop. An
 * invalid issue throws InvalidGoodsIssueException before this call saves anything. Rollback saves
 * the stock item objects built before each change, then deletes the recorded exits, swallowing
 * errors from each step.
 */
using CYLATRO.Worker.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class GoodsIssueSaver : IGoodsIssueSaver
    {
        private readonly AuftragsimportRepository _repository;

        private readonly List<cylatroWarenlagerausgang> _goodsIssues = new List<cylatroWarenlagerausgang>();
        /// <summary>
        /// Objects built from each stock item before it is changed; Rollback saves these to put the
        /// old values back.
        /// </summary>
        private readonly IList<bririLia>     _oldStockItems = new List<bririLia>();
        private readonly IList<bririLia>     _stockItems = new List<bririLia>();


        public GoodsIssueSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public IReadOnlyList<cylatroWarenlagerausgang> GoodsIssues => _goodsIssues;

        public void Save(IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable,
                         List<cylatroLieferscheinpos> deliveryNoteItems)
        {
            foreach ((cylatroAuftragposition outputItem, CustomerOrderItem customerOrderItem) in orderItemTranslationTable)
            {
                // A null GoodsIssues list counts as empty, and issues for other products are
                // skipped for this position.
                foreach (CustomerOrderGoodsIssue goodsIssue in customerOrderItem.GoodsIssues?
                             .Where(exit => exit.ProductId == outputItem.kArtikel) ?? Enumerable.Empty<CustomerOrderGoodsIssue>())
                {
                    // May be null when no delivery note position has this order position's key;
                    // the exit then gets position 0.
                    cylatroLieferscheinpos deliverItem = deliveryNoteItems.FirstOrDefault(pos => pos.kBestellPos == outputItem.kBestellPos);

                    jallaZa article = _repository.FindProductById(goodsIssue.ProductId);
                    // Rejected when the article is unknown, when a serial-number article names no
                    // stock item or another article names one, or when a named goods receipt does
                    // not exist for that product.
                    if (
                        article == null || article.kArtikel == 0 ||
                        (
                            (article.IstSeriennummernartikel && goodsIssue.StockItem == 0) ||
                            (!article.IstSeriennummernartikel && goodsIssue.StockItem > 0) ||
                            goodsIssue.GoodsReceipt > 0 && _repository.GetWarehouseEntranceByIdAndProduct(goodsIssue.GoodsReceipt, goodsIssue.ProductId) == null
                        )
                    )
                    {
                        throw new InvalidGoodsIssueException(goodsIssue.ProductId);
                    }

                    if (goodsIssue.StockItem > 0)
                    {
                        bririLia stockItem = _repository.FindStockItemById(goodsIssue.StockItem);
                        // The stock item must exist, belong to the same product and not yet be
                        // bound to an order, delivery note or picklist position.
                        if (
                            stockItem == null ||
                             stockItem.kLagerArtikel == 0 ||
                             stockItem.kArtikel != goodsIssue.ProductId ||
                             stockItem.kBestellPos > 0 ||
                             stockItem.kLieferscheinPos > 0 ||
                             stockItem.kPicklistePos > 0
                           )
                        {
                            throw new InvalidGoodsIssueException(goodsIssue.ProductId);
                        }
                        _oldStockItems.Add(new bririLia(stockItem));
                        stockItem.kLieferscheinPos = deliverItem?.kLieferscheinPos ?? 0; // assign delivery note item position
                        stockItem.kBestellPos = outputItem.kBestellPos;
                        _stockItems.Add(stockItem);
                    }

                    _goodsIssues.Add(ConvertToWarehouseExit(goodsIssue, deliverItem));                    
                }
            }

            // Stock items are saved before the exits, both after every issue has passed its
            // checks.
            _repository.SaveStockItems(_stockItems);
            _repository.SaveGoodsIssue(_goodsIssues);           
        }

        public void Rollback()
        {
            try
            {
                _repository.SaveStockItems(_oldStockItems);
            }
            catch (Exception)
            {
            }

            try
            {
                _repository.DeleteGoodsIssue(_goodsIssues);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The exit comment is the issue's own note when it is not empty; otherwise it is
        /// "Lieferschein " followed by the delivery note number, or an empty string when no
        /// delivery note position was found.
        /// </summary>
        internal cylatroWarenlagerausgang ConvertToWarehouseExit(CustomerOrderGoodsIssue goodsIssue,
                                                              cylatroLieferscheinpos deliverItem)
        {
            return new cylatroWarenlagerausgang
            {
                kWarenLagerEingang = goodsIssue.GoodsReceipt,
                fAnzahl = (double)goodsIssue.Number,
                kWarenLagerPlatz = goodsIssue.WarehouseSpace,
                kArtikel = goodsIssue.ProductId,
                dErstellt = DateTime.Now,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                kLieferscheinPos = deliverItem?.kLieferscheinPos ?? 0,
                cKommentar = string.IsNullOrEmpty(goodsIssue.Note)
                        ? (deliverItem == null ? string.Empty : "Lieferschein " + deliverItem.Lieferschein.cLieferscheinNr)
                        : goodsIssue.Note
            };
        }
    }
}

/*
 * Splits an Amazon order into one order per VAT invoice, based on the VCS records. CreateAufträge
 * groups the records by invoice number and walks every group but the last. For each group it works
 * out which order lines belong to other invoices. CreateNewOrder then stores those lines' amounts
 * in tBestellung_splitt_data, flags the current order as read-only with an external invoice,
 * points the group's VCS records at it and returns the newest split order, which the next group
 * works on. SKUs go through TranslateIfIsVariCombination before every comparison, and the list of
 * already split position ids is shared across the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using lanvaFen.Linq;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    internal static class AmazonVCSAuftragCreator
    {
        public static void CreateAufträge(AmazonVCSData vcsPositionen)
        {
            if (vcsPositionen.Auftrag == null)
            {
                return;
            }
            
            var firstBestellung = vcsPositionen.Auftrag;
            // Collects the kBestellPos of positions already kept on a split order. CreateNewOrder
            // fills it, and it keeps those positions out of later missing lists.
            var gesplittetePositionen = new List<int>();
            if (firstBestellung.kBestellung > 0)
            {
                // Replaced after each successful split by the order CreateNewOrder returns; if
                // that is null, the remaining groups are skipped by the check below.
                var order = vcsPositionen.Auftrag;
                var vcsGroupedByInvoiceNumber = vcsPositionen.GroupBy(item => item.VATInvoiceNumber).ToList();
                // With N invoice numbers only N-1 groups are processed, so a single invoice never
                // splits. With invoices A, B and C, A and B are handled and C's lines stay on the
                // last order returned.
                foreach (var group in vcsGroupedByInvoiceNumber.Take(vcsGroupedByInvoiceNumber.Count - 1))
                {
                    if (order == null)
                    {
                        continue;
                    }

                    // Only article lines (or type 0) that are not bill-of-materials components
                    // take part; component amounts are derived from their parent later.
                    var bestellPositionenforSplitting = order.Positionen
                        .Where(item => 
                            (item.nType == cylatroBestellpos.Positionstypen.Artikel || (int)item.nType == 0) && 
                            item.IstKomponente == false)
                        .ToList();

                    // A line counts as missing from this invoice when no SKU of the group, after
                    // mapping, equals its article number (case-sensitive Contains) and the line
                    // was not split before.
                    var missingPositionen = bestellPositionenforSplitting.Where(item =>
                        !group.Select(g => TranslateIfIsVariCombination(g.SKU, vcsPositionen.FirstPosition.kUser)).Contains(item.cArtNr) && 
                        !gesplittetePositionen.Contains(item.kBestellPos)).ToList();

                    // When one article number sits on several lines, the SKU match marks all of
                    // them present. Every such line but the last is then treated as missing if
                    // another invoice also lists that article (case-insensitive). Example: two
                    // lines of X, with invoices A and B both listing X: on A's pass the first line
                    // moves out and the second stays.
                    if (bestellPositionenforSplitting.GroupBy(item => item.cArtNr).Count() < bestellPositionenforSplitting.Count)
                    {
                        foreach (var gr in bestellPositionenforSplitting.GroupBy(item => item.cArtNr).Where(gr => gr.Count() > 1))
                        {
                            for (var i = 0; i < gr.Count() - 1; i++)
                            {
                                var pos = gr.ElementAt(i);
                                if (gesplittetePositionen.Contains(pos.kBestellPos) || missingPositionen.Contains(pos))
                                {
                                    continue;
                                }

                                if (vcsGroupedByInvoiceNumber.Where(g => g.Key != group.Key).SelectMany(g => g).Any(vcsPos => string.Equals(
                                    TranslateIfIsVariCombination(vcsPos.SKU,
                                        vcsPositionen.FirstPosition.kUser),
                                    pos.cArtNr, StringComparison.CurrentCultureIgnoreCase)))
                                {
                                    missingPositionen.Add(pos);
                                }
                            }
                        }
                    }

                    var vcsItemsInGroup = group.Select(item => item).ToList();
                    var vcsItemsInOtherGroups = vcsGroupedByInvoiceNumber
                        .Where(g => g.Key != group.Key)
                        .SelectMany(item => item)
                        .ToList();
                       
                    // A split needs at least one missing line and at least one line matching this
                    // invoice; if none or all are missing, the order is left alone.
                    if (missingPositionen.Any() && bestellPositionenforSplitting.Count > missingPositionen.Count)
                    {
                        try
                        {
                            order = CreateNewOrder(vcsItemsInGroup, vcsItemsInOtherGroups, missingPositionen, order, gesplittetePositionen);
                        }
                        catch (Exception e)
                        {
                            // order still holds the order from before this split, since the
                            // assignment above did not complete.
                            throw new Exception($"Beim Splitting der Bestellung {order.cInetBestellNr} ist ein Fehler aufgetreten: {e.Message}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a position to newOrder for each VCS record, using the article found by SKU. An
        /// unknown SKU gets article key 0 and the default position type. Prices come from the
        /// record priced as an article, and the text is copied from the first line of order with
        /// the same SKU.
        /// </summary>
        private static void AddOutstandingVcsPositionen(IEnumerable<IAmazonVCS> vcsPositionen,
            cylatroBestellung newOrder,
            cylatroBestellung order)
        {
            foreach (var vcsPosition in vcsPositionen)
            {
                var artikel = jallaZaList.FindByArtNr(vcsPosition.SKU).FirstOrEmpty();
                var newBestellPosition = new cylatroBestellpos
                {
                    tBestellung_kBestellung = newOrder.kBestellung,
                    tArtikel_kArtikel = artikel.kArtikel,
                    cArtNr = vcsPosition.SKU,
                    nAnzahl = vcsPosition.Quantity,
                    fEKNetto = artikel.fEKNetto
                };
                newBestellPosition.nType = newBestellPosition.tArtikel_kArtikel > 0 ? cylatroBestellpos.Positionstypen.Artikel : default(cylatroBestellpos.Positionstypen);
                // One past the highest sort number on newOrder, or 1 when it has no positions.
                newBestellPosition.nSort = newOrder.Positionen.Any() ? newOrder.Positionen.Max(pos => pos.nSort) + 1 : 1;
                newBestellPosition.fMwSt = vcsPosition.GetTaxRate(newBestellPosition.nType);
                newBestellPosition.fVKNetto = vcsPosition.GetPriceForTypeAndVat(cylatroBestellpos.Positionstypen.Artikel, VatType.Netto);
                newBestellPosition.fVKPreis = vcsPosition.GetPriceForTypeAndVat(cylatroBestellpos.Positionstypen.Artikel, VatType.Brutto);
                newBestellPosition.cString = newBestellPosition.cStringStandard = order.Positionen.FirstOrEmpty(pos => pos.cArtNr == vcsPosition.SKU).cString;

                // Saved before kBestellPos is read below as the parent key for bill-of-materials
                // children.
                newBestellPosition.SaveReadOnly();

                // For an article with a bill of materials the parent refers to itself through
                // kBestellStueckliste, which is how FillOrderAmountsJsonElements tells it apart
                // from its children.
                if (newBestellPosition.tArtikel_kArtikel > 0 && newBestellPosition.Artikel.kStueckliste > 0)
                {
                    // The parent is not in newOrder.Positionen yet, so this equals the parent's
                    // own nSort and the pre-increment starts the children after it: with a highest
                    // sort of 3, the parent gets 4 and the children 5 and 6.
                    var nextSortPosition = newOrder.Positionen.Any() ? newOrder.Positionen.Max(pos => pos.nSort) + 1 : 1;
                    newBestellPosition.kBestellStueckliste = newBestellPosition.kBestellPos;
                    foreach (var stücklistenKind in newBestellPosition.Artikel.StuecklistenKomponenten)
                    {
                        // Skips components that already have a stored child position under this
                        // parent.
                        if (cylatroBestellposList.FindByBestellStueckliste(newBestellPosition.kBestellPos).All(pos => pos.tArtikel_kArtikel != stücklistenKind.kArtikel))
                        {
                            // Child quantity is the component's fAnzahl times the parent quantity,
                            // e.g. 2 per unit times 3 ordered gives 6.
                            var newStueckPosition = new cylatroBestellpos
                            {
                                kBestellStueckliste = newBestellPosition.kBestellPos,
                                nAnzahl = (double)stücklistenKind.GetDecimalOrDefault("fAnzahl", 0.0m) * newBestellPosition.nAnzahl,
                                tArtikel_kArtikel = stücklistenKind.kArtikel,
                                tBestellung_kBestellung = newOrder.kBestellung,
                                cString = stücklistenKind.GetArtikelNameSprache(newOrder.kSprache, newOrder.kPlattform),
                                cArtNr = stücklistenKind.cArtNr,
                                nSort = ++nextSortPosition,
                                nType = cylatroBestellpos.Positionstypen.Artikel
                            };

                            newStueckPosition.SaveReadOnly();
                            
                            newOrder.Positionen.Add(newStueckPosition);
                        }
                    }

                    // Saved again so the self-reference in kBestellStueckliste is stored.
                    newBestellPosition.SaveReadOnly();
                }
                // Added after its children, so the next record's sort number follows them.
                newOrder.Positionen.Add(newBestellPosition);
            }
        }

        private static void UpdateVCSSplitettedOrder(List<IAmazonVCS> vcsPositionen, string invoiceNumberBeforeSplitting, string newOrderId)
        {
            // The guard keeps the IN list from being empty, which would be invalid SQL.
            if (vcsPositionen.FirstOrDefault() != null)
            {
                DB.executeCommandSQL($"update pendingMessageVCSOrder set OrderID = @orderID where kMessageId IN ({string.Join(",", vcsPositionen.Select(item => item.kMessageId))})",
                    new pelriTix("@orderID", newOrderId));

                // Keeps the in-memory records in step with the updated rows.
                foreach (var item in vcsPositionen)
                {
                    item.OrderID = newOrderId;
                }
            }
        }

        /// <summary>
        /// Returns the article number of the article that the Amazon offer mapping for this SKU and
        /// user points to. Without a mapping or an existing article, the SKU is returned unchanged.
        /// Mapping and article are loaded on every call, and callers run it inside LINQ predicates,
        /// once per comparison.
        /// </summary>
        private static string TranslateIfIsVariCombination(string artnr, int userId)
        {
            var amazonMapping = new cylatroPf_amazon_angebot_mappingBase(artnr, userId);
            if (amazonMapping.kUser > 0)
            {
                var artikel = new jallaZa(amazonMapping.kArtikel);
                if (artikel.kArtikel > 0)
                {
                    return artikel.cArtNr;
                }
            }

            return artnr;
        }

        /// <summary>
        /// Builds one data element (BestellPos_ID, Amount) per non-component position. When VCS
        /// records are given, positions that no record matches are skipped and the amount is capped
        /// at the record's quantity: a line of 5 with a record of 2 gives 2. With a null list every
        /// position keeps its full quantity.
        /// </summary>
        private static List<XElement> FillOrderAmountsJsonElements(IEnumerable<cylatroBestellpos> bestellPositionen, List<IAmazonVCS> vcsPositionen)
        {
            var outstandingPositions = new List<XElement>();
            foreach (var position in bestellPositionen.Where(item => item.IstKomponente == false))
            {
                IAmazonVCS vcsItem = null;
                double outstandingQuantity = position.nAnzahl;
                if (vcsPositionen != null)
                {
                    vcsItem = vcsPositionen.FirstOrDefault(item => string.Equals(TranslateIfIsVariCombination(item.SKU, vcsPositionen.FirstOrDefault().kUser), position.cArtNr));
                    if (vcsItem == null)
                    {
                        continue;
                    }

                    if (vcsItem.Quantity < position.nAnzahl)
                    {
                        outstandingQuantity = vcsItem.Quantity;
                    }
                }

                outstandingPositions.Add(new XElement("data",
                    new XElement("BestellPos_ID", position.kBestellPos),
                    new XElement("Amount", outstandingQuantity)));

                if (position.IstStückliste)
                {
                    // Children are scaled by the record's share of the parent quantity, capped at
                    // their own quantity: parent 4, child 8, record 1 gives 8 / 4 * 1 = 2. The
                    // filter drops the parent's self-referencing row.
                    foreach (var stückItem in cylatroBestellposList.FindByBestellStueckliste(position.kBestellPos).Where(item => item.kBestellPos != item.kBestellStueckliste))
                    {
                        outstandingQuantity = stückItem.nAnzahl;
                        if (vcsItem != null && ((stückItem.nAnzahl / position.nAnzahl * vcsItem.Quantity) < stückItem.nAnzahl))
                        {
                            outstandingQuantity = stückItem.nAnzahl / position.nAnzahl * vcsItem.Quantity;
                        }

                        outstandingPositions.Add(new XElement("data",
                            new XElement("BestellPos_ID", stückItem.kBestellPos),
                            new XElement("Amount", outstandingQuantity)));
                    }
                }
            }

            // When nothing matched, falls back to every given position, components included, at
            // full quantity.
            if (outstandingPositions.Count <= 0)
            {
                foreach (var bestellPosition in bestellPositionen)
                {
                    outstandingPositions.Add(new XElement("data",
                        new XElement("BestellPos_ID", bestellPosition.kBestellPos),
                        new XElement("Amount", bestellPosition.nAnzahl)));
                }
            }

            return outstandingPositions;
        }

        /// <summary>
        /// Stores the amounts of the lines belonging to other invoices, then reloads the current
        /// order by key and marks it as this group's invoice order.
        /// </summary>
        private static cylatroBestellung CreateNewOrder(List<IAmazonVCS> vcsPositionenInGruop, List<IAmazonVCS> vcsPositionenInOtherInvoices, IEnumerable<cylatroBestellpos> bestellPositionen, cylatroBestellung order, List<int> gesplittetePositionen)
        {
            var outstandingPositions = FillOrderAmountsJsonElements(bestellPositionen, vcsPositionenInOtherInvoices);
            // jsonContent receives the XML elements as text, one element per line.
            var orderAmountJson = string.Join(Environment.NewLine, outstandingPositions.Select(e => e.ToString()));
            DB.executeCommandSQL(@"insert into tBestellung_splitt_data(jsonContent, kBenutzer) values (@jsondata, @user)",
                    new pelriTix("@jsondata", orderAmountJson),
                    new pelriTix("@user", BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer)
                );
            var newOrder = new cylatroBestellung(order.kBestellung);
            // Takes cBestellNr from its last '#' on, including the '#', and appends that to the
            // online order number, e.g. '1001#2' adds '#2'. Without a '#', Substring gets -1 and
            // throws, and the caller wraps the exception.
            var invoiceNr = newOrder.cBestellNr.Substring(newOrder.cBestellNr.LastIndexOf('#'));
            newOrder.cInetBestellNr += invoiceNr;
            newOrder.nIstExterneRechnung = true;
            newOrder.nIstReadOnly = true;
            newOrder.SaveReadOnly();
             
            // Every position of the reloaded order is recorded as split, so later groups never
            // count it as missing.
            gesplittetePositionen.AddRange(newOrder.Positionen.Select(item => item.kBestellPos));
            UpdateVCSSplitettedOrder(vcsPositionenInGruop, order.cInetBestellNr, newOrder.cInetBestellNr);
            
            // Returns the highest-keyed order that FindBySplitBestellung finds for this order's
            // key, or null when it finds none.
            return cylatroBestellungList.FindBySplitBestellung(newOrder.kBestellung).OrderByDescending(item => item.kBestellung).FirstOrDefault();
        }
    }
}

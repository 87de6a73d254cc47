/*
 * Turns the items of a customer order into positions of an auftrag, handling article items first
 * and shipping items after them. Each article item is matched to an article by host id or SKU,
 * then given tax data and a netto or brutto price, saved and added to the auftrag. After that it
 * gets its bill-of-material components and variations, and on the first pull its stock booking.
 * Shipping items come last so their tax rate can be taken from the article positions already
 * saved. FillNetPriceIfEmpty must run before any pricing, and the positionSort counter numbers all
 * positions created in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using cyteVo;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;
using CYLATRO.Data.Contracts.Enums;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Entities;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.Sales.Types;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

public partial class CustomerOrderSaver : EntitySaver
{
    /// <summary>
    /// Returns true when the auftrag has any positions afterwards, which includes positions that
    /// existed before this call.
    /// </summary>
    private bool SaveItems(CustomerOrder customerOrder, cylatroAuftrag auftrag)
    {
        // Runs first because it can change item.Price, whose sign later decides between
        // PositivePreiseBerechnen and NegativePreiseBerechnen.
        FillNetPriceIfEmpty(customerOrder);
        var maxMwst = GetMehrwertsteuer(customerOrder);

        var items = customerOrder.Items.ToList();
        var positionSort = 0;
        var artikelItems = items.Where(item => item.Type != "shipping");
        foreach (var item in artikelItems)
        {
            // An existing position whose kAuftragPosition equals the item's host id is updated in
            // place; otherwise a new position is created.
            var auftragsposition = auftrag.Positionen.FirstOrDefault(pos => pos.kAuftragPosition == item.Id.HostId) ?? new cylatroAuftragposition();
            jallaZa? artikel;
            // Looks the article up by host id first and falls back to the SKU when there is no id
            // or when the id finds no article (kArtikel <= 0).
            if (item.ProductId.HostId > 0){
                artikel = new jallaZa(item.ProductId.HostId);
                if (artikel.kArtikel <= 0)
                {
                    artikel = TryGetItemFromSKU(item.Sku);
                }
            }
            else
            {
                artikel = TryGetItemFromSKU(item.Sku);
            }

            // A parent article is not linked: kArtikel becomes 0 and artikel null, so the
            // article-dependent blocks below (purchase price, components, variations, stock) are
            // skipped.
            if (artikel is { IstVaterartikel: true })
            {
                auftragsposition.kArtikel = 0;
                artikel = null;
            }
            else
            {
                auftragsposition.kArtikel = artikel?.kArtikel;
            }
            auftragsposition.kAuftrag = auftrag.kAuftrag;

            var (Steuersatz, Steuerklasse, Steuerschlüssel) = GetSteuerdaten(customerOrder, artikel, item, maxMwst);
            auftragsposition.fMwSt = Steuersatz;
            auftragsposition.kSteuerklasse = Steuerklasse;
            auftragsposition.kSteuerschluessel = Steuerschlüssel;

            // A zero price counts as positive; if the gross price is also zero, neither pricing
            // helper sets a price.
            if (item.Price >= 0)
            {
                PositivePreiseBerechnen(item, auftragsposition);
            }
            else
            {
                NegativePreiseBerechnen(item, auftragsposition);
            }

            auftragsposition.fAnzahl = item.Quantity;
            auftragsposition.GesamtpreiseAktualisieren();

            auftragsposition.cName = item.Name;
            // With no SKU on the item, the article number is taken from the linked article.
            auftragsposition.cArtNr = string.IsNullOrEmpty(item.Sku) ? auftragsposition.Artikel.cArtNr : item.Sku;
            auftragsposition.kKonfigVater = item.Unique;
            if (item.ConfigItemId.HostId > 0)
            {
                auftragsposition.kKonfigItem = item.ConfigItemId.HostId;
            }
            auftragsposition.Positionstyp = GetType(auftragsposition.kArtikel,item);
            auftragsposition.nSort = positionSort+=1;
            auftragsposition.cHinweis = item.Note;

            // Copies the purchase price scaled by the auftrag's fFaktor and the unit, and flags
            // the article's entry for this shop with Upload and nAktion 1 before saving it.
            if (auftragsposition.kArtikel > 0 && artikel != null)
            {
                auftragsposition.fEkNetto =((cylatroAuftrag)auftrag).fFaktor * (decimal)artikel.fEKNetto;
                auftragsposition.cEinheit = artikel.cEinheit;
                var shopObject = artikel.Shopartikel.FirstOrDefault(shopitem => shopitem.kShop == _shop.kShop);

                if (shopObject != null)
                {
                    shopObject.Upload = true;
                    shopObject.nAktion = 1;
                    shopObject.Save();
                }
            }

            
            if(auftrag.IstReadOnly)
            {
                auftragsposition.SaveReadOnly();
            }
            else
            {
                auftragsposition.Save();
            }

            // A reused position is already in the list, so only new positions are added.
            if (!auftrag.Positionen.Contains(auftragsposition))
            {
                auftrag.Positionen.Add(auftragsposition);
            }

            //stücklisten
            if (auftragsposition.kArtikel > 0 && auftragsposition.Artikel.kStueckliste > 0)
            {
                // The position becomes its own bill-of-material head. It is saved a second time
                // because kAuftragPosition is only known after the first save.
                auftragsposition.kAuftragStueckliste = auftragsposition.kAuftragPosition;
                if (auftrag.IstReadOnly)
                {
                    auftragsposition.SaveReadOnly();
                }
                else
                {
                    auftragsposition.Save();
                }

                // Adds only those components whose article is not yet among the positions under
                // this head, so a repeated sync creates no duplicates.
                foreach (var stücklistenKind in auftragsposition.Artikel.StuecklistenKomponenten.Where(stücklistenKind =>
                             cylatroAuftragpositionList.FindByAuftragStueckliste(auftragsposition.kAuftragPosition).All(
                                 pos => pos.kArtikel != stücklistenKind.kArtikel)))
                {
                    // Component quantity is the per-unit amount times the parent quantity; for
                    // example, 2 per set and 3 sets give 6.
                    var neueStücklistenKomponente = new cylatroAuftragposition
                    {
                        kAuftragStueckliste = auftragsposition.kAuftragPosition,
                        fAnzahl = stücklistenKind.GetDecimalOrDefault("fAnzahl", 0.0m) *
                                  auftragsposition.fAnzahl,
                        kArtikel = stücklistenKind.kArtikel,
                        kAuftrag = auftrag.kAuftrag,
                        cName = stücklistenKind.GetArtikelNameSprache(auftrag.kSprache, auftrag.kPlattform ?? 0),
                        cArtNr = stücklistenKind.cArtNr,
                        nSort = positionSort+=1,
                        Positionstyp = Positionstyp.Artikel
                    };
                    if(auftrag.IstReadOnly)
                    {
                        neueStücklistenKomponente.SaveReadOnly();
                    }
                    else
                    {
                        neueStücklistenKomponente.Save();
                    }
                    auftrag.Positionen.Add(neueStücklistenKomponente);
                }
            }
            //Varianten
            if (auftragsposition.kArtikel > 0 && item.Variations.Any())
            {
                SaveVariations(item.Variations, auftragsposition, auftrag.kSprache);
            }

            // Stock is booked only on the first pull, for orders that are not cancelled and whose
            // delivery status is still the default.
            if (_firstPullEver && customerOrder.Status != statusStorniert && auftrag.KomplettAusgeliefertStatus == default(KomplettAusgeliefertStatus))
            {
                //Lagerbestand updaten
                if (auftragsposition.kArtikel > 0 && auftragsposition.Artikel.IstLagerartikel && auftragsposition.Artikel.IstStückliste == false &&
                    (auftragsposition.Artikel.Bestand.fLagerbestand > 0 ||
                     auftragsposition.Artikel.IstUeberverkaufMoeglich == false))
                {
                    // Receives the procedure's ref output; it is not read afterwards.
                    int? fNotandchNeu = 0;
                    var kWarenLagerEingang = cylatroWarenlagereingang.GetWareneingangsId();
                    // Writes a stock receipt for the article with the position quantity. It uses
                    // the first active standard warehouse's location and the logged-in user.
                    StoredProcedures.spWarenlagerEingangSchreiben(null, auftragsposition.kArtikel.GetValueOrDefault(0),
                        cylatroWarenlagerList.FindAllAktivStandardLager().FirstOrEmpty().kWarenLagerPlatzOhneLagerVerwaltung,
                        0, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer,
                        auftragsposition.fAnzahl, decimal.Zero,
                        null, null, DateTime.MinValue,
                        DateTime.MinValue, null, 0,
                        0, kWarenLagerEingang, 10,
                        0, 0, 0,
                        ref fNotandchNeu);

                    var kWareneingang = auftragsposition.kArtikel;
                    // Takes the newest stock receipt for the article and notifies receivers of an
                    // update.
                    var warenLagereingang = cylatroWarenlagereingangList.FindByArtikel(kWareneingang.GetValueOrDefault(0))
                        .OrderByDescending(we => we.kWarenLagerEingang).FirstOrDefault();
                    if (warenLagereingang != null) cyteVo.cyteVo.NotifyReceiver(warenLagereingang, 1, NotifyArguments.Update);
                }
            }
        }

        // Shipping positions get nType 2.
        const int versandPosNType = 2; //Positions-ID Versandkosten = 2 !!!
        foreach (var versandposition in items.Where(item => item.Type == "shipping"))
        {
            var auftragsposition = new cylatroAuftragposition();
            // The name comes from the shipping method's translation in the auftrag's language,
            // then from the method's own name, and finally from the item's name when the others
            // are empty.
            var alternativeVersandmethode = auftrag.Versandart.Sprachen.FirstOrDefault(versandart => versandart.kSprache == auftrag.kSprache);
            var alternativName = alternativeVersandmethode != null
                ? auftrag.Versandart.Sprachen.First(versandart => versandart.kSprache == auftrag.kSprache).cName
                : auftrag.Versandart.cName;
            auftragsposition.cName = !string.IsNullOrEmpty(alternativName) ? alternativName : versandposition.Name;
            auftragsposition.kAuftrag = auftrag.kAuftrag;
            auftragsposition.fAnzahl = versandposition.Quantity;
            auftragsposition.nSort = positionSort+=1;
            auftragsposition.cHinweis = versandposition.Note;
            auftragsposition.nType = versandPosNType;
            // auftrag.Positionen now holds the article positions saved above, so their tax rates
            // are available here.
            auftragsposition.fMwSt = GetVersandposMwSt(auftrag.Positionen, items, versandposition);
            var (Steuersatz, Steuerklasse, Steuerschlüssel) = GetSteuerdatenForVersandposition(customerOrder, auftragsposition.fMwSt, maxMwst, auftrag);
            auftragsposition.kSteuerklasse = Steuerklasse;
            auftragsposition.kSteuerschluessel = Steuerschlüssel;

            if (versandposition.Price >= 0)
            {
                PositivePreiseBerechnen(versandposition, auftragsposition);
            }
            else
            {
                NegativePreiseBerechnen(versandposition, auftragsposition);
            }

            auftragsposition.GesamtpreiseAktualisieren();
            
            if(auftrag.IstReadOnly)
            {
                auftragsposition.SaveReadOnly();
            }
            else
            {
                auftragsposition.Save();
            }

            // Shipping positions are always created new and added; existing ones are not matched.
            auftrag.Positionen.Add(auftragsposition);
        }

        return auftrag.Positionen.Any();
    }

    /// <summary>
    /// For example, PriceGross 119 with Vat 19 gives 119 / 1.19 = 100. Prices below 0.001 in
    /// absolute value count as empty.
    /// </summary>
    private void FillNetPriceIfEmpty(CustomerOrder customerOrder) // if Price is 0, no net price could be saved on the order and invoice, so the net price is derived from the gross price.
    {
        foreach (var item in customerOrder.Items.Where(item => Math.Abs(item.Price) < 0.001m && Math.Abs(item.PriceGross) > 0))
        {
            item.Price = (decimal)item.PriceGross / (1 + item.Vat / 100);
        }
    }

    private decimal GetVersandposMwSt(cylatroAuftragpositionList items, List<CustomerOrderItem> customerOrderItems, CustomerOrderItem shipping)
    {
        // Defaults to the shipping item's own VAT.
        decimal versandMwSt = shipping.Vat;
        if (_shop.Konfiguration.FirstOrEmpty().nVersandSteuernDurchWawiBerechnen)
        {
            // Applies when the shop setting lets the rate be computed, and this is the only
            // shipping item or none of the shipping items has a higher VAT than it.
            if (customerOrderItems.Count(p => p.Type == "shipping") == 1 || customerOrderItems.Where(p => p.Type == "shipping").All(p => p.Vat <= shipping.Vat))
            {
                var nonShippingItems = items.Where(p => !IsVersandpositionstyp(p.Positionstyp)).ToList();
                if (nonShippingItems.Any())
                {
                    // Uses the highest rate among non-shipping positions; for example, positions
                    // at 7 and 19 give 19.
                    versandMwSt = nonShippingItems.Max(p => p.fMwSt);
                }
            }
        }
        return versandMwSt;
    }

    private static bool IsVersandpositionstyp(Positionstyp positionstyp)
    {
        // Coupons and shipping surcharges also count here, so they are left out of the maximum in
        // GetVersandposMwSt.
        if (positionstyp is Positionstyp.Versand                   //2
            or Positionstyp.Kupon                               //3
            or Positionstyp.Versandzuschlag                     //6
           )
        {
            return true;
        }
        return false;
    }

    private void NegativePreiseBerechnen(CustomerOrderItem item, cylatroAuftragposition auftragsposition)
    {
        // Uses the netto price when only the net value is negative and the gross is not. A
        // negative gross always uses brutto; any other combination sets no price.
        if (item.Price < 0 && item.PriceGross >= 0)
        {
            GetPriceFromNetto(auftragsposition, item);
        }
        else if (item.PriceGross < 0)
        {
            GetPriceFromBrutto(auftragsposition, item);
        }
    }

    private void PositivePreiseBerechnen(CustomerOrderItem item, cylatroAuftragposition auftragsposition)
    {
        // Uses the netto price when the net value is positive and the gross is not, and the brutto
        // price whenever the gross is positive.
        if (item.Price > 0 && item.PriceGross <= 0)
        {
            GetPriceFromNetto(auftragsposition, item);
        }
        else if (item.PriceGross > 0)
        {
            GetPriceFromBrutto(auftragsposition, item);
        }
    }

    private void GetPriceFromNetto(cylatroAuftragposition auftragsposition, CustomerOrderItem item)
    {
        // Only the net selling price is set here; the tax rate was already set on the position
        // before pricing.
        auftragsposition.fVkNetto = item.Price;
    }

}

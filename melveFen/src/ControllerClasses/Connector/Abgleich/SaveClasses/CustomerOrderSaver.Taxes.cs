/*
 * Derives the tax rate, tax class and tax key for order items and shipping positions, resolves an
 * item's article and position type, attaches variation values to saved positions, and fills an
 * order header from an incoming customer order. Each tax lookup builds a tax-determination service
 * from the shop's company, the ship-from country and the order's billing and shipping addresses,
 * then asks it for the position's tax data. GetType feeds the item tax lookup when the item's own
 * rate is used. SaveAuftragData returns the order without saving it here, so the caller must
 * persist it.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec;
using prireTec.classes;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

public partial class CustomerOrderSaver : EntitySaver
{
    private void GetPriceFromBrutto(cylatroAuftragposition auftragsposition, CustomerOrderItem item)
    {
        // The position computes its net selling price from the item's gross price, converted from
        // the item's numeric type to decimal.
        auftragsposition.SetVkNettoFromVkBrutto((decimal)item.PriceGross);
    }
    
    
    /// <summary>
    /// Three paths pick the tax data. If the shop configuration lets the Wawi calculate tax and an
    /// article is given, the article's tax class decides and item.Vat is ignored. Otherwise
    /// item.Vat is passed with article parameters when the article key is positive, or with
    /// free-position parameters when it is not. The returned rate comes from the service only when
    /// an article object is given.
    /// </summary>
    private SteuerErgebnis GetSteuerdaten(CustomerOrder customerOrder, jallaZa? artikel, CustomerOrderItem item, decimal steuersatzVomHöchstenWert)
    {
        SteuerermittlungParameter steuerParams = new SteuerermittlungParameter
        {
            FirmaKey = new FirmaKey(_shop.kFirma),
            VersandlandIso = GetCorrectISO(_shop.Konfiguration.FirstOrEmpty()?.cVersandlandISO),
            Steuerbezug = TaxReference.Billing,
            RechnungsadresseUstId = customerOrder.BillingAddress.VatNumber,
            RechnungsadresseLandIso = GetCorrectISO(customerOrder.BillingAddress.CountryIso),
            RechnungsadresseBundeslandKuerzel = customerOrder.BillingAddress.State,
            LieferadresseUstId = customerOrder.BillingAddress.VatNumber,
            LieferadresseLandIso = GetCorrectISO(customerOrder.ShippingAddress.CountryIso),
            LieferadresseBundeslandKuerzel = customerOrder.ShippingAddress.State,
            Steuersonderbehandlung = Steuersonderbehandlung.Keine
        };

        // A new service is created on every call, bound to these address and company parameters.
        var taxCalculationService = _steuerermittlungService.CreateSteuerermittlung(steuerParams);

        ISteuerermittlungResult steuerResult;
        
        if (_shop.Konfiguration.FirstOrEmpty().nSteuerDurchWawiBerechnen && artikel != null)
            steuerResult = taxCalculationService.GetSteuerdaten(new SteuerklasseKey(artikel.kSteuerklasse),
                taxCalculationService.CreateArtikelpositionSteuerermittlungParameter(new ArtikelKey(artikel.kArtikel), 
                    new WarengruppeKey(artikel.kWarengruppe), Positionstyp.Artikel));
        else
        {
            // A missing article becomes key 0, which GetType never treats as an article position.
            Positionstyp typ = GetType(artikel?.kArtikel ?? 0, item);
            
            if (artikel != null && artikel.kArtikel > 0)
            {
                steuerResult = taxCalculationService.GetSteuerdaten(item.Vat,
                    taxCalculationService.CreateArtikelpositionSteuerermittlungParameter(new ArtikelKey(artikel.kArtikel), 
                        new WarengruppeKey(artikel.kWarengruppe), typ));   
            }
            else
            {
                steuerResult = taxCalculationService.GetSteuerdaten(item.Vat,
                    taxCalculationService.CreateFreipositionSteuerermittlungParameter(typ));
            }
        }
        
        if (artikel != null)
            return new SteuerErgebnis
            {
                Steuersatz = steuerResult.Steuersatz, 
                Steuerklasse = steuerResult.SteuerklasseKey?.kSteuerklasse,
                Steuerschlüssel = steuerResult.SteuerschluesselKey?.kSteuerschluessel
            };
        else
        {
            // With no article, the item's own rate wins unless it is zero or negative. For
            // example, Vat 0 with a fallback of 19 gives 19, and Vat 7 gives 7.
            return new SteuerErgebnis
            {
                Steuersatz = item.Vat <= 0 ? steuersatzVomHöchstenWert : item.Vat, 
                Steuerklasse = steuerResult.SteuerklasseKey?.kSteuerklasse,
                Steuerschlüssel = steuerResult.SteuerschluesselKey?.kSteuerschluessel
            };
        }
    }
    
    /// <summary>
    /// Unlike the item lookup, this uses the order's own special tax treatment, so the order must
    /// already carry it. The rate falls back the same way: 0 with a fallback of 19 gives 19.
    /// </summary>
    private SteuerErgebnis GetSteuerdatenForVersandposition(CustomerOrder customerOrder, decimal steuersatz, decimal steuersatzVomHöchstenWert, cylatroAuftrag auftrag)
    {
        SteuerermittlungParameter steuerParams = new SteuerermittlungParameter
        {
            FirmaKey = new FirmaKey(_shop.kFirma),
            VersandlandIso = GetCorrectISO(_shop.Konfiguration.FirstOrEmpty()?.cVersandlandISO),
            Steuerbezug = TaxReference.Billing,
            RechnungsadresseUstId = customerOrder.BillingAddress.VatNumber,
            RechnungsadresseLandIso = GetCorrectISO(customerOrder.BillingAddress.CountryIso),
            RechnungsadresseBundeslandKuerzel = customerOrder.BillingAddress.State,
            LieferadresseUstId = customerOrder.BillingAddress.VatNumber,
            LieferadresseLandIso = GetCorrectISO(customerOrder.ShippingAddress.CountryIso),
            LieferadresseBundeslandKuerzel = customerOrder.ShippingAddress.State,
            Steuersonderbehandlung = auftrag.Steuersonderbehandlung
        };

        var taxCalculationService = _steuerermittlungService.CreateSteuerermittlung(steuerParams);
        
        var steuerResult = taxCalculationService.GetVersandpositionSteuerdaten(steuersatz, auftrag);
        
        return new SteuerErgebnis
        {
            Steuersatz = steuersatz <= 0 ? steuersatzVomHöchstenWert : steuersatz, 
            Steuerklasse = steuerResult.SteuerklasseKey?.kSteuerklasse,
            Steuerschlüssel = steuerResult.SteuerschluesselKey?.kSteuerschluessel
        };
    }

    /// <summary>
    /// Maps the item's type text to a position type through CustomerOrderItem.Positionstypen. The
    /// first entry whose values contain item.Type gives the key. When nothing matches, the key is
    /// the enum's default value.
    /// </summary>
    private Positionstyp GetType(int? kArtikel, CustomerOrderItem item)
    {
        Positionstyp posTyp = Positionstyp.Freiposition;
        Positionstyp type = CustomerOrderItem.Positionstypen.FirstOrDefault(type => type.Value.Contains(item.Type)).Key;

        if (type != Positionstyp.Freiposition)
        {
            // An article type with a key of 0 or below stays a free position. For example, an
            // article type with key 0 gives Freiposition. A null key passes this check, because
            // the comparison with null is false.
            if (!(kArtikel <= 0 && type == Positionstyp.Artikel))
            {
                posTyp = type;
            }

            // With a positive key, the article's own position type replaces the mapped one. For
            // example, key 42 gives whatever article 42 reports.
            if (posTyp == Positionstyp.Artikel && kArtikel is > 0)
            {
                posTyp = new jallaZa(kArtikel.Value).GetPositionsTyp();
            }
        }

        return posTyp;
    }
    
    /// <summary>
    /// Never returns null. An empty SKU, no match, or more than one non-parent match all give a
    /// fresh empty article object.
    /// </summary>
    private jallaZa TryGetItemFromSKU(string sku)
    {
        jallaZa artikel = new jallaZa();
        if (string.IsNullOrEmpty(sku)) 
            return artikel;
        // Parent articles are excluded, so a SKU shared by a parent and one child resolves to the
        // child.
        var artikel1 = jallaZaList.FindByArtNr(sku).Where(item => !item.IstVaterartikel).ToList();
        if (artikel1.Count == 1)
            artikel = artikel1.First();
        return artikel;
    }
    
    /// <summary>
    /// Each incoming variation is matched only by value name, with exact, case-sensitive string
    /// equality, against the position's article. The first property holding that name wins. Values
    /// that match nothing are skipped silently.
    /// </summary>
    private void SaveVariations(IEnumerable<CustomerOrderItemVariation> variations, cylatroAuftragposition auftragsposition, int auftragsSprache)
    {
        var artikel = auftragsposition.Artikel; 
        foreach (var variation in variations)
        {
            var variationsEigenschaft = artikel.Variationseigenschaften.FirstOrEmpty(eigenschaft => eigenschaft.EigenschaftWerte.Any(eigenschaftWert => eigenschaftWert.cName == variation.Value));
        
            var variationsWert = variationsEigenschaft.EigenschaftWerte.FirstOrDefault(eigenschaftWert => eigenschaftWert.cName == variation.Value);

            if (variationsWert == null) continue;
            
            // A value already attached to the position is not added again, which keeps repeated
            // saves from duplicating rows.
            if (auftragsposition.VariationenIntern.FirstOrDefault(auftragspositioneigenchaft => auftragspositioneigenchaft.kEigenschaftWert == variationsWert.kEigenschaftWert) == null)
            {
                cylatroAuftragpositioneigenschaft auftragspositioneigenchaft = new();
                auftragspositioneigenchaft.kEigenschaftWert = variationsWert.kEigenschaftWert;
                auftragspositioneigenchaft.kEigenschaft = variationsWert.kEigenschaft;
                auftragspositioneigenchaft.kAuftragPosition = auftragsposition.kAuftragPosition;
                // Names are taken in the order's language. If that language is missing, the empty
                // element from FirstOrEmpty supplies cName.
                auftragspositioneigenchaft.cWert = variationsWert.Sprachen
                    .FirstOrEmpty(vark => vark.kSprache == auftragsSprache)
                    .cName;
                auftragspositioneigenchaft.cName =
                    variationsWert.Eigenschaft.Sprachen.FirstOrEmpty(vark => vark.kSprache == auftragsSprache)
                        .cName;
                auftragspositioneigenchaft.fAufpreisNetto = (double)variation.Surcharge;
                auftragspositioneigenchaft.Save();
                // Stock is reduced only when the value is newly attached, so saving the same
                // position again does not reduce it a second time.
                variationsWert.fLagerbestand -= (double)auftragsposition.fAnzahl;
                variationsWert.Save();
            }
        }
    }
    
    
    /// <summary>
    /// Reuses the stored order whose host id matches, or starts a new one, then overwrites its
    /// header fields. versandartId stays empty unless the shipping method had to be resolved by
    /// name despite an endpoint id. In that case it carries the resolved host key and the incoming
    /// endpoint id.
    /// </summary>
    private cylatroAuftrag SaveAuftragData(CustomerOrder customerOrder, int kKunde, cylatroInetkundeshop inetkundeshop, out Identity versandartId)
    {
        versandartId = new Identity();
        var auftrag = cylatroAuftragList.FindByAuftrag(customerOrder.Id.HostId).FirstOrDefault() ?? new cylatroAuftrag();
        
        auftrag.Auftragstyp = Auftragstyp.Auftrag;
        auftrag.kKunde = kKunde;
        auftrag.kKundenGruppe = inetkundeshop.kKundenGruppe;
        auftrag.nBeschreibung = (byte)GlobalOptions.AuftragPositionBeschreibung;
        auftrag.kFirma = _shop.kFirma;
        auftrag.kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(customerOrder.LanguageISO);
        // An unknown language ISO yields key 0, so the standard language is used instead.
        if (auftrag.kSprache == 0)
        {
            auftrag.kSprache = cylatroSpracheusedList.Standard.kSprache;
        }
        auftrag.kBenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
        auftrag.cExterneAuftragsnummer = customerOrder.OrderNumber;
        // A missing creation date falls back to the local current time.
        auftrag.dErstellt = customerOrder.CreationDate ?? DateTime.Now;
        auftrag.dVoraussichtlichesLieferdatum = customerOrder.EstimatedDeliveryDate;
        auftrag.cWaehrung = customerOrder.CurrencyIso; 
        auftrag.fFaktor = (decimal)ConnectorSpecialValueGetter.Instance.GetCurrency(customerOrder.CurrencyIso).fFaktor;
        // The ship-from country comes from the shop configuration when its ISO is set, otherwise
        // from the company's country. Its currency factor defaults to 1 when no currency matches.
        var land = _shop.Konfiguration.Any() && !string.IsNullOrWhiteSpace(_shop.Konfiguration.FirstOrEmpty()?.cVersandlandISO)
            ? new cylatroLand(_shop.Konfiguration.FirstOrEmpty()!.cVersandlandISO)
            : new cylatroFirma(_shop.kFirma).Land;
        var waehrung = cylatroWaehrungList.FindByEAMapping(land.cWaehrung)!.FirstOrDefault();
        auftrag.cVersandlandISO = land.cISO;
        auftrag.fVersandlandWaehrungFaktor = (decimal)(waehrung?.fFaktor ?? 1);
        if (!string.IsNullOrEmpty(customerOrder.ShippingMethodId?.EndpointId))
        {
            // A host id that loads an existing shipping method is used directly. Otherwise the
            // method is looked up by its name.
            var versandart = new cylatroVersandart(customerOrder.ShippingMethodId.HostId);
            if (versandart.kVersandArt > 0)
            {
                auftrag.kVersandArt = versandart.kVersandArt;
            }
            else
            {
                versandart = GetVersandart(customerOrder.ShippingMethodName);
                versandartId.HostId = versandart.kVersandArt;
                versandartId.EndpointId = customerOrder.ShippingMethodId.EndpointId;
                auftrag.kVersandArt = versandart.kVersandArt;
            }
        }
        else
        {
            // Without an endpoint id, a shipping method name is resolved by lookup, and no name
            // gives key 0.
            auftrag.kVersandArt =
                string.IsNullOrEmpty(customerOrder.ShippingMethodName) 
                    ? 0
                    : GetVersandart(customerOrder.ShippingMethodName).kVersandArt;
        }
        
        var zahlungsart = _zahlungsartHelper.GetZahlungsart(customerOrder.PaymentModuleCode);

        // The order's extra weight is copied from the shipping method, or set to 0 when there is
        // none. This only works if kVersandArt is set before this line.
        auftrag.fZusatzGewicht = auftrag.Versandart == null ? 0 : (decimal)auftrag.Versandart.fZusatzGewicht;
        auftrag.kZahlungsart = zahlungsart.kZahlungsart;
        auftrag.nSkontoTage = zahlungsart.nSkontoZeitraum;
        auftrag.fSkonto = (decimal)zahlungsart.fSkontoWert;
        auftrag.kPlattform = 2;
        // Only the exact status text "shipped" marks the order complete without shipping data. Any
        // other status leaves it open.
        auftrag.KomplettAusgeliefertStatus = customerOrder.Status == "shipped" ? KomplettAusgeliefertStatus.IstKomplettAusgeliefertKeineVersanddaten : KomplettAusgeliefertStatus.Offen;
        
        // Unless payment is exactly "completed", the payment term comes from dunning level 1 for
        // this company and customer.
        if (customerOrder.PaymentStatus != "completed")
            auftrag.nZahlungszielTage = cylatroMahnstufeList.GetZahlungsziel(_shop.kFirma, kKunde, 1);
        
        return auftrag;
    }
}

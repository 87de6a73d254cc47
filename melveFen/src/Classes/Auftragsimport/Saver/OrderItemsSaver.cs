/*
 * Turns incoming customer order items into order position entities, saves them through the
 * repository, expands part-list articles into component positions, resolves or creates the order's
 * shipping method from shipping positions, and records voucher redemptions. Save fills a
 * translation table that maps each position entity, including generated component positions, back
 * to the input item it came from. That table is then handed to the variation and configuration
 * savers and used to link vouchers to position keys. Rollback undoes the variation saver's work,
 * restores or deletes the shipping method touched during Save, and clears the table.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using System.Linq;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class OrderItemsSaver : IOrderItemsSaver
{
    private readonly AuftragsimportRepository _repository;
    private readonly IOrderItemVariationsSaver _orderItemVariationsSaver;
    private readonly IOrderItemConfigurationSaver _configurationSaver;

    /// <summary>
    /// Keys are the position entities and values are their source input items; component positions
    /// map to their parent's input item, so lookups by value can return several positions.
    /// </summary>
    private readonly Dictionary<cylatroAuftragposition, CustomerOrderItem>
        _itemTranslationTable = new Dictionary<cylatroAuftragposition, CustomerOrderItem>();

    /// <summary>
    /// Holds the shipping method that was found by name or newly built during Save; it is set only
    /// on that fallback path.
    /// </summary>
    private cylatroVersandart? _shippingMethod;
    /// <summary>
    /// Holds a copy of the shipping method as it was before Save changed it, for RollbackVersandart
    /// to write back or to decide on deletion.
    /// </summary>
    private cylatroVersandart? _shippingMethodOld;

    public OrderItemsSaver(AuftragsimportRepository repository, IOrderItemVariationsSaver orderItemVariationsSaver, IOrderItemConfigurationSaver configurationSaver)
    {
        _orderItemVariationsSaver = orderItemVariationsSaver;
        _configurationSaver = configurationSaver;
        _repository = repository;
    }

    /// <summary>
    /// Builds a new list on every access, so callers get a snapshot of the table's keys.
    /// </summary>
    public IReadOnlyList<cylatroAuftragposition> OrderItems => ItemTranslationTable.Keys.ToList();
    public IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> ItemTranslationTable => _itemTranslationTable;

    public void Save(List<CustomerOrderItem> orderItems, cylatroAuftrag order)
    {
        // One tax determination object is built from the order's parameters and reused for every
        // item in the loop.
        var steuerermittlung = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>().CreateSteuerermittlung(order.GetSteuerermittlungParameter());
        // Running 1-based sort number: a position whose nSort is below it is raised to it. For
        // example, three items with nSort 0 become 1, 2, 3, while an item with nSort 5 keeps 5 and
        // the counter still advances.
        var index = 1;

        foreach (var orderItem in orderItems)
        {
            var cylatroAuftragposition = ConvertToOrderitem(orderItem, order, steuerermittlung);
            if (cylatroAuftragposition.nSort < index)
            {
                cylatroAuftragposition.nSort = index;
            }

            // A missing article key is looked up as id 0.
            var productPosition = _repository.FindProductById(cylatroAuftragposition.kArtikel ?? 0);

            _itemTranslationTable.Add(cylatroAuftragposition, orderItem);
            // Captured before the save, so it reflects whether the input already carried a
            // position key; only positions without one get their part list expanded below.
            var isPersisted = cylatroAuftragposition.kAuftragPosition > 0;

            // The position is saved on its own here because its kAuftragPosition is read right
            // after as kAuftragStueckliste for itself and its components.
            _repository.SaveOrderItem([cylatroAuftragposition]);
            index++;

            // A type of 1 is replaced by the type derived from the product, but only when the
            // product was loaded from the database; the pattern also skips a null product.
            if (productPosition is { FilledFromDB: true } && cylatroAuftragposition.nType == 1)
            {
                cylatroAuftragposition.nType = (byte)productPosition.GetPositionsTyp();
            }

            if (cylatroAuftragposition.Positionstyp == Positionstyp.Artikel
                && ((cylatroAuftragposition.kArtikel ?? 0) > 0)
                && productPosition.IstStückliste
                && !isPersisted)
            {
                // The parent position marks itself as the head of its own part list.
                cylatroAuftragposition.kAuftragStueckliste = cylatroAuftragposition.kAuftragPosition;

                var parts = _repository.FindPartListById(cylatroAuftragposition.Artikel.kStueckliste);

                foreach (var part in parts)
                {
                    // Components carry zero prices and tax, and a quantity of part quantity times
                    // parent quantity: 2 per set on a parent of 3 gives 6. The name comes from the
                    // product description for the order's language and platform, or is empty. They
                    // are only added to the table here and are written by the bulk save after the
                    // loop.
                    var orderItemPart = new cylatroAuftragposition
                    {
                        kArtikel = part.kArtikel,
                        kAuftrag = cylatroAuftragposition.kAuftrag,
                        fMwSt = 0,
                        fAnzahl = (decimal)part.fAnzahl * cylatroAuftragposition.fAnzahl,
                        fRabatt = 0,
                        cName = _repository.FindProductDescription(part.Artikel, order.kSprache, order.kPlattform ?? 0)?.cName ?? string.Empty,
                        fVkNetto = 0,
                        cArtNr = part.Artikel.cArtNr,
                        Positionstyp = Positionstyp.Artikel,
                        cHinweis = string.Empty,
                        nHatUpload = false,
                        fEkNetto = 0,
                        nSort = index,
                        kAuftragStueckliste = cylatroAuftragposition.kAuftragPosition,
                        fVkNettoGesamt = 0,
                        fVkBruttoGesamt = 0,
                        FilledFromDB = false
                    };
                    _itemTranslationTable.Add(orderItemPart, orderItem);
                    // The counter keeps running through components, so their sort numbers follow
                    // the parent and the next input item comes after them.
                    index++;
                }
            }

            if (cylatroAuftragposition.Positionstyp == Positionstyp.Versand)
            {
                UpdateShippingMethod(cylatroAuftragposition, order);
            }
        }

        // Saves every key again, components included, so changes made after the first save (type,
        // part-list head) are written too.
        _repository.SaveOrderItem(ItemTranslationTable.Keys.ToList());

        // Platform 7 skips the variation and configuration savers.
        if (order.kPlattform != 7)
        {
            this.PostSave(orderItems);
        }

        var vouchersToRedeem = ItemTranslationTable.Where(item => item.Value.VoucherEinloesung != null).ToList();

        if (vouchersToRedeem.Any())
        {
            // One payment-type key is fetched once and shared by all redemptions.
            var zahlungsartKey = this._repository.GetZahlungsartKeyForVoucherEinloesung();
            var voucherEinloesungsList = new List<CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity>();

            foreach (var item in vouchersToRedeem)
            {
                var voucherEinloesung = item.Value.VoucherEinloesung!;
                // Order and position keys are read after the bulk save, so generated keys are
                // linked.
                voucherEinloesung.AuftragId = item.Key.kAuftrag;
                voucherEinloesung.AuftragPositionId = item.Key.kAuftragPosition;
                voucherEinloesung.ZahlungsartKey = zahlungsartKey;
                voucherEinloesungsList.Add(voucherEinloesung);
            }

            this.GetDependencyResolver()
                .GetInstance<IZahlungenActionService>()
                .CreateVoucherEinloesungen(voucherEinloesungsList);
        }
    }

    /// <summary>
    /// The variation saver is rolled back first and its exceptions propagate; the shipping and
    /// table steps swallow exceptions so that each one runs even if the one before fails.
    /// </summary>
    public void Rollback()
    {
        PreRollback();

        try
        {
            RollbackVersandart();
        }
        catch (Exception)
        {
        }

        try
        {
            _itemTranslationTable.Clear();
        }
        catch (Exception)
        {
        }
    }

    private cylatroAuftragposition ConvertToOrderitem(CustomerOrderItem orderItem, cylatroAuftrag order, ISteuerermittlung steuerermittlung)
    {
        var product = _repository.FindProductById(orderItem.ProductId);

        // Input types at or above Versand in enum order are kept as given; below that, the item
        // becomes Artikel when the product has a key above 0, else Freiposition.
        var orderItemType = orderItem.PositionType >= Positionstyp.Versand
            ? orderItem.PositionType
            : (product?.kArtikel ?? 0) > 0 ? Positionstyp.Artikel : Positionstyp.Freiposition;

        var taxClass = orderItem.TaxClass;
        var taxKey = orderItem.TaxKey;

        ISteuerermittlungResult result = null;

        // Non-shipping items get article tax data; shipping items are only looked up when no tax
        // key was supplied and the order has a shipping method. Otherwise the input's tax class
        // and key stay.
        if (orderItemType != Positionstyp.Versand)
        {
            result = steuerermittlung.GetSteuerdaten(orderItem.Vat, steuerermittlung.CreateArtikelpositionSteuerermittlungParameter(new ArtikelKey(orderItem.ProductId), null, orderItemType));
        }
        else if (taxKey is null && orderItemType == Positionstyp.Versand && order.kVersandArt > 0)
        {
            result = steuerermittlung.GetVersandpositionSteuerdaten(order);
        }

        // A successful result overrides the input values, and a new or empty tax key becomes null.
        if (result is not null && !result.HasError)
        {
            taxKey = (result.SteuerschluesselKey.IsNullOrNew() ? null : result.SteuerschluesselKey.kSteuerschluessel);
            taxClass = result.SteuerklasseKey.kSteuerklasse;
        }

        // The unit falls back to the product's unit name in the order language, then to the input
        // unit, when the input unit is empty. A position counts as loaded from the database when
        // the input had a position key above 0.
        cylatroAuftragposition orderItemEntity = new()
        {
            kAuftragPosition = orderItem.OrderItemId,
            kArtikel = orderItem.ProductId,
            fMwSt = orderItem.Vat,
            fAnzahl = orderItem.Quantity,
            fRabatt = orderItem.Discount,
            cName = orderItem.Name,
            fVkNetto = orderItem.Price,
            cArtNr = orderItem.Sku,
            Positionstyp = orderItemType,
            cHinweis = orderItem.Note,
            cEinheit = string.IsNullOrEmpty(orderItem.Unit) ? _repository.FindUnitByArtikel(orderItem.ProductId, order.kSprache)?.cName ?? orderItem.Unit : orderItem.Unit,
            kAuftrag = order.BrowsePK,
            nHatUpload = false,
            fEkNetto = orderItem.PurchasePriceNet,
            cNameStandard = orderItem.DefaultName,
            nReserviert = (product?.kArtikel ?? 0) > 0,
            kKonfigItem = orderItem.ConfigitemId > 0 ? orderItem.ConfigitemId : null,
            FilledFromDB = orderItem.OrderItemId > 0,
            kAmazonBestellungPos = orderItem.AmazonBestellPosId,
            kSteuerklasse = taxClass,
            kSteuerschluessel = taxKey,
            fFaktor = order.fFaktor
        };

        // Input totals win when given; otherwise net is quantity × price × (1 − discount/100),
        // rounded to 2 digits away from zero. For 3 × 10.00 at 10 % discount, net is 27.00 and
        // gross at 19 % VAT is 32.13.
        orderItemEntity.fVkNettoGesamt = Rounding.Round2DigitsAwayFromZero(orderItem.TotalPriceNet ??
                                                 orderItemEntity.fAnzahl *
                                                 orderItemEntity.fVkNetto *
                                                 (1 - orderItemEntity.fRabatt / 100));
        orderItemEntity.fVkBruttoGesamt = Rounding.Round2DigitsAwayFromZero(orderItem.TotalPriceGross ??
                                                  orderItemEntity.fAnzahl *
                                                  orderItemEntity.fVkNetto *
                                                  (1 - orderItemEntity.fRabatt / 100) *
                                                  (1 + orderItemEntity.fMwSt / 100));

        return orderItemEntity;
    }

    private void PostSave(List<CustomerOrderItem> inputOrderItems)
    {
        // Variations of all input items are flattened into one list and matched against the table
        // by the variation saver.
        _orderItemVariationsSaver.Save(this._itemTranslationTable, inputOrderItems.SelectMany(pos => pos.ItemVariations).ToList());
        _configurationSaver.Save(this._itemTranslationTable);
    }

    private void PreRollback()
    {
        _orderItemVariationsSaver?.Rollback();
    }

    private void UpdateShippingMethod(cylatroAuftragposition orderItem, cylatroAuftrag order)
    {
        // An order without a shipping method looks up id 0.
        var shippingMethod = _repository.FindShippingMethodById(order.kVersandArt ?? 0);

        if (shippingMethod is not null)
        {
            // The copy is taken before the method is activated, so rollback can restore its
            // earlier state.
            _shippingMethodOld = _repository.CopyShippingMethod(shippingMethod);
        }

        // When no usable method exists for the order, the shipping position's name is used to find
        // one.
        if (shippingMethod is null || shippingMethod.kVersandArt == 0)
        {
            // Versandart suchen anhand Titel
            var shippingMethodByName = _repository.FindShippingMethodByName(orderItem.cName);

            if (shippingMethodByName is not null)
            {
                _shippingMethodOld = _repository.CopyShippingMethod(shippingMethodByName);
            }

            // A new method takes its price from the position's gross single price and its VAT from
            // the position.
            if (shippingMethodByName is null)
            {
                // Neue Versandart anlegen
                shippingMethodByName = new cylatroVersandart
                {
                    cName = orderItem.cName,
                    cAktiv = "Y",
                    cInet = "N",
                    fPrice = (double)orderItem.BruttopreisEinzel,
                    fMwSt = (double)orderItem.fMwSt,
                    nEigeneVersandart = 0,
                    kMainVersandart = 0
                };
            }

            shippingMethod = shippingMethodByName;
            _shippingMethod = shippingMethod;
        }

        // The method is activated and written only when that or an earlier change marks it as
        // changed.
        shippingMethod.cAktiv = "Y";

        if (shippingMethod.HasChanged)
        {
            _repository.SaveShippingMethods([shippingMethod]);
        }

        // The order is repointed and saved only when its shipping key differs from the resolved
        // method's key.
        if (order.kVersandArt != shippingMethod.kVersandArt)
        {
            order.kVersandArt = shippingMethod.kVersandArt;
            _repository.SaveOrder([order]);
        }
    }

    /// <summary>
    /// Does nothing when _shippingMethodOld is null, which is the case when no shipping position
    /// was processed.
    /// </summary>
    private void RollbackVersandart()
    {
        // A method this run created is deleted when the prior copy had key 0; otherwise the prior
        // copy is written back.
        if (_shippingMethodOld?.kVersandArt == 0 && _shippingMethod != null)
        {
            _repository.DeleteShippingMethods([_shippingMethod]);
        }
        else if (_shippingMethodOld != null)
        {
            _repository.SaveShippingMethods([_shippingMethodOld]);
        }
    }
}

/*
 * Validates the variations chosen for each imported order item against its product, turns them
 * into order item variation records and saves those in one batch, optionally lowering variation
 * stock. Save walks the table from saved order item to import item and skips products that are not
 * variation articles once they pass validation. The built records and pre-change copies of stock
 * values sit in lists shared with Rollback, which writes the copies back and then deletes the
 * records Save collected.
 */
using CYLATRO.Worker.Shared.Extensions;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class OrderItemVariationsSaver : IOrderItemVariationsSaver
{
    private readonly AuftragsimportRepository _repository;
    private readonly bool _updateStock;
    /// <summary>
    /// Copies of variation values taken before their stock was lowered; Rollback saves them back.
    /// </summary>
    private readonly List<cylatroEigenschaftwert> _oldProductVariationValues = [];
    /// <summary>
    /// Records built by Save, kept after saving so Rollback can delete them and callers can read
    /// them through OrderItemVariation.
    /// </summary>
    private readonly List<cylatroAuftragpositioneigenschaft> _orderItemVariation = [];

    public OrderItemVariationsSaver(bool updateStock, AuftragsimportRepository repository)
    {
        _updateStock = updateStock;
        _repository = repository;
    }

    public IReadOnlyList<cylatroAuftragpositioneigenschaft> OrderItemVariation => _orderItemVariation;

    public void Save(
        Dictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable,
        List<CustomerOrderItemVariation> orderItemVariations)
    {
        foreach ((cylatroAuftragposition orderItem, var item) in orderItemTranslationTable)
        {
            // A missing article id becomes 0, and an unfound product falls back to a new object,
            // so the flag checks below never read null.
            var product = _repository.FindProductById(orderItem.kArtikel ?? 0) ?? new jallaZa();

            // A variation article without chosen variations, or any variation id chosen twice,
            // fails the import of the order.
            if ((product.IstVariationsartikel && item.ItemVariations.Count <= 0) ||
                item.ItemVariations
                    .GroupBy(item => item.ProductVariationId)
                    .Any(item => item.Key > 0 && item.Count() > 1))
            {
                // Variation id 0 is left out of the duplicate check: ids 5 and 5 throw here, while
                // 0 and 0 pass and are judged per variation below.
                throw new InvalidOrderItemVariationException(item.Name);
            }

            if (!product.IstVariationsartikel)
            {
                continue;
            }

            foreach (var itemVariation in item.ItemVariations)
            {
                // The first condition's product flag is always true here, since non-variation
                // products were skipped above; a variation fails when both ids are 0 or when the
                // variation found by its id belongs to another article.
                if ((product.IstVariationsartikel && itemVariation is { ProductVariationId: 0, ProductVariationValueId: 0 }) ||
                    _repository.FindProductVariationById(itemVariation.ProductVariationId).kArtikel != product.kArtikel)
                {
                    throw new InvalidVariationNameException(itemVariation.ValueName, item.ProductId);
                }

                // Conversion may already overwrite and save the order item's article number before
                // this record is stored.
                var orderItemVariation = ConvertToOrderitemVariation(itemVariation, orderItem);

                _orderItemVariation.Add(orderItemVariation);

                // Stock is lowered as each variation is processed, so an exception on a later item
                // leaves earlier reductions saved until Rollback restores the copies.
                if (_updateStock)
                {
                    UpdateStockProductVariationValue(orderItem, orderItemVariation);
                }
            }
        }

        // Records are saved together only after every item has passed validation.
        _repository.SaveOrderItemVariation(_orderItemVariation);
    }

    /// <summary>
    /// Each step swallows its own errors so a failed stock restore does not stop the delete; the
    /// record list is cleared only when the delete succeeds.
    /// </summary>
    public void Rollback()
    {
        try
        {
            _repository.SaveProductVariationValue(_oldProductVariationValues);
        }
        catch (Exception)
        {}
        try
        {
            _repository.DeleteOrderItemVariation(_orderItemVariation);
            _orderItemVariation.Clear();
        }
        catch (Exception)
        {}
    }

    internal cylatroAuftragpositioneigenschaft ConvertToOrderitemVariation(
        CustomerOrderItemVariation itemVariation, cylatroAuftragposition orderItem)
    {
        /* Product Identification Note:
         * SKU is provided in the Variation. If present, it overwrites the order item's cArtNr,
         * and the order item is saved right away.
         */
        if (!string.IsNullOrEmpty(itemVariation.Sku))
        {
            orderItem.cArtNr = itemVariation.Sku;
            _repository.SaveOrderItem(
            [
                orderItem,
            ]);
        }

        // Free text wins over the value name: FreeField empty and ValueName "Red" gives cWert
        // "Red". The variation name is looked up by value id only when none was given and the
        // value id is not 0; weight and surcharge are cast to double.
        var orderItemConfiguration = new cylatroAuftragpositioneigenschaft
        {
            kEigenschaftWert = itemVariation.ProductVariationValueId,
            kEigenschaft = itemVariation.ProductVariationId,
            cWert = string.IsNullOrEmpty(itemVariation.FreeField) ? itemVariation.ValueName : itemVariation.FreeField,
            cName = string.IsNullOrEmpty(itemVariation.ProductVariationName) && itemVariation.ProductVariationValueId != 0
                ? _repository.FindProductVariationLanguageById(itemVariation.ProductVariationValueId).cName
                : itemVariation.ProductVariationName,
            kAuftragPosition = orderItem.kAuftragPosition,
            fZusatzgewicht = (double)itemVariation.AdditionalWeight,
            fAufpreisNetto = (double)itemVariation.Surcharge,
        };

        return orderItemConfiguration;
    }

    /// <summary>
    /// Nothing changes when there is no value id or when the article is not stocked per variation.
    /// Example: stock 10 and quantity 3 leave 7.
    /// </summary>
    private void UpdateStockProductVariationValue(cylatroAuftragposition orderItem, cylatroAuftragpositioneigenschaft orderItemConfiguration)
    {
        if (orderItemConfiguration.kEigenschaftWert == 0)
        {
            return;
        }

        var productVariationValue = new jallaZa(orderItem.kArtikel ?? 0);

        if (!productVariationValue.IstLagerartikel || !productVariationValue.IstLagervariation)
        {
            return;
        }

        var orderItemVariationStock = _repository.FindProductVariationValueById(orderItemConfiguration.kEigenschaftWert);
        // The copy is taken before the subtraction so Rollback restores the earlier stock.
        _oldProductVariationValues.Add(_repository.CopyProductVariationValue(orderItemVariationStock));

        orderItemVariationStock.fLagerbestand -= (double)orderItem.fAnzahl;
        _repository.SaveProductVariationValue(
        [
            orderItemVariationStock,
        ]);
    }
}

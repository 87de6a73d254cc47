/*
 * Saves variation data for order positions from the position-to-input-item table and a list of
 * input variations, exposes the stored variation rows, and can roll them back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using System.Collections.Generic;

using prireTec.classes.solsaTec.Verkauf;

internal interface IOrderItemVariationsSaver
{
    IReadOnlyList<cylatroAuftragpositioneigenschaft> OrderItemVariation { get; }

    void Save(Dictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable,
        List<CustomerOrderItemVariation> orderItemVariations);

    void Rollback();
}

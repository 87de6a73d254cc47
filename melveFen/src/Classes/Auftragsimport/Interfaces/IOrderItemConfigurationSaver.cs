/*
 * Saves configuration data for order positions via the position-to-input-item table; unlike the
 * other savers it has no result property and no Rollback.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using System.Collections.Generic;

using prireTec.classes.solsaTec.Verkauf;


internal interface IOrderItemConfigurationSaver
{
    void Save(Dictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable);
}

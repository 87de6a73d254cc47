/*
 * Holds one row of the fulfillment order list as plain settable properties with no logic; the keys
 * tie the fulfillment order to its delivery note and to its order, and the Lieferadresse strings
 * describe that order's delivery address.
 */
namespace prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste
{
    /// <summary>
    /// Ein Fulfillment-Auftrag der Fulfillmentauftragsliste (dbo.tFulfillmentAuftrag) mit der Nummer seines Auftrags und
    /// dessen Lieferadresse (Verkauf.tAuftragAdresse, nTyp 0).
    /// </summary>
    public class FulfillmentauftragBase
    {
        public int kFulfillmentAuftrag { get; set; }

        public int kLieferschein { get; set; }

        /// <summary>
        /// The readable number of the delivery note that kLieferschein points to.
        /// </summary>
        public string cLieferscheinnummer { get; set; }

        public int kBestellung { get; set; }

        public string cAuftragsNr { get; set; }

        /// <summary>Der Fulfillment-Dienstleister (tFulfillmentAuftrag.nFulfillmentDienstleister; 2: CYLATRO Fulfillment).</summary>
        public int nFulfillmentDienstleister { get; set; }

        public string LieferadresseFirma { get; set; }

        public string LieferadresseAnrede { get; set; }

        public string LieferadresseVorname { get; set; }

        public string LieferadresseNachname { get; set; }

        public string LieferadresseStrasse { get; set; }

        public string LieferadressePlz { get; set; }

        public string LieferadresseOrt { get; set; }

        public string LieferadresseLand { get; set; }

        /// <summary>
        /// Zusatz and AdressZusatz are two separate address fields, so keep them apart when mapping
        /// or displaying.
        /// </summary>
        public string LieferadresseZusatz { get; set; }

        public string LieferadresseAdressZusatz { get; set; }

        public string LieferadresseBundesland { get; set; }
    }
}

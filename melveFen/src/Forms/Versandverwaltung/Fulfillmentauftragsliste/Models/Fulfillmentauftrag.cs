using prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Versandverwaltung.Models;

namespace melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models
{
    /// <summary>
    /// Row of the fulfilment order list; every value reads through to the wrapped order (dbo.tFulfillmentAuftrag). Its key
    /// is the order's kFulfillmentAuftrag, which the window's actions load the record by; the delivery address is what the
    /// window's "copy delivery address" copies.
    /// </summary>
    public class Fulfillmentauftrag : ILieferadresse
    {
        /// <summary>
        /// The states of a fulfilment order (tFulfillmentAuftrag.nStatus) that the old fulfilment window sets: an order noted for
        /// its provider is in processing (30, as the shipping window's "in Bearbeitung", which also stamps dInBearbeitung).
        /// </summary>
        public enum FulfillmentStatus
        {
            Vorgemerkt = 30
        }

        private readonly FulfillmentauftragBase _auftrag;

        public Fulfillmentauftrag(FulfillmentauftragBase auftrag)
        {
            _auftrag = auftrag;
        }

        public int Id => _auftrag.kFulfillmentAuftrag;

        [ListViewColumn("Lieferscheinnummer", DisplayIndex = 0, Width = -1)]
        public string cLieferscheinnummer => _auftrag.cLieferscheinnummer;

        [ListViewColumn("Auftragsnummer", DisplayIndex = 1, Width = -1)]
        public string cAuftragsNr => _auftrag.cAuftragsNr;

        public int kLieferschein => _auftrag.kLieferschein;

        /// <summary>The order's fulfilment provider; 2 is CYLATRO Fulfillment, whose orders the window deletes at the network.</summary>
        public int nFulfillmentDienstleister => _auftrag.nFulfillmentDienstleister;

        [ListViewColumn("Firma", DisplayIndex = 2, Width = -1)]
        public string LieferadresseFirma => _auftrag.LieferadresseFirma;

        public string LieferadresseAnrede => _auftrag.LieferadresseAnrede;

        [ListViewColumn("Vorname", DisplayIndex = 3, Width = -1)]
        public string LieferadresseVorname => _auftrag.LieferadresseVorname;

        [ListViewColumn("Nachname", DisplayIndex = 4, Width = -1)]
        public string LieferadresseNachname => _auftrag.LieferadresseNachname;

        public string LieferadresseStrasse => _auftrag.LieferadresseStrasse;

        public string LieferadressePlz => _auftrag.LieferadressePlz;

        [ListViewColumn("Ort", DisplayIndex = 5, Width = -1)]
        public string LieferadresseOrt => _auftrag.LieferadresseOrt;

        [ListViewColumn("Land", DisplayIndex = 6, Width = -1)]
        public string LieferadresseLand => _auftrag.LieferadresseLand;

        public string LieferadresseZusatz => _auftrag.LieferadresseZusatz;

        public string LieferadresseAdressZusatz => _auftrag.LieferadresseAdressZusatz;

        public string LieferadresseBundesland => _auftrag.LieferadresseBundesland;
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe
{
    /// <summary>
    /// A row of the Amazon multi-channel fulfilment orders: a fulfilment order of dbo.tFulfillmentAuftrag with its order's
    /// delivery address, its warehouse and that warehouse's Amazon account; its key (<c>Id</c>) is the fulfilment order's.
    /// </summary>
    public class AmazonFulfillmentAuftragBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public int FulfillmentAuftragId { get; set; }

        public int? LieferscheinId { get; set; }

        public int? KundeId { get; set; }

        public int? LieferadresseId { get; set; }

        public int? WarenlagerId { get; set; }

        /// <summary>The kind of the order's warehouse (tWarenLager.nFulfillment; 2 the marketplace's own, FBA).</summary>
        public int? WarenlagerFulfillment { get; set; }

        public int? BenutzerId { get; set; }

        public int? SpracheId { get; set; }

        public string Lieferscheinnummer { get; set; }

        public string Bestellnummer { get; set; }

        public DateTime? ErstelltAm { get; set; }

        public string LieferadresseKundennummer { get; set; }

        /// <summary>1 open, 30 in progress, 40 failed, 50 completed.</summary>
        public int? Status { get; set; }

        public string LieferadresseFirma { get; set; }

        public string LieferadresseVorname { get; set; }

        public string LieferadresseName { get; set; }

        public string LieferadresseStrasse { get; set; }

        public string LieferadressePLZ { get; set; }

        public string LieferadresseOrt { get; set; }

        public string LieferadresseLand { get; set; }

        public string LieferadresseBundesland { get; set; }

        public string LieferadresseTel { get; set; }

        public string LieferadresseFax { get; set; }

        public string LieferadresseEmail { get; set; }

        public DateTime? InBearbeitung { get; set; }

        public string Kommentar { get; set; }

        /// <summary>Standard, Expedited or Priority.</summary>
        public string Lieferprioritaet { get; set; }

        /// <summary>The fulfilment provider (nFulfillmentDienstleister; 1 Amazon).</summary>
        public int? FulfillmentDienstleister { get; set; }

        /// <summary>The warehouse's Amazon account (pf_user.kUser) and its name.</summary>
        public int? UserId { get; set; }

        public string PfUsername { get; set; }

        public string Fehlermeldung { get; set; }
    }
}

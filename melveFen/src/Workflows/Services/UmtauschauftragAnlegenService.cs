/*
 * Creates a sales order for a return from the exchange articles recorded for it, handing order
 * construction to RetoureAuftragFactory built from the three injected services. The main path
 * loads the return's exchange-article rows and maps each one into a position object. It calls the
 * factory only when at least one position exists. VerkaufAuftragKey.Empty is returned both when
 * there are no exchange articles and when the created order's key is zero or less. A new factory
 * is built on each call, so nothing but the injected services carries over between calls.
 */
namespace melveFen.Workflows.Services
{
    using System.Collections.Generic;
    using System.Linq;

    using melveFen.Classes.Retouren.Business;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts;
    using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
    using CYLATRO.Wawi.Editors.Contracts.Repository;
    using CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository;

    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.Verkauf;

    public class UmtauschauftragAnlegenService : IUmtauschauftragAnlegenService
    {
        private readonly IVerkaufAuftragService _verkaufAuftragService;
        private readonly IKundeDataGateway _kundeDataGateway;
        private readonly IFirmaDataGateway _firmaDataGateway;

        public UmtauschauftragAnlegenService(
            IVerkaufAuftragService verkaufAuftragService, 
            IKundeDataGateway kundeDataGateway,
            IFirmaDataGateway firmaDataGateway
            )
        {
            _verkaufAuftragService = verkaufAuftragService;
            _kundeDataGateway = kundeDataGateway;
            _firmaDataGateway = firmaDataGateway;
        }

        /// <summary>
        /// Mit den Diensten aus dem Container, den der Start baut: so legt der Ersatzdialog der WMS den Dienst an.
        /// </summary>
        public UmtauschauftragAnlegenService()
            : this(melveFen.WawiKern.WawiCoreConnector.InstanceResolver.GetInstance<IVerkaufAuftragService>(),
                melveFen.WawiKern.WawiCoreConnector.InstanceResolver.GetInstance<IKundeDataGateway>(),
                melveFen.WawiKern.WawiCoreConnector.InstanceResolver.GetInstance<IFirmaDataGateway>())
        {
        }

        /// <summary>
        /// Erstellt den Umtauschauftrag für eine Retoure.
        /// </summary>
        /// <param name="retoureId">Retoure</param>
        /// <param name="anmerkung">Auftragsanmerkung</param>
        /// <param name="versandartId">Versandart</param>
        /// <param name="zahlungsartId">Zahlungsart</param>
        /// <returns>Den Schlüssel des neuen Auftrags</returns>
        public VerkaufAuftragKey CreateUmtauschauftrag(
            RetoureKey retoureId, 
            string anmerkung, 
            int versandartId, 
            int zahlungsartId, 
            RetoureAuftragAdressModus adressModus,
            RetoureAuftragVersandartModus versandartModus,
            RetoureAuftragZahlungsartModus zahlungsartModus
            )
        {
            // Checked first, so a null key fails with its own name rather than later inside the
            // position lookup.
            if (retoureId == null)
            {
                throw new System.ArgumentNullException(nameof(retoureId));
            }

            var factory = new RetoureAuftragFactory(_verkaufAuftragService, _kundeDataGateway, _firmaDataGateway);

            // Positions are loaded before any order exists, so a return without exchange articles
            // creates nothing.
            var positionen = GetRetoureAuftragsPositionen(retoureId);

            if (positionen.Any())
            {
                var auftrag = factory.CreateAuftrag(retoureId,
                    anmerkung,
                    versandartId,
                    zahlungsartId,
                    adressModus,
                    versandartModus,
                    zahlungsartModus,
                    positionen);

                // A key of zero or less counts as no order created and gives the same Empty result
                // as having no positions.
                if (auftrag.kAuftrag <= 0)
                {
                    return VerkaufAuftragKey.Empty;
                }

                return new VerkaufAuftragKey(auftrag.kAuftrag);
            }

            return VerkaufAuftragKey.Empty;
        }

        /// <summary>
        /// Erstellt einen Auftrag für die angegebene Retoure mit den angegebenen Positionen.
        /// </summary>
        /// <param name="retoureId">Retoure</param>
        /// <param name="auftragAnmerkung">Anmerkung für den Auftrag.</param>
        /// <param name="adressModus">Gibt an, von wo die Adresse übernommen wird.</param>
        /// <param name="positionen">Die Auftragspositionen.</param>
        /// <returns>Den Schlüssel des neuen Auftrags</returns>
        public VerkaufAuftragKey CreateAuftrag(RetoureKey retoureId, string auftragAnmerkung, RetoureAuftragAdressModus adressModus,
            IReadOnlyList<IRetoureAuftragsPosition> positionen)
        {
            // Unlike CreateUmtauschauftrag, this passes caller-supplied positions straight to the
            // factory with no null or empty check and no shipping or payment method arguments.
            var factory = new RetoureAuftragFactory(_verkaufAuftragService, _kundeDataGateway, _firmaDataGateway);
            return factory.CreateAuftrag(retoureId, auftragAnmerkung, adressModus, positionen);
        }

        public void CreateUmtauschauftrag(RetoureKey retoureId, string anmerkung, RetoureAuftragAdressModus adressModus)
        {
            // Passes ids of 0 with both modes set to VonAuftrag and discards the returned key, so
            // callers cannot tell whether an order was created.
            CreateUmtauschauftrag(retoureId,
                anmerkung,
                0,
                0,
                adressModus,
                RetoureAuftragVersandartModus.VonAuftrag,
                RetoureAuftragZahlungsartModus.VonAuftrag);
        }

        private IReadOnlyList<IRetoureAuftragsPosition> GetRetoureAuftragsPositionen(RetoureKey retoureId)
        {
            // ToList reads the rows once, so the Any check and the factory work on the same
            // positions without a second query.
            return cylatroRmretoureaustauschartikelList.FindByRMRetoure(retoureId.kRmRetoure)
                .Select(CreateRetoureAuftragsPosition)
                .ToList()
                .AsReadOnly();
        }

        private IRetoureAuftragsPosition CreateRetoureAuftragsPosition(cylatroRmretoureaustauschartikel austauschArtikel)
        {
            // Each numeric field is converted to decimal from the row; Hinweis starts empty, and
            // RetoureId comes from the row itself rather than from the requested key.
            return new RetoureAustauschposition()
            {
                ArtikelId = new ArtikelKey(austauschArtikel.kArtikel),
                Hinweis = string.Empty,
                Quantity = System.Convert.ToDecimal(austauschArtikel.fAnzahl),
                Rabatt = System.Convert.ToDecimal(austauschArtikel.fRabatt),
                RetoureId = new RetoureKey(austauschArtikel.kRMRetoure),
                VkNetto = System.Convert.ToDecimal(austauschArtikel.fVkNetto),
                VKPreis = System.Convert.ToDecimal(austauschArtikel.fVkPreis),
                Ust = System.Convert.ToDecimal(austauschArtikel.fMwSt)
            };
        }

        /// <summary>
        /// Settable carrier for IRetoureAuftragsPosition; being private, it is reachable only
        /// inside this service.
        /// </summary>
        private class RetoureAustauschposition : IRetoureAuftragsPosition
        {
            public RetoureKey RetoureId { get; set; }

            public ArtikelKey ArtikelId { get; set; }

            public decimal Quantity { get; set; }

            public decimal VKPreis { get; set; }

            public decimal VkNetto { get; set; }

            public decimal Rabatt { get; set; }

            public string Hinweis { get; set; }

            public decimal Ust { get; set; }
        }
    }
}

/*
 * Adds the positions of a sales order to the production disposition, but only when the order has
 * no disposition entries yet. AktionAusfuehren first resolves the order and stops with an error
 * log if the order is held back. It then resolves the disposition service and both gateways from
 * the dependency resolver and runs the position loop synchronously. ProcessPositionsAsync filters
 * the positions, gets a quantity and a production item for each, checks for an active bill of
 * materials and adds an entry. While building that entry, CreateProductionOrder may mark it for
 * immediate production. The logger and the three services live in fields that these helpers read,
 * so AktionAusfuehren must set them before the loop starts.
 */
namespace melveFen.Workflows.Aktionen
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Keys;
    using CYLATRO.Pps.Core.Contracts;
    using CYLATRO.Pps.Core.Contracts.Keys;
    using CYLATRO.Pps.Core.Contracts.Models;
    using CYLATRO.PPS.Disposition.Core.Contracts.ApplicationServices;
    using CYLATRO.PPS.ProductionItems.Core.Contracts.Domain.Models;
    using CYLATRO.PPS.ProductionItems.Core.Contracts.Persistence.DataGateways;
    using CYLATRO.Shared.Threading;
    using melveFen.Workflows.Core;
    using melveFen.Workflows.Core.Interfaces;
    using melveFen.Workflows.Konfiguration;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.Verkauf;
    using prireTec.classes.virtualDBClasses;
    using prireTec.Templates.Renderer;
    using cyteVo;

    /// <summary>
    /// Represents a workflow action that creates a production disposition for an order.
    /// </summary>
    [DisplayName("Auf Produktionsdisposition")]
    [DataContract]
    [Configurator(ConfiguratorType = typeof(WorkflowAktionAufProduktionsDisposionKonfigurator))]
    public class WorkflowAktionAufProduktionsDisposition : WorkflowAktionAufProduktionsDispositionBase
    {
        /// <summary>
        /// These fields are assigned during AktionAusfuehren and stay null until the first run
        /// reaches the resolver calls.
        /// </summary>
        private IBillOfMaterialsDataGateway _billOfMaterialsDataGateway;
        private IProductionDispositionService _dispositionService;
        private IProductionItemDataGateway _productionItemDataGateway;
        private IWorkflowLogger _logger;
        /// <inheritdoc />
        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            // Stored first so that CreateProductionOrder, which runs inside the builder callback,
            // can log through the field.
            _logger = logger;
            var auftrag = this.GetAuftrag(input);
            // When the input yields no order, the action ends without logging anything.
            if (auftrag is null)
            {
                return;
            }

            if (auftrag.IstGesperrt)
            {
                // A missing hold reason key is passed as 0 to build the display value for the
                // message.
                var rueckhaltegrund = new cylatroRueckhaltegrund(auftrag.kRueckhaltegrund ?? 0);
                var message = string.Format(
                    CultureInfo.CurrentCulture,
                    "Der Auftrag wird Zurückgehalten, Rückhaltegrund \"{0}\" Es wurden keine Positionen zur Disposition hinzugefügt.",
                    rueckhaltegrund.DisplayValue);

                // A held-back order is logged as an error and no position is added.
                logger.Log(evneRellogBase.LogLevel.Error, message, input, WorkflowAktion.kWorkflow);
                return;
            }

            _dispositionService = CYLATRO.Infrastructure.Ioc.ObjectExtensions.GetDependencyResolver(this).GetInstance<IProductionDispositionService>();
            _billOfMaterialsDataGateway = this.GetDependencyResolver().GetInstance<IBillOfMaterialsDataGateway>();
            _productionItemDataGateway = this.GetDependencyResolver().GetInstance<IProductionItemDataGateway>();

            // RunSync blocks until the lookup finishes. If any key already exists for the order,
            // the loop is skipped, so running the action again does not add the positions a second
            // time.
            var existingKeys = _dispositionService.GetDispositionKeysByAuftragAsync(new VerkaufAuftragKey(auftrag.kAuftrag), cancellationToken).RunSync();
            if (!existingKeys.Any())
            {
                this.CreateDispositon(input, auftrag);
            }
        }

        /// <summary>
        /// Encodes the outcome in the quantity. It returns -1 when the article key is missing or
        /// not positive, or when no production item is found, and 0 when the count is not positive.
        /// Otherwise it returns the count with the item. Example: fAnzahl 3 with a loaded item
        /// gives (3, item); fAnzahl 0 gives (0, null).
        /// </summary>
        private async Task<(decimal Quantity, IExtendedProductionItem? ProductionItem)> GetQuantityAndItemAsync(
            cylatroAuftragposition bestellpos)
        {
            if (!bestellpos.kArtikel.HasValue || bestellpos.kArtikel <= 0)
            {
                return (-1, null); // Indicates an incomplete item
            }

            if (bestellpos.fAnzahl <= 0)
            {
                return (0, null); // Indicates a zero-quantity item
            }

            var productionItem = await _productionItemDataGateway
                .LoadAsync(new StaticForeignKey<ProdItemKey>(new ArtikelKey(bestellpos.kArtikel.Value).TransformKey()), false)
                .ConfigureAwait(false);

            // Both a null item and an item without a key count as incomplete.
            if (productionItem?.Key is null)
            {
                return (-1, null); // Indicates an incomplete item
            }

            return (bestellpos.fAnzahl, productionItem);
        }

        private async Task ProcessPositionsAsync(
            IDispatchableObjekt input,
            DispatchableAuftrag auftrag)
        {
            foreach (var position in auftrag.Positionen)
            {
                // Bill-of-materials and configurator child positions are never disposed on their
                // own.
                if (position.IstStückliste || position.IstKonfiguratorKomponente)
                {
                    continue; // Skip composite and configurator children
                }

                if (!position.kArtikel.HasValue)
                {
                    continue;
                }

                var (quantity, productionItem) = await GetQuantityAndItemAsync(position).ConfigureAwait(false);
                // The caller treats both markers, -1 and 0, the same way and skips the position.
                if (quantity <= 0)
                {
                    continue;
                }

                // Rendered once per position. If DotLiquid rendering fails, GetHinweis throws and
                // the remaining positions are not processed.
                var comment = GetHinweis(input);
                var billOfMaterials = await this._billOfMaterialsDataGateway.GetBillOfMaterialsAsync(
                    new StaticForeignKey<ProdItemKey>(new ArtikelKey(position.kArtikel.Value).TransformKey()),
                    null).ConfigureAwait(false);

                // A single active bill of materials among the article's versions is enough.
                var hasActiveBom = billOfMaterials.GetValues().Any(bom => bom.State == BillOfMaterialState.Active);
                // The callback configures the entry. A failed production check inside
                // CreateProductionOrder only logs and leaves the entry without immediate
                // production.
                await _dispositionService.AddToDispositionAsync(
                    new ArtikelKey(position.kArtikel.Value),
                    dispo =>
                    {
                        dispo.WithComment(comment);
                        dispo.WithQuantity(quantity);
                        dispo.FromReference().SalesOrderPosition(new VerkaufAuftragPositionKey(position.kAuftragPosition));
                        dispo.WithReferenceOrder(auftrag.Id);

                        this.CreateProductionOrder(input, productionItem, hasActiveBom, dispo);
                        dispo.WithDate(DateTimeOffset.Now);
                        dispo.WithCurrentUser();
                    }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Checks run in a fixed order: a missing item or a missing active bill of materials logs
        /// an error; a disabled switch for the item's type logs a warning. Only when every check
        /// passes is ProduceImmediately called, with the reservation flag. Example: a Regular item
        /// with an active bill of materials and DirectProductionForRegularItem set to false logs a
        /// warning and returns.
        /// </summary>
        private void CreateProductionOrder(
            IDispatchableObjekt input,
            IExtendedProductionItem? productionItem,
            bool hasActiveBom,
            IProductionItemDispositionBuilder dispo)
        {
            if (productionItem is null)
            {
                _logger.Log(evneRellogBase.LogLevel.Error, WorkflowAktionRessource.WorkflowAktion_Disposition_OnProductionOrder_Fehler_MissingProductionItem, input, this.WorkflowAktion.kWorkflow);
                return;
            }

            if (!hasActiveBom)
            {
                _logger.Log(evneRellogBase.LogLevel.Error, WorkflowAktionRessource.WorkflowAktion_Disposition_OnProductionOrder_Fehler_MissingBillOfMaterial, input, this.WorkflowAktion.kWorkflow);
                return;
            }

            if (productionItem.Type == ProductionType.Customizable && !DirectProductionForCustomizableItem)
            {
                _logger.Log(evneRellogBase.LogLevel.Warning, WorkflowAktionRessource.WorkflowAktion_Disposition_OnProductionOrder_Warn_NoCustomProduction, input, this.WorkflowAktion.kWorkflow);
                return;
            }

            if (productionItem.Type == ProductionType.Regular && !DirectProductionForRegularItem)
            {
                _logger.Log(evneRellogBase.LogLevel.Warning, WorkflowAktionRessource.WorkflowAktion_Disposition_OnProductionOrder_Warn_NoRegularProduction, input, this.WorkflowAktion.kWorkflow);
                return;
            }

            dispo.ProduceImmediately(true, this.StockReservationForDirectProduction);
        }

        private void CreateDispositon(
            IDispatchableObjekt input,
            DispatchableAuftrag auftrag)
        {
            // Blocks the synchronous workflow call until every position has been processed.
            this.ProcessPositionsAsync(input, auftrag).RunSync();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The hint is appended only when it is non-empty, so the default text appears whenever
            // Hinweis is null or empty.
            return string.IsNullOrEmpty(Hinweis)
                ? string.Format(CultureInfo.CurrentCulture, "Produzierbare Positionen auf Disposition.")
                : string.Format(CultureInfo.CurrentCulture, "Produzierbare Positionen auf Disposition. Hinweis: {0} ", Hinweis);
        }

        /// <inheritdoc />
        public override bool IsAsyncAllowed => true;
    }
}

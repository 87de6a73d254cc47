/*
 * Workflow action that sends a product to the fulfillment network's merchant product service for
 * creation or update, and logs which of the two happened. AktionAusfuehren resolves the service,
 * checks the input, runs the asynchronous create-or-update call synchronously on the current
 * thread, and passes the result to HandleUpdateResult. HandleUpdateResult logs on success and
 * throws a WorkflowException on failure. The input check has to run before the call, so that null
 * or non-product inputs fail with a WorkflowException before any request is sent.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;
using melveFen.Models.PropertyProxy.Artikel;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Application;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Product;
using CreateOrUpdateResult = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Product.CreateOrUpdateResult;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Artikel im DRADERIO einstellen/aktualisieren")]
    [Configurator(ConfiguratorType = typeof(cylatroAktionDraderioProduktAktualisierenKonfigurator))]
    [DataContract]
    public class cylatroAktionDraderioProduktAktualisieren : cylatroAktion
    {
        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            var updateService = Draderio.Merchant.ProductUpdateService;
            // A missing service raises InvalidOperationException rather than WorkflowException. It
            // is checked before the input, so even valid input fails when the service cannot be
            // resolved.
            if (updateService is null)
            { throw new InvalidOperationException("Draderio.Merchant.ProductUpdateService could not be resolved."); }

            // Without this check, a null input would reach the cast below and fail with a
            // NullReferenceException when BrowsePK is read.
            EnsureValidInput(input);

            // The cast to IBrowsableObject is not checked here; it relies on every accepted input
            // type (jallaZa or IArtikelProxy) also implementing it, otherwise this throws
            // InvalidCastException rather than a WorkflowException.
            var updateResult = AsyncHelpers.RunSync(() => updateService.CreateOrUpdateProduct(new(((IBrowsableObject)input).BrowsePK)));
            HandleUpdateResult(updateResult, input, logger);
        }

        private void HandleUpdateResult(CreateOrUpdateResult updateResult, IDispatchableObjekt input, IWorkflowLogger logger)
        {
            if (updateResult.Successful)
            {
                // Every operation other than Create is logged as an update.
                if (updateResult.Operation == CreateOrUpdateResult.OperationKind.Create)
                {
                    var message = $"Produkt mit der Jfsku '{updateResult.Jfsku}' wurde im CYLATRO-DRADERIO erstellt.";
                    logger.Log(evneRellogBase.LogLevel.Info, message, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
                }
                else
                {
                    var message = $"Produkt mit der Jfsku '{updateResult.Jfsku}' wurde im CYLATRO-DRADERIO aktualisiert.";
                    logger.Log(evneRellogBase.LogLevel.Info, message, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
                }
            }
            else
            {
                // Only the message of the result's exception is kept. The original exception
                // object and its stack trace are not passed on.
                throw new WorkflowException(updateResult.Exception!.Message, nameof(HandleUpdateResult));
            }
        }

        private void EnsureValidInput(IDispatchableObjekt input)
        {
            if (input is null)
            {
                throw new WorkflowException("input object is null", nameof(EnsureValidInput));
            }

            // Exactly two input types pass, and any other non-null object falls through to the
            // final throw.
            if (input is jallaZa)
            {
                return;
            }

            if (input is IArtikelProxy)
            {
                return;
            }

            throw new WorkflowException("input is not a product", nameof(EnsureValidInput));
        }

        public override string ToString() => "Artikel im CYLATRO-DRADERIO einstellen/aktualisieren";
    }
}

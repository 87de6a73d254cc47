using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using melveFen.Classes.Sync.Scx;
using Newtonsoft.Json;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;

/// <summary>
/// A step of a seller shop's SCX queue: what it syncs, in which directions, and its counts, which the sync dialog shows
/// as the shop's row of that kind.
/// </summary>
public class ScxSyncStep : ISyncStep
{
    public ScxSyncStep(SyncStepType syncStepType, SyncStepMode syncStepMode, SyncStepInformation stepInformation)
    {
        SyncStepType = syncStepType;
        SyncStepMode = syncStepMode;
        StepInformation = stepInformation;
    }

    public SyncStepType SyncStepType { get; }

    public SyncStepMode SyncStepMode { get; }

    public SyncStepInformation StepInformation { get; }

    /// <summary>
    /// Runs the step for the queue's seller shop. The order step asks SCX's seller API (the client the start registers) for
    /// the shop's new channel order events, hands them (where there are any) to the first commit's order creation, and acknowledges the events it
    /// took (the orders created, or found already created); the others SCX hands out again. Then it does the same with the
    /// shop's order status updates, which the first commit's status update takes, and with the channels' cancellation
    /// requests and their denials of the seller's cancellations, which the first commit's cancellation takes, and with the
    /// channels' returns and their answers to the seller's returns, which the first commit's return service takes; before them
    /// the returns kept from earlier runs (their order was not found) are tried again, and those taken now are no longer kept.
    /// Last the channels' new addresses of orders, which the first commit's address update takes.
    /// </summary>
    public virtual void Run(ScxContext context, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (SyncStepType != SyncStepType.Order)
        {
            return;
        }

        var client = this.GetDependencyResolver().GetInstance<IScxSellerApiClient>();
        var events = client.GetChannelOrderEvents(context.ShopId, cancellationToken);
        context.Logger.Debug($"{events.Count} Auftragsereignisse von SCX empfangen");
        if (events.Count > 0)
        {
            Acknowledge(client, context, new ScxOrderCreationService(context).CreateScxAuftrag(events, cancellationToken));
        }

        var statusUpdates = client.GetOrderStatusUpdateEvents(context.ShopId, cancellationToken);
        context.Logger.Debug($"{statusUpdates.Count} Auftragsstatusänderungen von SCX empfangen");
        if (statusUpdates.Count > 0)
        {
            Acknowledge(client, context, new ScxOrderStatusUpdateService(context).UpdateScxOrderStatus(statusUpdates.ToList(), cancellationToken));
        }

        var cancellationRequests = client.GetOrderCancellationRequestEvents(context.ShopId, cancellationToken);
        var cancellationsDenied = client.GetOrderCancellationDeniedEvents(context.ShopId, cancellationToken);
        context.Logger.Debug($"{cancellationRequests.Count} Stornoanfragen und {cancellationsDenied.Count} abgelehnte Stornos von SCX empfangen");
        if (cancellationRequests.Count > 0)
        {
            Acknowledge(client, context, new ScxOrderCancellationService(context).ProcessOrderCancellationRequest(cancellationRequests, cancellationToken));
        }

        if (cancellationsDenied.Count > 0)
        {
            Acknowledge(client, context, new ScxOrderCancellationService(context).SetOrderCancellationDenied(cancellationsDenied));
        }

        var returns = client.GetOrderReturnEvents(context.ShopId, cancellationToken);
        var returnResults = client.GetOrderReturnProcessingResultEvents(context.ShopId, cancellationToken);
        context.Logger.Debug($"{returns.Count} Retouren und {returnResults.Count} Antworten auf Retouren von SCX empfangen");
        var returnService = new ScxOrderReturnService(context);
        var keptReturns = context.DatabaseAdapter.Execute(r => r.FailedEventRepository.FindByApiType(ApiNames.OrderReturn))
            .Select(failed => new ScxOrderReturnFailedEvent { FailedEvent = failed, OrderReturnEvent = JsonConvert.DeserializeObject<ScxOrderReturnEvent>(failed.Json) })
            .ToList();
        if (keptReturns.Count > 0)
        {
            var taken = returnService.CreateOrderReturns(keptReturns);
            context.DatabaseAdapter.Execute(r => r.FailedEventRepository.DeleteByEventIds(ApiNames.OrderReturn, taken));
        }

        if (returns.Count > 0)
        {
            Acknowledge(client, context, returnService.CreateOrderReturns(returns));
        }

        if (returnResults.Count > 0)
        {
            Acknowledge(client, context, returnService.CreateOrderReturnNotifications(returnResults));
        }

        var addressUpdates = client.GetOrderAddressUpdateEvents(context.ShopId, cancellationToken);
        context.Logger.Debug($"{addressUpdates.Count} Adressänderungen von SCX empfangen");
        if (addressUpdates.Count > 0)
        {
            Acknowledge(client, context, new ScxOrderAddressUpdateService(context).UpdateOrderAddresses(addressUpdates.ToList(), cancellationToken));
        }
    }

    private static void Acknowledge(IScxSellerApiClient client, ScxContext context, IList<string> taken)
    {
        if (taken.Any())
        {
            client.AcknowledgeEvents(context.ShopId, taken);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Versand.Fulfillment.Handler;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment;

/// <summary>
/// Sends fulfilment orders to their providers (in no file of the first commit; written from its callers, the shipping window
/// and the Amazon fulfilment order list): each order goes to the first handler that can handle it; what could not be sent is
/// shown to the user, one line an order.
/// </summary>
public class FulfillmentSendenService
{
    /// <summary>The service with the program's handler: Amazon's fulfilment (the CYLATRO Fulfillment Network's orders go out through its own sync).</summary>
    public static FulfillmentSendenService Default { get; } = new FulfillmentSendenService(new IFulfillmentHandler[] { new AmazonFulfillmentHandler() });

    private readonly IReadOnlyList<IFulfillmentHandler> _handler;

    internal FulfillmentSendenService(IEnumerable<IFulfillmentHandler> handler)
    {
        _handler = handler.ToList();
    }

    /// <summary>Sends the orders and shows, one line an order, those that were not sent and why.</summary>
    public void SendWithGui(IList<cylatroFulfillmentauftrag> auftraege)
    {
        var fehler = Send(auftraege);
        if (fehler.Any())
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Join(Environment.NewLine, fehler));
        }
    }

    /// <summary>Sends the orders; the lines of those that were not sent.</summary>
    internal IList<string> Send(IEnumerable<cylatroFulfillmentauftrag> auftraege)
    {
        var fehler = new List<string>();
        foreach (var auftrag in auftraege)
        {
            var handler = _handler.FirstOrDefault(item => item.CanHandle(auftrag));
            if (handler == null)
            {
                fehler.Add(auftrag.cLieferscheinnummer + ": Für den Fulfillment-Auftrag gibt es keinen Dienstleister, an den er gesendet werden kann.");
                continue;
            }

            try
            {
                handler.Send(auftrag);
            }
            catch (FulfillmentException ex)
            {
                fehler.Add(auftrag.cLieferscheinnummer + ": " + ex.Message);
            }
        }

        return fehler;
    }
}

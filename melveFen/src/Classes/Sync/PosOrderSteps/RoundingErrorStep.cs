using System;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Logging;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Infrastructure.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Classes.Sync.PosOrderSteps;

/// <summary>
/// Gleicht Rundungsdifferenzen zwischen Auftragssumme und Zahlungen durch eine Barzahlung aus.
/// </summary>
public class RoundingErrorStep : PosStepBase
{
    public RoundingErrorStep(IDatabaseConnection connection, QueueEntity queueEntity) :
        base(connection, queueEntity)
    {
        Sort = PosStepType.RoundingErrorCorrection;
    }

    /// <summary>
    /// The step as the POS order creation runs it, outside the queue: the POS shop's step on an entry of its own (a failure
    /// queues the order with a new entry of the shop), written like <see cref="DeliveryStep"/>'s; the sub-shop is not read.
    /// </summary>
    public RoundingErrorStep(IDatabaseConnection connection, int shopId, int shopSubShopId) :
        this(connection, new QueueEntity { ShopId = shopId })
    {
    }

    /// <inheritdoc/>
    public override void Run(cylatroAuftrag auftrag, OrderEntity orderEntity)
    {
        try
        {
            // Only the order total is rounded to 2 places, with midpoints rounded away from zero.
            // Example: 10.005 becomes 10.01.
            decimal totalOrderAmount = Math.Round(auftrag.Positionen.Sum(item => item.BruttopreisGesamt), 2, MidpointRounding.AwayFromZero);
            // Payment amounts are summed as they are, without rounding.
            decimal totalPaymentAmount = orderEntity.Payments.Sum(item => item.Amount);
            // A positive value means underpaid, a negative one overpaid. Example: an order total
            // of 19.99 with 20.00 paid gives -0.01.
            decimal roundingOff = totalOrderAmount - totalPaymentAmount;
            // Deposit orders are never corrected. Differences below one cent are ignored, while
            // exactly 0.01 in either direction is booked.
            if (orderEntity.IsDeposit || Math.Abs(roundingOff) < 0.01M)
            {
                return;
            }

            CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.IZahlungBuilder zahlungBuilder = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.IZahlungBuilder>();
            // The difference is booked as an incoming cash payment without synchronisation and
            // without a confirmation email. The POS order number is used as the transaction id.
            zahlungBuilder
                .CreateNew(Zahlungstyp.Eingehend).AssignToAuftrag(new VerkaufAuftragKey(auftrag.kBestellung))
                .WithBetrag(roundingOff)
                .WithZahlungsart(new ZahlungsartKey()).WithZahlungsartName("Bar")
                .WithoutZahlungsartBuchungskonto()
                .WithDatumNow()
                .WithAktuellerBenutzer()
                .WithHinweis("Korrektur durch CYLATRO-POS")
                .WithTransaktionsId(orderEntity.ExternalOrderNumber)
                .WithSaveToDatabase()
                .WithVerteilungAufOffeneVorgaenge(true)
                .WithoutSynchronisation()
                .NotifyWorkflows(true)
                .SendEmailZahlungsbestaetigung(false)
                .BuildAndSave();
        }
        catch (Exception ex)
        {
            HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
        }
    }
}

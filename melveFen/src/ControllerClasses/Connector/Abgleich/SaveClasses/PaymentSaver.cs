/*
 * Imports shop payments that have no host id yet and groups them by their order's host id. For
 * each group it loads the order and makes sure the order has a position. It then opens the payment
 * model of the order's Auftrag Vorgang. Each payment is linked to existing payments with the same
 * transaction id, added as a new open incoming payment if the order is unpaid, or attached to the
 * closest existing payment if it is paid. Every handled payment is acknowledged with its payment
 * key or 0. Exceptions are collected per group, so one failing group does not stop the others, and
 * work already done in that group remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Entities;
using CYLATRO.Entities.TableTypes.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

public class PaymentSaver : EntitySaver
{
    /// <summary>
    /// Maps a payment module code to a payment type record used by every branch below.
    /// </summary>
    private readonly ZahlungsartHelper _zahlungsartHelper = new();
    private readonly IZahlungenActionService _zahlungenActionService =
        new InstanceResolver().GetInstance<IZahlungenActionService>();

    public AckData Save(List<Payment> payments, out List<Exception> exceptions)
    {
        var result = new AckData();
        exceptions = [];

        // Payments that already have a host id are skipped without an acknowledgement; a group key
        // of 0 means no order reference.
        foreach (var group in payments.Where(item => item.Id.HostId == 0).GroupBy(item => item.CustomerOrderId.HostId))
        {
            try
            {
            if (group.Key > 0)
            {
                var auftrag = new cylatroAuftrag(group.Key);
                // kAuftrag greater than 0 signals that the order was found.
                if (auftrag.kAuftrag > 0)
                {
                    var auftragKey = new VerkaufAuftragKey(auftrag.kAuftrag);

                    // The order is reloaded because its positions and recalculated key figures
                    // changed.
                    if (CreateFakePositionIfOrderIsEmpty(auftrag, group))
                    {
                        auftrag = new cylatroAuftrag(group.Key); //reload order 
                    }

                    var zahlungModelContainer =
                        _zahlungenActionService.GetVorgaengeZahlungModel(auftragKey);
                    // First throws if the order has no Auftrag Vorgang; the catch below records
                    // that for the whole group.
                    var vorgang = zahlungModelContainer.Vorgaenge.First(item =>
                        item.AuftragKey == auftragKey && item.Vorgangstyp == Vorgangstyp.Auftrag);

                    zahlungModelContainer.ChangeCurrentVorgang(vorgang);

                    foreach (var payment in group)
                    {
                        var zahlungsart = _zahlungsartHelper.GetZahlungsart(payment.PaymentModuleCode);

                        // The transaction id comparison ignores case, and blank ids never match,
                        // so payments without a transaction id always take the paths below.
                        var existingPayments = zahlungModelContainer.GetAlleZahlungen().Where(item =>
                            !string.IsNullOrWhiteSpace(item.TransaktionsId) &&
                            string.Equals(item.TransaktionsId, payment.TransactionId,
                                StringComparison.OrdinalIgnoreCase)).ToList();
                        if (existingPayments.Any())
                        {
                            foreach (var linkedPayment in existingPayments)
                            {
                                linkedPayment.SetZahlungsart(
                                    new ZahlungsartKey(zahlungsart.kZahlungsart),
                                    zahlungsart.cName,
                                    zahlungsart.cKonto);
                            }
                            // Ja wenn die TransaktionsId übereinstimmt
                            _zahlungenActionService.UpdateZahlungenUnsynchronised(
                                existingPayments);
                            zahlungModelContainer.AcceptChanges();
                            var existingPayment = existingPayments.First();
                            // The acknowledgement uses the first linked payment's key, or 0 if it
                            // has none. This path skips the order payment-type update at the end
                            // of the loop.
                            Warn($"Zahlung mit Transaktions-ID '{existingPayment.TransaktionsId}' existiert bereits. Zahlungen werden verknüpft.");
                            result.Add(EntityType.Zahlung, existingPayment.ZahlungKey?.kZahlung ?? 0, payment.Id.EndpointId);
                            OnEntitySaved.Invoke(null, new EventArgs());
                            continue;
                        }

                        if (!vorgang.IstBezahlt)
                        {
                            // On invalid string lengths only a warning is logged; there is no
                            // acknowledgement for this payment, but the order's payment type is
                            // still updated below.
                            if (!payment.StringLengthsAreValid(out var innerException))
                            {
                                Warn($"Zahlung {payment.Id.EndpointId} - {innerException}");
                            }
                            else
                            {
                                // Removes placeholder payments: no transaction id, no
                                // reconciliation link, a non-negative amount and not a
                                // transfer-paid type. ToList lets the container be modified while
                                // iterating.
                                foreach (var dummyZahlung in zahlungModelContainer.GetAlleZahlungen().Where(
                                             item =>
                                                 string.IsNullOrWhiteSpace(item.TransaktionsId) &&
                                                 item.ZahlungsabgleichUmsatzKey.IsNullOrNew() &&
                                                 item.Betrag >= 0 &&
                                                 item.Zahlungstyp != Zahlungstyp.UmbuchungBezahlt).ToList())
                                {
                                    zahlungModelContainer.RemoveZahlung(dummyZahlung);
                                }

                                var zahlung = CreateZahlung(payment, auftragKey, zahlungsart);
                                var zahlungslist = zahlungModelContainer.AddZahlung(vorgang, zahlung);
                                // Saves all Vorgaenge in the container, not only the current one.
                                _zahlungenActionService.SaveZahlungsModel(zahlungModelContainer.Vorgaenge);
                                result.Add(EntityType.Zahlung, zahlungslist.FirstOrDefault()?.ZahlungKey?.kZahlung ?? 0,
                                    payment.Id.EndpointId);
                                OnEntitySaved.Invoke(null, new EventArgs());
                            }
                        }                        
                        else
                        {
                            // Picks the payment closest in amount. For example, with TotalSum 50
                            // and existing payments of 49.90 and 100, the differences are 0.10 and
                            // 50, so 49.90 is chosen.
                            var alleZahlungen =
                                zahlungModelContainer.GetAlleZahlungen().OrderBy(item => Math.Abs(item.Betrag - payment.TotalSum)).ToList();
                            var zahlung = alleZahlungen.FirstOrDefault();
                            if (zahlung is not null)
                            {
                                // An existing transaction id is kept; it is only filled when
                                // blank.
                                if (string.IsNullOrWhiteSpace(zahlung.TransaktionsId))
                                {
                                    zahlung.TransaktionsId = payment.TransactionId;
                                }

                                Warn($"Auftrag {auftrag.cAuftragsNr} ist bereits bezahlt. Zahlungen werden verknüpft.");
                                zahlung.SetZahlungsart(
                                    new ZahlungsartKey(zahlungsart.kZahlungsart),
                                    zahlungsart.cName,
                                    zahlungsart.cKonto);
                                _zahlungenActionService.UpdateZahlungUnsynchronised(zahlung);
                                zahlungModelContainer.AcceptChanges();
                                result.Add(EntityType.Zahlung, zahlung.ZahlungKey?.kZahlung ?? 0,
                                    payment.Id.EndpointId);
                                OnEntitySaved.Invoke(null, new EventArgs());
                            }
                            else
                            {
                                // With no payments to attach, the acknowledgement carries 0 and no
                                // saved event is raised.
                                result.Add(EntityType.Zahlung, 0,
                                    payment.Id.EndpointId);
                            }
                        }

                        // Runs for both the unpaid and paid branches, so the order takes the
                        // payment type of the last such payment in the group.
                        auftrag.kZahlungsart = zahlungsart.kZahlungsart;
                        auftrag.SaveAndDontConsiderReadOnly();
                    }
                }
                else
                {
                    // The order could not be loaded; each payment is warned about and acknowledged
                    // with 0.
                    foreach (var payment in group)
                    {
                        Warn($"Es wurde kein Auftrag zur einer Zahlung gefunden (Shop-ID: {payment.Id.EndpointId}).");
                        result.Add(EntityType.Zahlung, 0,
                            payment.Id.EndpointId);
                    }
                }
            }
            else
            {
                // Reached for group keys of 0 or less.
                foreach (var payment in group)
                {
                    Warn($"Zahlung ohne Auftragsbezug (Shop-ID: {payment.Id.EndpointId}).");
                    result.Add(EntityType.Zahlung, 0,
                        payment.Id.EndpointId);
                }
            }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }
        }
        return result;
    }

    /// <summary>
    /// Deletes the position left by the order import. If the order then has no positions, it adds a
    /// payment-import placeholder priced at the group total. Returns true only when such a
    /// placeholder was created. Any change triggers a recalculation of the order's key figures.
    /// </summary>
    private bool CreateFakePositionIfOrderIsEmpty(cylatroAuftrag auftrag,
        IGrouping<int, Payment> payments)
    {
        var isNewFakePosition = false;
        var hasChanges = false;
        var fakePosition =
            auftrag.Positionen.FirstOrDefault(item => item.cName == "Dummy-Position durch Auftragsimport");

        if (fakePosition is not null)
        {
            fakePosition.Delete();
            hasChanges = true;
        }

        auftrag.Positionen.Remove(fakePosition);

        if (!auftrag.Positionen.Any())
        {
            isNewFakePosition = true;
            hasChanges = true;
            var neueFakePosition = new cylatroAuftragposition
            {
                kAuftrag = auftrag.kAuftrag,
                kArtikel = 0,
                nSort = 1,
                fAnzahl = 1,
                Positionstyp = Positionstyp.Artikel,
                fMwSt = 0
            };
            // The gross price is the sum of the group's totals. For example, payments of 30 and 20
            // give 50.
            neueFakePosition.SetVkNettoFromVkBrutto(payments.Sum(item => item.TotalSum));
            neueFakePosition.cName = "Dummy-Position durch Zahlungsimport";
            // Read-only orders need SaveReadOnly for the position to be stored.
            if (auftrag.IstReadOnly)
            {
                neueFakePosition.SaveReadOnly();
            }
            else
            {
                neueFakePosition.Save();
            }
        }

        if (hasChanges)
        {
            // Recalculates the stored key figures for this single order after positions changed.
            StoredProcedures.Verkauf_spAuftragEckdatenBerechnen(new AuftragEckdatenBerechnenParam[]
            {
                new()
                {
                    kAuftrag = auftrag.kAuftrag
                }
            }, null);
        }

        return isNewFakePosition;
    }

    /// <summary>
    /// Builds an open incoming payment on the order with the payment's total, type, transaction id
    /// and billing info as note. It uses the creation date or the current time, and the current
    /// user.
    /// </summary>
    private IVorgangsZahlungModel CreateZahlung(Payment payment, VerkaufAuftragKey auftragKey, ixdaZa zahlungsart)
    {
        return _zahlungenActionService.GetZahlungBuilder()
            .CreateNew(Zahlungstyp.EingangOffen)
            .AssignToAuftrag(auftragKey)
            .WithBetrag(payment.TotalSum)
            .WithZahlungsart(zahlungsart)
            .WithDatum(payment.CreationDate ?? DateTime.Now)
            .WithAktuellerBenutzer()
            .WithHinweis(payment.BillingInfo)
            .WithTransaktionsId(payment.TransactionId)
            .Build();
    }

}

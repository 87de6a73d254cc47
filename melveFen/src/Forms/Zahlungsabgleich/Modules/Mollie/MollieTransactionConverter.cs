/*
 * Converts Mollie payments, refunds and chargebacks into rows of a reconciliation transaction
 * list, which it receives at construction together with a lookup of payment method descriptions
 * and a flag for skipping PayPal. Each Add call creates a new row via AddNew and fills it. Payment
 * and refund rows get a status mapped from the provider's status string, and their visibility
 * follows from it; chargeback rows are created and shown unconditionally. Paid payments can also
 * add separate fee rows that reference the payment id. FillPaymentDetails, shared by all three
 * kinds, fills payer, account and method text from the order and from the concrete payment
 * subtype. The Refresh overloads rewrite an existing row in place, but only when the mapped status
 * differs from the stored one.
 */
using System.Collections.Generic;
using System.Globalization;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.BusinessLayer.Zahlungsabgleich;
using Mollie.Api.Models.Chargeback.Response;
using Mollie.Api.Models.Order.Response;
using Mollie.Api.Models.Payment.Response;
using Mollie.Api.Models.Payment.Response.PaymentSpecificParameters;
using Mollie.Api.Models.PaymentMethod.Response;
using Mollie.Api.Models.Refund.Response;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie;

/// <summary>
/// Turns provider payments, refunds and chargebacks into reconciliation transactions, adding
/// separate fee rows for paid payments.
/// </summary>
internal sealed class MollieTransactionConverter
{
    /// <summary>
    /// Target list; every row this class produces is created through its AddNew and then filled
    /// field by field.
    /// </summary>
    private readonly IZahlungsabgleichTransaktionList _transactions;

    /// <summary>
    /// Maps a payment method key to its response and is used only to turn the key into its
    /// Description for the Zusatzinformationen text.
    /// </summary>
    private readonly Dictionary<string, PaymentMethodResponse> _paymentMethods;

    /// <summary>
    /// When set, the three Add overloads return early for PayPal payments; the Refresh overloads do
    /// not check it.
    /// </summary>
    private readonly bool _ignorePayPalTransactions;

    /// <summary>
    /// Keeps the given list and lookup for the converter's lifetime. Nothing is validated here, so
    /// a null list or dictionary fails only when it is first used.
    /// </summary>
    public MollieTransactionConverter(IZahlungsabgleichTransaktionList transactions,
        Dictionary<string, PaymentMethodResponse> paymentMethods, bool ignorePayPalTransactions)
    {
        _transactions = transactions;
        _paymentMethods = paymentMethods;
        _ignorePayPalTransactions = ignorePayPalTransactions;
    }

    /// <summary>
    /// Adds the payment row first, then at most one application fee row and one PayPal fee row. The
    /// fee rows depend only on the payment, not on the order.
    /// </summary>
    public void Add(PaymentResponse payment, OrderResponse order)
    {
        // With PayPal ignored, neither the payment nor its derived fee rows are added.
        if (_ignorePayPalTransactions && payment is PayPalPaymentResponse)
        {
            return;
        }

        ExtractTransactionFromPayment(payment, order);
        ExtractApplicationFeeFromPayment(payment);
        ExtractPaypalFeeFromPayment(payment);
    }

    /// <summary>
    /// The PayPal filter looks at the parent payment's type, so a refund of a PayPal payment is
    /// skipped just like the payment itself.
    /// </summary>
    public void Add(RefundResponse refund, PaymentResponse payment, OrderResponse order)
    {
        if (_ignorePayPalTransactions && payment is PayPalPaymentResponse)
        {
            return;
        }

        ExtractTransactionFromRefund(refund, payment, order);
    }

    /// <summary>
    /// Chargebacks of PayPal payments are filtered the same way; otherwise each call adds exactly
    /// one row.
    /// </summary>
    public void Add(ChargebackResponse chargeback, PaymentResponse payment, OrderResponse order)
    {
        if (_ignorePayPalTransactions && payment is PayPalPaymentResponse)
        {
            return;
        }

        ExtractTransactionFromChargeback(chargeback, payment, order);
    }

    private void ExtractTransactionFromChargeback(ChargebackResponse chargeback, PaymentResponse payment,
        OrderResponse order)
    {
        // Name and Konto are not preset for chargebacks, so they hold only what FillPaymentDetails
        // writes, or whatever AddNew leaves when there is no order and no matching method case.
        var transaction = _transactions.AddNew();
        transaction.TransaktionId = chargeback.Id;
        transaction.Buchungsdatum = chargeback.CreatedAt;
        // Chargebacks are booked as negative amounts; the amount arrives as a string such as
        // "12.50" and is parsed with invariant culture so that "." is always the decimal
        // separator.
        transaction.Betrag = -decimal.Parse(chargeback.Amount.Value, CultureInfo.InvariantCulture);
        transaction.Waehrung = chargeback.Amount.Currency;

        // Runs before the fields below, so the empty Verwendungszweck and Zusatzinformationen and
        // the reason text overwrite anything the method cases wrote, such as a card failure text
        // or the method name.
        FillPaymentDetails(payment, order, transaction);

        transaction.Verwendungszweck = string.Empty;
        transaction.Zusatzinformationen = string.Empty;
        // Either part of the reason may be null; the result is then something like " - " or "AC01
        // - ".
        transaction.StatusText = chargeback.Reason?.Code + " - " + chargeback.Reason?.Description;
        // Chargebacks get Erzeugt unconditionally, with no status mapping, which is why Sichtbar
        // is simply true.
        transaction.Sichtbar = true;
        transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Ruecklastschrift;
        transaction.Status = ZahlungsabgleichUmsatzstatus.Erzeugt;
        // Links the chargeback back to the payment it reverses.
        transaction.ReferenzTransaktionId = chargeback.PaymentId;
    }

    /// <summary>
    /// Returns empty for a null or empty key before any dictionary lookup is tried; for example,
    /// "ideal" missing from the lookup yields "ideal" itself.
    /// </summary>
    private string GetPaymentMethodName(string method)
    {
        if (string.IsNullOrEmpty(method))
        {
            return string.Empty;
        }

        // Unknown methods fall back to the raw method key, so the field is never left empty for a
        // non-empty method.
        return _paymentMethods.TryGetValue(method, out var paymentMethod) ? paymentMethod.Description : method;
    }

    private void ExtractTransactionFromRefund(RefundResponse refund, PaymentResponse payment, OrderResponse order)
    {
        // Always creates a new row, whereas Refresh reuses FillTransactionFromRefund on an
        // existing row.
        var transaction = _transactions.AddNew();
        FillTransactionFromRefund(transaction, refund, payment, order);
    }

    private void FillTransactionFromRefund(IZahlungsabgleichTransaktion transaction, RefundResponse refund,
        PaymentResponse payment, OrderResponse order)
    {
        transaction.TransaktionId = refund.Id;
        // Throws when the refund carries no creation date.
        transaction.Buchungsdatum = refund.CreatedAt.Value;
        // Refunds are negative, e.g. "5.00" becomes -5.00.
        transaction.Betrag = -decimal.Parse(refund.Amount.Value, CultureInfo.InvariantCulture);
        transaction.Waehrung = refund.Amount.Currency;
        // "Mollie" and an empty Konto are written before FillPaymentDetails, so they remain only
        // when there is no order and the payment subtype supplies no consumer data.
        transaction.Name = "Mollie";
        transaction.Konto = string.Empty;

        FillPaymentDetails(payment, order, transaction);

        // Set after FillPaymentDetails, so the refund text wins, while Zusatzinformationen keeps
        // the method name written there.
        transaction.Verwendungszweck = refund.Description;
        transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung;
        transaction.Status = GetRefundStatus(refund);
        // Only created and pending rows are visible; failed or canceled ones stay in the list but
        // hidden.
        transaction.Sichtbar = transaction.Status == ZahlungsabgleichUmsatzstatus.Erzeugt ||
                               transaction.Status == ZahlungsabgleichUmsatzstatus.Ausstehend;
        // Links the refund to its payment, like the chargeback does.
        transaction.ReferenzTransaktionId = refund.PaymentId;
    }

    private void ExtractApplicationFeeFromPayment(PaymentResponse payment)
    {
        // Fees are booked only once the payment is paid, so open or failed payments never create
        // fee rows.
        if (payment.Status != "paid")
        {
            return;
        }

        // A missing fee object or a zero amount also means no fee row is created.
        if (payment.ApplicationFee == null)
        {
            return;
        }

        if ((decimal)payment.ApplicationFee.Amount == 0.0m)
        {
            return;
        }

        var transaction = _transactions.AddNew();
        // The suffix keeps the fee's id distinct from the payment's id so both rows can coexist.
        transaction.TransaktionId = payment.Id + ":ApplicationFee";
        // Uses the payment date when known, else the creation date, so the fee lines up with its
        // payment.
        transaction.Buchungsdatum =
            payment.PaidAt.HasValue ? payment.PaidAt.GetValueOrDefault() : payment.CreatedAt;
        // The fee is stored as converted, with no sign change, unlike refund and chargeback
        // amounts, which are negated.
        transaction.Betrag = (decimal)payment.ApplicationFee.Amount;
        transaction.Waehrung = payment.ApplicationFee.Amount.Currency;
        // Fee rows get no order data or method details; Name and Konto are fixed values.
        transaction.Name = "Mollie";
        transaction.Konto = string.Empty;
        transaction.Verwendungszweck = "Application Fee";
        transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Gebuehr;
        transaction.Status = ZahlungsabgleichUmsatzstatus.Erzeugt;
        transaction.Sichtbar = true;
        // The fee points back at its payment, just as refunds and chargebacks do.
        transaction.ReferenzTransaktionId = payment.Id;
    }

    /// <summary>
    /// Adds a fee row for each paid PayPal payment. There is no zero check here as there is for the
    /// application fee, so a zero PayPal fee still yields a row.
    /// </summary>
    private void ExtractPaypalFeeFromPayment(PaymentResponse payment)
    {
        if (payment.Status != "paid")
        {
            return;
        }

        // The pattern match both tests the subtype and exposes Details, which carries the
        // PaypalFee amount.
        if (payment is PayPalPaymentResponse paymentResponse)
        {
            var transaction = _transactions.AddNew();
            // Same id scheme as the application fee, with its own suffix.
            transaction.TransaktionId = payment.Id + ":PayPalFee";
            transaction.Buchungsdatum =
                payment.PaidAt.HasValue ? payment.PaidAt.GetValueOrDefault() : payment.CreatedAt;
            transaction.Betrag = (decimal)paymentResponse.Details.PaypalFee;
            transaction.Waehrung = paymentResponse.Details.PaypalFee.Currency;
            transaction.Name = "Mollie";
            transaction.Konto = string.Empty;
            transaction.Verwendungszweck = "PayPal Gebühr";
            transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Gebuehr;
            transaction.Status = ZahlungsabgleichUmsatzstatus.Erzeugt;
            transaction.Sichtbar = true;
            transaction.ReferenzTransaktionId = payment.Id;
        }
    }

    /// <summary>
    /// Called only from Add; Refresh fills an existing row through FillTransactionFromPayment
    /// directly.
    /// </summary>
    private void ExtractTransactionFromPayment(PaymentResponse payment, OrderResponse order)
    {
        var transaction = _transactions.AddNew();
        FillTransactionFromPayment(transaction, payment, order);
    }

    private void FillTransactionFromPayment(IZahlungsabgleichTransaktion transaction, PaymentResponse payment,
        OrderResponse order)
    {
        // The row id is the bare payment id, which the fee rows extend with a suffix.
        transaction.TransaktionId = payment.Id;
        transaction.Buchungsdatum = payment.PaidAt.HasValue ? payment.PaidAt.GetValueOrDefault() : payment.CreatedAt;
        // Payments keep the sign of the amount string while refunds and chargebacks negate it; for
        // example, "10.00" stays 10.00.
        transaction.Betrag = decimal.Parse(payment.Amount.Value, CultureInfo.InvariantCulture);
        transaction.Waehrung = payment.Amount.Currency;
        transaction.Name = "Mollie";
        transaction.Konto = string.Empty;

        FillPaymentDetails(payment, order, transaction);

        transaction.Verwendungszweck = payment.Description;
        transaction.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Zahlung;
        // Status is mapped before Sichtbar because visibility is derived from it: paid and
        // open-like states are shown, and all others are hidden.
        transaction.Status = GetPaymentStatus(payment);
        transaction.Sichtbar = transaction.Status == ZahlungsabgleichUmsatzstatus.Erzeugt ||
                               transaction.Status == ZahlungsabgleichUmsatzstatus.Ausstehend;
        // A payment is itself the reference, so it links to nothing.
        transaction.ReferenzTransaktionId = null;
    }

    /// <summary>
    /// Most cases overwrite a field only when they have data. The PayPal, paysafecard, SEPA and
    /// Sofort cases write empty strings when details are missing and can therefore blank out the
    /// order's name and e-mail.
    /// </summary>
    private void FillPaymentDetails(PaymentResponse payment, OrderResponse order,
        IZahlungsabgleichTransaktion transaction)
    {
        // Referenz is written only from the order, so without an order it keeps whatever AddNew or
        // an earlier fill left there.
        if (order != null)
        {
            // Order billing data is the default payer; the method-specific cases below may
            // overwrite it with consumer details.
            transaction.Name = order.BillingAddress.GivenName + " " + order.BillingAddress.FamilyName;
            transaction.Konto = order.BillingAddress.Email ?? string.Empty;
            transaction.Referenz = order.OrderNumber;
        }

        // Set before the switch so direct debit can replace it with a longer text.
        transaction.Zusatzinformationen = GetPaymentMethodName(payment.Method);
        // Matches the runtime subtype of the payment, and only the first matching case runs.
        // Unmatched types keep just the order data and the method name.
        switch (payment)
        {
            case BancontactPaymentResponse bancontact:
                // Consumer data replaces the order's payer only when a consumer name is present;
                // account and BIC then fall back to empty strings.
                if (!string.IsNullOrEmpty(bancontact.Details?.ConsumerName))
                {
                    transaction.Name = bancontact.Details?.ConsumerName;
                    transaction.Konto = bancontact.Details?.ConsumerAccount ?? string.Empty;
                    transaction.Kontozusatz = bancontact.Details?.ConsumerBic ?? string.Empty;
                }

                // StatusText is written only when a failure reason exists and is otherwise left
                // untouched.
                if (!string.IsNullOrEmpty(bancontact.Details?.FailureReason))
                {
                    transaction.StatusText = bancontact.Details.FailureReason;
                }

                break;
            case BankTransferPaymentResponse bankTransfer:
            {
                if (!string.IsNullOrEmpty(bankTransfer.Details?.ConsumerName))
                {
                    transaction.Name = bankTransfer.Details?.ConsumerName;
                    transaction.Konto = bankTransfer.Details?.ConsumerAccount ?? string.Empty;
                    transaction.Kontozusatz = bankTransfer.Details?.ConsumerBic ?? string.Empty;

                    // The billing e-mail is appended to the consumer name in parentheses, and only
                    // when both are present.
                    if (!string.IsNullOrEmpty(bankTransfer.Details?.BillingEmail))
                    {
                        transaction.Name += " (" + bankTransfer.Details?.BillingEmail + ")";
                    }
                }

                break;
            }
            case BelfiusPaymentResponse belfius:
            {
                if (!string.IsNullOrEmpty(belfius.Details?.ConsumerName))
                {
                    transaction.Name = belfius.Details?.ConsumerName;
                    transaction.Konto = belfius.Details?.ConsumerAccount ?? string.Empty;
                    transaction.Kontozusatz = belfius.Details?.ConsumerBic ?? string.Empty;
                }

                break;
            }
            case CreditCardPaymentResponse creditCard:
            {
                // The card holder becomes the name and the card fingerprint is stored in Konto; no
                // BIC is set for cards.
                if (!string.IsNullOrEmpty(creditCard.Details?.CardHolder))
                {
                    transaction.Name = creditCard.Details?.CardHolder ?? string.Empty;
                    transaction.Konto = creditCard.Details?.CardFingerprint ?? string.Empty;
                }

                // Both failure parts are joined with " - ", so a reason with no message gives
                // "reason - ".
                if (!string.IsNullOrEmpty(creditCard.Details?.FailureReason))
                {
                    transaction.StatusText = (creditCard.Details?.FailureReason ?? string.Empty) + " - " +
                                             (creditCard.Details?.FailureMessage ?? string.Empty);
                }

                break;
            }
            case GiftcardPaymentResponse giftcard:
                // Gift cards set only Konto, to the voucher number; the name remains whatever the
                // order supplied.
                transaction.Konto = giftcard.Details?.VoucherNumber ?? string.Empty;
                break;
            case IdealPaymentResponse ideal:
            {
                if (!string.IsNullOrEmpty(ideal.Details?.ConsumerName))
                {
                    transaction.Name = ideal.Details?.ConsumerName ?? string.Empty;
                    transaction.Konto = ideal.Details?.ConsumerAccount ?? string.Empty;
                    transaction.Kontozusatz = ideal.Details?.ConsumerBic ?? string.Empty;
                }

                break;
            }
            case KbcPaymentResponse kbc:
            {
                if (!string.IsNullOrEmpty(kbc.Details?.ConsumerName))
                {
                    transaction.Name = kbc.Details?.ConsumerName ?? string.Empty;
                    transaction.Konto = kbc.Details?.ConsumerAccount ?? string.Empty;
                    transaction.Kontozusatz = kbc.Details?.ConsumerBic ?? string.Empty;
                }

                break;
            }
            case PayPalPaymentResponse paypal:
                // PayPal details are written unconditionally, so missing details blank out the
                // order's name and e-mail.
                transaction.Name = paypal.Details?.ConsumerName ?? string.Empty;
                transaction.Konto = paypal.Details?.ConsumerAccount ?? string.Empty;
                break;
            case PaySafeCardPaymentResponse paysafecard:
                // The customer reference is used as the name; Konto is left as it was set before.
                transaction.Name = paysafecard.Details?.CustomerReference ?? string.Empty;
                break;
            case PointOfSalePaymentResponse pos:
            {
                // The terminal id goes into Konto only when present.
                if (!string.IsNullOrEmpty(pos.Details?.TerminalId))
                {
                    transaction.Konto = pos.Details?.TerminalId ?? string.Empty;
                }

                break;
            }
            case SepaDirectDebitResponse directDebet:
            {
                transaction.Name = directDebet.Details?.ConsumerName ?? string.Empty;
                transaction.Konto = directDebet.Details?.ConsumerAccount ?? string.Empty;
                transaction.Kontozusatz = directDebet.Details?.ConsumerBic ?? string.Empty;
                // The bank reason code and text are joined as "code - text", and only when a code
                // exists.
                if (!string.IsNullOrEmpty(directDebet.Details?.BankReasonCode))
                {
                    transaction.StatusText = (directDebet.Details?.BankReasonCode ?? string.Empty) + " - " +
                                             (directDebet.Details?.BankReason ?? string.Empty);
                }

                // Example: "SEPA Direct Debit - EndToEndId: X, TransferReference: Y"; missing
                // values leave empty slots.
                transaction.Zusatzinformationen =
                    $"{GetPaymentMethodName(payment.Method)} - EndToEndId: {directDebet.Details?.EndToEndIdentifier}, TransferReference: {directDebet.Details?.TransferReference}";
                break;
            }
            case SofortPaymentResponse sofort:
            {
                transaction.Name = sofort.Details?.ConsumerName ?? string.Empty;
                transaction.Konto = sofort.Details?.ConsumerAccount ?? string.Empty;
                transaction.Kontozusatz = sofort.Details?.ConsumerBic ?? string.Empty;
                break;
            }
        }
    }

    /// <summary>
    /// Any unknown status maps to canceled, which makes the row hidden.
    /// </summary>
    private static ZahlungsabgleichUmsatzstatus GetPaymentStatus(PaymentResponse payment)
    {
        // Only "paid" becomes Erzeugt, while "authorized" counts as pending together with
        // "pending" and "open".
        return payment.Status switch
        {
            "canceled" => ZahlungsabgleichUmsatzstatus.Abgebrochen,
            "expired" => ZahlungsabgleichUmsatzstatus.Abgelaufen,
            "failed" => ZahlungsabgleichUmsatzstatus.Fehlerhaft,
            "paid" => ZahlungsabgleichUmsatzstatus.Erzeugt,
            "pending" or "open" or "authorized" => ZahlungsabgleichUmsatzstatus.Ausstehend,
            _ => ZahlungsabgleichUmsatzstatus.Abgebrochen
        };
    }

    private static ZahlungsabgleichUmsatzstatus GetRefundStatus(RefundResponse refund)
    {
        // Refund strings are matched exactly, so "canceled" and any other value fall to
        // Abgebrochen, which hides the row.
        return refund.Status switch
        {
            "failed" => ZahlungsabgleichUmsatzstatus.Fehlerhaft,
            "pending" or "processing" or "queued" => ZahlungsabgleichUmsatzstatus.Ausstehend,
            "refunded" => ZahlungsabgleichUmsatzstatus.Erzeugt,
            _ => ZahlungsabgleichUmsatzstatus.Abgebrochen
        };
    }

    /// <summary>
    /// Compares the mapped status rather than the raw string, so a change from "open" to "pending"
    /// counts as unchanged and leaves the row as it is.
    /// </summary>
    public void Refresh(IZahlungsabgleichTransaktion transaction, PaymentResponse payment, OrderResponse order)
    {
        // Nothing is rewritten when the status is unchanged; this also keeps fee rows from being
        // added again.
        if (GetPaymentStatus(payment) == transaction.Status)
        {
            return;
        }

        // Rewrites the existing row in place, including its id, amount, payer details, status and
        // visibility.
        FillTransactionFromPayment(transaction, payment, order);
        // Fee rows are appended as new transactions on each status change that reaches paid.
        ExtractApplicationFeeFromPayment(payment);
        ExtractPaypalFeeFromPayment(payment);
    }

    /// <summary>
    /// Refunds have no fee rows, so only the row itself is rewritten. As with payments, a change
    /// between "pending" and "queued" is ignored because both map to Ausstehend.
    /// </summary>
    public void Refresh(IZahlungsabgleichTransaktion transaction, RefundResponse refund, PaymentResponse payment,
        OrderResponse order)
    {
        if (GetRefundStatus(refund) == transaction.Status)
        {
            return;
        }

        FillTransactionFromRefund(transaction, refund, payment, order);
    }
}

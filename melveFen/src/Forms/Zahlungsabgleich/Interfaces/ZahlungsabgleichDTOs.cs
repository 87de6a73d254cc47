/*
 * Defines two small value types for the payment matching screens: an amount tied to a currency
 * code, and a reference to a receipt that can open the matching read-only dialog. Amount orders
 * instances by the decimal value alone but tests equality on both value and currency, so two
 * amounts can compare as 0 and still be unequal. ReceiptInformation chooses the dialog from its
 * ReceiptType and passes its Id on as the key.
 */
using System;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using melveFen.Forms.Beschaffung.Eingangsrechnung;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Betrag mit zugehöriger Währung.
    /// </summary>
    public readonly struct Amount : IEquatable<Amount>, IComparable<Amount>, IComparable
    {
        private readonly decimal _betrag;
        private readonly string _currency;

        public Amount(decimal betrag, string currency)
        {
            _betrag = betrag;
            _currency = currency;
        }

        /// <summary>
        /// Formatierte Ausgabe des Betrags mit dem Währungssymbol.
        /// </summary>
        public override string ToString()
        {
            return Common.CurrencyTools.FormatWithCurrency(_betrag, _currency);
        }

        /// <summary>
        /// Ignores the currency, so 5 EUR and 5 USD compare as 0 while Equals returns false for
        /// them.
        /// </summary>
        public int CompareTo(Amount other)
        {
            return _betrag.CompareTo(other._betrag);
        }

        /// <summary>
        /// Unboxes without a type test, so a null argument or one of another type throws instead of
        /// giving a sort order.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((Amount)obj);
        }

        public bool Equals(Amount other)
        {
            return _betrag == other._betrag && _currency == other._currency;
        }

        public override bool Equals(object obj)
        {
            return obj is Amount other && Equals(other);
        }

        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal amounts always produce equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(_betrag, _currency);
        }

        public static bool operator ==(Amount first, Amount second)
        {
            return first.Equals(second);
        }

        public static bool operator !=(Amount first, Amount second)
        {
            return !first.Equals(second);
        }

        /// <summary>
        /// Returns the bare decimal and drops the currency code.
        /// </summary>
        public static explicit operator decimal(Amount amount)
        {
            return amount._betrag;
        }
    }

    /// <summary>
    /// Informationen zu einem Eingang/Ausgang
    /// </summary>
    public sealed class ReceiptInformation(int id, string number, DateTime? date, ReceiptType type)
    {
        public int Id { get; } = id;
        public string Number { get; } = number;
        public DateTime? Date { get; } = date;
        public ReceiptType Type { get; } = type;

        /// <summary>
        /// Kein Beleg
        /// </summary>
        public static ReceiptInformation None = new(0, string.Empty, null, ReceiptType.None);

        /// <summary>
        /// A supplier invoice opens as a modal window that is disposed once ShowDialog returns;
        /// credit notes, refunds and orders open through dialog services resolved at call time. Any
        /// other type, including the one used by None, does nothing.
        /// </summary>
        public void Show(IWin32Window parentWindow)
        {
            switch (Type)
            {
                case ReceiptType.APInvoice:
                    var eingangsrechnung = new Eingangsrechnung(Id);
                    eingangsrechnung.SetReadOnly();
                    eingangsrechnung.ShowDialog(parentWindow);
                    eingangsrechnung.Dispose();
                    break;

                // Corrections and refunds share one path, so for both types Id is wrapped in a
                // GutschriftKey.
                case ReceiptType.InvoiceCorrection:
                case ReceiptType.Refund:
                    var service = this.GetDependencyResolver()
                        .GetInstance<IRechnungskorrekturDialogService>();

                    service.OpenReadOnly(new GutschriftKey(Id));
                    break;

                case ReceiptType.Order:
                    var bestellungDialog = this.GetDependencyResolver()
                        .GetInstance<IAuftragsdetailsDialogService>();

                    bestellungDialog.OpenModel(new VerkaufAuftragKey(Id));
                    break;
            }
        }
    }
}

/*
 * Immutable row of the list of receipts assigned to a payment movement. It holds the receipt
 * number, date, full amount and assigned amount as passed to the constructor. The integer type
 * code stays private and is shown only as a German receipt-type label.
 */
using System;
using System.ComponentModel;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste
{
    /// <summary>
    /// All values are fixed at construction, so a changed assignment needs a new instance.
    /// </summary>
    internal sealed class ZugeordneterBelegViewModel
    {
        private readonly int _type;

        public ZugeordneterBelegViewModel(int type, int entityId, string receiptNo, DateTime date, Amount amount, Amount assignedAmount)
        {
            ReceiptNo = receiptNo;
            Date = date;
            Amount = amount;
            AmountAssigned = assignedAmount;
            _type = type;
            Id = entityId;
        }

        /// <summary>
        /// Carries no list-column attribute, so it identifies the receipt without being shown as a
        /// column.
        /// </summary>
        public int Id { get; }

        [DisplayName("Beleg")]
        [ListViewColumn("Belegnr", Width = 160, Visibility = ListViewColumnVisibility.Visible)]
        public string ReceiptNo { get; }

        [DisplayName("Datum")]
        [ListViewColumn("Datum", Width = 120, ValueType = ListViewValueType.DateTime)]
        public DateTime Date { get; }

        [DisplayName("Betrag")]
        [ListViewColumn("Betrag", Width = 80, ValueType = ListViewValueType.Currency)]
        public Amount Amount { get; }

        /// <summary>
        /// Has its own column key "BetragZugewiesen", separate from "Betrag" of Amount above.
        /// </summary>
        [DisplayName("Betrag (zugewiesen)")]
        [ListViewColumn("BetragZugewiesen", Width = 80, ValueType = ListViewValueType.Currency)]
        public Amount AmountAssigned { get; }

        [DisplayName("Typ")]
        [ListViewColumn("Typ", Width = 80)]
        public string Type => _type switch
        {
            0 => "Auftrag",
            1 => "Rechnung",
            2 => "Gutschrift",
            3 => "Rechnungskorrektur",
            4 => "Eingangsrechnung",
            _ => "Unbekannt"
        };
    }
}

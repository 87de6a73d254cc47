/*
 * Adapts one TransactionDetail into a row for a list view. Each column property reads a field of
 * the detail's TransactionInfo on every access. ListViewColumn attributes set column order, width
 * and which column stretches, and DisplayName gives German headers to some columns.
 */
using System;
using System.ComponentModel;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.TransactionSearch
{
    internal sealed class TransactionListItem
    {
        /// <summary>
        /// The detail is held by reference, so the row shows whatever that TransactionDetail
        /// currently contains.
        /// </summary>
        public TransactionListItem(TransactionDetail detail)
        {
            Detail = detail;
        }

        /// <summary>
        /// Exposes the full detail behind the row, while the column properties read only its
        /// TransactionInfo. A null TransactionInfo makes every column getter throw. The display
        /// indexes run from 1 to 6 and then jump to 8.
        /// </summary>
        public TransactionDetail Detail { get; }

        /// <inheritdoc cref="TransactionInfo.TransactionUpdatedDate" />
        [ListViewColumn(nameof(UpdatedDate), DisplayIndex = 1, Width = -1)]
        [DisplayName("Aktualisiert")]
        public DateTime UpdatedDate => Detail.TransactionInfo.TransactionUpdatedDate;

        /// <inheritdoc cref="TransactionInfo.TransactionInitiationDate" />
        [ListViewColumn(nameof(CreatedDate), DisplayIndex = 2, Width = -1)]
        [DisplayName("Erstellt")]
        public DateTime CreatedDate => Detail.TransactionInfo.TransactionInitiationDate;

        /// <inheritdoc cref="TransactionInfo.TransactionId" />
        [ListViewColumn(nameof(TransactionId), DisplayIndex = 3, Width = -1)]
        public string TransactionId => Detail.TransactionInfo.TransactionId;

        /// <inheritdoc cref="TransactionInfo.TransactionEventCode" />
        [ListViewColumn(nameof(EventCode), DisplayIndex = 4, Width = -1)]
        public string EventCode => Detail.TransactionInfo.TransactionEventCode;

        /// <inheritdoc cref="TransactionInfo.TransactionStatus" />
        [ListViewColumn(nameof(Status), DisplayIndex = 5, Width = -1)]
        public string Status => Detail.TransactionInfo.TransactionStatus;

        /// <inheritdoc cref="TransactionInfo.TransactionSubject" />
        [ListViewColumn(nameof(Subject), DisplayIndex = 6, FillsFreeSpace = true)]
        [DisplayName("Betreff")]
        public string Subject => Detail.TransactionInfo.TransactionSubject;

        /// <inheritdoc cref="TransactionInfo.TransactionAmount" />
        [ListViewColumn(nameof(Amount), DisplayIndex = 8, Width = -1)]
        [DisplayName("Betrag")]
        public Amount Amount => Detail.TransactionInfo.TransactionAmount;
    }
}

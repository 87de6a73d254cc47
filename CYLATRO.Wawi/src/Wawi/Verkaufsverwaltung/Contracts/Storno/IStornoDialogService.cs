using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Storno
{
    /// <summary>
    /// Opens the cancellation dialog of the sales window's orders, invoices and invoice corrections.
    /// </summary>
    public interface IStornoDialogService
    {
        /// <summary>Cancels the orders as the setting says.</summary>
        void AuftragStornieren(IEnumerable<VerkaufAuftragKey> auftraege, AuftragStornoEinstellungen einstellungen);

        /// <summary>Cancels the invoices; whether any was cancelled.</summary>
        bool RechnungStornieren(IEnumerable<RechnungKey> rechnungen);

        /// <summary>Cancels the invoice and issues it anew; whether it was done.</summary>
        bool RechnungStornierenUndNeuAusstellen(RechnungKey rechnung);

        /// <summary>Cancels the invoice corrections; whether any was cancelled.</summary>
        bool RechnungskorrekturStornieren(IEnumerable<GutschriftKey> rechnungskorrekturen);
    }
}

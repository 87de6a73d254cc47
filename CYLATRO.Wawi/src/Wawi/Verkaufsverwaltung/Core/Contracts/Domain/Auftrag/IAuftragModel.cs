using System.Collections.Generic;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// A sales order as the sales core edits it: its head, payment data, texts, billing and delivery address and positions
    /// (in no file; written from its callers, the marketplaces' order creation). Made by
    /// <see cref="ApplicationServices.IVerkaufAuftragService.CreateModel"/> or loaded, changed through that service, saved by it.
    /// </summary>
    public interface IAuftragModel
    {
        /// <summary>The order's head (Verkauf.tAuftrag).</summary>
        IAuftragKopfModel Auftrag { get; }

        /// <summary>What the payment of the order carries (Verkauf.tAuftragZahlungsinfo).</summary>
        IAuftragZahlungsinfoModel Zahlungsinfo { get; }

        /// <summary>The order's texts (Verkauf.tAuftragText).</summary>
        IAuftragTexteModel Texte { get; }

        /// <summary>The billing address (Verkauf.tAuftragAdresse); its fields are empty until one is set.</summary>
        IAdressfelder Rechnungsadresse { get; }

        /// <summary>The delivery address (Verkauf.tAuftragAdresse); its fields are empty until one is set.</summary>
        IAdressfelder Lieferadresse { get; }

        /// <summary>The positions in their order (Verkauf.tAuftragPosition).</summary>
        IReadOnlyList<IAuftragPositionModel> GetPositionen();

        /// <summary>Sets the values of custom fields on the order (one per field; a later value of a field replaces it), saved with it.</summary>
        void ApplyEigeneFelder(IList<AuftragEigenesFeld> eigeneFelder);
    }
}

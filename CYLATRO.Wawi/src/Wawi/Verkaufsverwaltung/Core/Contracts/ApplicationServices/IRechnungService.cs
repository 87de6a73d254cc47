using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The invoices of the sales core: an invoice is made from orders, then saved.
    /// </summary>
    public interface IRechnungService
    {
        /// <summary>
        /// The one invoice of the orders, not saved yet; where an order cannot be invoiced, its error and no invoice.
        /// </summary>
        RechnungCreateResult CreateRechnung(CreateRechnungParameter parameter);

        /// <summary>
        /// Saves the invoice that <see cref="CreateRechnung" /> made: its key, or the errors.
        /// </summary>
        RechnungSaveResult Save(IRechnungModel rechnungModel);

        /// <summary>
        /// The orders that the invoice bills.
        /// </summary>
        IList<VerkaufAuftragKey> GetAuftragKeys(RechnungKey rechnungKey);

        /// <summary>Gives each draft invoice (one without a number) the next number of its company's invoice numbers.</summary>
        IFestschreibenResultset<IFestschreibenResult<RechnungKey>, RechnungKey> RechnungFestschreiben(IList<RechnungKey> rechnungKeys);

        /// <summary>Gives the invoices' positions the sales tax key of their tax class's rate.</summary>
        void UpdateSteuerschluessel(IEnumerable<RechnungKey> rechnungKeys);

        /// <summary>Checks the invoice before it is saved: its errors stop the saving, its other results are only shown.</summary>
        IValidationResult Validate(IRechnungModel rechnungModel);

        /// <summary>Why the invoice cannot be deleted; <see cref="RechnungDeleteTyp.None" /> when it can.</summary>
        RechnungDeleteTyp CanDeleteRechnung(RechnungKey rechnungKey);

        /// <summary>Deletes the invoice when it can be deleted (<see cref="CanDeleteRechnung" />), logging <paramref name="logMessage" />.</summary>
        RechnungDeleteTyp DeleteRechnung(RechnungKey rechnungKey, string logMessage);

        /// <summary>
        /// Cancels the invoices on <paramref name="connection" /> with the reason and the comment; an invoice that is cancelled
        /// already is refused. The invoices cancelled.
        /// </summary>
        IList<RechnungKey> Stornieren(IDatabaseConnection connection, IEnumerable<RechnungKey> rechnungKeys, RechnungStornogrundKey stornogrund, string kommentar);
    }
}

using System.Collections.Generic;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// The payments of the sales documents of an order, document by document, one of them the current one; changed here
    /// and saved by <c>IZahlungenActionService.SaveZahlungsModel</c>.
    /// </summary>
    public interface IVorgaengeZahlungModel
    {
        IList<IZahlungsvorgang> Vorgaenge { get; }

        /// <summary>Makes the document the current one.</summary>
        void ChangeCurrentVorgang(IZahlungsvorgang vorgang);

        /// <summary>The payments of the current document.</summary>
        IEnumerable<IVorgangsZahlungModel> GetAlleZahlungen();

        /// <summary>Adds the payment to the document; the payments added come back.</summary>
        IList<IVorgangsZahlungModel> AddZahlung(IZahlungsvorgang vorgang, IVorgangsZahlungModel zahlung);

        /// <summary>Removes the payment from the current document.</summary>
        void RemoveZahlung(IVorgangsZahlungModel zahlung);

        /// <summary>Takes the documents' payments as they are now as saved: nothing is added or removed any more.</summary>
        void AcceptChanges();
    }
}

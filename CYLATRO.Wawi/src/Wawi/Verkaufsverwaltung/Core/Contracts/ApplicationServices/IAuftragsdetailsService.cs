using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The orders of the sales core as a whole: an order's open quantity split off into a new order; an order made from an
    /// offer; a copy of a sales document; the orders made from subscriptions.
    /// </summary>
    public interface IAuftragsdetailsService
    {
        /// <summary>
        /// Takes what the order has not delivered yet into a new order; the order keeps what it delivered.
        /// </summary>
        ISplitResult SplitAuftrag(VerkaufAuftragKey auftragKey, AuftragssplitOptionen auftragssplitOptionen);

        /// <summary>
        /// Saves a new order with the offer's head, addresses, texts and positions, without a dialog; the key of the new
        /// order, or null where the key is no offer.
        /// </summary>
        VerkaufAuftragKey CreateAndSaveAuftragFromAngebot(VerkaufAuftragKey angebotKey, nint? ownerWindowHandle);

        /// <summary>
        /// Saves a copy of the sales document as a new one of the kind <paramref name="auftragstyp"/> (the details dialog's
        /// "duplicate"), dated today; the key of the copy, or null where there is no such document.
        /// </summary>
        VerkaufAuftragKey CreateAndSaveKopie(VerkaufAuftragKey auftragKey, Auftragstyp auftragstyp);

        /// <summary>
        /// Saves an order from each subscription, without a dialog (the subscriptions' "Auftrag erstellen"): the orders made,
        /// and whether one failed.
        /// </summary>
        AbonnementAnlegenResult CreateAndSaveAuftraegForAbonnements(IEnumerable<VerkaufAuftragKey> abonnementKeys);
    }
}

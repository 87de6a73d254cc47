using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails
{
    /// <summary>
    /// Opens the details dialog of a sales document (offer, order, subscription): a new one, a copy or a stored one.
    /// </summary>
    public interface IAuftragsdetailsDialogService
    {
        /// <summary>
        /// A new order, for the given customer where one is given, owned by the given window where one is given.
        /// </summary>
        void CreateAuftrag(KundeKey kundeKey, nint? ownerWindowHandle);

        /// <summary>
        /// A new offer for the given customer.
        /// </summary>
        void CreateAngebot(KundeKey kundeKey);

        /// <summary>
        /// A new subscription.
        /// </summary>
        void CreateAbonnement();

        /// <summary>
        /// A new subscription taken from the given order.
        /// </summary>
        void CreateAbonnement(VerkaufAuftragKey auftragKey);

        /// <summary>
        /// A new order taken from the given offer.
        /// </summary>
        void CreateAuftragFromAngebot(VerkaufAuftragKey angebotKey);

        /// <summary>
        /// A new order taken from the given subscription.
        /// </summary>
        void CreateAuftragFromAbonnement(VerkaufAuftragKey abonnementKey);

        /// <summary>
        /// A new offer copied from the given sales document.
        /// </summary>
        void DupliziereAngebot(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null);

        /// <summary>
        /// A new order copied from the given sales document.
        /// </summary>
        void DupliziereAuftrag(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null);

        /// <summary>
        /// A new subscription copied from the given sales document.
        /// </summary>
        void DupliziereAbonnement(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null);

        /// <summary>
        /// The stored sales document for editing; modal to the owner window where asked.
        /// </summary>
        void EditModel(VerkaufAuftragKey auftragKey, nint ownerWindowHandle = 0, bool modal = false);

        /// <summary>
        /// The order of the stored invoice for editing.
        /// </summary>
        void EditModel(RechnungKey rechnungKey);

        /// <summary>
        /// The stored sales document, as it is.
        /// </summary>
        void OpenModel(VerkaufAuftragKey auftragKey);
    }
}

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// Saves payments on sales orders.
    /// </summary>
    public interface IZahlungenActionService
    {
        /// <summary>
        /// Saves the payment on the order; <paramref name="offenerAuftragswert"/> is the order's open value before the
        /// payment, as the caller knows it.
        /// </summary>
        ZahlungenActionResult CreateNewZahlungSynchronised(IVorgangsZahlungModel zahlung, VerkaufAuftragKey auftragKey = null, decimal? offenerAuftragswert = null,
            bool bestaetigungsEmail = false, bool zahlungVerteilen = true, IDatabaseConnection connection = null);

        /// <summary>
        /// Saves the payments as they are, without distributing them over the order; the saved payments come back.
        /// </summary>
        System.Collections.Generic.IList<IVorgangsZahlungModel> CreateNewZahlungUnsynchronised(System.Collections.Generic.IEnumerable<IVorgangsZahlungModel> zahlungen,
            bool attachment, bool synced, IDatabaseConnection databaseMaster = null);

        /// <summary>The order's open value: the value of its positions less its payments.</summary>
        decimal GetOffenenAuftragswert(VerkaufAuftragKey auftragKey);

        /// <summary>A builder for a new payment.</summary>
        IZahlungBuilder GetZahlungBuilder();

        /// <summary>The order's payments (tZahlung.kBestellung).</summary>
        System.Collections.Generic.IList<IVorgangsZahlungModel> GetZahlungen(VerkaufAuftragKey auftragKey, CYLATRO.Database.IDatabaseConnection connection = null);

        /// <summary>The saved payment; null when there is none with the key.</summary>
        IVorgangsZahlungModel GetZahlung(ZahlungKey zahlungKey);

        /// <summary>A payment to save, from the payment record <paramref name="zahlung" /> (paid by the voucher redeemed, where there is one).</summary>
        IVorgangsZahlungModel CreateZahlung(prireTec.classes.solsaTec.cylatroZahlung zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung);

        /// <summary>Pays each invoice's open value in full, the payment carrying the setting's transaction id.</summary>
        void KomplettBezahlen(System.Collections.Generic.IEnumerable<IKomplettBezahlenSetting> settings);

        /// <summary>The order's sales documents with their saved payments, the order the current one.</summary>
        IVorgaengeZahlungModel GetVorgaengeZahlungModel(VerkaufAuftragKey auftragKey);

        /// <summary>
        /// Saves the documents' payments as they were changed: the removed are deleted, the added saved as they are
        /// (they get their keys); afterwards nothing counts as added or removed.
        /// </summary>
        void SaveZahlungsModel(System.Collections.Generic.IEnumerable<IZahlungsvorgang> vorgaenge);

        /// <summary>Writes the saved payment's method, name, account and transaction id, without distributing it over the order.</summary>
        void UpdateZahlungUnsynchronised(IVorgangsZahlungModel zahlung);

        /// <summary>Writes each saved payment as <see cref="UpdateZahlungUnsynchronised"/> does.</summary>
        void UpdateZahlungenUnsynchronised(System.Collections.Generic.IEnumerable<IVorgangsZahlungModel> zahlungen);

        /// <summary>Saves the redemptions of vouchers on order positions.</summary>
        void CreateVoucherEinloesungen(System.Collections.Generic.IEnumerable<CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity> voucherEinloesungen);

        /// <summary>
        /// Whether the order holds a payment with the transaction id: its key, and the order's open value.
        /// </summary>
        bool CheckZahlungExists(string transaktionsId, VerkaufAuftragKey auftragKey, out decimal offenerAuftragswert, out ZahlungKey zahlungKey);

        /// <summary>The payment method with its name; null when there is none with the key.</summary>
        IZahlungsartModel GetZahlungsartModel(ZahlungsartKey zahlungsartKey);
    }
}

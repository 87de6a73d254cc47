using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung
{
    /// <summary>
    /// A payment builder whose payment can be handed out.
    /// </summary>
    public interface ICompleteZahlungBuilder : IZahlungBuilder
    {
        /// <summary>The payment put together; it is not saved yet.</summary>
        IVorgangsZahlungModel Build();

        /// <summary>The payment redeems the voucher: the redemption is saved with the payment.</summary>
        ICompleteZahlungBuilder WithVoucherEinloesung(CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung);

        /// <summary>The payment is to be saved: the save's options follow, <c>BuildAndSave</c> saves it.</summary>
        SaveZahlungBuilder.ISaveZahlungBuilder WithSaveToDatabase();
    }
}

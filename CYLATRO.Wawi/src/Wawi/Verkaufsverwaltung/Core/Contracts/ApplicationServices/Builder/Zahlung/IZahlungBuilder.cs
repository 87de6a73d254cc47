using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung
{
    /// <summary>
    /// Puts a payment together step by step; <see cref="ICompleteZahlungBuilder.Build"/> hands it out.
    /// </summary>
    public interface IZahlungBuilder
    {
        /// <summary>The payment record as a payment to save (paid by the voucher redeemed, where there is one).</summary>
        IVorgangsZahlungModel CopyFromCylatroZahlung(prireTec.classes.solsaTec.cylatroZahlung zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung);

        /// <summary>The payment of the old core's record, as <see cref="CopyFromCylatroZahlung(prireTec.classes.solsaTec.cylatroZahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity)"/>.</summary>
        IVorgangsZahlungModel CopyFromCylatroZahlung(CYLATRO.Data.Contracts.TransferObjects.Verkauf.ICylatroZahlungDto zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung);

        /// <summary>Starts a new payment of the kind.</summary>
        IZahlungBuilder CreateNew(Zahlungstyp zahlungstyp);

        IZahlungBuilder AssignToAuftrag(VerkaufAuftragKey auftragKey);

        IZahlungBuilder AssignToRechnung(RechnungKey rechnungKey);

        IZahlungBuilder AssignToEingangsrechnung(EingangsrechnungKey eingangsrechnungKey);

        IZahlungBuilder AssignToGutschrift(GutschriftKey gutschriftKey);

        IZahlungBuilder WithBetrag(decimal betrag);

        IZahlungBuilder WithZahlungsart(ZahlungsartKey zahlungsartKey);

        /// <summary>The payment method of the record: its key, name and account (tZahlung.cSKRManuell).</summary>
        IZahlungBuilder WithZahlungsart(prireTec.classes.solsaTec.ixdaZa zahlungsart);

        /// <summary>The payment method's name saved with the payment.</summary>
        IZahlungBuilder WithZahlungsartName(string zahlungsartName);

        /// <summary>The accounting's account of the payment (tZahlung.cSKRManuell).</summary>
        IZahlungBuilder WithZahlungsartBuchungskonto(string buchungskonto);

        IZahlungBuilder WithDatum(DateTime datum);

        /// <summary>The payment is dated now.</summary>
        IZahlungBuilder WithDatumNow();

        /// <summary>The payment has no accounting's account of its own.</summary>
        IZahlungBuilder WithoutZahlungsartBuchungskonto();

        /// <summary>The logged-in user books the payment.</summary>
        IZahlungBuilder WithAktuellerBenutzer();

        IZahlungBuilder WithHinweis(string hinweis);

        /// <summary>The payment's transaction id; the payment is complete.</summary>
        ICompleteZahlungBuilder WithTransaktionsId(string transaktionsId);

        /// <summary>The payment has no transaction id; the payment is complete.</summary>
        ICompleteZahlungBuilder WithoutTransaktionsId();

        /// <summary>The turnover of the payment matching that the payment books.</summary>
        IZahlungBuilder AssignZahlungsabgleichUmsatz(ZahlungsabgleichUmsatzKey zahlungsabgleichUmsatzKey);
    }
}

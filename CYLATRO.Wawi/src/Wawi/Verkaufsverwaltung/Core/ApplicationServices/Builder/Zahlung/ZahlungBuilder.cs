/*
 * Builds payment models through a fluent chain. CreateNew starts a fresh VorgangsZahlungModel,
 * each With and AssignTo method sets one property on it through Set, and Build hands the model out
 * and clears it, so every chain must begin with CreateNew. The transaction-id methods return the
 * complete-builder interface, and WithSaveToDatabase passes this builder and the stored voucher
 * redemption to a new SaveZahlungBuilder. The CopyFromCylatroZahlung overloads stand apart: they
 * wrap an existing payment in a new model and leave the builder's state alone.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.SaveZahlungBuilder;
using CYLATRO.Wawi.Verkaufsverwaltung.Infrastructure.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen;
using prireTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices.Builder.Zahlung
{
    /// <inheritdoc cref="ICompleteZahlungBuilder"/>
    public class ZahlungBuilder : ICompleteZahlungBuilder
    {
        /// <summary>
        /// The model under construction; it is null before CreateNew and after Build.
        /// </summary>
        private VorgangsZahlungModel _zahlung;
        /// <summary>
        /// Set only by WithVoucherEinloesung and read by WithSaveToDatabase; neither CreateNew nor
        /// Build resets it.
        /// </summary>
        private CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity _voucherEinloesung;

        public IVorgangsZahlungModel CopyFromCylatroZahlung(CYLATRO.Data.Contracts.TransferObjects.Verkauf.ICylatroZahlungDto zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung)
        {
            // The cast throws InvalidCastException when the DTO is not a cylatroZahlung.
            return CopyFromCylatroZahlung((prireTec.classes.solsaTec.cylatroZahlung)zahlung, voucherEinloesung);
        }

        public IVorgangsZahlungModel CopyFromCylatroZahlung(prireTec.classes.solsaTec.cylatroZahlung zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung)
        {
            return new VorgangsZahlungModel(zahlung, voucherEinloesung);
        }

        public IZahlungBuilder CreateNew(Zahlungstyp zahlungstyp)
        {
            // ZahlungsartModel starts empty so the WithZahlungsart setters can write into it; any
            // earlier unbuilt model is dropped.
            _zahlung = new VorgangsZahlungModel { Zahlungstyp = zahlungstyp, ZahlungsartModel = new ZahlungsartModel() };
            return this;
        }

        public IZahlungBuilder AssignToAuftrag(VerkaufAuftragKey auftragKey) => Set(zahlung => zahlung.AuftragKey = auftragKey);

        public IZahlungBuilder AssignToRechnung(RechnungKey rechnungKey) => Set(zahlung => zahlung.RechnungKey = rechnungKey);

        public IZahlungBuilder AssignToEingangsrechnung(EingangsrechnungKey eingangsrechnungKey) => Set(zahlung => zahlung.EingangsrechnungKey = eingangsrechnungKey);

        public IZahlungBuilder WithBetrag(decimal betrag) => Set(zahlung => zahlung.Betrag = betrag);

        public IZahlungBuilder WithZahlungsart(ZahlungsartKey zahlungsartKey) => Set(zahlung => zahlung.ZahlungsartModel.ZahlungsartKey = zahlungsartKey);

        /// <summary>
        /// Takes the object's kZahlungsart, cName and cKonto and sets key, name and account in one
        /// SetZahlungsart call.
        /// </summary>
        public IZahlungBuilder WithZahlungsart(prireTec.classes.solsaTec.ixdaZa zahlungsart) =>
            Set(zahlung => zahlung.SetZahlungsart(new ZahlungsartKey(zahlungsart.kZahlungsart), zahlungsart.cName, zahlungsart.cKonto));

        public IZahlungBuilder WithZahlungsartName(string zahlungsartName) => Set(zahlung => zahlung.ZahlungsartModel.ZahlungsartName = zahlungsartName);

        public IZahlungBuilder WithZahlungsartBuchungskonto(string buchungskonto) => Set(zahlung => zahlung.Skr = buchungskonto);

        public IZahlungBuilder WithDatum(DateTime datum) => Set(zahlung => zahlung.Datum = datum);

        /// <summary>
        /// The user is read from BenutzerManager when this step runs, not when Build runs.
        /// </summary>
        public IZahlungBuilder WithAktuellerBenutzer() => Set(zahlung => zahlung.BenutzerKey = new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer));

        public IZahlungBuilder WithHinweis(string hinweis) => Set(zahlung => zahlung.Hinweis = hinweis);

        /// <summary>
        /// Returns ICompleteZahlungBuilder rather than IZahlungBuilder, moving the chain onto the
        /// complete interface; WithoutTransaktionsId does the same with a null id.
        /// </summary>
        public ICompleteZahlungBuilder WithTransaktionsId(string transaktionsId)
        {
            Set(zahlung => zahlung.TransaktionsId = transaktionsId);
            return this;
        }

        public ICompleteZahlungBuilder WithoutTransaktionsId()
        {
            Set(zahlung => zahlung.TransaktionsId = null);
            return this;
        }

        public IZahlungBuilder AssignToGutschrift(GutschriftKey gutschriftKey) => Set(zahlung => zahlung.GutschriftKey = gutschriftKey);

        /// <summary>
        /// DateTime.Now gives local time including the time of day.
        /// </summary>
        public IZahlungBuilder WithDatumNow() => Set(zahlung => zahlung.Datum = DateTime.Now);

        /// <summary>
        /// Sets Skr to an empty string, not null.
        /// </summary>
        public IZahlungBuilder WithoutZahlungsartBuchungskonto() => Set(zahlung => zahlung.Skr = string.Empty);

        public IZahlungBuilder AssignZahlungsabgleichUmsatz(ZahlungsabgleichUmsatzKey zahlungsabgleichUmsatzKey) => Set(zahlung => zahlung.ZahlungsabgleichUmsatzKey = zahlungsabgleichUmsatzKey);

        public IVorgangsZahlungModel Build()
        {
            // Build without a prior CreateNew, or a second Build in a row, throws. Clearing the
            // field makes the next chain start with CreateNew and keeps later steps from changing
            // a model already handed out.
            var zahlung = _zahlung ?? throw new InvalidOperationException("CreateNew was not called.");
            _zahlung = null;
            return zahlung;
        }

        public ICompleteZahlungBuilder WithVoucherEinloesung(CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung)
        {
            _voucherEinloesung = voucherEinloesung;
            return this;
        }

        /// <summary>
        /// Does not check that CreateNew was called, and makes a new SaveZahlungBuilder on each
        /// call.
        /// </summary>
        public ISaveZahlungBuilder WithSaveToDatabase() => new SaveZahlungBuilder(this, _voucherEinloesung);

        private IZahlungBuilder Set(Action<VorgangsZahlungModel> setzen)
        {
            // Every setter runs through here, so a step before CreateNew throws
            // InvalidOperationException instead of NullReferenceException.
            setzen(_zahlung ?? throw new InvalidOperationException("CreateNew was not called."));
            return this;
        }
    }
}

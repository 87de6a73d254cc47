using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.TransferObject.Identity;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.SaveZahlungBuilder;
using prireTec.classes.virtualDBClasses;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Infrastructure.ApplicationServices.Builder.Zahlung
{
    /// <summary>
    /// Saves the payment of a payment builder through the payment actions (<see cref="IZahlungenActionService"/>) of the
    /// container, and tells the workflows of the payment on its order as the order import does
    /// (<c>NOTIFY_CLASSTYPE_ZAHLUNGSEINGANG</c>).
    /// </summary>
    public class SaveZahlungBuilder : ISaveZahlungBuilder
    {
        private readonly ICompleteZahlungBuilder _zahlungBuilder;
        private bool _verteilen = true;
        private bool _notifyWorkflows;
        private bool _email;
        private readonly CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity _voucherEinloesung;
        private CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey _auftragKey;
        private decimal? _offenerAuftragswert;

        public SaveZahlungBuilder(ICompleteZahlungBuilder zahlungBuilder, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung = null)
        {
            _zahlungBuilder = zahlungBuilder;
            _voucherEinloesung = voucherEinloesung;
        }

        public ISaveZahlungBuilder WithOffenerBetragSynchronisation(CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey auftragKey, decimal offenerAuftragswert)
        {
            _auftragKey = auftragKey;
            _offenerAuftragswert = offenerAuftragswert;
            return this;
        }

        public ISaveZahlungBuilder WithVerteilungAufOffeneVorgaenge(bool verteilen = true)
        {
            _verteilen = verteilen;
            return this;
        }

        // Stand-in: what the synchronisation of a saved payment does is in no file (IZahlungenActionService's synced flag
        // changes nothing either), so leaving it out changes nothing.
        public ISaveZahlungBuilder WithoutSynchronisation()
        {
            return this;
        }

        public ISaveZahlungBuilder NotifyWorkflows(bool notify = true)
        {
            _notifyWorkflows = notify;
            return this;
        }

        public ISaveZahlungBuilder SendEmailZahlungsbestaetigung(bool senden)
        {
            _email = senden;
            return this;
        }

        public ZahlungenActionResult BuildAndSave()
        {
            var zahlung = _zahlungBuilder.Build();
            var service = ObjectExtensions.DefaultDependencyResolver.GetInstance<IZahlungenActionService>();
            var result = service.CreateNewZahlungSynchronised(zahlung, _auftragKey, _offenerAuftragswert, bestaetigungsEmail: _email, zahlungVerteilen: _verteilen);
            // The voucher's redemption is saved once its payment is.
            if (result.Success && _voucherEinloesung != null)
            {
                service.CreateVoucherEinloesungen(new[] { _voucherEinloesung });
            }

            if (result.Success && _notifyWorkflows && !IdentityKey.IsNullOrNew(zahlung.AuftragKey))
            {
                cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(zahlung.AuftragKey.kAuftrag), cyteVo.cyteVo.NOTIFY_CLASSTYPE_ZAHLUNGSEINGANG, cyteVo.cyteVo.NOTIFY_TYPE_GUI);
            }

            return result;
        }
    }
}

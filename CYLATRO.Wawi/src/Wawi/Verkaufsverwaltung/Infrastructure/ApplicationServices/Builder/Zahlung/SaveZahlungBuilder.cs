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

        public SaveZahlungBuilder(ICompleteZahlungBuilder zahlungBuilder)
        {
            _zahlungBuilder = zahlungBuilder;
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
            var result = ObjectExtensions.DefaultDependencyResolver.GetInstance<IZahlungenActionService>()
                .CreateNewZahlungSynchronised(zahlung, bestaetigungsEmail: _email, zahlungVerteilen: _verteilen);
            if (result.Success && _notifyWorkflows && !IdentityKey.IsNullOrNew(zahlung.AuftragKey))
            {
                cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(zahlung.AuftragKey.kAuftrag), cyteVo.cyteVo.NOTIFY_CLASSTYPE_ZAHLUNGSEINGANG, cyteVo.cyteVo.NOTIFY_TYPE_GUI);
            }

            return result;
        }
    }
}

/*
 * Turns dispatcher notifications into message-hub events. Every Notify overload funnels into the
 * four-argument one. That method has the parser turn the object and event id into a
 * DispatcherPayload. It drops payloads that are Unknown or have an IdentityKey of zero or less,
 * and otherwise publishes them to the hub. It then publishes a second, type-specific message built
 * by the payload factory, so subscribers can listen to every payload or to one kind only. The
 * receiver keeps no queue: IsWorking and IsSomethingToDo always report false, and Shutdown does
 * nothing.
 */
using System;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using melveFen.Classes.DispatcherBus.Parsing;
using melveFen.Classes.DispatcherBus.Payloads;
using cyteVo;

namespace melveFen.Classes.DispatcherBus
{
    public class DispatcherBusReceiver : IDispatcherReceiver
    {
        private readonly Easy.MessageHub.IMessageHub _messageHub;
        private readonly IDispatchableObjectParser _parser;
        private readonly IPayloadFactory _payloadFactory;

        /// <summary>
        /// Builds its own parser and payload factory; the internal overload below takes both from
        /// the caller instead, with the hub.
        /// </summary>
        public DispatcherBusReceiver(Easy.MessageHub.IMessageHub messageHub)
        {
            _messageHub = messageHub;
            _parser = new DispatchableObjectParser();
            _payloadFactory = new PayloadFactory();
        }

        internal DispatcherBusReceiver(IDispatchableObjectParser parser, Easy.MessageHub.IMessageHub messageHub, IPayloadFactory payloadFactory)
        {
            _parser = parser;
            _messageHub = messageHub;
            _payloadFactory = payloadFactory;
        }

        public bool IsWorking => false;

        public bool IsSomethingToDo(int objectId, int eventId) => false;

        public Applikation CurrentApplication { get; set; }

        public event Action<DispatcherStatusEventArgs> StatusChangedAction;

        /// <summary>
        /// Shorter overloads pass NotifyArguments.None and CustomNotificationData.Empty for what
        /// they omit.
        /// </summary>
        public void Notify(IDispatchableObjekt objekt, int eventId)
        {
            Notify(objekt, eventId, NotifyArguments.None, CustomNotificationData.Empty);
        }

        public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments)
        {
            Notify(objekt, eventId, arguments, CustomNotificationData.Empty);
        }

        public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments, CustomNotificationData data)
        {
            var payload = _parser.Parse(objekt, eventId);

            // A payload with IdentityKey 0 or negative is skipped entirely, so neither the generic
            // nor the typed message is published for it.
            if (payload == DispatcherPayload.Unknown || payload.IdentityKey <= 0)
                return;

            // The generic payload goes out before the typed one built from it in NotifySpecific.
            _messageHub.Publish(payload);

            NotifySpecific(payload);
        }

        private void NotifySpecific(DispatcherPayload payload)
        {
            // Payload types without a case here get only the generic publish done in Notify; each
            // listed type maps to one factory method and one extra Publish.
            switch (payload.Type)
            {
                case DispatcherPayloadType.Auftrag:
                    var auftrag = _payloadFactory.CreateAuftrag(payload);
                    _messageHub.Publish(auftrag);
                    break;

                case DispatcherPayloadType.Angebot:
                    var angebot = _payloadFactory.CreateAngebot(payload);
                    _messageHub.Publish(angebot);
                    break;

                case DispatcherPayloadType.Rechnung:
                    var rechnung = _payloadFactory.CreateRechnung(payload);
                    _messageHub.Publish(rechnung);
                    break;

                case DispatcherPayloadType.Paket:
                    var paket = _payloadFactory.CreatePaket(payload);
                    _messageHub.Publish(paket);
                    break;

                case DispatcherPayloadType.Retoure:
                    var retoure = _payloadFactory.CreateRetoure(payload);
                    _messageHub.Publish(retoure);
                    break;

                case DispatcherPayloadType.Rechnungskorrektur:
                    var rechnungskorrektur = _payloadFactory.CreateRechnungskorrektur(payload);
                    _messageHub.Publish(rechnungskorrektur);
                    break;

                case DispatcherPayloadType.Kunde:
                    var kunde = _payloadFactory.CreateKunde(payload);
                    _messageHub.Publish(kunde);
                    break;

                case DispatcherPayloadType.Artikel:
                    var artikel = _payloadFactory.CreateArtikel(payload);
                    _messageHub.Publish(artikel);
                    break;
            }
        }

        public void Shutdown() { }
    }
}

/*
 * Exposes a ticket and some related records as display properties for browse and overview views.
 * When a ticket is known, FillExternalEntities runs one query for the ticket's key data (title and
 * text of the first message) and one for the reply channel of the newest message, and stores both
 * in fields. Titel, Beschreibung and AbsenderLetzteEingehendeNachricht read only those fields.
 * Labels are loaded lazily on first read. Status, Kunde and the user wrapper are created fresh on
 * every access.
 */
using System;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.Ticketsystem.Workflows;
using melveFen.Models.PropertyProxy.Kunde;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Ticketsystem;
using CYLATRO.Data.Contracts.TransferObjects.Organizer.Enumerations;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Ticketsystem
{
    [DisplayName(@"Ticket")]
    public class TicketProxy : PropertyProxyAusgabeClass<cylatroTicket>
    {
        private const string FindTicketLabelsSql = @"tLabel.kLabel IN ( SELECT TicketLabel.kLabel FROM Ticketsystem.tTicketLabel AS TicketLabel WHERE TicketLabel.kLabel = kLabel AND TicketLabel.kTicket = @kTicket)";
        internal const string FindTicketEckdatenSql = "SELECT * FROM Ticketsystem.tTicketEckdaten WHERE kTicket = @kTicket";
        /// <summary>
        /// Takes the highest kNachricht of the ticket as the newest message. It returns that
        /// message's reply channel only if its tNachrichtTyp row has nAntwortTyp = 4. If the newest
        /// message has another type, or the ticket has no messages, no row comes back.
        /// </summary>
        private const string FindAbsenderNeuesteNachrichtSql =
            "SELECT tAntwortkanal.*\r\n" +
            "FROM Ticketsystem.tAntwortkanal\r\n" +
            "JOIN Ticketsystem.tNachrichtTyp ON tNachrichtTyp.kAntwortkanal = tAntwortkanal.kAntwortkanal AND tNachrichtTyp.nAntwortTyp = 4\r\n" +
            "JOIN (\r\n" +
            "    SELECT MAX(tNachrichtInner.kNachricht) kNachricht\r\n" +
            "    FROM Ticketsystem.tNachricht AS tNachrichtInner\r\n" +
            "    WHERE tNachrichtInner.kTicket = @kTicket\r\n" +
            ") tNachricht ON tNachrichtTyp.kNachricht = tNachricht.kNachricht";

        /// <summary>
        /// Starts as an empty object, so a proxy built without a stored ticket still has a value
        /// here. FillExternalEntities can replace it with null when no key-data row exists, which
        /// is why the readers use ?.
        /// </summary>
        private cylatroTicketeckdaten _ticketEckdaten = new cylatroTicketeckdaten();
        private cylatroAntwortkanal _eingangskanalAbsenderNeuesteNachricht = new cylatroAntwortkanal();
        private cylatroObjectList<Label.LabelProxy> _labelList = new cylatroObjectList<Label.LabelProxy>();

        public TicketProxy()
        {
            _proxyObject = new cylatroTicket();
        }
        
        /// <summary>
        /// Loads the ticket first, because FillExternalEntities only runs its queries once BrowsePK
        /// is positive.
        /// </summary>
        public TicketProxy(int kTicket)
        {
            _proxyObject = new cylatroTicket();
            _proxyObject.fillFromDB(kTicket);
            FillExternalEntities();
        }
        
        public TicketProxy(cylatroTicket proxyObject)
        {
            _proxyObject = proxyObject;
            FillExternalEntities();
        }
        
        /// <summary>
        /// The base call loads the ticket, and only then are the dependent records reloaded for the
        /// new key. Calling them in the other order would query with the old key.
        /// </summary>
        public override void fillByBrowsePK(int browsePk)
        {
            base.fillByBrowsePK(browsePk);
            FillExternalEntities();
        }

        /// <summary>
        /// Does nothing for an unsaved ticket (BrowsePK 0 or less), so the empty default objects
        /// stay in place. SingleOrDefault gives null when there is no row and throws if the query
        /// returns more than one row.
        /// </summary>
        private void FillExternalEntities()
        {
            if (_proxyObject.BrowsePK > 0)
            {
                var kTicket = _proxyObject.BrowsePK;
                var ticketEckdatenList = new cylatroObjectList<cylatroTicketeckdaten>();
                ticketEckdatenList.fillListFromDB(FindTicketEckdatenSql, true, new pelriTix("kTicket", kTicket));
                _ticketEckdaten = ticketEckdatenList.SingleOrDefault();
                
                var absenderNeuesteNachrichtList = new cylatroObjectList<cylatroAntwortkanal>();
                absenderNeuesteNachrichtList.fillListFromDB(FindAbsenderNeuesteNachrichtSql, true, new pelriTix("kTicket", kTicket));
                _eingangskanalAbsenderNeuesteNachricht = absenderNeuesteNachrichtList.SingleOrDefault();
            }
        }

        [Description("Der Titlel dieses Tickets.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Titel"),
         SortProperty(1)]
        public string Titel => _ticketEckdaten?.cTitelErsteNachricht;

        [Description("Die Beschreibung dieses Tickets.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Beschreibung"),
         SortProperty(2)]
        public string Beschreibung => _ticketEckdaten?.cInhaltErsteNachricht;

        [Description("Die eindeutige ID dieses Tickets innerhalb des Ticketsystems.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Eindeutige Id"),
         SortProperty(3)]
        public string EindeutigeId => _proxyObject.cEindeutigeId;
        
        [Description("Die diesem Ticket zugewiesenen Gruppen")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Gruppen"),
         SortProperty(3)]
        public cylatroObjectList<Label.LabelProxy> LabelList
        {
            // The result is cached in _labelList. An empty result is not remembered, though, so
            // for a ticket without labels the query runs again on every read. This query uses
            // kTicket as its key, while the other queries use BrowsePK.
            get
            {
                if (_labelList.Any())
                {
                    return _labelList;
                }

                foreach (var label in cylatroLabelList.FindCompleteBySql(FindTicketLabelsSql,
                             null,
                             new pelriTix("kTicket", _proxyObject.kTicket)))
                {
                    _labelList.Add(new Label.LabelProxy(label));
                }
                
                return _labelList;
            }
        }

        [Description("Der aktuelle Status dieses Tickets.")]
        [Visible(VisibleAttributeModes.EditOverview),
         DisplayName("Status"),
         SortProperty(4)]
        public StatusSelectorProxy Status => new StatusSelectorProxy(_proxyObject);

        [Description("Die aktuelle Priorität dieses Tickets.")]
        [Visible(VisibleAttributeModes.EditOverview),
         DisplayName("Prioritaet"),
         SortProperty(5)]
        public TicketPriority Prioritaet
        {
            // Casts the stored int directly. A value with no matching TicketPriority member still
            // converts, but it has no name. The setter only changes the in-memory ticket.
            get => (TicketPriority)_proxyObject.nPrioritaet;
            set => _proxyObject.nPrioritaet = (int)value;
        }
        
        [Description("Das Datum, zu dem das Ticket erstellt wurde.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Erstelldatum"),
         SortProperty(6)]
        public DateTime Erstelldatum => _proxyObject.FindCreationDateFromInitialNachricht();
        
        [Description("Das Datum, zu dem das Ticket gelöst wurde.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Lösungsdatum"),
         SortProperty(7)]
        public DateTime Loesungsdatum => _proxyObject.dLoesung;
        
        [Description("Das Datum, zu dem das Ticket zuletzt geändert wurde.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Änderungsdatum")]
        public DateTime Aenderungsdatum => _proxyObject.dAenderung;
        
        [Description("Das Datum, an dem dieses Ticket zur Wiedervorlage gesetzt wurde.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Wiedervorlagedatum")]
        public DateTime Wiedervorlage => _proxyObject.dWiedervorlage;
        
        [Description("Das Datum, zu dem dieses Ticket abgeschlossen sein soll.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("Fälligkeitsdatum")]
        public DateTime Faelligkeitsdatum => _proxyObject.dFaelligAm;

        [Description("Der Absender der letzten eingegangenen Nachricht zu diesem Ticket. Leer, wenn keine eingehende Nachricht existiert.")]
        [Visible(VisibleAttributeModes.Browse),
         DisplayName("AbsenderLetzteEingehendeNachricht")]
        public string AbsenderLetzteEingehendeNachricht => _eingangskanalAbsenderNeuesteNachricht?.cAdresse;
        
        [Description("Der Kunde, dem dieses Ticket zugewiesen ist.")]
        [Visible(VisibleAttributeModes.OverviewBrowseMask),
         DisplayName("Kunde")]
        public KundeProxy Kunde => new KundeProxy(_proxyObject.Kunde);
        
        [DisplayName(@"Benutzer"), Visible(VisibleAttributeModes.Browse)]
        public TicketBenutzerProxy BenutzerProxy => new TicketBenutzerProxy(_proxyObject);
    }
}
